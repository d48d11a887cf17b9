/*
 * Provides a dialog for editing a current profile as rows of depth, angle in degrees, and speed,
 * building on FrmEditCurrent's list view, input panel and buttons. On load, the two unit combos
 * are filled and set to the current depth and speed units. Profile's rows are then shown in those
 * units. Add, Replace and Select pass rows between the three text boxes and the list view.
 * Changing either combo reads the table back through GetCurrentProfile, switches the units, and
 * redraws the rows converted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Forms {
	public class FrmEditCurrentAngle : FrmEditCurrent {		
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblSpeed;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtDepth;
		private System.Windows.Forms.TextBox txtSpeed;
		private System.Windows.Forms.TextBox txtAngle;
		private System.Windows.Forms.ComboBox cmbSpeed;
		private System.Windows.Forms.ComboBox cmbDepth;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmEditCurrentAngle() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public FrmEditCurrentAngle(CapView.Objects.CurrentProfile profile, String [] headers)
			: base(profile, headers) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.label5 = new System.Windows.Forms.Label();
			this.txtSpeed = new System.Windows.Forms.TextBox();
			this.txtAngle = new System.Windows.Forms.TextBox();
			this.txtDepth = new System.Windows.Forms.TextBox();
			this.lblSpeed = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbDepth = new System.Windows.Forms.ComboBox();
			this.cmbSpeed = new System.Windows.Forms.ComboBox();
			this.pnlAdd.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlAdd
			// 
			this.pnlAdd.Controls.Add(this.cmbSpeed);
			this.pnlAdd.Controls.Add(this.cmbDepth);
			this.pnlAdd.Controls.Add(this.label5);
			this.pnlAdd.Controls.Add(this.txtSpeed);
			this.pnlAdd.Controls.Add(this.txtAngle);
			this.pnlAdd.Controls.Add(this.txtDepth);
			this.pnlAdd.Controls.Add(this.lblSpeed);
			this.pnlAdd.Controls.Add(this.label2);
			this.pnlAdd.Controls.Add(this.label1);
			this.pnlAdd.Size = new System.Drawing.Size(352, 128);
			this.pnlAdd.Controls.SetChildIndex(this.btnAdd, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnRemove, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnReplace, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label1, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label2, 0);
			this.pnlAdd.Controls.SetChildIndex(this.lblSpeed, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtDepth, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtAngle, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtSpeed, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label5, 0);
			this.pnlAdd.Controls.SetChildIndex(this.cmbDepth, 0);
			this.pnlAdd.Controls.SetChildIndex(this.cmbSpeed, 0);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(16, 96);
			this.btnAdd.Size = new System.Drawing.Size(88, 23);
			// 
			// lvwData
			// 
			this.lvwData.Size = new System.Drawing.Size(352, 262);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(176, 96);
			this.btnRemove.Size = new System.Drawing.Size(72, 23);
			// 
			// btnReplace
			// 
			this.btnReplace.Location = new System.Drawing.Point(120, 96);
			this.btnReplace.Size = new System.Drawing.Size(48, 23);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(106, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 28;
			this.label5.Text = "(Degrees)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtSpeed
			// 
			this.txtSpeed.Location = new System.Drawing.Point(202, 64);
			this.txtSpeed.Name = "txtSpeed";
			this.txtSpeed.Size = new System.Drawing.Size(80, 20);
			this.txtSpeed.TabIndex = 26;
			this.txtSpeed.Text = "0.0";
			this.txtSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtAngle
			// 
			this.txtAngle.Location = new System.Drawing.Point(106, 64);
			this.txtAngle.Name = "txtAngle";
			this.txtAngle.Size = new System.Drawing.Size(80, 20);
			this.txtAngle.TabIndex = 25;
			this.txtAngle.Text = "0.0";
			this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			this.lblSpeed.Location = new System.Drawing.Point(202, 16);
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.Size = new System.Drawing.Size(80, 16);
			this.lblSpeed.TabIndex = 23;
			this.lblSpeed.Text = "Speed";
			this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(106, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 22;
			this.label2.Text = "Angle";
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
			// cmbDepth
			// 
			this.cmbDepth.FormattingEnabled = true;
			this.cmbDepth.Location = new System.Drawing.Point(10, 37);
			this.cmbDepth.Name = "cmbDepth";
			this.cmbDepth.Size = new System.Drawing.Size(80, 21);
			this.cmbDepth.TabIndex = 29;
			this.cmbDepth.SelectedIndexChanged += new System.EventHandler(this.cmbDepth_SelectedIndexChanged);
			// 
			// cmbSpeed
			// 
			this.cmbSpeed.FormattingEnabled = true;
			this.cmbSpeed.Location = new System.Drawing.Point(202, 35);
			this.cmbSpeed.Name = "cmbSpeed";
			this.cmbSpeed.Size = new System.Drawing.Size(80, 21);
			this.cmbSpeed.TabIndex = 30;
			this.cmbSpeed.SelectedIndexChanged += new System.EventHandler(this.cmbSpeed_SelectedIndexChanged);
			// 
			// FrmEditCurrentAngle
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 430);
			this.Name = "FrmEditCurrentAngle";
			this.Text = "Current Profile";
			this.Load += new System.EventHandler(this.FrmEditCurrentAngle_Load);
			this.pnlAdd.ResumeLayout(false);
			this.pnlAdd.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Setting cmbDepth.SelectedIndex fires RepopulateFromUnitChanges. That call stops early
		/// because cmbSpeed has no items yet. Setting cmbSpeed then runs a full refresh before the
		/// explicit RepopulateData below.
		/// </summary>
		private void FrmEditCurrentAngle_Load(object sender, System.EventArgs e) {
			cmbDepth.Items.AddRange(UtilG.UnitSystemLength.Names);
			cmbDepth.SelectedIndex = ((UtilG.UnitSystemBase)DepthUnit).Current;

			cmbSpeed.Items.AddRange(UtilG.UnitSystemCurrentSpeed.Names);
			cmbSpeed.SelectedIndex = SpeedUnit.Current;

			RepopulateData();
			Text += "(Starting Time="+com.solvetix.Objects.ObjectUtil.ToDisplayString(Profile.StartingTime)+")";
		}

		/// <summary>
		/// Depths and speeds are stored in database units and converted to the selected units here.
		/// Angles are shown unconverted.
		/// </summary>
		private void RepopulateData(CapView.Objects.CurrentProfile cp) {
			this.lvwData.Items.Clear();
			int Width = lvwData.Width / NoOfColumns;
			int count = cp.NoOfElevations;
			for(int i = 0; i < count; i++) {
				ListViewItem lvi = new ListViewItem(com.solvetix.Objects.ObjectUtil.ToDisplayString(DepthUnit.FromDbLength(cp.Depth(i))));
				lvi.SubItems.Add(cp.AngleInDeg(i).ToString());
				lvi.SubItems.Add(com.solvetix.Objects.ObjectUtil.ToDisplayString(SpeedUnit.FromDbSpeed(cp.Velocity(i))));
				this.lvwData.Items.Add(lvi);
			}
		}
		private void RepopulateData() {
			RepopulateData(Profile);
		}

		/// <summary>
		/// testData runs first. Bad input throws before the old row is removed, so the list is left
		/// unchanged.
		/// </summary>
		protected override void Replace(int index) {
			testData();
			lvwData.Items.RemoveAt(index);
			ListViewItem lvi = new ListViewItem (txtDepth.Text);
			lvi.SubItems.Add (txtAngle.Text);
			lvi.SubItems.Add (txtSpeed.Text);
			lvwData.Items.Insert (index, lvi);
		}

		/// <summary>
		/// Subitem order matches Add and Replace: depth, then angle, then speed.
		/// </summary>
		protected override void Select(int index) {
			ListViewItem lvi = lvwData.Items[index];
			txtDepth.Text = lvi.SubItems[0].Text;
			txtAngle.Text = lvi.SubItems[1].Text;
			txtSpeed.Text = lvi.SubItems[2].Text;
		}

		/// <summary>
		/// Each double.Parse throws on non-numeric text, using the current culture. The parsed
		/// values are discarded; only the check matters.
		/// </summary>
		private void testData() {
			double.Parse (this.txtDepth.Text);
			double.Parse (this.txtAngle.Text);
			double.Parse (this.txtSpeed.Text);
		}

		protected override void Add() {
			testData ();
			ListViewItem lvi = new ListViewItem (txtDepth.Text);
			lvi.SubItems.Add (txtAngle.Text);
			lvi.SubItems.Add (txtSpeed.Text);
			lvwData.Items.Add (lvi);
		}

		private void cmbDepth_SelectedIndexChanged(object sender, System.EventArgs e) {
			RepopulateFromUnitChanges();
		}

		private void cmbSpeed_SelectedIndexChanged(object sender, System.EventArgs e) {
			RepopulateFromUnitChanges();
		}

		/// <summary>
		/// The profile is read before the units change, so the rows are taken in the old units and
		/// redrawn in the new ones.
		/// </summary>
		private void RepopulateFromUnitChanges() {
			CapView.Objects.CurrentProfile cp = GetCurrentProfile();
			
			if(cmbDepth.SelectedIndex == -1)
				return;
			((UtilG.UnitSystemBase)DepthUnit).Current = cmbDepth.SelectedIndex;
			if(cmbSpeed.SelectedIndex == -1)
				return;
			SpeedUnit.Current = cmbSpeed.SelectedIndex;

			RepopulateData(cp);
			// Indexes below Multipliers.Length select a speed unit. Any later index relabels the
			// column as pressure.
			if(cmbSpeed.SelectedIndex < UtilG.UnitSystemCurrentSpeed.Multipliers.Length) {
				lblSpeed.Text = "Speed";
				UpdateHeaders ("Pressure", "Speed");
			}	
			else {
				lblSpeed.Text = "Pressure";
				UpdateHeaders ("Speed", "Pressure");
			}
		}
	}
}
