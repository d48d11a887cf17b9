/*
 * Edits Rayleigh damping for a structure: a mass proportional factor saved in the current load
 * case's AMacro.dat together with the target ratio and matching periods, and a stiffness
 * proportional factor saved on the element groups. On load, RefreshData fills the boxes from that
 * file and the stiffness box from the first group, then SetAttributes sets up the period boxes for
 * the chosen control type. Compute Damping Factors solves the missing values with
 * RayleighDampingConstants and writes them back into the boxes only. Nothing is saved until an
 * apply button runs AssignMassDamping, AssignStiffnessDamping or both. Plot and Table build a
 * damping-versus-period curve from the two factor boxes and pass it to viewer forms.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using FileUtil = com.solvetix.UtilG.FileUtil;
using ObjectUtil = com.solvetix.Objects.ObjectUtil;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The text boxes are the working state shared by every handler: Compute reads and overwrites
	/// them, the apply methods parse them, and SetAttributes replaces the period boxes from the
	/// cached LongPeriod and ShortPeriod.
	/// </summary>
	public class FrmParametersDamping : FrmCapBase
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblT1;
		private System.Windows.Forms.Label lblT2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtDampingRatio;
		private System.Windows.Forms.TextBox txtPeriod;
		private System.Windows.Forms.TextBox txtPeriodHigh;
		private System.Windows.Forms.Button btnCompute;
		private System.Windows.Forms.TextBox txtMassDamping;
		private System.Windows.Forms.TextBox txtStiffnessDamping;
		private System.Windows.Forms.Button btnPlot;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnView;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtTBegin;
		private System.Windows.Forms.TextBox txtTEnd;
		private System.Windows.Forms.NumericUpDown nudNoOfP;
		private System.Windows.Forms.Button btnApplyMass;
		private System.Windows.Forms.Button btnApplyK;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ComboBox cmbControlType;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Rebuilt by every createDampingPlotData call and passed by reference to the table or plot
		/// form, so a later Plot or Table click replaces the array rather than changing the one
		/// already shown.
		/// </summary>
		private float[] xData = null;  // x values of data
		private float[,] yData = null; // y values of data;
		public FrmParametersDamping()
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
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager c = new System.ComponentModel.ComponentResourceManager(typeof(FrmParametersDamping));
			this.label1 = new System.Windows.Forms.Label();
			this.txtDampingRatio = new System.Windows.Forms.TextBox();
			this.txtPeriod = new System.Windows.Forms.TextBox();
			this.lblT1 = new System.Windows.Forms.Label();
			this.txtPeriodHigh = new System.Windows.Forms.TextBox();
			this.lblT2 = new System.Windows.Forms.Label();
			this.btnCompute = new System.Windows.Forms.Button();
			this.txtMassDamping = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtStiffnessDamping = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.btnPlot = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.btnView = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.nudNoOfP = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.txtTEnd = new System.Windows.Forms.TextBox();
			this.txtTBegin = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.btnApplyMass = new System.Windows.Forms.Button();
			this.btnApplyK = new System.Windows.Forms.Button();
			this.cmbControlType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNoOfP)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(224, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Target Damping Ratio (%)";
			// 
			// txtDampingRatio
			// 
			this.txtDampingRatio.Location = new System.Drawing.Point(257, 11);
			this.txtDampingRatio.Name = "txtDampingRatio";
			this.txtDampingRatio.Size = new System.Drawing.Size(219, 20);
			this.txtDampingRatio.TabIndex = 1;
			this.txtDampingRatio.Text = "5.0";
			this.txtDampingRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPeriod
			// 
			this.txtPeriod.Location = new System.Drawing.Point(257, 72);
			this.txtPeriod.Name = "txtPeriod";
			this.txtPeriod.Size = new System.Drawing.Size(219, 20);
			this.txtPeriod.TabIndex = 4;
			this.txtPeriod.Text = "2.0";
			this.txtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblT1
			// 
			this.lblT1.Location = new System.Drawing.Point(8, 72);
			this.lblT1.Name = "lblT1";
			this.lblT1.Size = new System.Drawing.Size(243, 16);
			this.lblT1.TabIndex = 3;
			this.lblT1.Text = "Fundamental Period to Match (sec)";
			// 
			// txtPeriodHigh
			// 
			this.txtPeriodHigh.Location = new System.Drawing.Point(257, 104);
			this.txtPeriodHigh.Name = "txtPeriodHigh";
			this.txtPeriodHigh.Size = new System.Drawing.Size(219, 20);
			this.txtPeriodHigh.TabIndex = 7;
			this.txtPeriodHigh.Text = "0.5";
			this.txtPeriodHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblT2
			// 
			this.lblT2.Location = new System.Drawing.Point(8, 104);
			this.lblT2.Name = "lblT2";
			this.lblT2.Size = new System.Drawing.Size(243, 16);
			this.lblT2.TabIndex = 6;
			this.lblT2.Text = "Period of Highest Mode to Match (sec)";
			// 
			// btnCompute
			// 
			this.btnCompute.Location = new System.Drawing.Point(8, 136);
			this.btnCompute.Name = "btnCompute";
			this.btnCompute.Size = new System.Drawing.Size(479, 23);
			this.btnCompute.TabIndex = 9;
			this.btnCompute.Text = "Compute Damping Factors";
			this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
			// 
			// txtMassDamping
			// 
			this.txtMassDamping.Location = new System.Drawing.Point(256, 172);
			this.txtMassDamping.Name = "txtMassDamping";
			this.txtMassDamping.Size = new System.Drawing.Size(112, 20);
			this.txtMassDamping.TabIndex = 11;
			this.txtMassDamping.Text = "0.0";
			this.txtMassDamping.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 172);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(243, 22);
			this.label8.TabIndex = 10;
			this.label8.Text = "Mass Proportional Damping Factor (1/sec)";
			// 
			// txtStiffnessDamping
			// 
			this.txtStiffnessDamping.Location = new System.Drawing.Point(256, 205);
			this.txtStiffnessDamping.Name = "txtStiffnessDamping";
			this.txtStiffnessDamping.Size = new System.Drawing.Size(112, 20);
			this.txtStiffnessDamping.TabIndex = 14;
			this.txtStiffnessDamping.Text = "0.0";
			this.txtStiffnessDamping.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 205);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(243, 16);
			this.label10.TabIndex = 13;
			this.label10.Text = "Stiffness Proportional Damping Factor (sec)";
			// 
			// btnPlot
			// 
			this.btnPlot.Location = new System.Drawing.Point(269, 54);
			this.btnPlot.Name = "btnPlot";
			this.btnPlot.Size = new System.Drawing.Size(79, 22);
			this.btnPlot.TabIndex = 18;
			this.btnPlot.Text = "Plot";
			this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(24, 426);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(217, 23);
			this.btnApply.TabIndex = 19;
			this.btnApply.Text = "&Apply All";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(257, 426);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(219, 23);
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "&Done";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 233);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(479, 89);
			this.label11.TabIndex = 21;
			this.label11.Text = c.GetString("label11.Text");
			// 
			// btnView
			// 
			this.btnView.Location = new System.Drawing.Point(369, 54);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(78, 22);
			this.btnView.TabIndex = 22;
			this.btnView.Text = "Table";
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.nudNoOfP);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.txtTEnd);
			this.groupBox1.Controls.Add(this.txtTBegin);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.btnView);
			this.groupBox1.Controls.Add(this.btnPlot);
			this.groupBox1.Location = new System.Drawing.Point(11, 329);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(481, 88);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Damping vs. Period Plot";
			// 
			// nudNoOfP
			// 
			this.nudNoOfP.Location = new System.Drawing.Point(160, 56);
			this.nudNoOfP.Maximum = new decimal(new int[] {
			500,
			0,
			0,
			0});
			this.nudNoOfP.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudNoOfP.Name = "nudNoOfP";
			this.nudNoOfP.Size = new System.Drawing.Size(88, 20);
			this.nudNoOfP.TabIndex = 27;
			this.nudNoOfP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudNoOfP.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(16, 56);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(138, 16);
			this.label13.TabIndex = 26;
			this.label13.Text = "Number of Points";
			// 
			// txtTEnd
			// 
			this.txtTEnd.Location = new System.Drawing.Point(269, 24);
			this.txtTEnd.Name = "txtTEnd";
			this.txtTEnd.Size = new System.Drawing.Size(79, 20);
			this.txtTEnd.TabIndex = 25;
			this.txtTEnd.Text = "20";
			this.txtTEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTBegin
			// 
			this.txtTBegin.Location = new System.Drawing.Point(160, 24);
			this.txtTBegin.Name = "txtTBegin";
			this.txtTBegin.Size = new System.Drawing.Size(82, 20);
			this.txtTBegin.TabIndex = 24;
			this.txtTBegin.Text = "0.05";
			this.txtTBegin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(16, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(138, 16);
			this.label12.TabIndex = 23;
			this.label12.Text = "Period Range (sec)";
			// 
			// btnApplyMass
			// 
			this.btnApplyMass.Location = new System.Drawing.Point(377, 171);
			this.btnApplyMass.Name = "btnApplyMass";
			this.btnApplyMass.Size = new System.Drawing.Size(110, 22);
			this.btnApplyMass.TabIndex = 24;
			this.btnApplyMass.Text = "Apply to LC";
			this.btnApplyMass.Click += new System.EventHandler(this.btnApplyMass_Click);
			// 
			// btnApplyK
			// 
			this.btnApplyK.Location = new System.Drawing.Point(376, 203);
			this.btnApplyK.Name = "btnApplyK";
			this.btnApplyK.Size = new System.Drawing.Size(113, 22);
			this.btnApplyK.TabIndex = 25;
			this.btnApplyK.Text = "Apply to Groups";
			this.btnApplyK.Click += new System.EventHandler(this.btnApplyK_Click);
			// 
			// cmbControlType
			// 
			this.cmbControlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbControlType.FormattingEnabled = true;
			this.cmbControlType.Items.AddRange(new object[] {
			"Target on Two Periods",
			"F. Period and Stiffness Proportional Damping",
			"F. Period and Mass Proportional Damping",
			"H.M. Period and Stiffness proportional Damping"});
			this.cmbControlType.Location = new System.Drawing.Point(164, 39);
			this.cmbControlType.Name = "cmbControlType";
			this.cmbControlType.Size = new System.Drawing.Size(312, 21);
			this.cmbControlType.TabIndex = 26;
			this.cmbControlType.SelectedIndexChanged += new System.EventHandler(this.cmbControlType_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 27;
			this.label2.Text = "Control Type";
			// 
			// FrmParametersDamping
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(491, 458);
			this.ControlBox = false;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbControlType);
			this.Controls.Add(this.btnApplyK);
			this.Controls.Add(this.btnApplyMass);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.txtStiffnessDamping);
			this.Controls.Add(this.txtMassDamping);
			this.Controls.Add(this.txtPeriodHigh);
			this.Controls.Add(this.txtPeriod);
			this.Controls.Add(this.txtDampingRatio);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.btnCompute);
			this.Controls.Add(this.lblT2);
			this.Controls.Add(this.lblT1);
			this.Controls.Add(this.label1);
			this.Name = "FrmParametersDamping";
			this.Text = "Structure Damping";
			this.Load += new System.EventHandler(this.FrmParametersDamping_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNoOfP)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			string msg = "Do you want to apply the damping factors to all the existing element groups";

			// The load case part of the question is added under the same AMacro.dat check that
			// AssignMassDamping uses, so the prompt only mentions a load case that will actually
			// be written.
			if (File.Exists(LoadCaseUtil.GetFullName("AMacro.dat")))
				msg = msg + " and also to load case, " + LoadCaseUtil.GetLoadCaseFirstName();

			msg = msg + "?";

			if (MessageBox.Show(msg, "Confirmation", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
			{
				this.AssignDamping();
			}

			// The dialog closes whether or not the user confirmed.
			this.Close();
		}

		private void AssignDamping()
		{
			// Each assignment has its own try block, so a failure in the mass part does not stop
			// the stiffness part.
			this.AssignMassDamping();
			this.AssignStiffnessDamping();
		}

		private void AssignMassDamping()
		{
			try {
				// Without AMacro.dat for the load case, nothing is written and no message is
				// shown.
				if (File.Exists( LoadCaseUtil.GetFullName("AMacro.dat") ))
				{
					// Parsed before the file is read, so a bad mass factor stops the method
					// without touching AMacro.dat.
					double MassDamping = Double.Parse(txtMassDamping.Text);

					DfEditMacro dfEditMacro = new DfEditMacro();

					// The macro is read, changed in memory and then written back by Write below;
					// the ratio and periods set after AssignMassDamping go out in that same write.
					dfEditMacro.Read(LoadCaseUtil.GetLoadCaseFullName());

					dfEditMacro.AssignMassDamping(MassDamping);

					dfEditMacro.DampingRatioInPercent    = Double.Parse(txtDampingRatio.Text);
					// In mode 3 this box holds "To be computed" until Compute is pressed. Parsing
					// then throws, and the catch reports bad data instead of writing.
					dfEditMacro.DampingRatioLongPeriod   = Double.Parse(txtPeriod.Text);
					// Only mode 0 takes the short period as user input, so it is saved only then.
					if (cmbControlType.SelectedIndex == 0)
						dfEditMacro.DampingRatioShortPeriod   = Double.Parse(txtPeriodHigh.Text);

					dfEditMacro.Write();
				}
			}
			catch(Exception e)
			{
				// Any parse failure before Write skips the write entirely, so a partly updated
				// macro is never saved; the user sees one message for the whole step.
				MessageUtil.NotSaveBadData(e);
			}
		}

		private void AssignStiffnessDamping()
		{
			try {
				// A bad value throws here, before any group is changed.
				double StiffnessDamping = Double.Parse(txtStiffnessDamping.Text);
				DbStatic.Group.AssignDamping( StiffnessDamping );
			}
			catch(Exception e)
			{
				MessageUtil.NotSaveBadData(e);
			}
		}

		private bool createDampingPlotData()
		{
			if (!isDataValidPlot())
				return false;

			try
			{
				// Rayleigh damping ratio is a/(2ω) + bω/2; the halving and the factor 100 are
				// folded in here to give percent. With a = 0.2, b = 0.01 and T = 2 s, ω ≈ 3.1416,
				// so y ≈ 10/3.1416 + 0.5·3.1416 ≈ 3.18 + 1.57 = 4.75 %.
				float MassDamping      = float.Parse(txtMassDamping.Text)/2 * 100;
				float StiffnessDamping = float.Parse(txtStiffnessDamping.Text)/2 * 100;

				// The nudNoOfP control holds this between 2 and 500.
				int no = (int) nudNoOfP.Value;
				xData = new float[no];
				// A single data series is stored as one column of a 2-D array.
				yData = new float[no, 1];

				// Parse failures here fall into the catch below. An end period below the begin
				// period gives a negative dt, so the periods run downward.
				float bt = float.Parse(txtTBegin.Text);
				float et = float.Parse(txtTEnd.Text);
				// The nudNoOfP minimum of 2 keeps no-1 from being zero. For example, 0.05 to 20 s
				// over 100 points gives dt ≈ 0.2015 s.
				float dt = (et-bt)/(no-1);
				float pt, omega;
				for (int i=0; i<no; i++)
				{
					xData[i] = bt + i * dt;
					pt       = xData[i];
					// Float arithmetic does not throw here: a period of 0 gives an infinite omega
					// and a first y value that is not finite.
					omega    = (float) (2*Math.PI/pt);
					yData[i, 0] = (MassDamping/omega) + (StiffnessDamping*omega);
				}
			}
			catch
			{
				// Reached only for exceptions inside the try; the factor boxes were already
				// checked by isDataValidPlot, so this mostly covers the period range boxes.
				MessageBox.Show("Invalid data are specified.", "Data Error");
				return false;
			}
			return true;
		}

		private void btnView_Click(object sender, System.EventArgs e)
		{
			// The curve is recomputed from the current box text on each click, so it reflects
			// factors that have been computed or typed but not yet applied.
			if (!this.createDampingPlotData()) return;

			FrmViewTable frm = new FrmViewTable(xData, yData, "Period(sec)", new string[] {"Damping(%)"}, "Damping(%) vs. Period(Sec)", "");
			frm.ShowTable(this);
		}

		private void btnPlot_Click(object sender, System.EventArgs e)
		{
			if (!this.createDampingPlotData()) return;

			// The project title is passed as the extra title line of the plot.
			string titleLine = LoadCaseUtil.GetProjectTitle();
			FrmShowCapView2DPlots frmPlots = 
				new FrmShowCapView2DPlots(xData, yData, (string[]) null, "Damping -vs- Period", "Period", "Damping", "sec", "%", titleLine);
			frmPlots.ShowFirst(this);
		}

		#region Data Checking for Errors
		/// <summary>
		/// Each check is tied to the control type and shows its own message, and the method returns
		/// false at the first failure, so at most one message appears per Compute click.
		/// </summary>
		private bool isDataValid()
		{
			// Mode 3 skips this check because SetAttributes puts "To be computed" in txtPeriod for
			// that mode.
			if (cmbControlType.SelectedIndex != 3)
			{
				try
				{
					double dummyInt = Double.Parse(txtPeriod.Text);
					// A value of zero or less is thrown into the method's own catch, so it gets
					// the same message as text that does not parse.
					if (dummyInt <= 0)
						throw new Exception("Iput Data Error");
				}
				catch
				{
					MessageBox.Show("Fundamental Period must be greater than zero.", "Data Error");
					return false;
				}
			}

			// Only parsing is checked here. The ordering of the two periods is enforced in
			// btnCompute_Click.
			if (cmbControlType.SelectedIndex == 0 || cmbControlType.SelectedIndex == 3)
			{
				try
				{
					double dummy = Double.Parse(txtPeriodHigh.Text);
				}
				catch
				{
					MessageBox.Show(lblT2.Text, "Data Error");
					return false;
				}
			}

			try
			{
				double dummy = Double.Parse( this.txtDampingRatio.Text );
			}
			catch(Exception e)
			{
				MessageBox.Show("Damping Ratio contains invalid characters: " + e.Message, "Data Error");
				return false;
			}

			// Modes 1 to 3 read an existing factor as input, so both factor boxes must parse.
			if (cmbControlType.SelectedIndex == 1 || cmbControlType.SelectedIndex == 2 || cmbControlType.SelectedIndex == 3)
			{
				try
				{
					double dummy = Double.Parse( txtMassDamping.Text );
					dummy        = Double.Parse( txtStiffnessDamping.Text );
				}
				catch(Exception e)
				{
					MessageBox.Show("Bad Data: " + e.ToString(), "Data Error");
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Only the two factor boxes are checked; the period range is parsed inside
		/// createDampingPlotData's own try.
		/// </summary>
		private bool isDataValidPlot()
		{
			try
			{
				double dummy = Double.Parse( txtMassDamping.Text );
				dummy        = Double.Parse( txtStiffnessDamping.Text );
			}
			catch(Exception e)
			{
				MessageBox.Show("Bad Data: " + e.ToString(), "Data Error");
				return false;
			}

			return true;
		}
		#endregion Data Checking for Errors

		/// <summary>
		/// The selected control type decides which boxes are inputs and which are outputs; for
		/// example, mode 2 reads the mass factor and overwrites only the stiffness box.
		/// </summary>
		private void btnCompute_Click(object sender, System.EventArgs e)
		{
			if (!isDataValid()) return;

			// isDataValid has already parsed this box, so this parse does not throw.
			double targetDamping = Double.Parse( txtDampingRatio.Text );
			if (cmbControlType.SelectedIndex == 1)
			{
				double T1            = Double.Parse( txtPeriod.Text );
				double StiffnessDamp = Double.Parse( txtStiffnessDamping.Text );
				// The stiffness factor is given. The mass factor is chosen to hit the target at
				// T1, and the second period where the curve meets the target again goes into
				// txtPeriodHigh.
				double MassDamp      = RayleighDampingConstants.GetMassDampingFactor(targetDamping, StiffnessDamp, T1);
				txtMassDamping.Text  = ObjectUtil.ToDisplayString(MassDamp);
				txtPeriodHigh.Text   = ObjectUtil.ToDisplayString(RayleighDampingConstants.GetOtherPeriodInSec(T1, targetDamping, MassDamp));
			}
			else if (cmbControlType.SelectedIndex == 2)
			{
				double T1            = Double.Parse( txtPeriod.Text );
				double MassDamp      = Double.Parse( txtMassDamping.Text );
				// The mass factor is given, and only the stiffness factor is solved at T1.
				double StiffnessDamp = RayleighDampingConstants.GetStiffnessDampingFactor(targetDamping, MassDamp, T1);
				txtStiffnessDamping.Text = ObjectUtil.ToDisplayString(StiffnessDamp);
			}
			else if (cmbControlType.SelectedIndex == 3)
			{
				double StiffnessDamp = Double.Parse( txtStiffnessDamping.Text );
				// In mode 3 the known period is the short one. The matching long period is
				// computed and written back into txtPeriod.
				double T1            = Double.Parse( txtPeriodHigh.Text );
				double MassDamp      = RayleighDampingConstants.GetMassDampingFactor(targetDamping, StiffnessDamp, T1);
				txtMassDamping.Text  = ObjectUtil.ToDisplayString(MassDamp);
				txtPeriod.Text   = ObjectUtil.ToDisplayString(RayleighDampingConstants.GetOtherPeriodInSec(T1, targetDamping, MassDamp));
			}
			else
			{
					// Mode 0: both periods are given and both factors are solved.
					double T2 = Double.Parse( txtPeriodHigh.Text );
					double T1 = Double.Parse( txtPeriod.Text );

					// The fundamental period must be strictly longer than the highest-mode period.
					// Equal periods are rejected here, before the two-period constants are built.
					if (T1 <= T2)
					{
						MessageBox.Show("Period of Highest Mode of Interest must be less than Fundamental Period.", "Data Error");
						return;
					}

				// The stiffness factor comes from the two-period constants, and the mass factor is
				// then solved at T1 with that stiffness, using the same static method as modes 1
				// and 3.
				RayleighDampingConstants rdc = new RayleighDampingConstants(T1, T2, targetDamping);
				double k = rdc.GetStiffnessDampingFactor();
				double m = RayleighDampingConstants.GetMassDampingFactor(targetDamping, k, T1);

				txtMassDamping.Text      = ObjectUtil.ToDisplayString(m);
				txtStiffnessDamping.Text = ObjectUtil.ToDisplayString(k);
			}
		}

		/// <summary>
		/// Runs once when the form loads; later refreshes come through Reshow.
		/// </summary>
		private void FrmParametersDamping_Load(object sender, System.EventArgs e)
		{
			this.RefreshData(true);

			double damp = DbGroup.GetFirstGroupDamping();
			// The stiffness factor comes from the first element group, not from the load case
			// file.
			txtStiffnessDamping.Text = ObjectUtil.ToDisplayString(damp);
			// Setting the index also raises SelectedIndexChanged. This runs after RefreshData so
			// that the cached periods are already loaded.
			cmbControlType.SelectedIndex = 0;
			SetAttributes();
		}

		/// <summary>
		/// Folder of the load case whose AMacro.dat was last used to fill the form; Reshow compares
		/// against it to skip a reload.
		/// </summary>
		private string CurrentLoadCaseName = null;

		/// <summary>
		/// Passing true, as the Load handler does, forces a reload; Reshow passes false so that
		/// typed values survive while the load case is unchanged.
		/// </summary>
		public   void RefreshData(bool always)
		{
			string lcName = LoadCaseUtil.GetLoadCaseFullName();
			// When always is false, the reload is skipped if the load case is unchanged or none is
			// selected.
			if (!always)
			{
				if (lcName == null) return;
				if (ObjectUtil.Equal(CurrentLoadCaseName, lcName))
					return;	
			}
			CurrentLoadCaseName = lcName;
			// With no load case selected, the boxes keep whatever text they already hold.
			if (CurrentLoadCaseName == null) return;

			string fileName = CurrentLoadCaseName + "\\AMacro.dat";
			// Without AMacro.dat the boxes and the caption are left as they are, and the cached
			// periods keep their earlier values.
			if (File.Exists(fileName)) 
			{
				DfEditMacro dfEditMacro = new DfEditMacro();
				dfEditMacro.Read(FileUtil.GetValidFolder(fileName));
				txtMassDamping.Text      = ObjectUtil.ToDisplayString(dfEditMacro.GetFirstMassDamping());
				txtDampingRatio.Text     = ObjectUtil.ToDisplayString(dfEditMacro.DampingRatioInPercent);
				// The periods are cached so that SetAttributes can restore them after a mode
				// switch has replaced the text with "To be computed". They stay 0 if no AMacro.dat
				// was read.
				LongPeriod               = dfEditMacro.DampingRatioLongPeriod;
				txtPeriod.Text           = ObjectUtil.ToDisplayString(dfEditMacro.DampingRatioLongPeriod);
				ShortPeriod              = dfEditMacro.DampingRatioShortPeriod;
				txtPeriodHigh.Text       = ObjectUtil.ToDisplayString(ShortPeriod);
				// The caption shows which load case the mass factor and periods belong to.
				this.Text                = "Structure Damping (" + LoadCaseUtil.GetLoadCaseNameOnly() + ")";
			}
		}

		/// <summary>
		/// The data is refreshed before the base class shows the form, so it appears with the
		/// current load case's values.
		/// </summary>
		public override void Reshow()
		{
			RefreshData(false);
			base.Reshow();
		}

		private void cmbControlType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAttributes();
		}

		/// <summary>
		/// Both period boxes are enabled first so that a box disabled by the previous mode is
		/// editable again.
		/// </summary>
		private void SetAttributes()
		{
			txtPeriod.Enabled     = true;
			txtPeriodHigh.Enabled = true;
			// Every mode switch overwrites both period boxes, so values typed in are replaced by
			// the cached ones.
			if (cmbControlType.SelectedIndex == 0) {
				txtPeriod.Text = ObjectUtil.ToDisplayString(LongPeriod);
				txtPeriodHigh.Text = ObjectUtil.ToDisplayString(ShortPeriod);
				lblT2.Text = "Period of Highest Mode to Match (sec)";
			}
			else if (cmbControlType.SelectedIndex == 3) {
				// Mode 3 solves the long period, so its box is locked and holds a placeholder.
				txtPeriod.Text = "To be computed";
				txtPeriod.Enabled = false;
				txtPeriodHigh.Text = ObjectUtil.ToDisplayString(ShortPeriod);
			}
			else {
				// Modes 1 and 2 take only the fundamental period as input; mode 1 fills the
				// high-mode box with the computed second period.
				txtPeriodHigh.Text = "To be computed";
				txtPeriodHigh.Enabled = false;
				txtPeriod.Text = ObjectUtil.ToDisplayString(LongPeriod);
			}
		}

		/// <summary>
		/// Both stay 0 until RefreshData reads an AMacro.dat, so SetAttributes shows 0 for them
		/// before that.
		/// </summary>
		private double LongPeriod, ShortPeriod;

		/// <summary>
		/// Unlike Apply All, this button leaves the dialog open after saving.
		/// </summary>
		private void btnApplyMass_Click(object sender, System.EventArgs e)
		{
			string msg = "Do you want to apply the mass proportional damping factor to load case " 
				+ LoadCaseUtil.GetLoadCaseNameOnly() + "?";

			if (MessageBox.Show(msg, "Confirmation", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
			{
				this.AssignMassDamping();
			}
		}

		/// <summary>
		/// Writes only the stiffness factor to the groups and leaves the dialog open.
		/// </summary>
		private void btnApplyK_Click(object sender, System.EventArgs e)
		{
			string msg = "Do you want to apply the stiffness proportional damping factor to all the existing element groups?";

			if (MessageBox.Show(msg, "Confirmation", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
			{
				this.AssignStiffnessDamping();
			}
		}
	}
}
