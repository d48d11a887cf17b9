/*
 * Adds a fetch box to the Pierson-Moskowitz irregular sea form. Reading the screen parses the
 * fetch first and then the base values, and Save refuses a fetch at or below zero before the base
 * save. GetWaveComponents reads the screen, loads water data for gravity, and builds JONSWAP
 * components from the wind velocity, fetch, frequency range, step and seed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// JONSWAP spectrum of an irregular sea: the Pierson-Moskowitz data (mean wind velocity and
	/// frequencies) and the fetch in feet.
	/// </summary>
	public class FrmIrregJonswapSpectra : FrmIrregPMSpectra
	{
		private System.Windows.Forms.Label lblFetch;
		private System.Windows.Forms.TextBox txtFetch;
		private System.Windows.Forms.Label lblFetchUnit;

		public FrmIrregJonswapSpectra()
		{
			InitializeComponent();
		}

		public FrmIrregJonswapSpectra( DrIrregularSea sea ):base( sea )
		{
			InitializeComponent();
			txtFetch.Text = ToDisplayString(sea.FetchInFt);
		}

		private void InitializeComponent()
		{
			this.lblFetch = new System.Windows.Forms.Label();
			this.txtFetch = new System.Windows.Forms.TextBox();
			this.lblFetchUnit = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblFetch
			// 
			this.lblFetch.Location = new System.Drawing.Point(8, 40);
			this.lblFetch.Name = "lblFetch";
			this.lblFetch.Size = new System.Drawing.Size(160, 23);
			this.lblFetch.TabIndex = 39;
			this.lblFetch.Text = "Fetch";
			// 
			// txtFetch
			// 
			this.txtFetch.Location = new System.Drawing.Point(216, 40);
			this.txtFetch.Name = "txtFetch";
			this.txtFetch.Size = new System.Drawing.Size(88, 20);
			this.txtFetch.TabIndex = 40;
			this.txtFetch.Text = "0.0";
			this.txtFetch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblFetchUnit
			// 
			this.lblFetchUnit.Location = new System.Drawing.Point(320, 40);
			this.lblFetchUnit.Name = "lblFetchUnit";
			this.lblFetchUnit.Size = new System.Drawing.Size(48, 23);
			this.lblFetchUnit.TabIndex = 41;
			this.lblFetchUnit.Text = "ft";
			// 
			// FrmIrregJonswapSpectra
			// 
			this.Controls.Add(this.lblFetch);
			this.Controls.Add(this.txtFetch);
			this.Controls.Add(this.lblFetchUnit);
			this.Name = "FrmIrregJonswapSpectra";
			this.Text = "JONSWAP Spectra Data";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override bool SetDataFromScreen(){
			try{
				newIrrSea.FetchInFt = double.Parse( this.txtFetch.Text );
			}catch{
				// A fetch that does not parse returns false before the base values are read, and
				// GetWaveComponents then returns null.
				return false;
			}
			return base.SetDataFromScreen();
		}

		protected override void Save(){
			if(newIrrSea.FetchInFt <=0 ){
				throw new Exception("The fetch must be greather 0.");
			}
			base.Save ();
		}

		protected override ArrayList GetWaveComponents(){
			if(SetDataFromScreen()){
				DfWaterData water = new DfWaterData();
				water.Read();
				return ScreenWaveSurface.GetJonswapSpectrumHeight(
					newIrrSea.WindVelocity,
					newIrrSea.FetchInFt,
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
