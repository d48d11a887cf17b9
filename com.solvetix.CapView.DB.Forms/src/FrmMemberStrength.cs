/*
 * Shows a member's beam-column strengths without writing anything back. The constructor builds a
 * MatBeamColumn from the material, the member's damage reduction and a section chosen by section
 * type. The grid then lists the axial, bending and torsional values in the display force and
 * moment units. OK is hidden and Cancel is relabelled Close.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Shows the beam-column strengths of a member worked out from its section and its material: axial strength, bending strengths about y and z, and torsional strength.
    /// </summary>
    public class FrmMemberStrength : FrmFieldsDialog
    {
        public FrmMemberStrength(DrGenericMember member, SecBasic sec, GenericMaterial mat)
        {
            Text = "Member Strength of " + member.Name;
            // As for the beam-column capacities: the member's tube, its general section, or the
            // AISC section at the mid point; sec serves a general section not in the data base.
            MatBeamColumn mbc;
            // Any section type other than tube or general falls through to the AISC branch.
            if (member.SecType == SecBasic.TUBE_SEC_TYPE_ID)
                mbc = new MatBeamColumn(mat, member.DamageReduction, member.Tube);
            else if (member.SecType == SecBasic.GENERAL_SEC_TYPE_ID)
            {
                SecGeneral sg = DbScreen.SecGen.GetSecGeneral(member.SecName);
                // If DbScreen.SecGen has no entry for the name, sec is used when it is a
                // SecGeneral. Otherwise the `as` cast makes the section argument null.
                mbc = new MatBeamColumn(mat, member.DamageReduction, sg != null ? sg : sec as SecGeneral);
            }
            else
                mbc = new MatBeamColumn(mat, member.DamageReduction, member.GetAiscExpandedAtMidPoint());
            Target = mbc;
            btnCancel.Text = "&Close";
            // With OK hidden, btnOK_Click never runs, so Apply and KeepTarget are never reached.
            // Escape still closes the form through the Cancel button.
            btnOK.Visible = false;
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string f = " (" + u.GetForceUnit() + ")";
            string m = " (" + u.GetMomentUnit() + ")";
            // Each row is given no setter and no to-data-base converter, only FromDbForce for
            // display. A to D are the four values of AF.
            Fields.AddDouble<MatBeamColumn>("Axial Strength A" + f, b => b.AF.A, null, u.FromDbForce, null);
            Fields.AddDouble<MatBeamColumn>("Axial Strength B" + f, b => b.AF.B, null, u.FromDbForce, null);
            Fields.AddDouble<MatBeamColumn>("Axial Strength C" + f, b => b.AF.C, null, u.FromDbForce, null);
            Fields.AddDouble<MatBeamColumn>("Axial Strength D" + f, b => b.AF.D, null, u.FromDbForce, null);
            // Bending and torsion rows use the moment unit. The X, Y and Z parts of each vector
            // are labelled 1, 2 and 3.
            Fields.AddDouble<MatBeamColumn>("Bending Strength about y, 1" + m, b => b.My.X, null, u.FromDbMoment, null);
            Fields.AddDouble<MatBeamColumn>("Bending Strength about y, 2" + m, b => b.My.Y, null, u.FromDbMoment, null);
            Fields.AddDouble<MatBeamColumn>("Bending Strength about y, 3" + m, b => b.My.Z, null, u.FromDbMoment, null);
            Fields.AddDouble<MatBeamColumn>("Bending Strength about z, 1" + m, b => b.Mz.X, null, u.FromDbMoment, null);
            Fields.AddDouble<MatBeamColumn>("Bending Strength about z, 2" + m, b => b.Mz.Y, null, u.FromDbMoment, null);
            Fields.AddDouble<MatBeamColumn>("Bending Strength about z, 3" + m, b => b.Mz.Z, null, u.FromDbMoment, null);
            Fields.AddDouble<MatBeamColumn>("Torsional Strength 1" + m, b => b.T.X, null, u.FromDbMoment, null);
            Fields.AddDouble<MatBeamColumn>("Torsional Strength 2" + m, b => b.T.Y, null, u.FromDbMoment, null);
            Fields.AddDouble<MatBeamColumn>("Torsional Strength 3" + m, b => b.T.Z, null, u.FromDbMoment, null);
        }
    }
}
