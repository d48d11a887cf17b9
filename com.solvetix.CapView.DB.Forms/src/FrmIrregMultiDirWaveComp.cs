/*
 * Edits the list of multi-direction wave components of an irregular sea, one six-column row per
 * component, on top of the FrmEditList list editor. On load, the rows are filled from
 * IrrSea.MDWaveComps, with each height converted to the display unit. Add and Replace first check
 * that all six text boxes parse as numbers, then store the typed text as a row. Select copies a
 * row back into the boxes. Done always writes the rows back into IrrSea, while Cancel writes them
 * back only when they differ from the stored list and the user agrees to save.
 */
namespace com.solvetix.CapView.DB.Forms
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using CapView.DB.Objects;
	using com.solvetix.Objects;
	using CapView.Objects;
	using UtilG;

	public class FrmIrregMultiDirWaveComp : FrmEditList
	{
		/// <summary>
		/// Built once per form, so the display conversion on load and the stored-unit conversion on
		/// save use the same unit setting.
		/// </summary>
		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapView.Util.CapPropList.UNIT_SYSTEM));

		/// <summary> Required designer variable.</summary>
		private Container components = null;		
		private System.Windows.Forms.TextBox txtPeriod;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblHeightUnit;
		private System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtZComp;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtPhase;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtXComp;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtYComp;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.OpenFileDialog ofdFileSelection;
		/// <summary>
		/// Only the parameterless constructor keeps this empty sea; the other constructor replaces
		/// it with the caller's object.
		/// </summary>
		protected DrIrregularSea IrrSea = new DrIrregularSea();
		public FrmIrregMultiDirWaveComp()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This edits the given sea in place. Its MDWaveComps list is replaced only on Done or a
		/// confirmed save.
		/// </summary>
		public FrmIrregMultiDirWaveComp(DrIrregularSea irrSea)
		{
			this.IrrSea = irrSea;
			InitializeComponent();
		}

		private void Initialization()
		{
			NoOfColumns = 6;
		}
	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}		

		#region Windows Form Designer generated code
		/// <summary> Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			txtPeriod = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			lblHeightUnit = new System.Windows.Forms.Label();
			txtHeight = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			txtZComp = new System.Windows.Forms.TextBox();
			label6 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			txtPhase = new System.Windows.Forms.TextBox();
			label8 = new System.Windows.Forms.Label();
			txtXComp = new System.Windows.Forms.TextBox();
			label10 = new System.Windows.Forms.Label();
			txtYComp = new System.Windows.Forms.TextBox();
			label12 = new System.Windows.Forms.Label();
			ofdFileSelection = new System.Windows.Forms.OpenFileDialog();
			this.pnlAdd.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlAdd
			// 
			this.pnlAdd.Controls.Add(this.txtYComp);
			this.pnlAdd.Controls.Add(this.label12);
			this.pnlAdd.Controls.Add(this.txtXComp);
			this.pnlAdd.Controls.Add(this.label10);
			this.pnlAdd.Controls.Add(this.label7);
			this.pnlAdd.Controls.Add(this.txtPhase);
			this.pnlAdd.Controls.Add(this.label8);
			this.pnlAdd.Controls.Add(this.txtZComp);
			this.pnlAdd.Controls.Add(this.label6);
			this.pnlAdd.Controls.Add(this.lblHeightUnit);
			this.pnlAdd.Controls.Add(this.txtHeight);
			this.pnlAdd.Controls.Add(this.label4);
			this.pnlAdd.Controls.Add(this.label2);
			this.pnlAdd.Controls.Add(this.txtPeriod);
			this.pnlAdd.Controls.Add(this.label1);
			this.pnlAdd.Size = new System.Drawing.Size(613, 128);
			this.pnlAdd.Controls.SetChildIndex(this.btnAdd, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnRemove, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnReplace, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label1, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtPeriod, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label2, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label4, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtHeight, 0);
			this.pnlAdd.Controls.SetChildIndex(this.lblHeightUnit, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label6, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtZComp, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label8, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtPhase, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label7, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label10, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtXComp, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label12, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtYComp, 0);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(16, 96);
			this.btnAdd.Size = new System.Drawing.Size(104, 23);
			// 
			// lvwData
			// 
			this.lvwData.Size = new System.Drawing.Size(613, 283);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(287, 98);
			this.btnRemove.Size = new System.Drawing.Size(104, 22);
			// 
			// btnReplace
			// 
			this.btnReplace.Location = new System.Drawing.Point(159, 98);
			this.btnReplace.Size = new System.Drawing.Size(104, 22);
			// 
			// txtPeriod
			// 
			this.txtPeriod.Location = new System.Drawing.Point(16, 64);
			this.txtPeriod.Name = "txtPeriod";
			this.txtPeriod.Size = new System.Drawing.Size(72, 20);
			this.txtPeriod.TabIndex = 24;
			this.txtPeriod.Text = "0.0";
			this.txtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 21;
			this.label1.Text = "Period";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 27;
			this.label2.Text = "(Sec)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHeightUnit
			// 
			this.lblHeightUnit.Location = new System.Drawing.Point(104, 40);
			this.lblHeightUnit.Name = "lblHeightUnit";
			this.lblHeightUnit.Size = new System.Drawing.Size(56, 16);
			this.lblHeightUnit.TabIndex = 30;
			this.lblHeightUnit.Text = "(";
			this.lblHeightUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtHeight
			// 
			this.txtHeight.Location = new System.Drawing.Point(96, 64);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(72, 20);
			this.txtHeight.TabIndex = 29;
			this.txtHeight.Text = "0.0";
			this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(104, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 28;
			this.label4.Text = "Height";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtZComp
			// 
			this.txtZComp.Location = new System.Drawing.Point(416, 64);
			this.txtZComp.Name = "txtZComp";
			this.txtZComp.Size = new System.Drawing.Size(72, 20);
			this.txtZComp.TabIndex = 32;
			this.txtZComp.Text = "0.0";
			this.txtZComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(424, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 16);
			this.label6.TabIndex = 31;
			this.label6.Text = "Z - Comp";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(184, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 16);
			this.label7.TabIndex = 36;
			this.label7.Text = "(Deg)";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtPhase
			// 
			this.txtPhase.Location = new System.Drawing.Point(176, 64);
			this.txtPhase.Name = "txtPhase";
			this.txtPhase.Size = new System.Drawing.Size(72, 20);
			this.txtPhase.TabIndex = 35;
			this.txtPhase.Text = "0.0";
			this.txtPhase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(184, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 16);
			this.label8.TabIndex = 34;
			this.label8.Text = "Phase";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtXComp
			// 
			this.txtXComp.Location = new System.Drawing.Point(256, 64);
			this.txtXComp.Name = "txtXComp";
			this.txtXComp.Size = new System.Drawing.Size(72, 20);
			this.txtXComp.TabIndex = 38;
			this.txtXComp.Text = "0.0";
			this.txtXComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(264, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(56, 16);
			this.label10.TabIndex = 37;
			this.label10.Text = "X - comp";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtYComp
			// 
			this.txtYComp.Location = new System.Drawing.Point(336, 64);
			this.txtYComp.Name = "txtYComp";
			this.txtYComp.Size = new System.Drawing.Size(72, 20);
			this.txtYComp.TabIndex = 41;
			this.txtYComp.Text = "0.0";
			this.txtYComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(344, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(56, 16);
			this.label12.TabIndex = 40;
			this.label12.Text = "Y - comp";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// FrmIrregMultiDirWaveComp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(613, 446);
			this.Name = "FrmIrregMultiDirWaveComp";
			this.Text = "Wave Multi-Direction Component Data";
			this.Load += new System.EventHandler(this.FrmEditCurrentAngle_Load);
			this.pnlAdd.ResumeLayout(false);
			this.pnlAdd.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		private void FrmEditCurrentAngle_Load(object sender, System.EventArgs e)
		{
			// The designer text of this label is "(", so the unit and the closing bracket are
			// appended to it.
			lblHeightUnit.Text += Unit.GetLengthUnit() + ")";
			// Headers are set before SetToScreen adds rows, so each row's cells line up with the
			// header columns.
			base.SetHeaders(IrregMultiDirWaveComp.Headers1);
			SetToScreen();
		}

		private void SetToScreen()
		{
			RepopulateData();
		}

		private void RepopulateData()
		{
			RepopulateData(IrrSea.MDWaveComps);
		}
		
		private void RepopulateData(ArrayList mdWaveComps)
		{
			// Clearing first lets this run again without duplicating rows.
			lvwData.Items.Clear();
			int colWidth = lvwData.Width / NoOfColumns;
			foreach(IrregMultiDirWaveComp mdWaveComp in mdWaveComps)
			{
				// Cells hold plain ToString text; for example, a Period of 8.5 shows as "8.5" in
				// column 0.
				ListViewItem lvi = new ListViewItem(mdWaveComp.Period.ToString());
				// The list holds heights in the display unit. GetWaveComponents converts them back
				// with ToDbLength, so the two conversions must stay paired.
				lvi.SubItems.Add(Unit.FromDbLength(mdWaveComp.Height).ToString());
				lvi.SubItems.Add(mdWaveComp.PhaseAngleInDeg.ToString());
				lvi.SubItems.Add(mdWaveComp.XComponent.ToString());
				lvi.SubItems.Add(mdWaveComp.YComponent.ToString());
				lvi.SubItems.Add(mdWaveComp.ZComponent.ToString());
				lvwData.Items.Add(lvi);
			}
		}

		protected override void Replace(int index)
		{
			// Validation runs before the old row is removed, so a parse failure leaves the list
			// unchanged.
			testData();
			// The new row goes back at the same index, so the row order, and with it the generated
			// names, stays as it was.
			lvwData.Items.RemoveAt(index);
			ListViewItem lvi = GetScreenItem();
			lvwData.Items.Insert(index, lvi);
		}

		private ListViewItem GetScreenItem()
		{
			// The column order here must match the indices used in Select and GetWaveComponents:
			// period, height, phase, X, Y, Z.
			return new ListViewItem(txtPeriod.Text){SubItems = {txtHeight.Text,
				txtPhase.Text, txtXComp.Text, txtYComp.Text, txtZComp.Text}};
		}

		protected override void Select(int index)
		{
			// Every row built here or in RepopulateData has exactly six cells, so indices 0 to 5
			// are always present.
			ListViewItem lvi = lvwData.Items[index];
			txtPeriod.Text = lvi.SubItems[0].Text;
			txtHeight.Text = lvi.SubItems[1].Text;
			txtPhase.Text = lvi.SubItems[2].Text;
			txtXComp.Text = lvi.SubItems[3].Text;
			txtYComp.Text = lvi.SubItems[4].Text;
			txtZComp.Text = lvi.SubItems[5].Text;
		}

		/// <summary>
		/// Each parse throws on text that is not a number, which keeps a bad row from ever entering
		/// the list. The parsed values themselves are discarded.
		/// </summary>
		private void testData()
		{
			double period = double.Parse(txtPeriod.Text);
			double height = double.Parse(txtHeight.Text);
			double phase = double.Parse(txtPhase.Text);
			double xcomp = double.Parse(txtXComp.Text);
			double ycomp = double.Parse(txtYComp.Text);
			double zcomp = double.Parse(txtZComp.Text);
		}
		
		protected override void Add()
		{
			testData();
			ListViewItem lvi = GetScreenItem();
			// The typed text is stored unchanged, so "8.50" stays "8.50" until the list is
			// repopulated.
			lvwData.Items.Add(lvi);
		}

		protected override void Cancel()
		{
			// Cancel is set first, so closing without saving, or declining to save, leaves IrrSea
			// untouched.
			DialogResult = DialogResult.Cancel;
			// The rows are rebuilt from the list as it stands now and compared with the stored
			// components.
			ArrayList list = GetWaveComponents();
			// The edited rows are rebuilt and compared with the stored ones, and the user is asked
			// only when they differ.
			if(IrregMultiDirWaveComp.Compare1(list, IrrSea.MDWaveComps) != 0)
			{
				DialogResult result = MessageUtil.SaveChangesBeforeExist();
				if(result.Equals(DialogResult.Yes))
				{
				// Only a Yes answer stores the list and reports OK; any other answer keeps the
				// Cancel result.
				IrrSea.MDWaveComps = list;
				DialogResult = DialogResult.OK;
				}
			}
			// Close runs on every path, whether or not anything was saved.
			Close();
		}

		protected ArrayList GetWaveComponents()
		{
			ArrayList mdWaveComps = new ArrayList();
			// Rows and columns of this array follow the list view, so column 1 holds heights in
			// the display unit.
			DoubleArray da = GetDataDoubleArray();
			for(int row=0; row < da.NoOfRows; row++)
			{
				DrIrregMultiDirWaveComp mdWaveComp = new DrIrregMultiDirWaveComp();
				// Names come from the sea name plus the row index, so rows are renamed by position
				// on every save.
				mdWaveComp.Name = DbHasName.GetNameAppended3DigitsInteger(IrrSea.Name, row);			
				// For example, the third row (row 2) gets a name from IrrSea.Name with 2 appended
				// as three digits, plus the period from column 0.
				mdWaveComp.Period = da.Get(row, 0);
				// The height column is in the user's unit and is converted back to the stored unit
				// here.
				mdWaveComp.Height = Unit.ToDbLength(da.Get(row, 1));
				mdWaveComp.PhaseAngleInDeg = da.Get(row, 2);
				mdWaveComp.XComponent = da.Get(row, 3);
				mdWaveComp.YComponent = da.Get(row, 4);
				mdWaveComp.ZComponent = da.Get(row, 5);
			
				mdWaveComps.Add(mdWaveComp);
			}
			return mdWaveComps;
		}

		protected override void Done()
		{
			// Unlike Cancel, this saves without comparing or asking. The assignment comes before
			// base.Done, so the sea already holds the new list when the base logic runs.
			IrrSea.MDWaveComps = GetWaveComponents();
			base.Done ();
		}
	}
}
