/*
 * Reports chord-length overrides next to the default chord length of each joint. SetData first
 * gathers the stored overrides for each node. For a joint that has a chord and more than one
 * brace, it also adds an override object built from the joint's override name, unless the override
 * table already lists that name. It then maps each override back to its node and member and reads
 * the default length from that joint's code check. Both lengths are shown in the current length
 * unit.
 */
using System;
using System.Collections.Generic;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using System.Collections;

namespace com.solvetix.CapView.Report
{
    public class RptJointOverridesChordLength : RptJointOverrides
    {

        public RptJointOverridesChordLength()
        {
            Initialization();
        }

        private void Initialization()
        {

        }

        #region Implement abstract methods

        public override void SetData()
        {

             ArrayList jos = new ArrayList();


            foreach (DrNode drNode in this.nodes)
            {
                ArrayList arrayList = DbScreen.DxJointOv.GetxJointOverrides(drNode.Name);
                jos.AddRange(arrayList);

                // plus Brace joints
                CodeCheckJoint ccj = JointCodeCheckUtil.GetJoint(drNode.Name);
                // Joints with a chord and at least two braces qualify for the extra name-only
                // override.
                if (ccj.ChordNotNull() && ccj.Braces.Count > 1)
                {
                    String name = ccj.GetNameOfJointOverride();
                    if (!DbScreen.DxJointOv.List.Contains(name))
                    {
                        jos.Add(new xJointOverride(name));
                    }
                }

            }


            // The array is sized for every gathered override. Rows are written only for overrides
            // whose group name is found by DbScreen.Node.Get, so rowCounter can finish below
            // jos.Count, and any rows left over stay null.
            base.Data = new String[jos.Count, 4];
            
            int rowCounter = 0;
            foreach (xJointOverride jo in jos)
            {
                String groupName = GroupBase.GetGroupName(jo.Name);
                String memberName = GroupBase.GetFirstName(jo.Name);
                // The joint lookup below reads DbScreen.Node.Node, so it depends on this Get call
                // succeeding for the same group name.
                if (DbScreen.Node.Get(groupName))
                {
                    CodeCheckJoint ccj = JointCodeCheckUtil.GetJoint(DbScreen.Node.Node, null, memberName);

                        this.Data[rowCounter, 0] = GetGroupName(jo.Name); ;
                        this.Data[rowCounter, 1] = GetMemberName(jo.Name);
                        this.Data[rowCounter, 2] = ToDisplayString(Unit.FromDbLength(jo.ChordLength));
                        // The default length comes from the joint's code check rather than from
                        // the override, which lets the two length columns be compared side by
                        // side.
                        this.Data[rowCounter, 3] = ToDisplayString(Unit.FromDbLength(ccj.GetChordLengthDefault()));

                        rowCounter++;

                }

            }        


        }

        public override void SetTitle()
        {
            Title = "//CAP Joint Chord Length Override Report " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            String suffix = Unit.GetLengthUnit();
            string[] dbValues2 = new string[] { "//Node_Name", "Member_Name",
                "Specified_Length(" + suffix + ")",
                "Default_Length"
            };
            this.Headers = dbValues2;
        }
        #endregion
    }
}
