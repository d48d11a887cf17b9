using System.Collections;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Soil P-Y material table form: soil properties, the rate, degradation and scale factors,
    /// and the P-Y and T-Z tables (three values a point, as stored).
    /// </summary>
    public class FrmDbSoilPyMat : FrmDbFields
    {
        public FrmDbSoilPyMat() : this(null)
        {
        }

        public FrmDbSoilPyMat(string name)
        {
            Text = "Soil P-Y Material";
            DB = new DbSoilPyMat(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            Fields.AddDouble<SoilPyMat>("Moist Unit Weight (" + u.GetWeightDensityUnit() + ")", s => s.gamma, (s, v) => s.gamma = v, u.FromDbWeightDensity, u.ToDbWeightDensity);
            Fields.AddDouble<SoilPyMat>("Effective Modulus (" + u.GetStressUnit() + ")", s => s.gMod, (s, v) => s.gMod = v, u.FromDbStress, u.ToDbStress);
            Fields.AddDouble<SoilPyMat>("Lateral Weakening Factor", s => s.betaL, (s, v) => s.betaL = v, null, null);
            Fields.AddDouble<SoilPyMat>("Axial Weakening Factor", s => s.betaA, (s, v) => s.betaA = v, null, null);
            Fields.AddDouble<SoilPyMat>("Lateral Rate Effect", s => s.lamdaL, (s, v) => s.lamdaL = v, null, null);
            Fields.AddDouble<SoilPyMat>("Axial Rate Effect", s => s.lamdaA, (s, v) => s.lamdaA = v, null, null);
            Fields.AddDouble<SoilPyMat>("Lateral Significant Deformation" + len, s => s.sigDefL, (s, v) => s.sigDefL = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SoilPyMat>("Axial Significant Deformation" + len, s => s.sigDefA, (s, v) => s.sigDefA = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SoilPyMat>("Exponent", s => s.exponent, (s, v) => s.exponent = v, null, null);
            Fields.AddDouble<SoilPyMat>("Scale Factor y", s => s.sfy, (s, v) => s.sfy = v, null, null);
            Fields.AddDouble<SoilPyMat>("Scale Factor z", s => s.sfz, (s, v) => s.sfz = v, null, null);
            Fields.AddDouble<SoilPyMat>("P-Y Viscous Damping Factor", s => s.sfvp, (s, v) => s.sfvp = v, null, null);
            Fields.AddDouble<SoilPyMat>("T-Z Viscous Damping Factor", s => s.sfvt, (s, v) => s.sfvt = v, null, null);
            Fields.AddDouble<SoilPyMat>("P-Y Depth Scale Factor", s => s.sfdp, (s, v) => s.sfdp = v, null, null);
            Fields.AddDouble<SoilPyMat>("T-Z Depth Scale Factor", s => s.sfdt, (s, v) => s.sfdt = v, null, null);
            // The counts are edited separately from the tables: all TABLE_LIMIT slots are shown
            // whatever count is entered.
            Fields.AddInt<SoilPyMat>("Number of P-Y Points", s => s.nYPoints, (s, v) => s.nYPoints = v);
            Fields.AddInt<SoilPyMat>("Number of T-Z Points", s => s.nZPoints, (s, v) => s.nZPoints = v);
            for (int i = 0; i < SoilPyMat.TABLE_LIMIT; i++)
            {
                // Copies the loop index so each lambda keeps its own slot. Capturing i directly
                // would leave every field pointing at index TABLE_LIMIT once the loop ends, which
                // is past the end of the table.
                int k = i;
                // A write puts a new Double3D into the slot instead of changing the coordinates of
                // the old one.
                Fields.Add<SoilPyMat>("P-Y Point " + (k + 1) + " (as stored)", s => ToText(s.py[k]), (s, v) => s.py[k] = ToDouble3D(v));
            }
            for (int i = 0; i < SoilPyMat.TABLE_LIMIT; i++)
            {
                int k = i;
                Fields.Add<SoilPyMat>("T-Z Point " + (k + 1) + " (as stored)", s => ToText(s.tqz[k]), (s, v) => s.tqz[k] = ToDouble3D(v));
            }
        }

        /// <summary>
        /// An empty (null) slot shows as empty text; otherwise the three coordinates appear in
        /// display form, for example "1.5, 0, 2".
        /// </summary>
        private static string ToText(Double3D d)
        {
            if (d == null)
                return "";
            return ObjectUtil.ToDisplayString(d.X) + ", " + ObjectUtil.ToDisplayString(d.Y) + ", " + ObjectUtil.ToDisplayString(d.Z);
        }

        /// <summary>
        /// Accepts only text that StringUtil.SplitBlankAndComma splits into exactly three pieces;
        /// two pieces such as "1.5, 0" throw FormatException. Turning each piece into a number is
        /// left to the Double3D constructor.
        /// </summary>
        private static Double3D ToDouble3D(string text)
        {
            string[] s = StringUtil.SplitBlankAndComma(text);
            if (s.Length != 3)
                throw new System.FormatException("Give three values.");
            return new Double3D(s[0], s[1], s[2]);
        }
    }
}
