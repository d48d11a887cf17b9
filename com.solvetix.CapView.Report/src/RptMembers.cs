/*
 * Base for the per-member reports: GetSelected fills members with either the one named member
 * passed in or the current member selection, and subclasses read members in SetData.
 */
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    public abstract class RptMembers : Rpt
    {
        public object[] members;
        public RptMembers() { }

        public override void GetSelected(object objOfInterest)
        {
            if (HasName(objOfInterest) && objOfInterest is DrGenericMember)
            {
                members = new object[] { objOfInterest };
            }
            else
            {
                GetSelected();
            }
        }

        public override void GetSelected()
        {
            // ToArray takes a copy, so later selection changes don't alter this report's rows.
            members = DbScreen.GenericMember.GetSelectedList().ToArray();
        }

        public int GetGroupNumber(string memberName)
        {
            return DbGroup.GetGroupNumber(memberName);
        }
    }
}
