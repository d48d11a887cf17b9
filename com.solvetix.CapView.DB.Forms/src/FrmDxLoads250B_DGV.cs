/*
 * Shows a read-only table of the default NESC 250B loading values, one row per district. Fill
 * clears and rebuilds every column and row, so it can run any number of times, and SetAfter
 * refills the table before calling Reshow.
 */
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// The code values of the NESC 250B loading districts: radial ice, wind pressure, temperature
    /// and additive constant of each district.
    /// </summary>
    public class FrmDxLoads250B_DGV : FrmDataGridView
    {
        /// <summary>
        /// The position of each name is the district index z passed to every NESC250BCD call.
        /// </summary>
        private static readonly string[] Zones = { "Heavy", "Medium", "Light", "Warm Island Low", "Warm Island High" };

        public FrmDxLoads250B_DGV(Form parent, string loadRuleName) : base(parent)
        {
            Text = "NESC " + loadRuleName + " Loading Districts";
            Fill();
            AutoSize = false;
            // AutoSize is turned off so the size from GetWidth and GetHeight, taken after Fill, is
            // kept.
            Size = new Size(GetWidth(), GetHeight());
        }

        /// <summary>
        /// Shows the table again, in front.
        /// </summary>
        public void SetAfter()
        {
            Fill();
            Reshow();
        }

        private void Fill()
        {
            Dgv1.Rows.Clear();
            Dgv1.ColumnCount = 5;
            SetColumn(Dgv1.Columns[0], "Loading District");
            SetColumn(Dgv1.Columns[1], "Radial Ice (in)");
            SetColumn(Dgv1.Columns[2], "Wind Pressure (psf)");
            SetColumn(Dgv1.Columns[3], "Temperature (F)");
            SetColumn(Dgv1.Columns[4], "Constant (lb/ft)");
            Dgv1.ReadOnly = true;
            for (int z = 0; z < Zones.Length; z++)
            {
                // Ice comes back in feet and is shown in inches, times 12. Pressure and the
                // constant come back in ksf and kip per foot and are shown in psf and lb/ft, times
                // 1000.
                Dgv1.Rows.Add(Zones[z],
                    ToDisplayString(NESC250BCD.GetIceRadialThicknessDefault(0, z) * 12.0),
                    ToDisplayString(NESC250BCD.GetWindPressureInKsf(0, z, 0) * 1000.0),
                    ToDisplayString(NESC250BCD.GetTemperatureDefault(0, z)),
                    ToDisplayString(NESC250BCD.GetAdditiveConstantLoadInKpFtDefault(0, z) * 1000.0));
            }
        }
    }
}
