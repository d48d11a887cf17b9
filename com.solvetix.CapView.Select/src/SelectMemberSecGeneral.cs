/*
 * A selection panel that picks members with section type 2 by comparing the stored general section
 * properties against values typed into six boxes, each tested only when its checkbox is on. Typed
 * values are read in display units and converted into database units in secGen by ScreenTo. Each
 * member's stored definition is looked up by its SecName and compared field by field. A unit
 * change reparses the boxes under the old unit before redrawing them under the new one, so the
 * numbers keep their physical meaning. Changing a member here writes only its section type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Summary description for SelectMemberSecGeneral.
	/// </summary>
	public class SelectMemberSecGeneral : SelectMember {
		/// <summary>
		/// Each checkbox turns on one comparison in CompareParametersIn. The matching text box
		/// holds the value, which starts as "0.0" in the designer.
		/// </summary>
		private System.Windows.Forms.CheckBox chkSecAreaZ;
		private System.Windows.Forms.CheckBox chkSecAreaY;
		private System.Windows.Forms.CheckBox chkSecAreaX;
		private System.Windows.Forms.CheckBox chkSecMiZ;
		private System.Windows.Forms.CheckBox chkSecMiY;
		private System.Windows.Forms.CheckBox chkSecMiX;
		private System.Windows.Forms.Label lblSecIUnit;
		private System.Windows.Forms.Label lblSecAUnit;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtSecMiZ;
		private System.Windows.Forms.TextBox txtSecAreaZ;
		private System.Windows.Forms.TextBox txtSecMiY;
		private System.Windows.Forms.TextBox txtSecAreaY;
		private System.Windows.Forms.TextBox txtSecMiX;
		private System.Windows.Forms.TextBox txtSecAreaX;
		private System.Windows.Forms.Label lblMOIUnit;
		private System.Windows.Forms.Label lblAreaUnit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Criteria kept in database units. ScreenTo fills it from the text boxes, and RefreshUnit0
		/// turns it back into display text in the current units.
		/// </summary>
		SecBasic secGen  = new SecBasic();

		#region constructor
		public SelectMemberSecGeneral() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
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
			this.chkSecAreaZ = new System.Windows.Forms.CheckBox();
			this.chkSecAreaY = new System.Windows.Forms.CheckBox();
			this.chkSecAreaX = new System.Windows.Forms.CheckBox();
			this.chkSecMiZ = new System.Windows.Forms.CheckBox();
			this.chkSecMiY = new System.Windows.Forms.CheckBox();
			this.chkSecMiX = new System.Windows.Forms.CheckBox();
			this.lblSecIUnit = new System.Windows.Forms.Label();
			this.lblSecAUnit = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtSecMiZ = new System.Windows.Forms.TextBox();
			this.txtSecAreaZ = new System.Windows.Forms.TextBox();
			this.txtSecMiY = new System.Windows.Forms.TextBox();
			this.txtSecAreaY = new System.Windows.Forms.TextBox();
			this.txtSecMiX = new System.Windows.Forms.TextBox();
			this.txtSecAreaX = new System.Windows.Forms.TextBox();
			this.lblMOIUnit = new System.Windows.Forms.Label();
			this.lblAreaUnit = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.chkSecAreaZ);
			this.grp.Controls.Add(this.chkSecAreaY);
			this.grp.Controls.Add(this.chkSecAreaX);
			this.grp.Controls.Add(this.chkSecMiZ);
			this.grp.Controls.Add(this.chkSecMiY);
			this.grp.Controls.Add(this.chkSecMiX);
			this.grp.Controls.Add(this.lblSecIUnit);
			this.grp.Controls.Add(this.lblSecAUnit);
			this.grp.Controls.Add(this.label12);
			this.grp.Controls.Add(this.label48);
			this.grp.Controls.Add(this.label10);
			this.grp.Controls.Add(this.txtSecMiZ);
			this.grp.Controls.Add(this.txtSecAreaZ);
			this.grp.Controls.Add(this.txtSecMiY);
			this.grp.Controls.Add(this.txtSecAreaY);
			this.grp.Controls.Add(this.txtSecMiX);
			this.grp.Controls.Add(this.txtSecAreaX);
			this.grp.Controls.Add(this.lblMOIUnit);
			this.grp.Controls.Add(this.lblAreaUnit);
			this.grp.Size = new System.Drawing.Size(317, 180);
			this.grp.Text = "Section (General)";
			this.grp.Enter += new System.EventHandler(this.grp_Enter);
			// 
			// chkSecAreaZ
			// 
			this.chkSecAreaZ.AutoSize = true;
			this.chkSecAreaZ.Location = new System.Drawing.Point(48, 122);
			this.chkSecAreaZ.Name = "chkSecAreaZ";
			this.chkSecAreaZ.Size = new System.Drawing.Size(15, 14);
			this.chkSecAreaZ.TabIndex = 104;
			// 
			// chkSecAreaY
			// 
			this.chkSecAreaY.AutoSize = true;
			this.chkSecAreaY.Location = new System.Drawing.Point(48, 90);
			this.chkSecAreaY.Name = "chkSecAreaY";
			this.chkSecAreaY.Size = new System.Drawing.Size(15, 14);
			this.chkSecAreaY.TabIndex = 103;
			// 
			// chkSecAreaX
			// 
			this.chkSecAreaX.AutoSize = true;
			this.chkSecAreaX.Location = new System.Drawing.Point(48, 58);
			this.chkSecAreaX.Name = "chkSecAreaX";
			this.chkSecAreaX.Size = new System.Drawing.Size(15, 14);
			this.chkSecAreaX.TabIndex = 102;
			// 
			// chkSecMiZ
			// 
			this.chkSecMiZ.Location = new System.Drawing.Point(181, 120);
			this.chkSecMiZ.Name = "chkSecMiZ";
			this.chkSecMiZ.Size = new System.Drawing.Size(16, 24);
			this.chkSecMiZ.TabIndex = 101;
			// 
			// chkSecMiY
			// 
			this.chkSecMiY.Location = new System.Drawing.Point(181, 88);
			this.chkSecMiY.Name = "chkSecMiY";
			this.chkSecMiY.Size = new System.Drawing.Size(16, 24);
			this.chkSecMiY.TabIndex = 100;
			// 
			// chkSecMiX
			// 
			this.chkSecMiX.Location = new System.Drawing.Point(181, 56);
			this.chkSecMiX.Name = "chkSecMiX";
			this.chkSecMiX.Size = new System.Drawing.Size(16, 24);
			this.chkSecMiX.TabIndex = 99;
			// 
			// lblSecIUnit
			// 
			this.lblSecIUnit.Location = new System.Drawing.Point(208, 152);
			this.lblSecIUnit.Name = "lblSecIUnit";
			this.lblSecIUnit.Size = new System.Drawing.Size(78, 16);
			this.lblSecIUnit.TabIndex = 98;
			this.lblSecIUnit.Text = "Ft^4";
			this.lblSecIUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSecAUnit
			// 
			this.lblSecAUnit.Location = new System.Drawing.Point(72, 152);
			this.lblSecAUnit.Name = "lblSecAUnit";
			this.lblSecAUnit.Size = new System.Drawing.Size(80, 16);
			this.lblSecAUnit.TabIndex = 97;
			this.lblSecAUnit.Text = "Ft^2";
			this.lblSecAUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(16, 91);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(14, 13);
			this.label12.TabIndex = 96;
			this.label12.Text = "Y";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(16, 123);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(14, 13);
			this.label48.TabIndex = 95;
			this.label48.Text = "Z";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(16, 59);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(14, 13);
			this.label10.TabIndex = 94;
			this.label10.Text = "X";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSecMiZ
			// 
			this.txtSecMiZ.Location = new System.Drawing.Point(208, 120);
			this.txtSecMiZ.Name = "txtSecMiZ";
			this.txtSecMiZ.Size = new System.Drawing.Size(80, 20);
			this.txtSecMiZ.TabIndex = 93;
			this.txtSecMiZ.Text = "0.0";
			this.txtSecMiZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSecAreaZ
			// 
			this.txtSecAreaZ.Location = new System.Drawing.Point(72, 120);
			this.txtSecAreaZ.Name = "txtSecAreaZ";
			this.txtSecAreaZ.Size = new System.Drawing.Size(80, 20);
			this.txtSecAreaZ.TabIndex = 92;
			this.txtSecAreaZ.Text = "0.0";
			this.txtSecAreaZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSecMiY
			// 
			this.txtSecMiY.Location = new System.Drawing.Point(208, 88);
			this.txtSecMiY.Name = "txtSecMiY";
			this.txtSecMiY.Size = new System.Drawing.Size(80, 20);
			this.txtSecMiY.TabIndex = 91;
			this.txtSecMiY.Text = "0.0";
			this.txtSecMiY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSecAreaY
			// 
			this.txtSecAreaY.Location = new System.Drawing.Point(72, 88);
			this.txtSecAreaY.Name = "txtSecAreaY";
			this.txtSecAreaY.Size = new System.Drawing.Size(80, 20);
			this.txtSecAreaY.TabIndex = 90;
			this.txtSecAreaY.Text = "0.0";
			this.txtSecAreaY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSecMiX
			// 
			this.txtSecMiX.Location = new System.Drawing.Point(208, 56);
			this.txtSecMiX.Name = "txtSecMiX";
			this.txtSecMiX.Size = new System.Drawing.Size(80, 20);
			this.txtSecMiX.TabIndex = 89;
			this.txtSecMiX.Text = "0.0";
			this.txtSecMiX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSecAreaX
			// 
			this.txtSecAreaX.Location = new System.Drawing.Point(72, 56);
			this.txtSecAreaX.Name = "txtSecAreaX";
			this.txtSecAreaX.Size = new System.Drawing.Size(80, 20);
			this.txtSecAreaX.TabIndex = 88;
			this.txtSecAreaX.Text = "0.0";
			this.txtSecAreaX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMOIUnit
			// 
			this.lblMOIUnit.Location = new System.Drawing.Point(184, 24);
			this.lblMOIUnit.Name = "lblMOIUnit";
			this.lblMOIUnit.Size = new System.Drawing.Size(96, 16);
			this.lblMOIUnit.TabIndex = 87;
			this.lblMOIUnit.Text = "Moment of Inertia ";
			this.lblMOIUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAreaUnit
			// 
			this.lblAreaUnit.Location = new System.Drawing.Point(56, 24);
			this.lblAreaUnit.Name = "lblAreaUnit";
			this.lblAreaUnit.Size = new System.Drawing.Size(104, 16);
			this.lblAreaUnit.TabIndex = 86;
			this.lblAreaUnit.Text = "Area";
			this.lblAreaUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// SelectMemberSecGeneral
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(317, 180);
			this.Name = "SelectMemberSecGeneral";
			this.Load += new System.EventHandler(this.SelectMemberSecGeneral_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region overriding methods
		public override String GrpName() { // must be implemented
			return grp.Text;
		}
		/// <summary>
		/// Returns false, while CanRelativeChange below returns true, so the two answers differ for
		/// this panel.
		/// </summary>
		public override bool CanChange() { // default - no change
			return false;
		}
		public override bool CanRelativeChange() { // default - CanChange()
			return true;
		}

		/// <summary>
		/// The boxes and unit labels are filled from secGen in the current units before the base
		/// class initializes.
		/// </summary>
		public override void Init() {
			RefreshUnit0();
			base.Init();
		}

		/// <summary>
		/// Shows the stored criteria in the current units. Each box must map to the same property
		/// here as in ScreenTo: the Y box is MomentOfInertia33 and the Z box is MomentOfInertia22.
		/// </summary>
		private void RefreshUnit0() {
			// The unit labels are replaced with names from unit, so the designer texts "Ft^2" and
			// "Ft^4" are only placeholders.
			lblSecAUnit.Text   = unit.GetAreaUnit();
			lblSecIUnit.Text   = unit.GetMomOfInertiaUnit();
			txtSecAreaX.Text  = ToDisplay(unit.FromDbArea(secGen.AreaAxial));
			txtSecAreaY.Text  = ToDisplay(unit.FromDbArea(secGen.AreaShear2));
			txtSecAreaZ.Text  = ToDisplay(unit.FromDbArea(secGen.AreaShear3));
			txtSecMiX.Text = ToDisplay(unit.FromDbMomOfInertia(secGen.TorsionOfInertia));
			txtSecMiY.Text = ToDisplay(unit.FromDbMomOfInertia(secGen.MomentOfInertia33));
			txtSecMiZ.Text = ToDisplay(unit.FromDbMomOfInertia(secGen.MomentOfInertia22));
		}

		/// <summary>
		/// Order matters. The boxes still hold text in the previous units, so they are parsed under
		/// prevUnit into database units first. Only then is the unit switched and the values
		/// redrawn. Parsing after the switch would reinterpret the old numbers in the new units.
		/// </summary>
		override public void RefreshUnit(int currentUnit, int prevUnit) {
			unit.Current = prevUnit;
			SetParametersIn(null);
			unit.Current = currentUnit;
			RefreshUnit0();
		}

		/// <summary>
		/// Mapping of boxes to properties: X is axial area and torsion, Y is AreaShear2 and
		/// MomentOfInertia33, Z is AreaShear3 and MomentOfInertia22. Keep it in step with
		/// RefreshUnit0.
		/// </summary>
		private void ScreenTo(SecBasic secGen) {
			secGen.AreaAxial = unit.ToDbArea(txtSecAreaX.Text);
			secGen.AreaShear2 = unit.ToDbArea(txtSecAreaY.Text);
			secGen.AreaShear3 = unit.ToDbArea(txtSecAreaZ.Text);
			secGen.TorsionOfInertia = unit.ToDbMomOfInertia(txtSecMiX.Text);
			secGen.MomentOfInertia33 = unit.ToDbMomOfInertia(txtSecMiY.Text);
			secGen.MomentOfInertia22 = unit.ToDbMomOfInertia(txtSecMiZ.Text);
		}

		/// <summary>
		/// The target is not used. Criteria are read only into secGen.
		/// </summary>
		public override bool SetParametersIn(com.solvetix.CapView.DB.Objects.DrGenericMember target) {
			// ScreenTo overwrites every field of secGen on each call. The criteria are therefore
			// whatever the boxes hold at that moment, including when RefreshUnit calls this with a
			// null target.
			ScreenTo(secGen);
			return true;
		}

		public override bool CompareParametersIn(
			com.solvetix.CapView.DB.Objects.DrGenericMember target, 
			com.solvetix.CapView.DB.Objects.DrGenericMember member) {
			// Only members with SecType 2 can match. Unchecked boxes add no condition, so with
			// none checked every such member is selected. The same happens when no definition
			// exists for its SecName.
			bool isSelected = ((GenericMember) member).SecType == 2;
			if (isSelected) {
				// The definition is found through the shared DbScreen.SecGen by the member's
				// SecName.
				SecGeneral secGeneral = (SecGeneral) DB.Objects.DbScreen.SecGen.GetSecGeneral(((GenericMember) member).SecName);
				if (secGeneral != null) {
					// Each test runs only while isSelected is still true, so the first mismatch
					// decides. With the X area and Y inertia boxes checked, a differing axial area
					// leaves the inertia test unrun.
					if (isSelected && chkSecAreaX.Checked) isSelected = EqualD(secGeneral.AreaAxial, secGen.AreaAxial);
					if (isSelected && chkSecAreaY.Checked) isSelected = EqualD(secGeneral.AreaShear2, secGen.AreaShear2);
					if (isSelected && chkSecAreaZ.Checked) isSelected = EqualD(secGeneral.AreaShear3, secGen.AreaShear3);
					if (isSelected && chkSecMiX.Checked) isSelected = EqualD(secGeneral.TorsionOfInertia, secGen.TorsionOfInertia);
					if (isSelected && chkSecMiY.Checked) isSelected = EqualD(secGeneral.MomentOfInertia33, secGen.MomentOfInertia33);
					if (isSelected && chkSecMiZ.Checked) isSelected = EqualD(secGeneral.MomentOfInertia22, secGen.MomentOfInertia22);
				}
			}

			return isSelected;
		}

		public override bool SetParameters(
			com.solvetix.CapView.DB.Objects.DrGenericMember from,
			com.solvetix.CapView.DB.Objects.DrGenericMember member, 
			bool radAbsolute) {
			// Only sets the section type. The section values are left unchanged.
			return updateData(ref ((GenericMember) member).SecType, 2);
		}
		#endregion

		/// <summary>
		/// The action highlight is refreshed when the panel loads.
		/// </summary>
		private void SelectMemberSecGeneral_Load(object sender, System.EventArgs e) {
			HighlightAction();
		}

		private void grp_Enter(object sender, System.EventArgs e) {
		}
	}
}
