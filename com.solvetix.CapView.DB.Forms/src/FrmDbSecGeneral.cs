/*
 * Edits one general section record through a DbSecGeneral table opened by name. AddFields builds a
 * labelled field for each stored property. Each field is paired with a from-database converter and
 * a to-database converter, so the grid shows display units while the record keeps database units.
 * The unit labels are built once, from the unit system in effect when the fields are added. The
 * dimensionless K2 ratios pass null converters and are shown as stored.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// General section table form.
    /// </summary>
    public class FrmDbSecGeneral : FrmDbFields
    {
        public FrmDbSecGeneral() : this(null)
        {
        }

        public FrmDbSecGeneral(string name)
        {
            Text = "General Section";
            DB = new DbSecGeneral(name);
            Open(name);
        }

        protected override void AddFields()
        {
            // Unit is read once here, and the area, inertia and length converters are bound to
            // this instance; ToDbVolume below reads Unit again on every call.
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            string area = " (" + u.GetAreaUnit() + ")";
            string moi = " (" + u.GetMomOfInertiaUnit() + ")";
            string vol = " (" + u.GetVolumeUnit() + ")";
            // AddDouble takes the label, the getter and the setter, then the conversion used for
            // display and the one used when saving.
            Fields.AddDouble<SecGeneral>("Axial Area" + area, s => s.AreaAxial, (s, v) => s.AreaAxial = v, u.FromDbArea, u.ToDbArea);
            Fields.AddDouble<SecGeneral>("Shear Area 2" + area, s => s.AreaShear2, (s, v) => s.AreaShear2 = v, u.FromDbArea, u.ToDbArea);
            Fields.AddDouble<SecGeneral>("Shear Area 3" + area, s => s.AreaShear3, (s, v) => s.AreaShear3 = v, u.FromDbArea, u.ToDbArea);
            Fields.AddDouble<SecGeneral>("Torsional Moment of Inertia" + moi, s => s.TorsionOfInertia, (s, v) => s.TorsionOfInertia = v, u.FromDbMomOfInertia, u.ToDbMomOfInertia);
            Fields.AddDouble<SecGeneral>("Moment of Inertia 33" + moi, s => s.MomentOfInertia33, (s, v) => s.MomentOfInertia33 = v, u.FromDbMomOfInertia, u.ToDbMomOfInertia);
            Fields.AddDouble<SecGeneral>("Moment of Inertia 22" + moi, s => s.MomentOfInertia22, (s, v) => s.MomentOfInertia22 = v, u.FromDbMomOfInertia, u.ToDbMomOfInertia);
            Fields.AddDouble<SecGeneral>("Moment of Inertia 23" + moi, s => s.MomentOfInertia23, (s, v) => s.MomentOfInertia23 = v, u.FromDbMomOfInertia, u.ToDbMomOfInertia);
            // The section moduli save through the local ToDbVolume rather than the unit system's
            // own to-database volume method.
            Fields.AddDouble<SecGeneral>("Elastic Section Modulus 22" + vol, s => s.ElasticSecModulus22, (s, v) => s.ElasticSecModulus22 = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecGeneral>("Plastic Section Modulus 22" + vol, s => s.PlasticSecModulus22, (s, v) => s.PlasticSecModulus22 = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecGeneral>("Elastic Section Modulus 33" + vol, s => s.ElasticSecModulus33, (s, v) => s.ElasticSecModulus33 = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecGeneral>("Plastic Section Modulus 33" + vol, s => s.PlasticSecModulus33, (s, v) => s.PlasticSecModulus33 = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecGeneral>("Elastic Section Modulus 11" + vol, s => s.ElasticSecModulus11, (s, v) => s.ElasticSecModulus11 = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecGeneral>("Plastic Section Modulus 11" + vol, s => s.PlasticSecModulus11, (s, v) => s.PlasticSecModulus11 = v, u.FromDbVolume, ToDbVolume);
            // No conversion, because K2 ratios are pure numbers.
            Fields.AddDouble<SecGeneral>("K2 Ratio 1", s => s.K2Ratio1, (s, v) => s.K2Ratio1 = v, null, null);
            Fields.AddDouble<SecGeneral>("K2 Ratio 2", s => s.K2Ratio2, (s, v) => s.K2Ratio2 = v, null, null);
            Fields.AddDouble<SecGeneral>("K2 Ratio 3", s => s.K2Ratio3, (s, v) => s.K2Ratio3 = v, null, null);
            Fields.AddDouble<SecGeneral>("Display Diameter" + len, s => s.DisplayDiameter, (s, v) => s.DisplayDiameter = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SecGeneral>("Wave Diameter" + len, s => s.WaveDiameter, (s, v) => s.WaveDiameter = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SecGeneral>("Internal Fluid Diameter" + len, s => s.InternalFluidDiameter, (s, v) => s.InternalFluidDiameter = v, u.FromDbLength, u.ToDbLength);
        }

        /// <summary>
        /// Turns a display volume back into database units by dividing by the display value of one
        /// database unit, which holds while FromDbVolume is a pure scale factor. Example: if
        /// FromDbVolume(1.0) gives 1000, an entry of 2500 is stored as 2.5. If it gave 0, the
        /// result would be infinite or NaN.
        /// </summary>
        private double ToDbVolume(double v)
        {
            return v / Unit.FromDbVolume(1.0);
        }
    }
}
