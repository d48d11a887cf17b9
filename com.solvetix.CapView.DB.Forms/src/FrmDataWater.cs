/*
 * Edits water and air properties (mudline and water-surface elevations, gravity, and water and air
 * weight densities) held in a DfWaterData record. On load, the record is read and a copy is kept
 * for change detection. Its values are then converted from database units into the chosen display
 * unit system for the text boxes. The FrmApplyCancel overrides parse the boxes back into database
 * units with checks (SetDataFromScreen), compare against the copy (IsDataModified), and write the
 * record (Save).
 */
using System;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	public class FrmDataWater : FrmApplyCancel
	{
		private Label lblWaterZ;
		private Label label5;
		private Label label7;
		private Label lblWaterWD;
		private TextBox txtWaterSurface;
		private Label lblWaterSurfaceUnit;
		private Label lblMudlineUnit;
		private TextBox txtMudline;
		private Label lblGravityUnit;
		private TextBox txtGravity;
		private TextBox txtWeight;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Label lblNote;
		private Label lblAirWD;
		private TextBox txtAir;
		/// <summary>
		/// Display unit system, initialised from the global UNIT_SYSTEM property; text boxes show
		/// values in this unit, while data and originalData hold database units.
		/// </summary>
		protected UnitSystem LocalUnit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private ComboBox cmbLocalUnit;
		private Label lblWeightUnit;
		private Label label1;
		private Label lblAirUnit;
		private DfWaterData data = new DfWaterData();

		/// <summary>
		/// Snapshot taken right after data.Read in the load handler, used as the baseline for
		/// IsDataModified.
		/// </summary>
		private DfWaterData originalData;

		public FrmDataWater()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtWaterSurface = new System.Windows.Forms.TextBox();
            this.lblWaterZ = new System.Windows.Forms.Label();
            this.lblWaterSurfaceUnit = new System.Windows.Forms.Label();
            this.lblMudlineUnit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMudline = new System.Windows.Forms.TextBox();
            this.lblGravityUnit = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtGravity = new System.Windows.Forms.TextBox();
            this.lblWaterWD = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblAirWD = new System.Windows.Forms.Label();
            this.txtAir = new System.Windows.Forms.TextBox();
            this.cmbLocalUnit = new System.Windows.Forms.ComboBox();
            this.lblWeightUnit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAirUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(208, 244);
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(40, 244);
            this.btnApply.Size = new System.Drawing.Size(104, 23);
            // 
            // txtWaterSurface
            // 
            this.txtWaterSurface.Location = new System.Drawing.Point(168, 39);
            this.txtWaterSurface.Name = "txtWaterSurface";
            this.txtWaterSurface.Size = new System.Drawing.Size(80, 20);
            this.txtWaterSurface.TabIndex = 6;
            this.txtWaterSurface.Text = "0.0";
            this.txtWaterSurface.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaterZ
            // 
            this.lblWaterZ.Location = new System.Drawing.Point(16, 35);
            this.lblWaterZ.Name = "lblWaterZ";
            this.lblWaterZ.Size = new System.Drawing.Size(152, 26);
            this.lblWaterZ.TabIndex = 7;
            this.lblWaterZ.Text = "Water Surface Z-Elevation*";
            this.lblWaterZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWaterSurfaceUnit
            // 
            this.lblWaterSurfaceUnit.Location = new System.Drawing.Point(256, 39);
            this.lblWaterSurfaceUnit.Name = "lblWaterSurfaceUnit";
            this.lblWaterSurfaceUnit.Size = new System.Drawing.Size(50, 20);
            this.lblWaterSurfaceUnit.TabIndex = 8;
            this.lblWaterSurfaceUnit.Text = "Ft";
            this.lblWaterSurfaceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMudlineUnit
            // 
            this.lblMudlineUnit.Location = new System.Drawing.Point(256, 69);
            this.lblMudlineUnit.Name = "lblMudlineUnit";
            this.lblMudlineUnit.Size = new System.Drawing.Size(50, 20);
            this.lblMudlineUnit.TabIndex = 11;
            this.lblMudlineUnit.Text = "Ft";
            this.lblMudlineUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 23);
            this.label5.TabIndex = 10;
            this.label5.Text = "Mean Mudline Z-Elevation";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMudline
            // 
            this.txtMudline.Location = new System.Drawing.Point(168, 69);
            this.txtMudline.Name = "txtMudline";
            this.txtMudline.Size = new System.Drawing.Size(80, 20);
            this.txtMudline.TabIndex = 9;
            this.txtMudline.Text = "0.0";
            this.txtMudline.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblGravityUnit
            // 
            this.lblGravityUnit.Location = new System.Drawing.Point(256, 159);
            this.lblGravityUnit.Name = "lblGravityUnit";
            this.lblGravityUnit.Size = new System.Drawing.Size(64, 20);
            this.lblGravityUnit.TabIndex = 14;
            this.lblGravityUnit.Text = "Ft/Sec^2";
            this.lblGravityUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(136, 22);
            this.label7.TabIndex = 13;
            this.label7.Text = "Acceleration of Gravity";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGravity
            // 
            this.txtGravity.Location = new System.Drawing.Point(168, 159);
            this.txtGravity.Name = "txtGravity";
            this.txtGravity.Size = new System.Drawing.Size(80, 20);
            this.txtGravity.TabIndex = 12;
            this.txtGravity.Text = "32.2";
            this.txtGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWaterWD
            // 
            this.lblWaterWD.Location = new System.Drawing.Point(16, 96);
            this.lblWaterWD.Name = "lblWaterWD";
            this.lblWaterWD.Size = new System.Drawing.Size(152, 26);
            this.lblWaterWD.TabIndex = 16;
            this.lblWaterWD.Text = "Water Weight Density";
            this.lblWaterWD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(168, 99);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(80, 20);
            this.txtWeight.TabIndex = 15;
            this.txtWeight.Text = "0.0624";
            this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNote
            // 
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNote.Location = new System.Drawing.Point(16, 193);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(316, 55);
            this.lblNote.TabIndex = 18;
            this.lblNote.Text = "Note: *This water surface elevation shall not include the amount of storm surge i" +
                "f the storm surge is already specified through the analyis load case parameter f" +
                "or the  wave and current load.";
            // 
            // lblAirWD
            // 
            this.lblAirWD.Location = new System.Drawing.Point(15, 126);
            this.lblAirWD.Name = "lblAirWD";
            this.lblAirWD.Size = new System.Drawing.Size(146, 26);
            this.lblAirWD.TabIndex = 20;
            this.lblAirWD.Text = "Air Weight Density";
            this.lblAirWD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAir
            // 
            this.txtAir.Location = new System.Drawing.Point(167, 129);
            this.txtAir.Name = "txtAir";
            this.txtAir.Size = new System.Drawing.Size(80, 20);
            this.txtAir.TabIndex = 19;
            this.txtAir.Text = "0.000076641";
            this.txtAir.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbLocalUnit
            // 
            this.cmbLocalUnit.FormattingEnabled = true;
            this.cmbLocalUnit.Location = new System.Drawing.Point(168, 5);
            this.cmbLocalUnit.Name = "cmbLocalUnit";
            this.cmbLocalUnit.Size = new System.Drawing.Size(164, 21);
            this.cmbLocalUnit.TabIndex = 21;
            this.cmbLocalUnit.SelectedIndexChanged += new System.EventHandler(this.cmbLocalUnit_SelectedIndexChanged);
            // 
            // lblWeightUnit
            // 
            this.lblWeightUnit.Location = new System.Drawing.Point(256, 99);
            this.lblWeightUnit.Name = "lblWeightUnit";
            this.lblWeightUnit.Size = new System.Drawing.Size(64, 20);
            this.lblWeightUnit.TabIndex = 17;
            this.lblWeightUnit.Text = "Kip/Ft^3";
            this.lblWeightUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Display Unit";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAirUnit
            // 
            this.lblAirUnit.Location = new System.Drawing.Point(256, 129);
            this.lblAirUnit.Name = "lblAirUnit";
            this.lblAirUnit.Size = new System.Drawing.Size(64, 20);
            this.lblAirUnit.TabIndex = 23;
            this.lblAirUnit.Text = "Kip/Ft^3";
            this.lblAirUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmDataWater
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(344, 282);
            this.Controls.Add(this.lblAirUnit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbLocalUnit);
            this.Controls.Add(this.lblAirWD);
            this.Controls.Add(this.txtAir);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.lblWeightUnit);
            this.Controls.Add(this.lblWaterWD);
            this.Controls.Add(this.txtWeight);
            this.Controls.Add(this.lblGravityUnit);
            this.Controls.Add(this.txtGravity);
            this.Controls.Add(this.lblMudlineUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMudline);
            this.Controls.Add(this.lblWaterSurfaceUnit);
            this.Controls.Add(this.lblWaterZ);
            this.Controls.Add(this.txtWaterSurface);
            this.Controls.Add(this.label7);
            this.Name = "FrmDataWater";
            this.Text = "Water and Air Properties";
            this.Load += new System.EventHandler(this.FrmDataWater_Load);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtWaterSurface, 0);
            this.Controls.SetChildIndex(this.lblWaterZ, 0);
            this.Controls.SetChildIndex(this.lblWaterSurfaceUnit, 0);
            this.Controls.SetChildIndex(this.txtMudline, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.lblMudlineUnit, 0);
            this.Controls.SetChildIndex(this.txtGravity, 0);
            this.Controls.SetChildIndex(this.lblGravityUnit, 0);
            this.Controls.SetChildIndex(this.txtWeight, 0);
            this.Controls.SetChildIndex(this.lblWaterWD, 0);
            this.Controls.SetChildIndex(this.lblWeightUnit, 0);
            this.Controls.SetChildIndex(this.lblNote, 0);
            this.Controls.SetChildIndex(this.txtAir, 0);
            this.Controls.SetChildIndex(this.lblAirWD, 0);
            this.Controls.SetChildIndex(this.cmbLocalUnit, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblAirUnit, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion

		#region Implemented Abstract Method
		protected override void Save()
		{
            // The same data instance that was written is then handed to
            // DbScreen.LoadCaseWaterData.
            data.Write();
            DbScreen.LoadCaseWaterData.Set(data);
		}

		protected override bool SetDataFromScreen()
		{
            return setWaterDataFromScreen(data);
		}

        /// <summary>
        /// Each box is parsed in the current display unit and converted to database units. The
        /// first parse or check failure shows a message through MessageUtil and returns false.
        /// Fields assigned before the failure stay changed on sData.
        /// </summary>
        private bool setWaterDataFromScreen(DfWaterData sData)
        {
            try
            {
                sData.MudLineZElev = LocalUnit.ToDbLength(txtMudline.Text);
                sData.WaterSurfaceZElevMean = LocalUnit.ToDbLength(txtWaterSurface.Text);
                sData.Gravity = LocalUnit.ToDbLength(txtGravity.Text);
                // This check runs after conversion, so it tests the stored-unit value.
                if (sData.Gravity == 0)
                {
                    throw new Exception("Gravity cannot be a value of zero.");
                }
                // Equal elevations pass; the weight densities are parsed only when both checks
                // succeed.
                if (sData.MudLineZElev > sData.WaterSurfaceZElevMean)
                {
                    throw new Exception("Mudline is below the water surface.");
                }
                sData.WeightDensity = LocalUnit.ToDbWeightDensity(txtWeight.Text);
                sData.AirDensityWeight = LocalUnit.ToDbWeightDensity(txtAir.Text);
            }
            catch (Exception except)
            {
                MessageUtil.NotSaveBadData(except);
                return false;
            }
            return true;
        }

		protected override Boolean IsDataModified()
		{
			return !data.EqualD(originalData);
		}

		#endregion

		private void FrmDataWater_Load(object sender, EventArgs e)
		{
            // When OsmoseVersion is 1, only the labels change to a wind-oriented wording; the same
            // data fields are still edited.
            if (CapPropList.OsmoseVersion == 1)
            {
                lblNote.Text = "";
                lblWaterZ.Text = "Highest Wind Z-Elevation*";
                lblWaterWD.Text = "Air Weight Density for Wind Load Calculations Only";
                lblAirWD.Text = "Air Weight Density";
                lblNote.Text = "Note: *Z-Elevation must be set above all the objects considered for wind load calculations.";
            }

            this.cmbLocalUnit.Items.Clear();
            this.cmbLocalUnit.Items.AddRange(UnitSystem.Names);
            // Assigning SelectedIndex raises SelectedIndexChanged, which reformats the designer
            // default text; Set2Screen below then replaces it with the values read from the
            // record.
            this.cmbLocalUnit.SelectedIndex = LocalUnit.Current;

            data.Read();
            originalData = new DfWaterData(data);
            SetUnitLabels();
            Set2Screen(data);
        }

        private void Set2Screen(DfWaterData data)
        {
            txtMudline.Text = ObjectUtil.Format(LocalUnit.FromDbLength(data.MudLineZElev));
            txtWaterSurface.Text = ObjectUtil.Format(LocalUnit.FromDbLength(data.WaterSurfaceZElevMean));
            txtGravity.Text = ObjectUtil.Format(LocalUnit.FromDbLength(data.Gravity));
            txtWeight.Text = ObjectUtil.Format(LocalUnit.FromDbWeightDensity(data.WeightDensity));
            txtAir.Text = ObjectUtil.Format(LocalUnit.FromDbWeightDensity(data.AirDensityWeight));
        }

        private void SetUnitLabels()
        {
            lblAirUnit.Text = LocalUnit.GetWeightDensityUnit();

            lblMudlineUnit.Text = LocalUnit.GetLengthUnit();
            lblWaterSurfaceUnit.Text = LocalUnit.GetLengthUnit();

            lblGravityUnit.Text = LocalUnit.GetAccelerationUnit(); 
            lblWeightUnit.Text = LocalUnit.GetWeightDensityUnit(); 
        }

        /// <summary>
        /// Order matters here. The screen is parsed into a scratch record while LocalUnit still
        /// holds the old unit, and only then is the unit switched and the same values redisplayed
        /// in the new unit. This keeps data untouched. If parsing fails, fields after the failing
        /// one show whatever a new DfWaterData holds.
        /// </summary>
        private void cmbLocalUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            DfWaterData wData = new DfWaterData();

            setWaterDataFromScreen(wData);

            this.LocalUnit.Current = this.cmbLocalUnit.SelectedIndex;

            SetUnitLabels();

            Set2Screen(wData);
        }
    }
}
