/*
 * Shows one load case's grid load file read-only and turns it into tables and 2D plots. Load calls
 * ReadDataFromFile, which fills Fgld, the read-only counters and the two coordinate string lists,
 * then copies those lists into four combos. Each button handler takes a step from nudStepNumber,
 * grid indexes from the combos and a value index ik from 0 to 4, and passes them to a plot or
 * table method. Those methods read Fgld, convert with Unit and open a child window owned by this
 * form. Fgld, Unit and the string lists are shared state, and every handler uses the data Load
 * read.
 */
#region

using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using com.solvetix.Objects;

#endregion

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Read-only view of the grid load file: it shows the grid sizes, the step count and the time
    /// interval, and offers tables and 2D plots for one time step or one grid point.
    /// </summary>
    public class FrmViewGridLoad : FrmCapBase
    {
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// The number boxes and txtDT are read-only displays, and nudNOS.Value is later read back
        /// as the step count.
        /// </summary>
        private NumericUpDown nudHNP;
        private Label label4;
        private Button btnEditHP;
        private Button btnVertical;
        private NumericUpDown nudVNP;
        private Label label5;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label6;
        private NumericUpDown nudNOS;
        private GroupBox groupBox3;
        private Label lblStepNumber;
        private NumericUpDown nudStepNumber;
        private Button btnSurfaceElev;
        private Button btnHydro;
        private System.ComponentModel.IContainer components;
        private Label label2;
        private TextBox txtDT;
        private GroupBox groupBox6;
        private Button btnVPr;
        private Button btnVAz;
        private Button btnVAx;
        private Button btnVVy;
        private Label lblVHoriz;
        private ComboBox cmbVHoriz;
        private Button btnVVx;
        private GroupBox groupBox4;
        private Button btnHPr;
        private Button btnHAz;
        private Button btnHAx;
        private Button btnHVy;
        private Label lblHElev;
        private ComboBox cmbHElev;
        private Button btnHVx;
        private GroupBox groupBox5;
        private Label lblTHoriz;
        private ComboBox cmbTHoriz;
        private Button btnTPr;
        private Button btnTAz;
        private Button btnTAx;
        private Button btnTVy;
        private Label lblTElev;
        private ComboBox cmbTElev;
        private Button btnTVx;

        /// <summary>
        /// The unit system is read once when the form is created. All labels and conversions on
        /// this form use it.
        /// </summary>
        private UnitSystem Unit =
            new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

        /// <summary>
        /// Placeholder so the field is not null before Load replaces it with the instance for the
        /// real file.
        /// </summary>
        private FileGridLoadData Fgld = new FileGridLoadData(null);

        /// <summary>
        /// Display strings of the grid coordinates in the current length unit, used for combo items
        /// and plot titles. They are only appended to, so they are filled once per form.
        /// </summary>
        private ArrayList HglCoordinatesStr = new ArrayList();
        /// <summary>
        /// Elevation display strings, one per vertical point in file order, so list index equals
        /// vertical grid index.
        /// </summary>
        private ArrayList VglCoordinatesStr = new ArrayList();

        /// <summary>
        /// Only builds the controls. Fgld keeps the placeholder until the Load event reads the
        /// file.
        /// </summary>
        public FrmViewGridLoad()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so it stays null and only
            // base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs in this order: close the unit labels, read the file, report any message, then fill
        /// the combos. The combos are filled even after a failed read, from whatever the string
        /// lists hold.
        /// </summary>
        private void FrmViewGridLoad_Load(object sender, System.EventArgs e)
        {
            // The designer label texts end in "(" and this closes them. Appending with += assumes
            // Load runs once per form.
            string unit = Unit.GetLengthUnit() + ")";

            // With a unit text U, "Elevation (" becomes "Elevation (U)" and "Horizontal
            // Coordinate(" becomes "Horizontal Coordinate(U)".
            lblHElev.Text += unit;
            lblVHoriz.Text += unit;

            //
            // Read Data From File
            //
            string ErrorMsg = ReadDataFromFile();

            // A null or empty message means the read and the check both passed. Any other text is
            // shown, and loading continues with whatever was read.
            if (ErrorMsg != null && ErrorMsg.Length > 0)
            {
                // The box is modal, so the combos are filled only after the user closes it.
                MessageBox.Show(ErrorMsg);
            }

            // The elevation lists feed the horizontal-plot combo and the horizontal lists feed the
            // vertical-plot combo, because a plot along one axis is taken at a fixed point on the
            // other. Combo index equals grid index because the lists are filled in file order.
            cmbHElev.Items.Clear();
            cmbHElev.Items.AddRange(VglCoordinatesStr.ToArray());
            // An empty list leaves SelectedIndex at -1.
            if (cmbHElev.Items.Count > 0)
                cmbHElev.SelectedIndex = 0;
            
            // The time plot needs both an elevation and a horizontal index, so it gets its own
            // copy of each list.
            cmbTElev.Items.Clear();
            cmbTElev.Items.AddRange(VglCoordinatesStr.ToArray());
            if (cmbTElev.Items.Count > 0)
                cmbTElev.SelectedIndex = 0;

            // Horizontal strings go to the vertical-plot combo, which fixes a column of grid
            // points.
            cmbVHoriz.Items.Clear();
            cmbVHoriz.Items.AddRange(HglCoordinatesStr.ToArray());
            if (cmbVHoriz.Items.Count > 0)
                cmbVHoriz.SelectedIndex = 0;

            cmbTHoriz.Items.Clear();
            cmbTHoriz.Items.AddRange(HglCoordinatesStr.ToArray());
            if (cmbTHoriz.Items.Count > 0)
                cmbTHoriz.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns null or an empty string on success, or a message to show. Filling order matters:
        /// the number boxes and string lists must be set before the check runs, so its message
        /// refers to values already on screen.
        /// </summary>
        private string ReadDataFromFile()
        {
            //
            // Construct Full File Path Name
            //
            string fileName = LoadCaseUtil.GetFullName("GridLoad.dat");

            // A new instance per read, so nothing from the placeholder carries over.
            Fgld = new FileGridLoadData(fileName);

            //
            // Read Data From File
            //
            if (!Fgld.ReadDataFromBinaryFile())
            {
                // Returning here leaves the coordinate string lists empty, so all four combos stay
                // empty.
                return "Fail to read the Grid Load data file.";
            }

            // Maximum is raised before Value is set because NumericUpDown throws
            // ArgumentOutOfRangeException when Value is above Maximum. Math.Max keeps a larger
            // designer maximum, so for example nxs = 150 lifts the horizontal box's maximum to
            // 150.
            nudHNP.Maximum = Math.Max(nudHNP.Maximum, (decimal) Fgld.nxs);
            nudHNP.Value = (decimal) Fgld.nxs;
            // The same order for the vertical count, whose designer maximum is 200.
            nudVNP.Maximum = Math.Max(nudVNP.Maximum, (decimal) Fgld.nzs);
            nudVNP.Value = (decimal) Fgld.nzs;
            nudNOS.Value = (decimal) Fgld.nos;
            // dt is written with the current culture, and the plot methods parse it back from this
            // box.
            txtDT.Text = Fgld.dt.ToString();

            // With zero steps the step selector keeps its designer maximum.
            if (Fgld.nos > 0)
            {
                // NumericUpDown pulls Value down when Maximum drops below it. With one step, the
                // designer value 2 becomes 1, so the selector always stays between 1 and nos.
                nudStepNumber.Maximum = nudNOS.Value;
            }

            //
            // Update Label Text of NOB Number
            //
            lblStepNumber.Text += nudNOS.Value.ToString() + ")";

            // The factor from database length to the user's unit, found once by converting 1.0.
            double ToUnit = Unit.FromDbLength(1.0);
            // Scratch values for the two loops below, in the user's length unit.
            double elevation, coordinate;

            // One string per horizontal point, in file order. For example, ToUnit = 2 and a stored
            // coordinate of 1.5 give the string for 3.
            for (int i = 0; i < Fgld.nxs; i++)
            {
                coordinate = ((double) Fgld.HglCoordinates[i]) * ToUnit;
                HglCoordinatesStr.Add(ObjectUtil.ToDisplayStringShort(coordinate));
            }

            // The same for elevations, which later feed the elevation combos and plot titles.
            for (int j = 0; j < Fgld.nzs; j++)
            {
                elevation = ((double) Fgld.VglCoordinates[j]) * ToUnit;
                VglCoordinatesStr.Add(ObjectUtil.ToDisplayStringShort(elevation));
            }

            // The check runs after the display fields are filled, so its message is shown on top
            // of the loaded values.
            return Fgld.CheckGridLoadData(Unit);
        }

        /// <summary>
        /// Fills the first count entries of ug in stream order. ug must hold at least count items,
        /// and a short stream ends with an exception from BinaryReader.
        /// </summary>
        private void ReadDouble(BinaryReader glBReader, double[] ug, int count)
        {
            for (int i = 0; i < count; i++)
            {
                ug[i] = glBReader.ReadDouble();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so Escape reaches this handler too.
            Close();
        }

        private void btnEditHP_Click(object sender, EventArgs e)
        {
            // Opens a message box of coordinates.
            CallEIForHorizontalGridCoordinates();
        }

        /// <summary>
        /// Shows the horizontal coordinate list in a message box. The box title names the current
        /// length unit.
        /// </summary>
        private void CallEIForHorizontalGridCoordinates()
        {
            // StringUtil turns the whole list of doubles into one text block.
            MessageBox.Show(
                StringUtil.ToStringFromDoubleList(Fgld.HglCoordinates),
                "Horizontal Grid Coordinates(" + Unit.GetLengthUnit() + ")"
            );

            return;
        }

        private void btnVertical_Click(object sender, System.EventArgs e)
        {
            // Opens a message box of elevations.
            CallEIForVerticalGridCoordinates();
        }

        private void CallEIForVerticalGridCoordinates()
        {
            // The vertical counterpart, built from Fgld.VglCoordinates.
            MessageBox.Show(
                StringUtil.ToStringFromDoubleList(Fgld.VglCoordinates),
                "Vertical Grid Coordinates(" + Unit.GetLengthUnit() + ")"
            );

            return;
        }

        private void btnSurfaceElev_Click(object sender, System.EventArgs e)
        {
            // Plots the water surface at the step chosen in nudStepNumber.
            PlotSurfaceElev();
        }

        /// <summary>
        /// Plots one series, surface elevation against horizontal coordinate, at the selected step.
        /// Both axes use the length unit. The time in the title is dt times the step, so dt = 0.5
        /// and step 4 give 2 sec.
        /// </summary>
        private void PlotSurfaceElev()
        {
            // txtDT is filled from Fgld.dt with the current culture, so parsing it back uses the
            // same format.
            double dt = Double.Parse(txtDT.Text);
            int it = (int) nudStepNumber.Value;

            string title = "Water Surface Elevation at Time " +
                           ObjectUtil.ToDisplayStringShort(dt * it) + " sec";
            string y_label = "Elevation";
            string y_unit = Unit.GetLengthUnit();

            string x_label = "Horizontal Coordinate";
            string x_unit = y_unit;

            string[] series_names =
            {
                "Elevation"
            };

            string proj = ProjectUtil.GetProjectTitle();

            // SurfaceElevs is indexed with the step number as it stands, and each entry holds one
            // elevation per horizontal point.
            double[] Elevations = (double[]) Fgld.SurfaceElevs[it];
            int ix = Fgld.HglCoordinates.Count;
            double[] Coordinates = new double[ix];
            // A single column because the plot window takes one column per series.
            double[,] pp = new double[ix, 1];

            ArrayList HydroList = (ArrayList) Fgld.Hydrodynamics[it - 1];
            double ToUnit = Unit.FromDbLength(1.0);

            // Coordinate and elevation are both lengths, so they share the factor from
            // FromDbLength.
            for (int i = 0; i < ix; i++)
            {
                Coordinates[i] = ((double) Fgld.HglCoordinates[i]) * ToUnit;
                pp[i, 0] = Elevations[i] * ToUnit;
            }

            // The plot window takes the x values, the y matrix, series names, title, axis labels,
            // axis units and the project title.
            FrmShowPlots fsp = new FrmShowCapView2DPlots(
                Coordinates, pp, series_names,
                title, x_label, y_label,
                x_unit, y_unit, proj);

            // This form is passed as the owner of the plot window.
            fsp.ShowFirst(this);

            return;
        }

        /// <summary>
        /// Builds a two-column string table, coordinate and elevation, for the selected step and
        /// shows it. Coordinates are shown as stored and elevations are scaled to the user's length
        /// unit.
        /// </summary>
        private void SurfaceElevToTable()
        {
            int ix = Fgld.HglCoordinates.Count;
            int it = (int) nudStepNumber.Value;

            double[] Elevations = (double[]) Fgld.SurfaceElevs[it];
            string[,] datap = new string[ix, 2];
            string[] columns = new string[2];

            double ToUnit = Unit.FromDbLength(1.0);

            columns[0] = "Horizontal_Coordinates";
            columns[1] = "Elevations";

            for (int i = 0; i < ix; i++)
            {
                // Row i is horizontal point i, matching the order of SurfaceElevs.
                datap[i, 0] = ObjectUtil.ToDisplayStringShort(Fgld.HglCoordinates[i]);
                datap[i, 1] = ObjectUtil.ToDisplayStringShort(Elevations[i] * ToUnit);
            }

            new FrmViewTable(datap, columns, "Water Surface Elevations", "").ShowTable(this);
        }

        /// <summary>
        /// Shows every grid point's velocities, accelerations and pressure at the selected step as
        /// a seven-column table.
        /// </summary>
        private void btnHydro_Click(object sender, EventArgs e)
        {
            int nx = Fgld.HglCoordinates.Count;
            int nz = Fgld.VglCoordinates.Count;
            int it = (int) nudStepNumber.Value;
            // iit is the 0-based index into Hydrodynamics for the 1-based step it.
            int iit = it - 1;
            // There is one table row per grid point. For example, 3 horizontal by 4 vertical
            // points give 12 rows.
            int npt = nx * nz;

            string[,] datap = new string[npt, 7];

            string[] columns = new string[7];

            double toUnit = Unit.FromDbLength(1.0);
            // The stress factor is found the same way as the length factor, by converting 1.0.
            double toPUnit = Unit.FromDbStress(1.0);

            columns[0] = "X";
            columns[1] = "Z";
            columns[2] = "Vx";
            columns[3] = "Vz";
            columns[4] = "Ax";
            columns[5] = "Az";
            columns[6] = "Pressure";

            // One list per step, holding nx * nz arrays of five doubles.
            ArrayList HydroList = (ArrayList) Fgld.Hydrodynamics[iit];

            double[] HydroP;
            int ii = 0;

            // Elevation is the outer loop and horizontal point the inner one, which is the order
            // HydroList is stored in, so the row counter ii is also the flat list index.
            for (int j = 0; j < nz; j++)
            {
                for (int i = 0; i < nx; i++)
                {
                    // Each entry holds five values in the column order below: Vx, Vz, Ax, Az,
                    // pressure. Velocities and accelerations scale by length, and pressure by
                    // stress.
                    HydroP = (double[]) HydroList[ii];

                    // The X and Z columns come straight from the coordinate lists, and only the
                    // five values are scaled.
                    datap[ii, 0] = ObjectUtil.ToDisplayStringShort(Fgld.HglCoordinates[i]);
                    datap[ii, 1] = ObjectUtil.ToDisplayStringShort(Fgld.VglCoordinates[j]);
                    datap[ii, 2] = ObjectUtil.ToDisplayStringShort(HydroP[0] * toUnit);
                    datap[ii, 3] = ObjectUtil.ToDisplayStringShort(HydroP[1] * toUnit);
                    datap[ii, 4] = ObjectUtil.ToDisplayStringShort(HydroP[2] * toUnit);
                    datap[ii, 5] = ObjectUtil.ToDisplayStringShort(HydroP[3] * toUnit);
                    datap[ii, 6] = ObjectUtil.ToDisplayStringShort(HydroP[4] * toPUnit);
                    ii++;
                }
            }

            // dt is parsed here only to put the time in the window title. For example, dt = 0.5
            // and step 3 give 1.5.
            double dt = Double.Parse(txtDT.Text);

            // The title names the unit system from GetCurrentUnits, not a single unit.
            new FrmViewTable(datap, columns,
                "Hydrodynamics(" + Unit.GetCurrentUnits() + ") at Time = " + (dt * it).ToString(), "")
                .ShowTable(this);
        }

        /// <summary>
        /// ik 0 selects Vx. The elevation index comes from the combo, whose item order equals
        /// vertical grid order.
        /// </summary>
        private void btnHVx_Click(object sender, EventArgs e)
        {
            int it = (int) nudStepNumber.Value;
            int ik = 0;
            // The same index serves VglCoordinatesStr in the title and the flat offset iz * nx in
            // the plot.
            int iz = cmbHElev.SelectedIndex;

            PlotKinematicsAlongHorizontal(it, iz, ik);
        }

        /// <summary>
        /// ik selects the value within each grid entry. Index 1 is the vertical velocity, which the
        /// button shows as Vz.
        /// </summary>
        private void btnHVy_Click(object sender, EventArgs e)
        {
            int it = (int) nudStepNumber.Value;
            int ik = 1;
            int iz = cmbHElev.SelectedIndex;

            PlotKinematicsAlongHorizontal(it, iz, ik);
        }

        /// <summary>
        /// ik 2 selects Ax.
        /// </summary>
        private void btnHAx_Click(object sender, EventArgs e)
        {
            int it = (int) nudStepNumber.Value;
            int ik = 2;
            int iz = cmbHElev.SelectedIndex;

            PlotKinematicsAlongHorizontal(it, iz, ik);
        }

        /// <summary>
        /// ik 3 selects Az.
        /// </summary>
        private void btnHAz_Click(object sender, EventArgs e)
        {
            int it = (int) nudStepNumber.Value;
            int ik = 3;
            int iz = cmbHElev.SelectedIndex;

            PlotKinematicsAlongHorizontal(it, iz, ik);
        }

        /// <summary>
        /// ik 4 selects pressure, which switches the plot to force-per-area units.
        /// </summary>
        private void btnHPr_Click(object sender, EventArgs e)
        {
            int it = (int) nudStepNumber.Value;
            int ik = 4;
            int iz = cmbHElev.SelectedIndex;

            PlotKinematicsAlongHorizontal(it, iz, ik);
        }

        /// <summary>
        /// Plots one value from HydroP at every horizontal point for the chosen elevation iz and
        /// step it (from 1). ik selects Vx, Vz, Ax, Az or pressure for 0 to 4, and any other value
        /// leaves the velocity labels.
        /// </summary>
        private void PlotKinematicsAlongHorizontal(int it, int iz, int ik)
        {
            // Parsed only to put the time dt * it in the title.
            double dt = Double.Parse(txtDT.Text);

            string y_unit = Unit.GetLengthUnit();
            // The title uses the elevation's display string, which is already in the user's unit.
            string title = "Kinematics along Horizontal Points at Elev. " +
                           VglCoordinatesStr[iz] + " " + y_unit + " at Time " +
                           ObjectUtil.ToDisplayStringShort(dt * it) + "sec";
            string y_label = "Water Velocity";
            string x_label = "Horizontal Coordinate";
            string x_unit = y_unit;

            // Velocities and accelerations keep seconds as the time unit, so only the length
            // multiplier applies to them.
            double ToLength = Unit.GetLengthMultiplier();
            // ToY is the y scale factor. It stays equal to ToLength for ik 0 to 3 and is replaced
            // only for pressure.
            double ToY = ToLength;

            string[] series_names = new string[1];

            // Each branch sets the series name, label and unit. With a unit text U, velocity gives
            // "U/sec" and acceleration gives "U/sec^2".
            if (ik == 0)
            {
                series_names[0] = "Vel_x";
                y_unit += "/sec";
            }
            else if (ik == 1)
            {
                series_names[0] = "Vel_z";
                y_unit += "/sec";
            }
            else if (ik == 2)
            {
                series_names[0] = "Acc_x ";
                y_label = "Water Acceleration";
                y_unit += "/sec^2";
            }
            else if (ik == 3)
            {
                series_names[0] = "Acc_z";
                y_label = "Water Acceleration";
                y_unit += "/sec^2";
            }
            else if (ik == 4)
            {
                // Pressure is force per area, so it is scaled by the force multiplier over the
                // length multiplier squared. For example, force 10 and length 2 give 10 / 2 / 2 =
                // 2.5.
                ToY = Unit.GetForceMultiplier() / ToY / ToY;
                y_label = "Water Pressure";
                series_names[0] = "Pressure";
                // With force text F and length U, pressure gives "F/U^2".
                y_unit = Unit.GetForceUnit() + "/" + y_unit + "^2";
            }

            string proj = ProjectUtil.GetProjectTitle();

            // nz is read but the loop only needs nx, because the elevation is fixed.
            int nx = Fgld.HglCoordinates.Count;
            int nz = Fgld.VglCoordinates.Count;

            double[] Coordinates = new double[nx];
            // One row per horizontal point and one series column.
            double[,] pp = new double[nx, 1];

            // Step numbers shown to the user start at 1 while Hydrodynamics starts at 0, so step
            // it is entry it - 1.
            ArrayList HydroList = (ArrayList) Fgld.Hydrodynamics[it - 1];
            int ig;

            for (int i = 0; i < nx; i++)
            {
                // HydroList is a flat list ordered elevation by elevation, so entry iz * nx + i is
                // horizontal point i at elevation iz. For example, nx = 5, iz = 2, i = 3 gives
                // entry 13.
                ig = iz * nx + i;

                double[] HydroP = (double[]) HydroList[ig];

                Coordinates[i] = ((double) Fgld.HglCoordinates[i]) * ToLength;
                // Each point is scaled by the factor chosen above, so all values in the series
                // share one unit.
                pp[i, 0] = HydroP[ik] * ToY;
            }

            // The x axis is horizontal coordinate in the user's length unit.
            FrmShowPlots fsp = new FrmShowCapView2DPlots(
                Coordinates, pp, series_names,
                title, x_label, y_label,
                x_unit, y_unit, proj);

            fsp.ShowFirst(this);
        }

        private void btnVVx_Click(object sender, EventArgs e)
        {
            // The horizontal index comes from cmbVHoriz, whose items follow horizontal grid order.
            int it = (int) nudStepNumber.Value;
            int ik = 0;
            int ix = cmbVHoriz.SelectedIndex; 

            // ik 0 selects Vx along the vertical column at point ix.
            PlotKinematicsAlongElevation(it, ix, ik);
        }

        private void btnVVy_Click(object sender, EventArgs e)
        {
            int it = (int) nudStepNumber.Value;
            int ik = 1;
            int ix = cmbVHoriz.SelectedIndex;

            // ik 1 selects Vz, shown on the button as Vz.
            PlotKinematicsAlongElevation(it, ix, ik);
        }

        private void btnVAx_Click(object sender, EventArgs e)
        {
            int it = (int)nudStepNumber.Value;
            int ik = 2;
            int ix = cmbVHoriz.SelectedIndex;

            PlotKinematicsAlongElevation(it, ix, ik);
        }

        private void btnVAz_Click(object sender, EventArgs e)
        {
            int it = (int)nudStepNumber.Value;
            int ik = 3;
            int ix = cmbVHoriz.SelectedIndex;

            PlotKinematicsAlongElevation(it, ix, ik);
        }

        private void btnVPr_Click(object sender, EventArgs e)
        {
            int it = (int)nudStepNumber.Value;
            int ik = 4;
            int ix = cmbVHoriz.SelectedIndex;

            PlotKinematicsAlongElevation(it, ix, ik);
        }

        /// <summary>
        /// Plots one value from HydroP at every elevation for the chosen horizontal point ix and
        /// step it (from 1). ik runs 0 to 4 as in the horizontal plot.
        /// </summary>
        private void PlotKinematicsAlongElevation(int it, int ix, int ik)
        {
            // Parsed only for the time in the title, like the horizontal plot.
            double dt = Double.Parse(txtDT.Text);

            string y_unit = Unit.GetLengthUnit();
            // The title names the fixed horizontal coordinate by its display string.
            string title = "Kinematics along Elevation at Coordinate " +
                           HglCoordinatesStr[ix] + " " + y_unit + " at Time " +
                           ObjectUtil.ToDisplayStringShort(dt * it) + "sec";
            string y_label = "Water Velocity";
            string x_label = "Elevation";
            string x_unit = y_unit;

            // The multipliers come from Unit, so the units match the axis labels.
            double ToLength = Unit.GetLengthMultiplier();
            double ToY = ToLength;

            string[] series_names = new string[1];

            if (ik == 0)
            {
                series_names[0] = "Vel_x";
                y_unit += "/sec";
            }
            else if (ik == 1)
            {
                series_names[0] = "Vel_z";
                y_unit += "/sec";
            }
            else if (ik == 2)
            {
                series_names[0] = "Acc_x ";
                y_label = "Water Acceleration";
                y_unit += "/sec^2";
            }
            else if (ik == 3)
            {
                series_names[0] = "Acc_z";
                y_label = "Water Acceleration";
                y_unit += "/sec^2";
            }
            else if (ik == 4)
            {
                // The same force-over-length-squared factor as the horizontal plot.
                ToY = Unit.GetForceMultiplier() / ToY / ToY;
                y_label = "Water Pressure";
                series_names[0] = "Pressure";
                y_unit = Unit.GetForceUnit() + "/" + y_unit + "^2";
            }

            string proj = ProjectUtil.GetProjectTitle();

            int nz = Fgld.VglCoordinates.Count;
            // nx is the row stride of the flat HydroList, which is needed to step down one column.
            int nx = Fgld.HglCoordinates.Count;

            double[,] pp = new double[nz, 1];
            // The x axis here is elevation, so Elevations takes the role Coordinates has in the
            // horizontal plot.
            double[] Elevations = new double[nz];

            ArrayList HydroList = (ArrayList) Fgld.Hydrodynamics[it - 1];
            int ig;

            for (int i = 0; i < nz; i++)
            {
                // The same flat layout as the horizontal plot, read down one column. For example,
                // nx = 5, ix = 3 gives entries 3, 8, 13 and so on.
                ig = i * nx + ix;

                double[] HydroP = (double[]) HydroList[ig];

                // Elevations use the length multiplier like the coordinates in the horizontal
                // plot.
                Elevations[i] = ((double) Fgld.VglCoordinates[i]) * ToLength;

                // The value index ik chooses among Vx, Vz, Ax, Az and pressure within each entry.
                pp[i, 0] = HydroP[ik] * ToY;
            }

            FrmShowPlots fsp = new FrmShowCapView2DPlots(
                Elevations, pp, series_names,
                title, x_label, y_label,
                x_unit, y_unit, proj);

            fsp.ShowFirst(this);
        }

        private void btnTVx_Click(object sender, EventArgs e)
        {
            // No step is read, because this plot runs over every step at one grid point.
            int ik = 0; 
            int ix = cmbTHoriz.SelectedIndex;
            int iz = cmbTElev.SelectedIndex;

            // ix and iz together pick one grid point, and the loop in the plot method walks the
            // steps.
            PlotKinematicsAlongTime(ix, iz, ik);
        }

        private void btnTVy_Click(object sender, EventArgs e)
        {
            int ik = 1;
            int ix = cmbTHoriz.SelectedIndex;
            int iz = cmbTElev.SelectedIndex;

            PlotKinematicsAlongTime(ix, iz, ik);
        }

        private void btnTAx_Click(object sender, EventArgs e)
        {
            int ik = 2;
            int ix = cmbTHoriz.SelectedIndex;
            int iz = cmbTElev.SelectedIndex;

            PlotKinematicsAlongTime(ix, iz, ik);
        }

        private void btnTAz_Click(object sender, EventArgs e)
        {
            int ik = 3;
            int ix = cmbTHoriz.SelectedIndex;
            int iz = cmbTElev.SelectedIndex;

            PlotKinematicsAlongTime(ix, iz, ik);
        }

        private void btnTPr_Click(object sender, EventArgs e)
        {
            int ik = 4;
            int ix = cmbTHoriz.SelectedIndex;
            int iz = cmbTElev.SelectedIndex;

            PlotKinematicsAlongTime(ix, iz, ik);
        }

        /// <summary>
        /// Plots one value at a single grid point (ix, iz) over all steps. ix and iz are combo
        /// indexes, so they must be 0 or more.
        /// </summary>
        private void PlotKinematicsAlongTime(int ix, int iz, int ik)
        {
            // The step count comes from the read-only display, which Load set from the file.
            int nt = (int) nudNOS.Value;
            // The parsed dt spaces the time axis, which uses seconds.
            double dt = Double.Parse(txtDT.Text);

            string y_unit = Unit.GetLengthUnit();
            // The title shows the grid point as a pair of display strings, horizontal first.
            string title = "Kinematics along Time at Location (" +
                           HglCoordinatesStr[ix] + "," +
                           VglCoordinatesStr[iz] + ")";
            string y_label = "Water Velocity";
            string x_label = "Time";
            string x_unit = "sec";

            // The length multiplier read directly, since the x axis here is time, not length.
            double ToY = Unit.GetLengthMultiplier();

            string[] series_names = new string[1];

            if (ik == 0)
            {
                series_names[0] = "Vel_x";
                y_unit += "/sec";
            }
            else if (ik == 1)
            {
                series_names[0] = "Vel_z";
                y_unit += "/sec";
            }
            else if (ik == 2)
            {
                series_names[0] = "Acc_x ";
                y_label = "Water Acceleration";
                y_unit += "/sec^2";
            }
            else if (ik == 3)
            {
                series_names[0] = "Acc_z";
                y_label = "Water Acceleration";
                y_unit += "/sec^2";
            }
            else if (ik == 4)
            {
                // ToY still holds the length multiplier here, so this gives the same
                // force-over-length-squared factor.
                ToY = Unit.GetForceMultiplier() / ToY / ToY;
                y_label = "Water Pressure";
                series_names[0] = "Pressure";
                y_unit = Unit.GetForceUnit() + "/" + y_unit + "^2";
            }

            string proj = ProjectUtil.GetProjectTitle();

            // One row per step, one series column.
            double[,] pp = new double[nt, 1];
            double[] TimeSteps = new double[nt];

            int nx = Fgld.HglCoordinates.Count;
            // This grid point sits at the same flat index in every time step, so it is computed
            // once outside the loop.
            int ig = iz * nx + ix;

            double time = 0;

            for (int i = 0; i < nt; i++)
            {
                // Time is advanced before the first sample, so step i (from 0) is plotted at (i +
                // 1) * dt. This matches the 1-based step numbers used in the other titles. For
                // example, dt = 0.5 and nt = 4 give 0.5, 1.0, 1.5, 2.0.
                time += dt;

                // Hydrodynamics[i] is step i + 1, and the same offset ig picks the grid point in
                // every step.
                double[] HydroP = (double[])(((ArrayList)Fgld.Hydrodynamics[i])[ig]);

                TimeSteps[i] = time;
                // Each sample uses the factor chosen by ik, so the series shares one unit.
                pp[i, 0] = HydroP[ik] * ToY;
            }

            FrmShowPlots fsp = new FrmShowCapView2DPlots(
                TimeSteps, pp, series_names,
                title, x_label, y_label,
                x_unit, y_unit, proj);

            // The plot window is owned by this form, like the other plots.
            fsp.ShowFirst(this);          
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.nudHNP = new System.Windows.Forms.NumericUpDown();
            this.btnEditHP = new System.Windows.Forms.Button();
            this.btnVertical = new System.Windows.Forms.Button();
            this.nudVNP = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.nudNOS = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnVPr = new System.Windows.Forms.Button();
            this.btnVAz = new System.Windows.Forms.Button();
            this.btnVAx = new System.Windows.Forms.Button();
            this.btnVVy = new System.Windows.Forms.Button();
            this.lblVHoriz = new System.Windows.Forms.Label();
            this.cmbVHoriz = new System.Windows.Forms.ComboBox();
            this.btnVVx = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnHPr = new System.Windows.Forms.Button();
            this.btnHAz = new System.Windows.Forms.Button();
            this.btnHAx = new System.Windows.Forms.Button();
            this.btnHVy = new System.Windows.Forms.Button();
            this.lblHElev = new System.Windows.Forms.Label();
            this.cmbHElev = new System.Windows.Forms.ComboBox();
            this.btnHVx = new System.Windows.Forms.Button();
            this.btnHydro = new System.Windows.Forms.Button();
            this.lblStepNumber = new System.Windows.Forms.Label();
            this.nudStepNumber = new System.Windows.Forms.NumericUpDown();
            this.btnSurfaceElev = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDT = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblTHoriz = new System.Windows.Forms.Label();
            this.cmbTHoriz = new System.Windows.Forms.ComboBox();
            this.btnTPr = new System.Windows.Forms.Button();
            this.btnTAz = new System.Windows.Forms.Button();
            this.btnTAx = new System.Windows.Forms.Button();
            this.btnTVy = new System.Windows.Forms.Button();
            this.lblTElev = new System.Windows.Forms.Label();
            this.btnTVx = new System.Windows.Forms.Button();
            this.cmbTElev = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudHNP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVNP)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNOS)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStepNumber)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(124, 574);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(127, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "&Done";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(182, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "# of Points";
            // 
            // nudHNP
            // 
            this.nudHNP.Location = new System.Drawing.Point(246, 24);
            this.nudHNP.Name = "nudHNP";
            this.nudHNP.ReadOnly = true;
            this.nudHNP.Size = new System.Drawing.Size(97, 20);
            this.nudHNP.TabIndex = 30;
            this.nudHNP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudHNP.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // btnEditHP
            // 
            this.btnEditHP.Location = new System.Drawing.Point(16, 23);
            this.btnEditHP.Name = "btnEditHP";
            this.btnEditHP.Size = new System.Drawing.Size(160, 23);
            this.btnEditHP.TabIndex = 29;
            this.btnEditHP.Text = "View Coordinates";
            this.btnEditHP.Click += new System.EventHandler(this.btnEditHP_Click);
            // 
            // btnVertical
            // 
            this.btnVertical.Location = new System.Drawing.Point(15, 20);
            this.btnVertical.Name = "btnVertical";
            this.btnVertical.Size = new System.Drawing.Size(158, 23);
            this.btnVertical.TabIndex = 31;
            this.btnVertical.Text = "View Elevations";
            this.btnVertical.Click += new System.EventHandler(this.btnVertical_Click);
            // 
            // nudVNP
            // 
            this.nudVNP.Location = new System.Drawing.Point(243, 21);
            this.nudVNP.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudVNP.Name = "nudVNP";
            this.nudVNP.ReadOnly = true;
            this.nudVNP.Size = new System.Drawing.Size(97, 20);
            this.nudVNP.TabIndex = 33;
            this.nudVNP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudVNP.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(179, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "# of Points";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.nudHNP);
            this.groupBox1.Controls.Add(this.btnEditHP);
            this.groupBox1.Location = new System.Drawing.Point(11, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(356, 57);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Horizontal Grid Points";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.nudVNP);
            this.groupBox2.Controls.Add(this.btnVertical);
            this.groupBox2.Location = new System.Drawing.Point(14, 134);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(356, 56);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Vertical Gird Points";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(206, 13);
            this.label6.TabIndex = 42;
            this.label6.Text = "Total Number of Time Data Steps (Blocks)";
            // 
            // nudNOS
            // 
            this.nudNOS.Location = new System.Drawing.Point(257, 16);
            this.nudNOS.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudNOS.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNOS.Name = "nudNOS";
            this.nudNOS.ReadOnly = true;
            this.nudNOS.Size = new System.Drawing.Size(97, 20);
            this.nudNOS.TabIndex = 43;
            this.nudNOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNOS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.btnHydro);
            this.groupBox3.Controls.Add(this.lblStepNumber);
            this.groupBox3.Controls.Add(this.nudStepNumber);
            this.groupBox3.Controls.Add(this.btnSurfaceElev);
            this.groupBox3.Location = new System.Drawing.Point(14, 198);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(356, 269);
            this.groupBox3.TabIndex = 44;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "View Time Block Data";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnVPr);
            this.groupBox6.Controls.Add(this.btnVAz);
            this.groupBox6.Controls.Add(this.btnVAx);
            this.groupBox6.Controls.Add(this.btnVVy);
            this.groupBox6.Controls.Add(this.lblVHoriz);
            this.groupBox6.Controls.Add(this.cmbVHoriz);
            this.groupBox6.Controls.Add(this.btnVVx);
            this.groupBox6.Location = new System.Drawing.Point(12, 88);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(330, 79);
            this.groupBox6.TabIndex = 42;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Plot Kinematics along Vertical Grid Points";
            // 
            // btnVPr
            // 
            this.btnVPr.Location = new System.Drawing.Point(272, 48);
            this.btnVPr.Name = "btnVPr";
            this.btnVPr.Size = new System.Drawing.Size(50, 22);
            this.btnVPr.TabIndex = 50;
            this.btnVPr.Text = "Pr";
            this.btnVPr.Click += new System.EventHandler(this.btnVPr_Click);
            // 
            // btnVAz
            // 
            this.btnVAz.Location = new System.Drawing.Point(207, 48);
            this.btnVAz.Name = "btnVAz";
            this.btnVAz.Size = new System.Drawing.Size(50, 22);
            this.btnVAz.TabIndex = 49;
            this.btnVAz.Text = "Az";
            this.btnVAz.Click += new System.EventHandler(this.btnVAz_Click);
            // 
            // btnVAx
            // 
            this.btnVAx.Location = new System.Drawing.Point(142, 48);
            this.btnVAx.Name = "btnVAx";
            this.btnVAx.Size = new System.Drawing.Size(50, 22);
            this.btnVAx.TabIndex = 48;
            this.btnVAx.Text = "Ax";
            this.btnVAx.Click += new System.EventHandler(this.btnVAx_Click);
            // 
            // btnVVy
            // 
            this.btnVVy.Location = new System.Drawing.Point(78, 48);
            this.btnVVy.Name = "btnVVy";
            this.btnVVy.Size = new System.Drawing.Size(50, 22);
            this.btnVVy.TabIndex = 47;
            this.btnVVy.Text = "Vz";
            this.btnVVy.Click += new System.EventHandler(this.btnVVy_Click);
            // 
            // lblVHoriz
            // 
            this.lblVHoriz.AutoSize = true;
            this.lblVHoriz.Location = new System.Drawing.Point(11, 24);
            this.lblVHoriz.Name = "lblVHoriz";
            this.lblVHoriz.Size = new System.Drawing.Size(111, 13);
            this.lblVHoriz.TabIndex = 46;
            this.lblVHoriz.Text = "Horizontal Coordinate(";
            // 
            // cmbVHoriz
            // 
            this.cmbVHoriz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVHoriz.FormattingEnabled = true;
            this.cmbVHoriz.Location = new System.Drawing.Point(203, 20);
            this.cmbVHoriz.Name = "cmbVHoriz";
            this.cmbVHoriz.Size = new System.Drawing.Size(121, 21);
            this.cmbVHoriz.TabIndex = 30;
            // 
            // btnVVx
            // 
            this.btnVVx.Location = new System.Drawing.Point(13, 48);
            this.btnVVx.Name = "btnVVx";
            this.btnVVx.Size = new System.Drawing.Size(50, 22);
            this.btnVVx.TabIndex = 29;
            this.btnVVx.Text = "Vx";
            this.btnVVx.Click += new System.EventHandler(this.btnVVx_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnHPr);
            this.groupBox4.Controls.Add(this.btnHAz);
            this.groupBox4.Controls.Add(this.btnHAx);
            this.groupBox4.Controls.Add(this.btnHVy);
            this.groupBox4.Controls.Add(this.lblHElev);
            this.groupBox4.Controls.Add(this.cmbHElev);
            this.groupBox4.Controls.Add(this.btnHVx);
            this.groupBox4.Location = new System.Drawing.Point(12, 173);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(330, 79);
            this.groupBox4.TabIndex = 41;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Plot Kinematics along Horizontal Grid Points";
            // 
            // btnHPr
            // 
            this.btnHPr.Location = new System.Drawing.Point(272, 48);
            this.btnHPr.Name = "btnHPr";
            this.btnHPr.Size = new System.Drawing.Size(50, 22);
            this.btnHPr.TabIndex = 50;
            this.btnHPr.Text = "Pr";
            this.btnHPr.Click += new System.EventHandler(this.btnHPr_Click);
            // 
            // btnHAz
            // 
            this.btnHAz.Location = new System.Drawing.Point(207, 48);
            this.btnHAz.Name = "btnHAz";
            this.btnHAz.Size = new System.Drawing.Size(50, 22);
            this.btnHAz.TabIndex = 49;
            this.btnHAz.Text = "Az";
            this.btnHAz.Click += new System.EventHandler(this.btnHAz_Click);
            // 
            // btnHAx
            // 
            this.btnHAx.Location = new System.Drawing.Point(142, 48);
            this.btnHAx.Name = "btnHAx";
            this.btnHAx.Size = new System.Drawing.Size(50, 22);
            this.btnHAx.TabIndex = 48;
            this.btnHAx.Text = "Ax";
            this.btnHAx.Click += new System.EventHandler(this.btnHAx_Click);
            // 
            // btnHVy
            // 
            this.btnHVy.Location = new System.Drawing.Point(78, 48);
            this.btnHVy.Name = "btnHVy";
            this.btnHVy.Size = new System.Drawing.Size(50, 22);
            this.btnHVy.TabIndex = 47;
            this.btnHVy.Text = "Vz";
            this.btnHVy.Click += new System.EventHandler(this.btnHVy_Click);
            // 
            // lblHElev
            // 
            this.lblHElev.AutoSize = true;
            this.lblHElev.Location = new System.Drawing.Point(11, 24);
            this.lblHElev.Name = "lblHElev";
            this.lblHElev.Size = new System.Drawing.Size(57, 13);
            this.lblHElev.TabIndex = 46;
            this.lblHElev.Text = "Elevation (";
            // 
            // cmbHElev
            // 
            this.cmbHElev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHElev.FormattingEnabled = true;
            this.cmbHElev.Location = new System.Drawing.Point(203, 20);
            this.cmbHElev.Name = "cmbHElev";
            this.cmbHElev.Size = new System.Drawing.Size(121, 21);
            this.cmbHElev.TabIndex = 30;
            // 
            // btnHVx
            // 
            this.btnHVx.Location = new System.Drawing.Point(13, 48);
            this.btnHVx.Name = "btnHVx";
            this.btnHVx.Size = new System.Drawing.Size(50, 22);
            this.btnHVx.TabIndex = 29;
            this.btnHVx.Text = "Vx";
            this.btnHVx.Click += new System.EventHandler(this.btnHVx_Click);
            // 
            // btnHydro
            // 
            this.btnHydro.Location = new System.Drawing.Point(16, 52);
            this.btnHydro.Name = "btnHydro";
            this.btnHydro.Size = new System.Drawing.Size(149, 23);
            this.btnHydro.TabIndex = 34;
            this.btnHydro.Text = "View Kinematics";
            this.btnHydro.Click += new System.EventHandler(this.btnHydro_Click);
            // 
            // lblStepNumber
            // 
            this.lblStepNumber.AutoSize = true;
            this.lblStepNumber.Location = new System.Drawing.Point(15, 23);
            this.lblStepNumber.Name = "lblStepNumber";
            this.lblStepNumber.Size = new System.Drawing.Size(149, 13);
            this.lblStepNumber.TabIndex = 32;
            this.lblStepNumber.Text = "Time Block Step Number (1 to";
            // 
            // nudStepNumber
            // 
            this.nudStepNumber.Location = new System.Drawing.Point(243, 21);
            this.nudStepNumber.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudStepNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStepNumber.Name = "nudStepNumber";
            this.nudStepNumber.Size = new System.Drawing.Size(97, 20);
            this.nudStepNumber.TabIndex = 33;
            this.nudStepNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudStepNumber.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // btnSurfaceElev
            // 
            this.btnSurfaceElev.Location = new System.Drawing.Point(172, 52);
            this.btnSurfaceElev.Name = "btnSurfaceElev";
            this.btnSurfaceElev.Size = new System.Drawing.Size(173, 23);
            this.btnSurfaceElev.TabIndex = 31;
            this.btnSurfaceElev.Text = "Plot Water Surface Elevations";
            this.btnSurfaceElev.Click += new System.EventHandler(this.btnSurfaceElev_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Time Interval (sec)";
            // 
            // txtDT
            // 
            this.txtDT.Location = new System.Drawing.Point(254, 46);
            this.txtDT.Name = "txtDT";
            this.txtDT.ReadOnly = true;
            this.txtDT.Size = new System.Drawing.Size(100, 20);
            this.txtDT.TabIndex = 46;
            this.txtDT.Text = "0.0";
            this.txtDT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblTHoriz);
            this.groupBox5.Controls.Add(this.cmbTHoriz);
            this.groupBox5.Controls.Add(this.btnTPr);
            this.groupBox5.Controls.Add(this.btnTAz);
            this.groupBox5.Controls.Add(this.btnTAx);
            this.groupBox5.Controls.Add(this.btnTVy);
            this.groupBox5.Controls.Add(this.lblTElev);
            this.groupBox5.Controls.Add(this.btnTVx);
            this.groupBox5.Controls.Add(this.cmbTElev);
            this.groupBox5.Location = new System.Drawing.Point(14, 478);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(355, 88);
            this.groupBox5.TabIndex = 47;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Plot Kinematics along Time Axis";
            // 
            // lblTHoriz
            // 
            this.lblTHoriz.AutoSize = true;
            this.lblTHoriz.Location = new System.Drawing.Point(12, 27);
            this.lblTHoriz.Name = "lblTHoriz";
            this.lblTHoriz.Size = new System.Drawing.Size(54, 13);
            this.lblTHoriz.TabIndex = 52;
            this.lblTHoriz.Text = "Horizontal";
            // 
            // cmbTHoriz
            // 
            this.cmbTHoriz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTHoriz.FormattingEnabled = true;
            this.cmbTHoriz.Location = new System.Drawing.Point(77, 23);
            this.cmbTHoriz.Name = "cmbTHoriz";
            this.cmbTHoriz.Size = new System.Drawing.Size(94, 21);
            this.cmbTHoriz.TabIndex = 51;
            // 
            // btnTPr
            // 
            this.btnTPr.Location = new System.Drawing.Point(285, 53);
            this.btnTPr.Name = "btnTPr";
            this.btnTPr.Size = new System.Drawing.Size(50, 22);
            this.btnTPr.TabIndex = 50;
            this.btnTPr.Text = "Pr";
            this.btnTPr.Click += new System.EventHandler(this.btnTPr_Click);
            // 
            // btnTAz
            // 
            this.btnTAz.Location = new System.Drawing.Point(217, 53);
            this.btnTAz.Name = "btnTAz";
            this.btnTAz.Size = new System.Drawing.Size(50, 22);
            this.btnTAz.TabIndex = 49;
            this.btnTAz.Text = "Az";
            this.btnTAz.Click += new System.EventHandler(this.btnTAz_Click);
            // 
            // btnTAx
            // 
            this.btnTAx.Location = new System.Drawing.Point(148, 53);
            this.btnTAx.Name = "btnTAx";
            this.btnTAx.Size = new System.Drawing.Size(50, 22);
            this.btnTAx.TabIndex = 48;
            this.btnTAx.Text = "Ax";
            this.btnTAx.Click += new System.EventHandler(this.btnTAx_Click);
            // 
            // btnTVy
            // 
            this.btnTVy.Location = new System.Drawing.Point(80, 53);
            this.btnTVy.Name = "btnTVy";
            this.btnTVy.Size = new System.Drawing.Size(50, 22);
            this.btnTVy.TabIndex = 47;
            this.btnTVy.Text = "Vz";
            this.btnTVy.Click += new System.EventHandler(this.btnTVy_Click);
            // 
            // lblTElev
            // 
            this.lblTElev.AutoSize = true;
            this.lblTElev.Location = new System.Drawing.Point(183, 27);
            this.lblTElev.Name = "lblTElev";
            this.lblTElev.Size = new System.Drawing.Size(51, 13);
            this.lblTElev.TabIndex = 46;
            this.lblTElev.Text = "Elevation";
            // 
            // btnTVx
            // 
            this.btnTVx.Location = new System.Drawing.Point(12, 53);
            this.btnTVx.Name = "btnTVx";
            this.btnTVx.Size = new System.Drawing.Size(50, 22);
            this.btnTVx.TabIndex = 29;
            this.btnTVx.Text = "Vx";
            this.btnTVx.Click += new System.EventHandler(this.btnTVx_Click);
            // 
            // cmbTElev
            // 
            this.cmbTElev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTElev.FormattingEnabled = true;
            this.cmbTElev.Location = new System.Drawing.Point(247, 23);
            this.cmbTElev.Name = "cmbTElev";
            this.cmbTElev.Size = new System.Drawing.Size(94, 21);
            this.cmbTElev.TabIndex = 30;
            // 
            // FrmViewGridLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(388, 609);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.txtDT);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nudNOS);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmViewGridLoad";
            this.Text = "Grid Load Data Display";
            this.Load += new System.EventHandler(this.FrmViewGridLoad_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudHNP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVNP)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNOS)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStepNumber)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
