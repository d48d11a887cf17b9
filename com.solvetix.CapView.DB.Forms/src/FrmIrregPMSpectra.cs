/*
 * Extends the irregular wave spectra form with a mean wind velocity field for a Pierson-Moskowitz
 * spectrum. On load, it labels the field with the current length unit and shows the stored
 * velocity converted from database units. When reading the screen, it parses the velocity into the
 * edited sea before the base form reads its own fields. Saving rejects a velocity that is not
 * positive. Wave components come from the spectrum calculation, which uses the velocity, frequency
 * range, increment and seed, plus gravity read from the water data.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	public class FrmIrregPMSpectra : FrmIrregWaveSpectra
	{
		private System.Windows.Forms.Label label8;
        private System.ComponentModel.Container components;
		private System.Windows.Forms.Label lblVelocity;
		private System.Windows.Forms.TextBox txtWindVelocity;

		public FrmIrregPMSpectra()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public FrmIrregPMSpectra( DrIrregularSea sea ):base( sea )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing){
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblVelocity = new System.Windows.Forms.Label();
            this.txtWindVelocity = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeed)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 76);
            this.groupBox1.Size = new System.Drawing.Size(432, 121);
            // 
            // txtMinFreq
            // 
            this.txtMinFreq.Location = new System.Drawing.Point(216, 24);
            this.txtMinFreq.Size = new System.Drawing.Size(88, 20);
            this.txtMinFreq.Text = "0.000";
            // 
            // txtMaxFreq
            // 
            this.txtMaxFreq.Location = new System.Drawing.Point(216, 56);
            this.txtMaxFreq.Size = new System.Drawing.Size(88, 20);
            this.txtMaxFreq.Text = "0.000";
            // 
            // txtFreqInc
            // 
            this.txtFreqInc.Location = new System.Drawing.Point(216, 88);
            this.txtFreqInc.Size = new System.Drawing.Size(88, 20);
            this.txtFreqInc.Text = "0.000";
            // 
            // lblMinFreq
            // 
            this.lblMinFreq.Location = new System.Drawing.Point(320, 24);
            this.lblMinFreq.Size = new System.Drawing.Size(32, 23);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 24);
            this.label6.Size = new System.Drawing.Size(200, 23);
            // 
            // lblMaxFreq
            // 
            this.lblMaxFreq.Location = new System.Drawing.Point(320, 56);
            this.lblMaxFreq.Size = new System.Drawing.Size(32, 23);
            // 
            // lblMax
            // 
            this.lblMax.Location = new System.Drawing.Point(8, 56);
            this.lblMax.Size = new System.Drawing.Size(200, 23);
            // 
            // lblFreqInc
            // 
            this.lblFreqInc.Location = new System.Drawing.Point(320, 88);
            this.lblFreqInc.Size = new System.Drawing.Size(32, 23);
            // 
            // lblFreq
            // 
            this.lblFreq.Location = new System.Drawing.Point(8, 88);
            this.lblFreq.Size = new System.Drawing.Size(200, 23);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 220);
            this.label1.Size = new System.Drawing.Size(184, 16);
            // 
            // nudSeed
            // 
            this.nudSeed.Location = new System.Drawing.Point(296, 212);
            this.nudSeed.Size = new System.Drawing.Size(104, 20);
            // 
            // btnDisplay
            // 
            this.btnDisplay.Location = new System.Drawing.Point(16, 252);
            this.btnDisplay.Size = new System.Drawing.Size(416, 23);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(280, 292);
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(64, 292);
            this.btnApply.Size = new System.Drawing.Size(104, 23);
            // 
            // lblVelocity
            // 
            this.lblVelocity.Location = new System.Drawing.Point(320, 8);
            this.lblVelocity.Name = "lblVelocity";
            this.lblVelocity.Size = new System.Drawing.Size(48, 23);
            this.lblVelocity.TabIndex = 38;
            this.lblVelocity.Text = "Ft/sec";
            // 
            // txtWindVelocity
            // 
            this.txtWindVelocity.Location = new System.Drawing.Point(216, 8);
            this.txtWindVelocity.Name = "txtWindVelocity";
            this.txtWindVelocity.Size = new System.Drawing.Size(88, 20);
            this.txtWindVelocity.TabIndex = 37;
            this.txtWindVelocity.Text = "0.0";
            this.txtWindVelocity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(160, 23);
            this.label8.TabIndex = 36;
            this.label8.Text = "Mean Wind Velocity";
            // 
            // FrmIrregPMSpectra
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(447, 330);
            this.Controls.Add(this.txtWindVelocity);
            this.Controls.Add(this.lblVelocity);
            this.Controls.Add(this.label8);
            this.Name = "FrmIrregPMSpectra";
            this.Text = "Pierson-Moscowitz Spectra Data";
            this.Load += new System.EventHandler(this.FrmIrregPMSpectra_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.nudSeed, 0);
            this.Controls.SetChildIndex(this.btnDisplay, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.lblVelocity, 0);
            this.Controls.SetChildIndex(this.txtWindVelocity, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void FrmIrregPMSpectra_Load(object sender, System.EventArgs e)
		{
			// This replaces the designer's fixed "Ft/sec" text so the label follows the active
			// length unit.
			lblVelocity.Text = Unit.GetLengthUnit()+"/sec";
			SetToScreen();
		}

		private void SetToScreen(){
			this.txtWindVelocity.Text	= FrmIrregWaveSpectra.ToDisplayString( Unit.FromDbLength(irrSea.WindVelocity) );
		}
		
		protected override bool SetDataFromScreen(){
			// The base fields are read only if the velocity parsed, so a bad velocity returns
			// false before they are touched.
			bool ret = SetDataFromScreen( newIrrSea );
			if(ret)ret = base.SetDataFromScreen();
			return ret;
		}

		private bool SetDataFromScreen( DrIrregularSea sea ){
			try{
				sea.WindVelocity = Unit.ToDbLength( this.txtWindVelocity.Text );
			}catch{
				return false;
			}
			return true;
		}

		protected override void Save(){
			// Both zero and negative velocities stop the save before the base save runs.
			if(newIrrSea.WindVelocity <=0 ){
				throw new Exception("The wind velocity must be greather 0.");
			}
			base.Save ();
		}
		protected override ArrayList GetWaveComponents(){
			// If the screen cannot be read, this returns null. Gravity is read again on every
			// call.
			if(SetDataFromScreen()){
				DfWaterData water = new DfWaterData();
				water.Read();
				return ScreenWaveSurface.GetPiersonMoskowitzSpectrumHeight( 
					newIrrSea.WindVelocity,
					newIrrSea.MinFrequency,
					newIrrSea.MaxFrequency,
					newIrrSea.FrequencyInc,
					water.Gravity,
					newIrrSea.ISeed
				
				);
			}
			return null;
		}
	}
}
