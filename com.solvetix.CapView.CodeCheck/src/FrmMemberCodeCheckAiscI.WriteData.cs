/*
 * Writes one member's AISC check results into a report through a WriteData writer. The values come
 * from a SortedList of results keyed by name. Each value is formatted with ToDisplayString.
 * Stresses and lengths are first converted with Unit.FromDbStress or Unit.FromDbLength, and ratios
 * are written as stored. Optional entries are written only when their key is present, and be/b and
 * f/Fy fall back to fixed values.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using System.Data.OleDb;

namespace com.solvetix.CapView.CodeCheck
{
	public partial class FrmMemberCodeCheckAiscI : FrmIndividualCodeCheck
	{
        #region Shared Variables

        /// <summary>
        /// Static, so a single list is shared by every instance of this form.
        /// </summary>
        public static ArrayList WarningMessages = new ArrayList();

        #endregion

        #region WriteData
        /// <summary>
        /// HURmax and H1UR must be DoubleString entries, and FURPr, FURMrx and FURMry must be boxed
        /// doubles. If any of these is missing, the cast or the member access throws before
        /// anything after it is written.
        /// </summary>
        private void WriteData(SortedList results, SecAISC sec, AiscMemberCCData memCC, Sec6Forces mForces, WriteData wd)
        {
            DoubleString d0 = (DoubleString)results["HURmax"];
            wd.WriteLineWithTab("URmax " + d0.Comment, ToDisplayString(d0.Data));
            DoubleString d1 = (DoubleString)results["H1UR"];
            wd.WriteWithTab("UR " + d1.Comment, ToDisplayString(d1.Data));
            wd.WriteLineWithTab("Pr/Pc", ToDisplayString((double)results["FURPr"]));

            WriteResultsInDouble(wd, results, "TrTc");

            wd.WriteWithTab("Mrx/Mcx", ToDisplayString((double)results["FURMrx"]));
            wd.WriteLineWithTab("Mry/Mcy", ToDisplayString((double)results["FURMry"]));

            // The shear ratios are copied from the form's text boxes rather than from results, so
            // whatever text the boxes currently hold is written.
            wd.WriteWithTab("Vx/Vcx", txtVrVcx.Text);
            wd.WriteLineWithTab("Vy/Vcy", txtVrVcy.Text);
            // A SortedList indexer returns null for an absent key, and the cast keeps that null,
            // so each optional row is simply skipped.
            DoubleString dsMnxCb = (DoubleString)results["MnxCb=1"];
            if (dsMnxCb != null)
            {
                wd.WriteLineWithTab("Mnx(Cb=1)", ToDisplayString(Unit.FromDbStress(dsMnxCb.Data)), dsMnxCb.Comment);
            }
            DoubleString dsMrxMcxCb = (DoubleString)results["MrxMcxCb"];
            if (dsMrxMcxCb != null)
            {
                wd.WriteLineWithTab("Mrx/Mcx/Cb", ToDisplayString(dsMrxMcxCb.Data), dsMrxMcxCb.Comment);
            }
            DoubleString dsPcH1_3_a = (DoubleString)results["PrPcH1.3.a"];
            if (dsPcH1_3_a != null)
            {
                wd.WriteLineWithTab("Pr/Pc(H1.3.a)", ToDisplayString(dsPcH1_3_a.Data), dsPcH1_3_a.Comment);
            }
            // This row needs both Fcr(H3) and UR(H3). Its label is the formatted UR value itself,
            // and its value is Fcr converted to display stress units.
            DoubleString ds = (DoubleString)results["Fcr(H3)"];
            if (ds != null)
            {
                DoubleString dsURH3 = (DoubleString)results["UR(H3)"];
                if (dsURH3 != null)
                {
                    wd.WriteLineWithTab(ToDisplayString(dsURH3.Data  ), ToDisplayString(Unit.FromDbStress(ds.Data  )));
                }
            }
            DoubleString dsFeE4 = (DoubleString)results["Fe(E4)"];
            if (dsFeE4 != null)
            {
                wd.WriteLineWithTab("Fe (" + dsFeE4.Comment + ")", ToDisplayString(Unit.FromDbStress(dsFeE4.Data)));
            }
            DoubleString dsFcrE4 = (DoubleString)results["Fcr(E4)"];
            if (dsFcrE4 != null)
            {
                wd.WriteWithTab("Fcr (" + dsFcrE4.Comment + ")", ToDisplayString(Unit.FromDbStress(dsFcrE4.Data)));
            }
            DoubleString dsFcr22E4 = (DoubleString)results["Fcr22(E4)"];
            if (dsFcr22E4 != null)
            {
                wd.WriteLineWithTab("Fcr22", ToDisplayString(Unit.FromDbStress(dsFcr22E4.Data)));
            }
            DoubleString dsbE7 = (DoubleString)results["be/b(E7.2)"];
            if (dsbE7 != null)
            {
                wd.WriteWithTab("be/b (" + dsbE7.Comment + ")", ToDisplayString(dsbE7.Data));
            }
            else
            {
                // With no E7.2 result, a literal 1 is written for be/b, and below it a literal 0
                // is written for f/Fy.
                wd.WriteWithTab("be/b", 1.ToString());
            }
            DoubleString dsfE7 = (DoubleString)results["f/Fy(E7.2)"];
            if (dsfE7 != null)
            {
                wd.WriteLineWithTab("f/Fy (" + dsfE7.Comment + ")", ToDisplayString(dsfE7.Data));
            }
            else
            {
                wd.WriteLineWithTab("f/Fy", 0.ToString());
            }

            wd.WriteLineWithTab("Lr(F2)", ToDisplayString(Unit.FromDbLength(GetDouble(results, "Lr(F2)"))));

            // F4Rpc and F4aw are written unconverted as ratios, while the rt, Lp and Lr lengths
            // and the FL and Fcr stresses go through unit conversion.
            wd.WriteWithTab("F4Rpc", ToDisplayString(GetDouble(results, "F4Rpc")));
            wd.WriteLineWithTab("F4aw", ToDisplayString(GetDouble(results, "F4aw")));
            wd.WriteWithTab("F4rt", ToDisplayString(Unit.FromDbLength(GetDouble(results, "F4rt"))));
            wd.WriteLineWithTab("F4FL", ToDisplayString(Unit.FromDbStress(GetDouble(results, "F4FL"))));
            wd.WriteLineWithTab("F4Fcr", ToDisplayString(Unit.FromDbStress(GetDouble(results, "F4Fcr"))));
            wd.WriteWithTab("F4Lp", ToDisplayString(Unit.FromDbLength(GetDouble(results, "F4Lp"))));
            wd.WriteLineWithTab("F4Lr", ToDisplayString(Unit.FromDbLength(GetDouble(results, "F4Lr"))));

            wd.WriteWithTab("F7bex", ToDisplayString(Unit.FromDbLength(GetDouble(results, "F7bex"))));
            wd.WriteLineWithTab("F7bey", ToDisplayString(Unit.FromDbLength(GetDouble(results, "F7bey"))));
        }

        #endregion
    }
}
