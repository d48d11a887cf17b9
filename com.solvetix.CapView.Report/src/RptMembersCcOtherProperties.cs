/*
 * Reports the ring spacing of each member, converted to display length units, with the group and
 * member names. In condensed mode the rows are first filtered to members whose ring spacing is not
 * zero. The filtered list then drives both the table size and which member fills each row.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptMembersCcOtherProperties : RptMembers
    {
        /// <summary>
        /// This is false unless the one-argument constructor sets it, so the default constructor
        /// lists every member.
        /// </summary>
        private bool CondensedData;

        public RptMembersCcOtherProperties()
        {
            Initialization();
        }

        public RptMembersCcOtherProperties(bool condenseData)
        {
            Initialization();
            CondensedData = condenseData;
        }

        private void Initialization()
        {
            Title2 = "//" + CapPropList.IEF_MEMBER_CC_OTHER_PROPERTIES;
        }

        public override void SetTitle()
        {
            Title = ("//CAP Member Code Check Other Properties Report " + GetTitleAppended());
        }

        public override void SetHeaders()
        {
            Headers = new String[]{"//Group_Name", "Member_Name", "Ring_Spacing"};
        }

        public override void SetData()
        {
            System.Collections.ArrayList buckets = new System.Collections.ArrayList();
            int num = members.Length;
            // Only exact 0.0 is dropped. The kept members stay in their original order. For
            // example, spacings of 0, 2.5 and 0 leave one row.
            if (CondensedData)
            {
                for (int i = 0; i < num; i++)
                {
                    DrGenericMember mem = (DrGenericMember)members[i];
                    if (mem.RingSpacing == 0.0)
                    {
                        continue;
                    }

                    buckets.Add(mem);
                }

                num = (buckets.Count);
            }

            // The row count num is either members.Length or, in condensed mode, the filtered
            // count. Both loops must therefore index the same source.
            Data = new String[num, 3];
            for (int i = 0; i < num; i++)
            {
                DrGenericMember mem = null;
                if (CondensedData)
                {
                    mem = (DrGenericMember)buckets[i];
                }
                else
                {
                    mem = (DrGenericMember)members[i];
                }

                Data[i, 0] = GetGroupName(mem.Name);
                Data[i, 1] = GetMemberName(mem.Name);
                Data[i, 2] = RptBase.ToDisplayString(Unit.FromDbLength(mem.RingSpacing));
            }
        }
    }
}
