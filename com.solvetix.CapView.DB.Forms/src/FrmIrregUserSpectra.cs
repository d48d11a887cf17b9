/*
 * Edits a working copy of an irregular sea, filled from the original on load and changed through a
 * modal spectra-component dialog; it is compared with the original to report changes and used to
 * generate wave components.
 */
using com.solvetix.CapView.DB.Objects;
using System;
using System.Collections;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Forms
{
	public class FrmIrregUserSpectra : FrmIrregWaveSpectra
	{
		private System.Windows.Forms.Button btnWaveSpectra;
		private System.ComponentModel.Container components = null;

		public FrmIrregUserSpectra(DrIrregularSea sea) : base(sea)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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
			this.btnWaveSpectra = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeed)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 84);
			this.groupBox1.Size = new System.Drawing.Size(440, 120);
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
			this.label1.Location = new System.Drawing.Point(16, 228);
			this.label1.Size = new System.Drawing.Size(184, 16);
			// 
			// nudSeed
			// 
			this.nudSeed.Location = new System.Drawing.Point(303, 220);
			this.nudSeed.Size = new System.Drawing.Size(105, 20);
			// 
			// btnDisplay
			// 
			this.btnDisplay.Location = new System.Drawing.Point(16, 260);
			this.btnDisplay.Size = new System.Drawing.Size(423, 23);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(279, 300);
			this.btnCancel.Size = new System.Drawing.Size(96, 23);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(64, 300);
			this.btnApply.Size = new System.Drawing.Size(104, 23);
			// 
			// btnWaveSpectra
			// 
			this.btnWaveSpectra.Location = new System.Drawing.Point(16, 8);
			this.btnWaveSpectra.Name = "btnWaveSpectra";
			this.btnWaveSpectra.Size = new System.Drawing.Size(344, 23);
			this.btnWaveSpectra.TabIndex = 40;
			this.btnWaveSpectra.Text = "Edit Wave Spectra Data";
			this.btnWaveSpectra.Click += new System.EventHandler(this.btnWaveSpectra_Click);
			// 
			// FrmIrregUserSpectra
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(455, 338);
			this.Controls.Add(this.btnWaveSpectra);
			this.Name = "FrmIrregUserSpectra";
			this.Text = "User-Defined Irregular Wave Spectra Data";
			this.Load += new System.EventHandler(this.FrmIrregUserSpectra_Load);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.nudSeed, 0);
			this.Controls.SetChildIndex(this.btnDisplay, 0);
			this.Controls.SetChildIndex(this.btnWaveSpectra, 0);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeed)).EndInit();
			this.ResumeLayout(false);
		}
#endregion
		private void FrmIrregUserSpectra_Load(object sender, System.EventArgs e)
		{
			this.SetToScreen();
		}

		private void SetToScreen()
		{
			// Starts the working copy from the original sea's data.
			newIrrSea.SetIrregularSea(irrSea);
		}

		protected override bool SetDataFromScreen()
		{
			// Base fields are read only if this copy succeeds; failure of either step makes the
			// result false.
			bool flag = this.SetDataFromScreen(newIrrSea);
			if (flag)
				flag = base.SetDataFromScreen();

			return flag;
		}

		private bool SetDataFromScreen(DrIrregularSea sea)
		{
			try
			{
				sea.SetIrregularSea(newIrrSea);
			}
			catch
			{
				// An exception from the copy becomes a false result instead of propagating.
				return false;
			}

			return true;
		}

		protected override void Save() 
		{
			base.Save();
		}

		protected override bool IsDataModified()
		{
			// A difference from the original reports modification without consulting the base
			// checks.
			if (!newIrrSea.EqualD(irrSea)) return true;
			return base.IsDataModified();
		}

		private void btnWaveSpectra_Click(object sender, System.EventArgs e)
		{
			FrmIrregWaveSpectraComp frmSpecCompData = new FrmIrregWaveSpectraComp(newIrrSea);
			frmSpecCompData.ShowDialog();
		}

		protected override ArrayList GetWaveComponents()
		{
			// Null means screen data could not be applied, so no components are generated.
			if (this.SetDataFromScreen())
				return newIrrSea.GenerateAndGetWaveComponents(32.2);
			return null;
		}
	}
}
