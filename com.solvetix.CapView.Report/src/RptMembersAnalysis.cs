/*
 * Reports each selected member's analysis settings in six columns. Group and member names are
 * derived from the member name by base helpers. The geometric stiffness, buoyancy and
 * result-saving values appear as their plain ToString text, followed by the inner pipe diameter.
 * Rows follow the order in which GetSelected in RptMembers left the members.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptMembersAnalysis : RptMembers
    {
        public RptMembersAnalysis()
        {
            Title2 = "//" + CapPropList.IEF_MEMBER_ANALYSIS + " (" + Unit.GetCurrentUnits() + ")";
        }

        public override void SetTitle()
        {
            Title = "//CAP Member Analysis Parameters Report " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers = new string[]
            {
                "//Group_Name",
                "Member_Name",
                "Geometric_Stiffness",
                "Buoyance_Code",
                "Print_Results",
                "Inner_Pipe_Diam"
            };
        }

        public override void SetData()
        {
            int numRows = members.Length;
            Data = new string[numRows, 6];
            for (int i = 0; i < numRows; i++)
            {
                DrGenericMember mem = (DrGenericMember)members[i];
                Data[i, 0] = GetGroupName(mem.Name);
                Data[i, 1] = GetMemberName(mem.Name);
                Data[i, 2] = mem.GeomStiffness.ToString();
                Data[i, 3] = mem.BuoyancyType.ToString();
                Data[i, 4] = mem.SaveTimeHistory.ToString();
                // Only this column is a physical length, so it is the only one converted from
                // database units to display units.
                Data[i, 5] = ToDisplayString(Unit.FromDbLength(mem.InnerPipeDiam));
            }
        }
    }
}
