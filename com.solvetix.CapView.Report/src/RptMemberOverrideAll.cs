/*
 * Tabulates the override code-check factors for every member in the inherited members array,
 * whether or not they differ from their defaults. For each member it fetches the override record
 * by name from DbScreen.DxMemberCC and writes the six factors, one row per member, in member
 * order.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptMemberOverrideAll : RptMembers
    {
        public RptMemberOverrideAll()
        {
            Initialization();
        }

        private void Initialization()
        {
        }

        public override void SetTitle()
        {
            Title = ("//CAP " + CapPropList.IEF_MEMBER_OVERRIDE_ALL + " Report " + GetTitleAppended());
        }

        public override void SetHeaders()
        {
            // The numbers in parentheses are part of the header text shown to the user. Each data
            // column lines up with one mccc property in SetData.
            Headers = new String[]{"//MemberName", "An2Ag(1.0)", "Ae2Ag(0.75)", "Fu2Fy(1.3)", "LbOverL(1.0)", "Cb14thF1-1(0.0)", "LvOverL(0.0)"};
        }

        public override void SetData()
        {
            int num = members.Length;
            Data = new String[num, 7];
            for (int i = 0; i < num; i++)
            {
                Objects.GenericMember mem = (Objects.GenericMember)members[i];
                // The row name comes from the override record rather than from the member.
                xGenericMemberCC mccc = DbScreen.DxMemberCC.GetxGenericMemberCC(mem.Name);
                Data[i, 0] = mccc.Name;
                Data[i, 1] = RptBase.ToDisplayString(mccc.An2Ag);
                Data[i, 2] = RptBase.ToDisplayString(mccc.Ae2Ag);
                Data[i, 3] = RptBase.ToDisplayString(mccc.Fu2Fy);
                Data[i, 4] = RptBase.ToDisplayString(mccc.LbOverL);
                Data[i, 5] = RptBase.ToDisplayString(mccc.CbF1d1);
                Data[i, 6] = RptBase.ToDisplayString(mccc.LvOverL);
            }
        }
    }
}
