/*
 * Edits a current profile stored as rows of depth, X, Y and Z components and speed, using the list
 * view and panel from FrmEditCurrent. On load it fills the depth and speed unit combos, then lists
 * the profile with depth and speed converted from database units. Add and Replace parse all five
 * text boxes first, so bad input throws before the list changes, and Select copies a row back into
 * the boxes. When a unit changes, the profile is rebuilt from the list before the new unit is set,
 * then listed again in that unit.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Forms
{
	public class FrmEditCurrentVector : FrmEditCurrent
	{
		private System.Windows.Forms.Label lblSpeed;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtDepth;
		private System.Windows.Forms.TextBox txtSpeed;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtYComp;
		private System.Windows.Forms.TextBox txtZComp;
		private System.Windows.Forms.TextBox txtXComp;
		private System.Windows.Forms.ComboBox cmbDepth;
		private System.Windows.Forms.ComboBox cmbSpeed;
		private System.Windows.Forms.Label label7;

		public FrmEditCurrentVector()
			: base()
		{
			InitializeComponent();
		}

		public FrmEditCurrentVector(
			CurrentProfile profile,
			string[] headers)
			: base(profile, headers)
		{
			InitializeComponent();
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtSpeed = new System.Windows.Forms.TextBox();
			this.txtXComp = new System.Windows.Forms.TextBox();
			this.txtDepth = new System.Windows.Forms.TextBox();
			this.lblSpeed = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtYComp = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtZComp = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbDepth = new System.Windows.Forms.ComboBox();
			this.cmbSpeed = new System.Windows.Forms.ComboBox();
			this.pnlAdd.SuspendLayout();
			this.SuspendLayout();
			//
			// pnlAdd
			//
			this.pnlAdd.Controls.Add(this.cmbSpeed);
			this.pnlAdd.Controls.Add(this.cmbDepth);
			this.pnlAdd.Controls.Add(this.txtZComp);
			this.pnlAdd.Controls.Add(this.label7);
			this.pnlAdd.Controls.Add(this.txtYComp);
			this.pnlAdd.Controls.Add(this.label5);
			this.pnlAdd.Controls.Add(this.txtSpeed);
			this.pnlAdd.Controls.Add(this.txtXComp);
			this.pnlAdd.Controls.Add(this.txtDepth);
			this.pnlAdd.Controls.Add(this.lblSpeed);
			this.pnlAdd.Controls.Add(this.label2);
			this.pnlAdd.Controls.Add(this.label1);
			this.pnlAdd.Size = new System.Drawing.Size(477, 128);
			this.pnlAdd.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlAdd_Paint);
			this.pnlAdd.Controls.SetChildIndex(this.btnAdd, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnRemove, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnReplace, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label1, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label2, 0);
			this.pnlAdd.Controls.SetChildIndex(this.lblSpeed, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtDepth, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtXComp, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtSpeed, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label5, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtYComp, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label7, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtZComp, 0);
			this.pnlAdd.Controls.SetChildIndex(this.cmbDepth, 0);
			this.pnlAdd.Controls.SetChildIndex(this.cmbSpeed, 0);
			//
			// btnAdd
			//
			this.btnAdd.Location = new System.Drawing.Point(56, 96);
			this.btnAdd.Size = new System.Drawing.Size(88, 23);
			//
			// lvwData
			//
			this.lvwData.Size = new System.Drawing.Size(477, 257);
			//
			// btnRemove
			//
			this.btnRemove.Location = new System.Drawing.Point(318, 96);
			this.btnRemove.Size = new System.Drawing.Size(87, 23);
			//
			// btnReplace
			//
			this.btnReplace.Location = new System.Drawing.Point(177, 97);
			this.btnReplace.Size = new System.Drawing.Size(101, 20);
			//
			// txtSpeed
			//
			this.txtSpeed.Location = new System.Drawing.Point(360, 64);
			this.txtSpeed.Name = "txtSpeed";
			this.txtSpeed.Size = new System.Drawing.Size(80, 20);
			this.txtSpeed.TabIndex = 26;
			this.txtSpeed.Text = "0.0";
			this.txtSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// txtXComp
			//
			this.txtXComp.Location = new System.Drawing.Point(96, 64);
			this.txtXComp.Name = "txtXComp";
			this.txtXComp.Size = new System.Drawing.Size(80, 20);
			this.txtXComp.TabIndex = 25;
			this.txtXComp.Text = "0.0";
			this.txtXComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// txtDepth
			//
			this.txtDepth.Location = new System.Drawing.Point(10, 64);
			this.txtDepth.Name = "txtDepth";
			this.txtDepth.Size = new System.Drawing.Size(80, 20);
			this.txtDepth.TabIndex = 24;
			this.txtDepth.Text = "0.0";
			this.txtDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// lblSpeed
			//
			this.lblSpeed.Location = new System.Drawing.Point(360, 16);
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.Size = new System.Drawing.Size(80, 16);
			this.lblSpeed.TabIndex = 23;
			this.lblSpeed.Text = "Speed";
			this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(96, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 22;
			this.label2.Text = "X-Comp";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(10, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 21;
			this.label1.Text = "Depth Below";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// txtYComp
			//
			this.txtYComp.Location = new System.Drawing.Point(184, 64);
			this.txtYComp.Name = "txtYComp";
			this.txtYComp.Size = new System.Drawing.Size(80, 20);
			this.txtYComp.TabIndex = 31;
			this.txtYComp.Text = "0.0";
			this.txtYComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label5
			//
			this.label5.Location = new System.Drawing.Point(184, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 30;
			this.label5.Text = "Y-Comp";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// txtZComp
			//
			this.txtZComp.Location = new System.Drawing.Point(272, 64);
			this.txtZComp.Name = "txtZComp";
			this.txtZComp.Size = new System.Drawing.Size(80, 20);
			this.txtZComp.TabIndex = 33;
			this.txtZComp.Text = "0.0";
			this.txtZComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// label7
			//
			this.label7.Location = new System.Drawing.Point(272, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 16);
			this.label7.TabIndex = 32;
			this.label7.Text = "Z-Comp";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// cmbDepth
			//
			this.cmbDepth.FormattingEnabled = true;
			this.cmbDepth.Location = new System.Drawing.Point(10, 36);
			this.cmbDepth.Name = "cmbDepth";
			this.cmbDepth.Size = new System.Drawing.Size(80, 21);
			this.cmbDepth.TabIndex = 34;
			this.cmbDepth.SelectedIndexChanged += new System.EventHandler(this.cmbDepth_SelectedIndexChanged);
			//
			// cmbSpeed
			//
			this.cmbSpeed.FormattingEnabled = true;
			this.cmbSpeed.Location = new System.Drawing.Point(360, 34);
			this.cmbSpeed.Name = "cmbSpeed";
			this.cmbSpeed.Size = new System.Drawing.Size(80, 21);
			this.cmbSpeed.TabIndex = 35;
			this.cmbSpeed.SelectedIndexChanged += new System.EventHandler(this.cmbSpeed_SelectedIndexChanged);
			//
			// FrmEditCurrentVector
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(477, 425);
			this.Name = "FrmEditCurrentVector";
			this.Text = "Current Profile";
			this.Load += new System.EventHandler(this.FrmEditCurrentVector_Load);
			this.pnlAdd.ResumeLayout(false);
			this.pnlAdd.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmEditCurrentVector_Load(object sender, System.EventArgs e)
		{
			this.cmbDepth.Items.AddRange(UnitSystemLength.Names);
			// Setting SelectedIndex raises SelectedIndexChanged; cmbSpeed has no selection yet, so
			// RepopulateFromUnitChanges stops before listing anything.
			this.cmbDepth.SelectedIndex = this.DepthUnit.Current;

			this.cmbSpeed.Items.AddRange(UnitSystemCurrentSpeed.Names);
			this.cmbSpeed.SelectedIndex = this.SpeedUnit.Current;

			this.RepopulateData();
			// Integer share of the form width per column, e.g. a width of 485 over five columns
			// gives 95 each.
			this.SetColumnWidth((this.Width - 10) / this.NoOfColumns);

			this.Text = this.Text + "(Starting Time=" +
				this.Profile.StartingTime.ToDisplayString() + ")";
		}

		private void RepopulateData()
		{
			this.RepopulateData(this.Profile);
		}

		/// <summary>
		/// Clears the list and writes one row per elevation in the column order depth, X, Y, Z,
		/// speed; only depth and speed are unit-converted, the components are shown as stored.
		/// </summary>
		private void RepopulateData(
			CurrentProfile cp)
		{
			this.lvwData.Items.Clear();

			int n = cp.NoOfElevations;
			for (int i = 0; i < n; ++i)
			{
				ListViewItem lvi = new ListViewItem(
					this.DepthUnit.FromDbLength(cp.Depth(i)).ToDisplayString()
					);

				Double3D comp = cp.Vector(i);
				lvi.SubItems.Add(comp.X.ToDisplayString());
				lvi.SubItems.Add(comp.Y.ToDisplayString());
				lvi.SubItems.Add(comp.Z.ToDisplayString());

				lvi.SubItems.Add(this.SpeedUnit.FromDbSpeed(cp.Velocity(i)).
					ToDisplayString()
					);

				this.lvwData.Items.Add(lvi);
			}
		}

		/// <summary>
		/// Reads the list rows as numbers, passes them through ToDBUnit, then builds a Vectors-type
		/// profile from that data.
		/// </summary>
		protected override CurrentProfile GetCurrentProfile()
		{
			DoubleArray da = this.GetDataDoubleArray();
			ToDBUnit(da);

			return new CurrentProfile(da.Data, CurrentProfile.CurrentProfileType.Vectors);
		}

		protected override void Replace(int index)
		{
			// Double.Parse throws a FormatException on bad text, so an invalid entry leaves the
			// old row in place.
			testData();

			lvwData.Items.RemoveAt(index);

			// The row is stored as typed, in the units currently selected.
			ListViewItem lvi = new ListViewItem(this.txtDepth.Text);
			lvi.SubItems.Add(this.txtXComp.Text);
			lvi.SubItems.Add(this.txtYComp.Text);
			lvi.SubItems.Add(this.txtZComp.Text);
			lvi.SubItems.Add(this.txtSpeed.Text);

			lvwData.Items.Insert(index, lvi);
		}

		protected override void Select(int index)
		{
			// Reads sub-items 0 to 4 in the same order Add and Replace write them.
			ListViewItem lvi = lvwData.Items[index];

			this.txtDepth.Text = lvi.SubItems[0].Text;
			this.txtXComp.Text = lvi.SubItems[1].Text;
			this.txtYComp.Text = lvi.SubItems[2].Text;
			this.txtZComp.Text = lvi.SubItems[3].Text;
			this.txtSpeed.Text = lvi.SubItems[4].Text;
		}

		/// <summary>
		/// The parsed values are discarded; only the exception on non-numeric text matters.
		/// </summary>
		private void testData()
		{
			Double.Parse(txtDepth.Text);
			Double.Parse(txtXComp.Text);
			Double.Parse(txtYComp.Text);
			Double.Parse(txtZComp.Text);
			Double.Parse(txtSpeed.Text);
		}

		protected override void Add()
		{
			testData();

			ListViewItem lvi = new ListViewItem(this.txtDepth.Text);
			lvi.SubItems.Add(this.txtXComp.Text);
			lvi.SubItems.Add(this.txtYComp.Text);
			lvi.SubItems.Add(this.txtZComp.Text);
			lvi.SubItems.Add(this.txtSpeed.Text);

			lvwData.Items.Add(lvi);
		}

		private void pnlAdd_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void cmbDepth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.RepopulateFromUnitChanges();
		}

		private void cmbSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.RepopulateFromUnitChanges();
		}

		private void RepopulateFromUnitChanges()
		{
			// Read while the old units are still set, before Current is changed below.
			CurrentProfile cp = GetCurrentProfile();

			// An index of -1 means no selection, as during load, so the list is left unchanged.
			if (this.cmbDepth.SelectedIndex == -1)
			{
				return;
			}

			this.DepthUnit.Current = this.cmbDepth.SelectedIndex;

			if (this.cmbSpeed.SelectedIndex == -1)
			{
				return;
			}

			this.SpeedUnit.Current = this.cmbSpeed.SelectedIndex;

			this.RepopulateData(cp);

			// Indices below the Multipliers length count as speed units; higher ones as pressure,
			// so the label and the column header switch to Pressure.
			if (this.cmbSpeed.SelectedIndex < UnitSystemCurrentSpeed.Multipliers.Length)
			{
				this.lblSpeed.Text = "Speed";
				this.UpdateHeaders("Pressure", "Speed");
			}
			else
			{
				this.lblSpeed.Text = "Pressure";
				this.UpdateHeaders("Speed", "Pressure");
			}
		}
	}
}
