/*
 * A search-and-edit panel for a material's Young's modulus, built on the group box from
 * SelectMaterial. The user types a value and a tolerance in the current stress unit.
 * SetParametersIn converts both to database units: the value goes into a target material and the
 * tolerance is kept in the panel. CompareParametersIn then uses that tolerance, with the <, = and
 * > boxes, to test each material against the target. SetParameters copies the modulus from one
 * material to another, and RefreshUnit rewrites the boxes when the unit changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.Select {
	public class SelectMaterialYoungsModulus : SelectMaterial {
		private CheckBox
			chkGt,
			chkEq,
			chkLs;
		private TextBox
			txtUnit;	
		private TextBox txtYoungsModulus;
		private Label label18;
		private TextBox txtLocationAccuracy;
		private Container components = null;
		/// <summary>
		/// Tolerance in database stress units, written by SetParametersIn and read by
		/// CompareParametersIn; it is 0 until SetParametersIn has run.
		/// </summary>
		private double accuracy;	

		public override string GrpName() { return grp.Text; }

		public SelectMaterialYoungsModulus() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.chkGt = new System.Windows.Forms.CheckBox();
			this.chkEq = new System.Windows.Forms.CheckBox();
			this.chkLs = new System.Windows.Forms.CheckBox();
			this.txtUnit = new System.Windows.Forms.TextBox();
			this.txtYoungsModulus = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtLocationAccuracy = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label18);
			this.grp.Controls.Add(this.txtLocationAccuracy);
			this.grp.Controls.Add(this.chkGt);
			this.grp.Controls.Add(this.chkEq);
			this.grp.Controls.Add(this.chkLs);
			this.grp.Controls.Add(this.txtUnit);
			this.grp.Controls.Add(this.txtYoungsModulus);
			this.grp.Size = new System.Drawing.Size(284, 156);
			this.grp.Text = "Young\'s Modulus";
			// 
			// chkGt
			// 
			this.chkGt.AutoSize = true;
			this.chkGt.Location = new System.Drawing.Point(27, 85);
			this.chkGt.Name = "chkGt";
			this.chkGt.Size = new System.Drawing.Size(32, 17);
			this.chkGt.TabIndex = 22;
			this.chkGt.Text = ">";
			// 
			// chkEq
			// 
			this.chkEq.AutoSize = true;
			this.chkEq.Location = new System.Drawing.Point(27, 59);
			this.chkEq.Name = "chkEq";
			this.chkEq.Size = new System.Drawing.Size(32, 17);
			this.chkEq.TabIndex = 21;
			this.chkEq.Text = "=";
			// 
			// chkLs
			// 
			this.chkLs.AutoSize = true;
			this.chkLs.Location = new System.Drawing.Point(27, 33);
			this.chkLs.Name = "chkLs";
			this.chkLs.Size = new System.Drawing.Size(32, 17);
			this.chkLs.TabIndex = 20;
			this.chkLs.Text = "<";
			// 
			// txtUnit
			// 
			this.txtUnit.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnit.Location = new System.Drawing.Point(250, 62);
			this.txtUnit.Name = "txtUnit";
			this.txtUnit.Size = new System.Drawing.Size(24, 13);
			this.txtUnit.TabIndex = 23;
			this.txtUnit.Text = "ksf";
			// 
			// txtYoungsModulus
			// 
			this.txtYoungsModulus.Location = new System.Drawing.Point(79, 59);
			this.txtYoungsModulus.Name = "txtYoungsModulus";
			this.txtYoungsModulus.Size = new System.Drawing.Size(152, 20);
			this.txtYoungsModulus.TabIndex = 19;
			this.txtYoungsModulus.Text = "0.0";
			this.txtYoungsModulus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtYoungsModulus.TextChanged += new System.EventHandler(this.txtYoungsModulus_TextChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(16, 125);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(130, 13);
			this.label18.TabIndex = 73;
			this.label18.Text = "Accuracy (applicable to =)";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtLocationAccuracy
			// 
			this.txtLocationAccuracy.Location = new System.Drawing.Point(166, 123);
			this.txtLocationAccuracy.Name = "txtLocationAccuracy";
			this.txtLocationAccuracy.Size = new System.Drawing.Size(96, 20);
			this.txtLocationAccuracy.TabIndex = 71;
			this.txtLocationAccuracy.Text = "0.001";
			this.txtLocationAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SelectMaterialYoungsModulus
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(284, 156);
			this.Name = "SelectMaterialYoungsModulus";
			this.Text = "Material Young\'s Modulus";
			this.Load += new System.EventHandler(this.SelectMaterialYoungsModulus_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override void Init() {
			// The unit label is set before the base setup so that it matches the unit the boxes
			// are read in.
			txtUnit.Text = unit.GetStressUnit();
			base.Init();
		}
				
		////////////////////////////////////////////////////////////////////////
		public override void RefreshUnit(int currentUnit, int prevUnit) {
			// Switch to the previous unit first so the texts are read in the unit they were typed
			// in, then convert them back for the new unit.
			unit.Current = prevUnit;
			// double.Parse throws on empty or non-numeric text.
			double es = unit.ToDbStress(double.Parse(txtYoungsModulus.Text));
			double ac = unit.ToDbStress(double.Parse(txtLocationAccuracy.Text));
			unit.Current = currentUnit;
			txtUnit.Text = unit.GetStressUnit();
			// After this call unit.Current stays on the new unit, so later parses read the boxes
			// in that unit.
			txtYoungsModulus.Text = ToDisplay(unit.FromDbStress(es));
			txtLocationAccuracy.Text = ToDisplay(unit.FromDbStress(ac));
		}
		////////////////////////////////////////////////////////////////////////
		public override bool CanChange() { return true; }
		////////////////////////////////////////////////////////////////////////
		public override bool CanRelativeChange() { return false; }
		////////////////////////////////////////////////////////////////////////
		public override bool SetParametersIn(DB.Objects.DrGenericMaterial target) {
			// Bad text in either box makes double.Parse throw rather than return false, and the
			// target may already hold the new modulus when the tolerance parse fails.
			target.YoungsModulus = unit.ToDbStress(double.Parse(txtYoungsModulus.Text));
			// The tolerance is kept only here, so CompareParametersIn uses the one from the last
			// call.
			accuracy = unit.ToDbStress(double.Parse(txtLocationAccuracy.Text));
			return true;
		}
		////////////////////////////////////////////////////////////////////////
		public override bool CompareParametersIn(DB.Objects.DrGenericMaterial target, DB.Objects.DrGenericMaterial mat) {
			// Checked boxes combine with AND: none checked matches every material, and "<" with
			// ">" matches none.
			bool chk = true;
			// With "<" checked, only materials whose modulus is strictly below the target's pass;
			// an equal value fails.
			if(chk && chkLs.Checked) chk = (mat.YoungsModulus < target.YoungsModulus && mat.YoungsModulus < target.YoungsModulus);
			if(chk && chkGt.Checked) chk = (mat.YoungsModulus > target.YoungsModulus && mat.YoungsModulus > target.YoungsModulus);
			// The band includes its ends: target 200, accuracy 0.5 matches 199.5 to 200.5.
			if(chk && chkEq.Checked) if(mat.YoungsModulus > target.YoungsModulus + accuracy || mat.YoungsModulus < target.YoungsModulus - accuracy) chk = false;
			return chk;
		}
		////////////////////////////////////////////////////////////////////////
		public override bool SetParameters(DB.Objects.DrGenericMaterial from, DB.Objects.DrGenericMaterial to, bool radAbsolute) {
			// Values that look the same on screen are not copied, so the material is not reported
			// as changed.
			if(com.solvetix.Objects.ObjectUtil.EqualUnderDisplay(to.YoungsModulus, from.YoungsModulus)) return false;
			// The stored value is copied without unit conversion, and radAbsolute has no effect,
			// which matches CanRelativeChange returning false.
			to.YoungsModulus = from.YoungsModulus;
			return true;
		}
		private void SelectMaterialYoungsModulus_Load(object sender, EventArgs e) {
		
		}

		private void txtYoungsModulus_TextChanged(object sender, EventArgs e) {
			// Each edit of the value box flags the panel through HighlightAction.
			HighlightAction();
		}
	}
}
