using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptMembersCanStub : RptMembers
    {
        public RptMembersCanStub()
        {
            Title2 = "//" + CapPropList.IEF_MEMBER_CAN_STUB + " (" + Unit.GetCurrentUnits() + ")";
        }

        public override void SetTitle()
        {
            Title = "//CAP Member Can/Stub Properties Report " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers = new string[]
            {
                "//Group_Name",
                "Member_Name",
                "I_ODiam",
                "I_Thickness",
                "I_Stub_Length",
                "J_ODiam",
                "J_Thickness",
                "J_Stub_Length",
                "I_Stub_Mat",
                "J_Stub_Mat"
            };
        }

        public override void SetData()
        {
            int numRows = members.Length;
            Data = new string[numRows, 10];
            for (int i = 0; i < numRows; i++)
            {
                DrGenericMember mem = (DrGenericMember)members[i];
                Data[i, 0] = GetGroupName(mem.Name);
                Data[i, 1] = GetMemberName(mem.Name);
                Data[i, 2] = ToDisplayString(Unit.FromDbLength(mem.CanI.Tube.OutsideDiameter));
                Data[i, 3] = ToDisplayString(Unit.FromDbLength(mem.CanI.Tube.WallThickness));
                Data[i, 4] = ToDisplayString(Unit.FromDbLength(mem.CanI.Length));
                Data[i, 5] = ToDisplayString(Unit.FromDbLength(mem.CanJ.Tube.OutsideDiameter));
                Data[i, 6] = ToDisplayString(Unit.FromDbLength(mem.CanJ.Tube.WallThickness));
                Data[i, 7] = ToDisplayString(Unit.FromDbLength(mem.CanJ.Length));
                // Material names are text, so they pass through ToDisplayString without any unit
                // conversion.
                Data[i, 8] = ToDisplayString(mem.CanI.MatName);
                Data[i, 9] = ToDisplayString(mem.CanJ.MatName);
            }
        }
    }
}
