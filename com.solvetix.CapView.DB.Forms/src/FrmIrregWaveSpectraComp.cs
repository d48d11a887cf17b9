/*
 * Edits the frequency and spectral-value pairs of an irregular sea as rows in a list view. The
 * second constructor copies the given sea into a working copy, and the load handler fills the list
 * from that copy's spectra. Add, Replace and Select move rows between the two text boxes and the
 * list, checking first that the text parses. The Generate button edits the copy's parameters in a
 * Pierson-Moskowitz or JONSWAP dialog and can replace all rows with computed components. Done and
 * Cancel rebuild the copy's spectra from the rows and copy the result into the given sea when it
 * differs.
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
	public class FrmIrregWaveSpectraComp : FrmEditList
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.TextBox txtFreq;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnGenerate;
		private System.Windows.Forms.ComboBox cmbGeneration;

		public DrIrregularSea IrrSea;
		/// <summary>
		/// Working copy that this form and the generation dialogs edit; IrrSea changes only through
		/// SetIrregularSea in Done or Cancel.
		/// </summary>
		private DrIrregularSea screen;
		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

		public FrmIrregWaveSpectraComp()
		{
			InitializeComponent();
		}

		public FrmIrregWaveSpectraComp(DrIrregularSea irrSea)
		{
			IrrSea = irrSea;
			screen = new DrIrregularSea (IrrSea);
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
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.txtFreq = new System.Windows.Forms.TextBox();
			this.lblHeight = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnGenerate = new System.Windows.Forms.Button();
			this.cmbGeneration = new System.Windows.Forms.ComboBox();
			this.pnlAdd.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlAdd
			// 
			this.pnlAdd.Controls.Add(this.groupBox1);
			this.pnlAdd.Controls.Add(this.txtHeight);
			this.pnlAdd.Controls.Add(this.txtFreq);
			this.pnlAdd.Controls.Add(this.lblHeight);
			this.pnlAdd.Controls.Add(this.label1);
			this.pnlAdd.Size = new System.Drawing.Size(418, 208);
			this.pnlAdd.Controls.SetChildIndex(this.btnAdd, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnRemove, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnReplace, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label1, 0);
			this.pnlAdd.Controls.SetChildIndex(this.lblHeight, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtFreq, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtHeight, 0);
			this.pnlAdd.Controls.SetChildIndex(this.groupBox1, 0);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(22, 176);
			this.btnAdd.Size = new System.Drawing.Size(80, 23);
			// 
			// lvwData
			// 
			this.lvwData.Size = new System.Drawing.Size(418, 251);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(248, 176);
			this.btnRemove.Size = new System.Drawing.Size(80, 23);
			// 
			// btnReplace
			// 
			this.btnReplace.Location = new System.Drawing.Point(122, 176);
			this.btnReplace.Size = new System.Drawing.Size(110, 23);
			// 
			// txtHeight
			// 
			this.txtHeight.Location = new System.Drawing.Point(208, 136);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(112, 20);
			this.txtHeight.TabIndex = 25;
			this.txtHeight.Text = "0.0";
			this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtFreq
			// 
			this.txtFreq.Location = new System.Drawing.Point(32, 136);
			this.txtFreq.Name = "txtFreq";
			this.txtFreq.Size = new System.Drawing.Size(128, 20);
			this.txtFreq.TabIndex = 24;
			this.txtFreq.Text = "0.0";
			this.txtFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(216, 112);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(100, 16);
			this.lblHeight.TabIndex = 26;
			this.lblHeight.Text = "Spectrum (";
			this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 16);
			this.label1.TabIndex = 21;
			this.label1.Text = "Frequency (Cps)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnGenerate);
			this.groupBox1.Controls.Add(this.cmbGeneration);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 96);
			this.groupBox1.TabIndex = 37;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Wave Component Generation";
			// 
			// btnGenerate
			// 
			this.btnGenerate.Location = new System.Drawing.Point(24, 56);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(296, 23);
			this.btnGenerate.TabIndex = 33;
			this.btnGenerate.Text = "Edit Parameters and Generate";
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// cmbGeneration
			// 
			this.cmbGeneration.Items.AddRange(new object[] {
															   "Pierson-Moscowitz Spectra",
															   "JONSWAP Spectra"});
			this.cmbGeneration.Location = new System.Drawing.Point(24, 24);
			this.cmbGeneration.Name = "cmbGeneration";
			this.cmbGeneration.Size = new System.Drawing.Size(296, 21);
			this.cmbGeneration.TabIndex = 32;
			this.cmbGeneration.Text = "Pierson-Moscowitz Spectra";
			// 
			// FrmIrregWaveSpectraComp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(418, 494);
			this.Name = "FrmIrregWaveSpectraComp";
			this.Text = "Wave Spectra Component Data";
			this.Load += new System.EventHandler(this.FrmEditCurrentAngle_Load);
			this.pnlAdd.ResumeLayout(false);
			this.pnlAdd.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmEditCurrentAngle_Load(object sender, System.EventArgs e)
		{
			// The designer text ends in "Spectrum (", so this completes the label with the area
			// unit; it assumes Load runs once per form.
			lblHeight.Text += Unit.GetAreaUnit() +")";
			SetHeaders(IrregWaveSpectra.Headers);

			SetToScreen();
		}

		private void SetToScreen()
		{
			RepopulateData(screen.UserSpectra);
		}

		private void RepopulateData(ArrayList spectraList)
		{
			lvwData.Items.Clear();

			foreach(IrregWaveSpectra spectra in spectraList)
			{
				ListViewItem item = new ListViewItem(spectra.FrequencyInCps.ToString());
				// Spectral values are stored in database area units and shown in the current unit
				// system; GetWaveSpectra converts them back with ToDbArea.
				item.SubItems.Add(Unit.FromDbArea(spectra.SpectralValue).ToString());

				lvwData.Items.Add(item);
			}
		}

		protected override void Replace(int index)
		{
			// Checking before RemoveAt means invalid input throws with the old row still in place.
			testData();

			// Removing and then inserting at the same index keeps the replaced row in its
			// position.
			lvwData.Items.RemoveAt(index);

			ListViewItem theItem = new ListViewItem(txtFreq.Text);
			theItem.SubItems.Add(txtHeight.Text);

			lvwData.Items.Insert(index, theItem);
		}

		protected override void Select(int index)
		{
			ListViewItem theItem = (ListViewItem) lvwData.Items[index];
			txtFreq.Text  = theItem.SubItems[0].Text;
			txtHeight.Text  = theItem.SubItems[1].Text;
		}

		private void testData()
		{
			// The parsed values are discarded; the calls only throw on non-numeric text, so Add
			// and Replace reject it before touching the list.
			double.Parse (txtFreq.Text);
			double.Parse (txtHeight.Text);
		}

		protected override void Add()
		{
			testData();

			ListViewItem theItem = new ListViewItem(txtFreq.Text);
			theItem.SubItems.Add(txtHeight.Text);

			lvwData.Items.Add(theItem);
		}

		protected override void Cancel()
		{
			DialogResult = DialogResult.Cancel;
			// The result is Cancel unless the user chooses to save the differing copy, which
			// changes it to OK.
			screen.UserSpectra = IrregWaveSpectra.New (GetWaveSpectra(), screen.Name);
			if(!screen.EqualD(IrrSea))
			{
				if(MessageUtil.SaveChangesBeforeExist().Equals(DialogResult.Yes))
				{
					IrrSea.SetIrregularSea(screen);
					DialogResult = DialogResult.OK;
				}
			}
			Close();
		}

		protected ArrayList GetWaveSpectra()
		{
			DoubleArray answer = base.GetDataDoubleArray();
			ArrayList arr = new ArrayList();
			for(int k=0 ; k<answer.NoOfRows ; k++)
			{
				DrIrregWaveSpectra spectra = new DrIrregWaveSpectra();
				// Names come from the sea's name and the row index, so each row's name follows its
				// position in the list.
				spectra.Name = DbHasName.GetNameAppended3DigitsInteger(IrrSea.Name, k);
				spectra.FrequencyInCps	= answer.Get(k, 0);
				spectra.SpectralValue	= Unit.ToDbArea(answer.Get(k, 1));
				arr.Add(spectra);
			}
			return arr;
		}
		
		protected override void Done()
		{
			// The copy's spectra are rebuilt from the list rows, so edits made only in the text
			// boxes and never added are lost.
			screen.UserSpectra = IrregWaveSpectra.New (GetWaveSpectra(), screen.Name);
			if(!IrrSea.EqualD(screen))
			{
				IrrSea.SetIrregularSea(screen);
			}
			base.Done();
		}

		private void btnGenerate_Click(object sender, System.EventArgs e)
		{
			DialogResult result = DialogResult.OK;

			if(cmbGeneration.SelectedIndex == 0)
			{
				FrmIrregPMSpectra frm = new FrmIrregPMSpectra(screen);
				frm.nudSeed.Enabled = false;
				frm.ShowDialog();
				result = frm.DialogResult;
			}
			else
			{
				FrmIrregJonswapSpectra frm = new FrmIrregJonswapSpectra(screen);
				frm.nudSeed.Enabled = false;
				frm.ShowDialog();
				result = frm.DialogResult;
			}
			if(result == DialogResult.OK)
			{
				// Gravity for both spectrum formulas comes from the stored water data.
				DfWaterData wd = new DfWaterData();
				wd.Read();
				SortedList spectra = null;
				if(cmbGeneration.SelectedIndex == 0)
				{
					spectra = WaveUtil.GetPiersonMoskowitzSpectrum (screen.WindVelocity, screen.MinFrequency, screen.MaxFrequency, screen.FrequencyInc, wd.Gravity);
				}
				else
				{
					spectra = WaveUtil.GetJONSWAPSpectrumFt (screen.WindVelocity, screen.FetchInFt, screen.MinFrequency, screen.MaxFrequency, screen.FrequencyInc, wd.Gravity);
				}
				// If no components are produced, the existing rows stay unchanged.
				if(spectra!=null && spectra.Count>0)
				{
					ArrayList arr = new ArrayList();
					for(int k=0 ; k<spectra.Count ; k++)
					{
						IrregWaveSpectra spectrum = new IrregWaveSpectra();
						// WaveUtil returns a SortedList keyed by frequency, so the rows come out
						// in ascending frequency order. Each value is turned into a spectral value
						// together with the copy's frequency increment.
						spectrum.SpectralValue = IrregWaveSpectra.GetSpectralValue((double) spectra.GetByIndex(k), screen.FrequencyInc);
						spectrum.FrequencyInCps = (double) spectra.GetKey(k);
						arr.Add(spectrum);
					}
					// The components are computed before this prompt, so declining simply discards
					// them.
					if(MessageUtil.Confirmation("Do you really want to replace the existing wave components?").Equals(DialogResult.Yes))
					{
						RepopulateData(arr);
					}
				}
			}
		}
	}
}
