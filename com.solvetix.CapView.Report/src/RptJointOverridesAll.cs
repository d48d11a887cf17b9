/*
 * Builds a four-column table of every joint override found for the report's nodes. The columns are
 * group name, member name, FixityC, and chord length in the current length unit. SetData fills
 * Data from the list that GetSelectedJOs returns. SetHeaders labels the chord column with the same
 * unit suffix that Unit reports.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using System.Windows.Forms;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using System.Collections;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report
{
    public class RptJointOverridesAll : RptJointOverrides
    {

        public RptJointOverridesAll()
        {
            Initialization();
        }

        private void Initialization()
        {

        }

        #region Implementation of abstract methods

        public override void SetData()
        {

             ArrayList jos = GetSelectedJOs();


            // The table has one row per override. An empty node selection gives a zero-row array
            // rather than null.
            base.Data = new string[jos.Count, 4];

            int rowCounter = 0;

            foreach (xJointOverride jo in jos)
            {

                this.Data[rowCounter, 0] = GetGroupName(jo.Name); 
                this.Data[rowCounter, 1] = GetMemberName(jo.Name);
                Data[rowCounter, 2] = ToDisplayString(jo.FixityC);
                // ChordLength is held in database length units. It is converted before display so
                // that it matches the unit named in the header.
                Data[rowCounter, 3] = ToDisplayString(Unit.FromDbLength(jo.ChordLength));

                rowCounter++;

            }
            

        }

        public override void SetTitle()
        {
            base.Title = "//CAP " + CapPropList.IEF_JOINT_OVERRIDE_ALL + " Report " + GetTitleAppended();
        }

     

        public override void SetHeaders()
        {
            String suffix = Unit.GetLengthUnit();
            Headers = new string[]{"//NodeName", "MemberName", 
                "FixityC",
                "ChordLength(" + suffix + ")"};
          

        }

        #endregion
    }
}
