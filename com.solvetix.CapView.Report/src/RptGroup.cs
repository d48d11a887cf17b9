/*
 * Reports the member groups that the chosen members belong to, with one row of settings per group.
 * Either a single named member or the current member selection is handed to
 * DbGroup.GetGroupListFrom. The values of the sorted list it returns become Groups, in that list's
 * key order. SetData writes eleven cells per group in header order. Groups starts as an empty
 * list, so calling SetData before any GetSelected produces no rows.
 */
using System.Collections;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptGroup : Rpt
    {
        public IList Groups = new ArrayList();
        public RptGroup()
        {
            Title2 = "//" + CapPropList.IEF_MEMBER_GROUP + " (" + Unit.GetCurrentUnits() + ")";
        }

        public override void GetSelected(object objOfInterest)
        {
            if (HasName(objOfInterest) && objOfInterest is DrGenericMember)
            {
                // GetGroupListFrom takes a list, so the single member is wrapped in one.
                ArrayList al = new ArrayList();
                al.Add(objOfInterest);
                Groups = DbGroup.GetGroupListFrom(al).GetValueList();
            }
            else
            {
                GetSelected();
            }
        }

        public override void GetSelected()
        {
            ArrayList al = DbScreen.GenericMember.GetSelectedList();
            Groups = DbGroup.GetGroupListFrom(al).GetValueList();
        }

        public override void SetTitle()
        {
            Title = "//CAP Member Group Parameters Report " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers = new string[]
            {
                "//GroupName",
                "ElementType",
                "SaveResults",
                "Dk0",
                "Dkt",
                "ColorRep",
                "SpecialCode",
                "NumOfGaussPoints",
                "WaveMomentCode",
                "SequenceNumber",
                "NoOfElements"
            };
        }

        /// <summary>
        /// In the layout ReadGroup reads: element types count from 1 in the file, and the colour is
        /// its ARGB value.
        /// </summary>
        public override void SetData()
        {
            int n = Groups.Count;
            Data = new string[n, 11];
            for (int i = 0; i < n; i++)
            {
                DrGroup g = (DrGroup)Groups[i];
                Data[i, 0] = GetGroupName(g.Name);
                // For example, a stored element type of 0 is written as 1.
                Data[i, 1] = (g.ElementType + 1).ToString();
                Data[i, 2] = g.SaveResults.ToString();
                // Dk0 and Dkt are formatted without any unit conversion.
                Data[i, 3] = ToDisplayString(g.Dk0);
                Data[i, 4] = ToDisplayString(g.Dkt);
                Data[i, 5] = g.ColorRep.ToArgb().ToString();
                Data[i, 6] = g.SpecialCode.ToString();
                Data[i, 7] = g.NumOfGaussPoints.ToString();
                Data[i, 8] = g.WaveMomentCode.ToString();
                Data[i, 9] = g.SequenceNumber.ToString();
                Data[i, 10] = g.NumOfElements.ToString();
            }
        }
    }
}
