/*
 * Lets a user edit an irregular sea's frequency range, frequency step and random seed, and view
 * the wave components generated from it. On Load the fields of irrSea fill the text boxes and seed
 * box; SetDataFromScreen reads them back into the copy newIrrSea. Save validates that copy and
 * only then copies it into irrSea, and IsDataModified compares the two. The Display button takes
 * its rows from the virtual GetWaveComponents and shows frequency, height and phase in a table.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Util;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Base dialog for the frequency range, frequency step and seed of an irregular sea; subclasses
	/// supply the wave components through GetWaveComponents.
	/// </summary>
	public class FrmIrregWaveSpectra : FrmApplyCancel
	{
		private System.ComponentModel.Container components = null;

		protected GroupBox groupBox1;
		protected TextBox txtMinFreq;
		protected TextBox txtMaxFreq;
		protected TextBox txtFreqInc;
		protected Label lblMinFreq;
		protected Label label6;
		protected Label lblMaxFreq;
		protected Label lblMax;
		protected Label lblFreqInc;
		protected Label lblFreq;
		protected Label label1;
		public NumericUpDown nudSeed;
		protected Button btnDisplay;

		/// <summary>
		/// Holds the user's edits: SetDataFromScreen writes to it, and Save and IsDataModified read
		/// it.
		/// </summary>
		protected DrIrregularSea newIrrSea;
		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// Starts as an empty sea, so the parameterless constructor still has values for
		/// SetToScreen to show on Load.
		/// </summary>
		protected DrIrregularSea irrSea = new DrIrregularSea();

		public FrmIrregWaveSpectra()
		{
			InitializeComponent();
		}

		public FrmIrregWaveSpectra(DrIrregularSea sea)
		{
			irrSea = sea;
			// Edits go into a copy so the caller's sea stays unchanged until Save; the
			// parameterless constructor leaves newIrrSea null.
			newIrrSea = new DrIrregularSea(irrSea);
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtMinFreq = new System.Windows.Forms.TextBox();
			this.txtMaxFreq = new System.Windows.Forms.TextBox();
			this.txtFreqInc = new System.Windows.Forms.TextBox();
			this.lblMinFreq = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblMaxFreq = new System.Windows.Forms.Label();
			this.lblMax = new System.Windows.Forms.Label();
			this.lblFreqInc = new System.Windows.Forms.Label();
			this.lblFreq = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.nudSeed = new System.Windows.Forms.NumericUpDown();
			this.btnDisplay = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeed)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(280, 332);
			this.btnCancel.Size = new System.Drawing.Size(96, 24);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(64, 332);
			this.btnApply.Size = new System.Drawing.Size(104, 24);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.txtMinFreq);
			this.groupBox1.Controls.Add(this.txtMaxFreq);
			this.groupBox1.Controls.Add(this.txtFreqInc);
			this.groupBox1.Controls.Add(this.lblMinFreq);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.lblMaxFreq);
			this.groupBox1.Controls.Add(this.lblMax);
			this.groupBox1.Controls.Add(this.lblFreqInc);
			this.groupBox1.Controls.Add(this.lblFreq);
			this.groupBox1.Location = new System.Drawing.Point(8, 117);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(432, 120);
			this.groupBox1.TabIndex = 39;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Wave Spectra Computation Range";
			// 
			// txtMinFreq
			// 
			this.txtMinFreq.Location = new System.Drawing.Point(216, 24);
			this.txtMinFreq.Name = "txtMinFreq";
			this.txtMinFreq.Size = new System.Drawing.Size(88, 20);
			this.txtMinFreq.TabIndex = 16;
			this.txtMinFreq.Text = "0.0";
			this.txtMinFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMaxFreq
			// 
			this.txtMaxFreq.Location = new System.Drawing.Point(216, 56);
			this.txtMaxFreq.Name = "txtMaxFreq";
			this.txtMaxFreq.Size = new System.Drawing.Size(88, 20);
			this.txtMaxFreq.TabIndex = 13;
			this.txtMaxFreq.Text = "0.0";
			this.txtMaxFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtFreqInc
			// 
			this.txtFreqInc.Location = new System.Drawing.Point(216, 88);
			this.txtFreqInc.Name = "txtFreqInc";
			this.txtFreqInc.Size = new System.Drawing.Size(88, 20);
			this.txtFreqInc.TabIndex = 10;
			this.txtFreqInc.Text = "0.0";
			this.txtFreqInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMinFreq
			// 
			this.lblMinFreq.Location = new System.Drawing.Point(320, 24);
			this.lblMinFreq.Name = "lblMinFreq";
			this.lblMinFreq.Size = new System.Drawing.Size(32, 23);
			this.lblMinFreq.TabIndex = 17;
			this.lblMinFreq.Text = "Cps";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(200, 23);
			this.label6.TabIndex = 15;
			this.label6.Text = "Minimum Frequency Cut-off Point";
			// 
			// lblMaxFreq
			// 
			this.lblMaxFreq.Location = new System.Drawing.Point(320, 56);
			this.lblMaxFreq.Name = "lblMaxFreq";
			this.lblMaxFreq.Size = new System.Drawing.Size(32, 23);
			this.lblMaxFreq.TabIndex = 14;
			this.lblMaxFreq.Text = "Cps";
			// 
			// lblMax
			// 
			this.lblMax.Location = new System.Drawing.Point(8, 56);
			this.lblMax.Name = "lblMax";
			this.lblMax.Size = new System.Drawing.Size(200, 23);
			this.lblMax.TabIndex = 12;
			this.lblMax.Text = "Maximum Frequency Cut-off Point";
			// 
			// lblFreqInc
			// 
			this.lblFreqInc.Location = new System.Drawing.Point(320, 88);
			this.lblFreqInc.Name = "lblFreqInc";
			this.lblFreqInc.Size = new System.Drawing.Size(32, 23);
			this.lblFreqInc.TabIndex = 11;
			this.lblFreqInc.Text = "Cps";
			// 
			// lblFreq
			// 
			this.lblFreq.Location = new System.Drawing.Point(8, 88);
			this.lblFreq.Name = "lblFreq";
			this.lblFreq.Size = new System.Drawing.Size(200, 23);
			this.lblFreq.TabIndex = 9;
			this.lblFreq.Text = "Frequency Increment for Calculations";
			// 
			// label1
			// 
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label1.Location = new System.Drawing.Point(16, 260);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 17);
			this.label1.TabIndex = 40;
			this.label1.Text = "Random Number Generation Seed";
			// 
			// nudSeed
			// 
			this.nudSeed.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.nudSeed.Location = new System.Drawing.Point(296, 253);
			this.nudSeed.Maximum = new System.Decimal(new int[] {
																	2147483647,
																	0,
																	0,
																	0});
			this.nudSeed.Name = "nudSeed";
			this.nudSeed.Size = new System.Drawing.Size(104, 20);
			this.nudSeed.TabIndex = 41;
			this.nudSeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnDisplay
			// 
			this.btnDisplay.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.btnDisplay.Location = new System.Drawing.Point(16, 293);
			this.btnDisplay.Name = "btnDisplay";
			this.btnDisplay.Size = new System.Drawing.Size(416, 23);
			this.btnDisplay.TabIndex = 42;
			this.btnDisplay.Text = "Display Wave Components";
			this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
			// 
			// FrmIrregWaveSpectra
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(447, 371);
			this.Controls.Add(this.btnDisplay);
			this.Controls.Add(this.nudSeed);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Name = "FrmIrregWaveSpectra";
			this.Text = "Wave Spectra Data";
			this.Load += new System.EventHandler(this.FrmIrregWaveSpectra_Load);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.nudSeed, 0);
			this.Controls.SetChildIndex(this.btnDisplay, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeed)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Doubles go through ObjectUtil.Format; any other value goes through ObjectUtil.ToString.
		/// </summary>
		public static string ToDisplayString(object data)
		{
			if(data is System.Double)
				return ObjectUtil.Format((System.Double) data);
			else
				return ObjectUtil.ToString(data);
		}

		public static System.Double ToDouble(object data)
		{
			return ObjectUtil.ToDouble(data);
		}

		private void FrmIrregWaveSpectra_Load(object sender, System.EventArgs e)
		{
			SetToScreen();
		}

		/// <summary>
		/// Reads from irrSea, not newIrrSea, so on opening the boxes show the saved values.
		/// </summary>
		private void SetToScreen()
		{
			txtMaxFreq.Text = ToDisplayString (irrSea.MaxFrequency);
			txtMinFreq.Text = ToDisplayString (irrSea.MinFrequency);
			txtFreqInc.Text = ToDisplayString (irrSea.FrequencyInc);
			// Setting Value throws if the seed lies outside 0 to Int32.MaxValue, the range set on
			// nudSeed.
			nudSeed.Value   = irrSea.ISeed;
		}

		protected override bool SetDataFromScreen()
		{
			return SetDataFromScreen (newIrrSea);
		}

		/// <summary>
		/// Returns true only when all four fields were written.
		/// </summary>
		private bool SetDataFromScreen(DrIrregularSea sea)
		{
			try
			{
				// Any parse failure returns false and leaves the fields set before it already
				// written to the copy.
				sea.ISeed = (int) nudSeed.Value;
				sea.MaxFrequency = ToDouble(txtMaxFreq.Text);
				sea.MinFrequency = ToDouble(txtMinFreq.Text);
				sea.FrequencyInc = ToDouble(txtFreqInc.Text);
			}
			catch
			{
				return false;
			}
			return true;
		}

		double GetAngleValue(Double3D vector)
		{
			return MathUtil.GetAngleInDeg(vector.X, vector.Y);
		}

		/// <summary>
		/// Example: step 0.05, minimum 0.1, maximum 2.0 passes all three checks. Equal minimum and
		/// maximum also pass, because only a minimum greater than the maximum is rejected.
		/// </summary>
		protected override void Save()
		{
			// Checks run on the edited copy before it is copied back, so a rejected value never
			// reaches irrSea.
			if(newIrrSea.FrequencyInc <= 0)
				throw new Exception("The frequency increment must be greather 0.");
			if(newIrrSea.MinFrequency > newIrrSea.MaxFrequency)
				throw new Exception("The minimum frequency must be smaller than the maximum frequency.");
			if(newIrrSea.MinFrequency <= 0)
				throw new Exception("The minimum frequency must be greather 0.");

			irrSea.SetIrregularSea(newIrrSea);
		}

		/// <summary>
		/// Compares the saved sea with the edited copy through EqualD.
		/// </summary>
		protected override bool IsDataModified()
		{
			if(!irrSea.EqualD(newIrrSea))
				return true;

			return false;
		}

		protected void btnDisplay_Click(object sender, System.EventArgs e)
		{
			ArrayList arr = GetWaveComponents();
			if(arr == null || arr.Count == 0)
			{
				MessageBox.Show("Invalid parameters are specified. No components are generated.");
				return;
			}
			// Each component becomes one table row, so the x array and the two data columns are
			// all sized to the component count.
			int no = arr.Count;
			float[]   xarray = new float[no];
			float[,] data    = new float[no, 2];
			for(int k=0 ; k<no ; k++)
			{
				IrregWaveComponent comp = (IrregWaveComponent) arr[k];
				// The table's x axis is frequency in cps, the inverse of the period, so a 5 s
				// period shows as 0.2.
				xarray[k] = (float) (1.0 / comp.Period);
				// Heights are stored in database length units and converted only for display.
				data[k,0] = (float) Unit.FromDbLength (comp.Height);
				// The second column keeps the phase angle in degrees, unchanged.
				data[k,1] = (float) comp.PhaseAngleInDeg;
			}
			string title = "Wave Spectrum";
			string []columnNames = new string[2];
			// The height heading includes the current length unit, matching the converted values.
			columnNames[0] = "Height(" + Unit.GetLengthUnit() + ")";
			columnNames[1] = "Phase Angle(deg)";
			string xAxisName = "Frequency(cps)";

			// The table is shown with this dialog as its owner; the empty string is passed through
			// unchanged.
			new FrmViewTable(xarray, data, xAxisName, columnNames, title, "").ShowTable(this);
		}

		/// <summary>
		/// Returns null here, so the base dialog alone always shows the invalid-parameters message.
		/// </summary>
		protected virtual ArrayList GetWaveComponents()
		{
			return null;
		}
	}
}
