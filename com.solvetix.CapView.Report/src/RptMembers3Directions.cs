/*
 * Tabulates, for each member in the inherited members array, the three local axis unit vectors
 * taken from its local-axes rotation matrix. Each row gives the group and member names split from
 * the full name, followed by the x, y and z components of each axis. That makes eleven columns in
 * header order.
 */
using System;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    public class RptMembers3Directions : RptMembers
    {
        public RptMembers3Directions()
        {
            Initialization();
        }

        private void Initialization()
        {
        }

        public override void SetData()
        {
            int num = members.Length;
            Data = new String[num, 11];
            for (int i = 0; i < num; i++)
            {
                DrGenericMember mem = (DrGenericMember)members[i];
                Data[i, 0] = GetGroupName(mem.Name);
                Data[i, 1] = GetMemberName(mem.Name);
                // XVector, YVector and ZVector fill columns v1, v2 and v3 in that order, each as
                // its x, y and z components.
                com.solvetix.Objects.RotationMatrix rm = mem.GetLocalAxes();
                Data[i, 2] = RptBase.ToDisplayString(rm.XVector.X);
                Data[i, 3] = RptBase.ToDisplayString(rm.XVector.Y);
                Data[i, 4] = RptBase.ToDisplayString(rm.XVector.Z);
                Data[i, 5] = RptBase.ToDisplayString(rm.YVector.X);
                Data[i, 6] = RptBase.ToDisplayString(rm.YVector.Y);
                Data[i, 7] = RptBase.ToDisplayString(rm.YVector.Z);
                Data[i, 8] = RptBase.ToDisplayString(rm.ZVector.X);
                Data[i, 9] = RptBase.ToDisplayString(rm.ZVector.Y);
                Data[i, 10] = RptBase.ToDisplayString(rm.ZVector.Z);
            }
        }

        public override void SetTitle()
        {
            Title = ("// Member Three Local Axes Directions Report" + GetTitleAppended());
        }

        public override void SetHeaders()
        {
            // Column order must match the indices used in SetData: 0 and 1 are names, 2 to 4 are
            // v1, 5 to 7 are v2, and 8 to 10 are v3.
            Headers = new String[]{"//Group_Name", "Member_Name", "v1x", "v1y", "v1z", "v2x", "v2y", "v2z", "v3x", "v3y", "v3z"};
        }

    }
}
