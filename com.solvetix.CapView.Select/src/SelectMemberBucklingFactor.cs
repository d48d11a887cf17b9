/*
 * A search-and-edit panel for the buckling factors Ky and Kz of members, built on the group box
 * from SelectMember. The Local box controls whether the factors matter. It shows or hides their
 * inputs, and SetParametersIn reads them into a target only when it is checked.
 * CompareParametersIn and SetParameters match or copy the factors only when Local is checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	public class SelectMemberBucklingFactor : SelectMember {
		private GroupBox grpKyKz;
		private Label label8;
		private TextBox txtKz;
		private Label label7;
		private TextBox txtKy;
		private CheckBox chkBucklingFactorLocal;
		private Container components = null;

		public SelectMemberBucklingFactor() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.grpKyKz = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtKz = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtKy = new System.Windows.Forms.TextBox();
			this.chkBucklingFactorLocal = new System.Windows.Forms.CheckBox();
			this.grp.SuspendLayout();
			this.grpKyKz.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.grpKyKz);
			this.grp.Controls.Add(this.chkBucklingFactorLocal);
			this.grp.Size = new System.Drawing.Size(300, 140);
			this.grp.Text = "Buckling Factors - K";
			// 
			// grpKyKz
			// 
			this.grpKyKz.Controls.Add(this.label8);
			this.grpKyKz.Controls.Add(this.txtKz);
			this.grpKyKz.Controls.Add(this.label7);
			this.grpKyKz.Controls.Add(this.txtKy);
			this.grpKyKz.Location = new System.Drawing.Point(80, 24);
			this.grpKyKz.Name = "grpKyKz";
			this.grpKyKz.Size = new System.Drawing.Size(200, 96);
			this.grpKyKz.TabIndex = 35;
			this.grpKyKz.TabStop = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(20, 63);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(19, 13);
			this.label8.TabIndex = 36;
			this.label8.Text = "Kz";
			// 
			// txtKz
			// 
			this.txtKz.Location = new System.Drawing.Point(63, 59);
			this.txtKz.Name = "txtKz";
			this.txtKz.Size = new System.Drawing.Size(120, 20);
			this.txtKz.TabIndex = 35;
			this.txtKz.Text = "0.0";
			this.txtKz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(20, 22);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(19, 13);
			this.label7.TabIndex = 34;
			this.label7.Text = "Ky";
			// 
			// txtKy
			// 
			this.txtKy.Location = new System.Drawing.Point(63, 19);
			this.txtKy.Name = "txtKy";
			this.txtKy.Size = new System.Drawing.Size(120, 20);
			this.txtKy.TabIndex = 33;
			this.txtKy.Text = "0.0";
			this.txtKy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkBucklingFactorLocal
			// 
			this.chkBucklingFactorLocal.AutoSize = true;
			this.chkBucklingFactorLocal.Checked = true;
			this.chkBucklingFactorLocal.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBucklingFactorLocal.Location = new System.Drawing.Point(16, 40);
			this.chkBucklingFactorLocal.Name = "chkBucklingFactorLocal";
			this.chkBucklingFactorLocal.Size = new System.Drawing.Size(52, 17);
			this.chkBucklingFactorLocal.TabIndex = 34;
			this.chkBucklingFactorLocal.Text = "Local";
			this.chkBucklingFactorLocal.CheckedChanged += new System.EventHandler(this.chkBucklingFactorLocal_CheckedChanged);
			// 
			// SelectMemberBucklingFactor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 140);
			this.Name = "SelectMemberBucklingFactor";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.grpKyKz.ResumeLayout(false);
			this.grpKyKz.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public override string GrpName() { return grp.Text; }
		////////////////////////////////////////////////////////////////////////
		public override bool CanChange() { return true; }
		////////////////////////////////////////////////////////////////////////
		public override bool SetParametersIn(DrGenericMember target) {
			// When Local is off the boxes are not parsed, so their text cannot throw.
			double ky = 0, kz = 0;
			// With Local on, a bad number in either box returns false before the target is
			// touched. With Local off, the target gets 0 for both factors.
			if(chkBucklingFactorLocal.Checked && (!double.TryParse(txtKy.Text, out ky) || !double.TryParse(txtKz.Text, out kz))) return false;
			target.KY = ky;
			target.KZ = kz;
			return true;
		}
		////////////////////////////////////////////////////////////////////////
		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member) {
			bool ret = true;
			// The Local flag must match first; K values are compared only for local members.
			if(member.IsLocalK == chkBucklingFactorLocal.Checked) {
				if(chkBucklingFactorLocal.Checked) {
					// The member's values come through GetKy/GetKz, but the target's come from the
					// KY/KZ fields that SetParametersIn filled from the boxes.
					ret = EqualD(member.GetKy(), target.KY) && EqualD(member.GetKz(), target.KZ);
				}
			}
			else{
				ret = false;
			}
			return ret;
		}
		////////////////////////////////////////////////////////////////////////
		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute) {
			// IsLocalK is always copied; the factors only when Local is on. Any change makes the
			// result true.
			bool isSet = updateData(ref member.IsLocalK, chkBucklingFactorLocal.Checked);
			if(chkBucklingFactorLocal.Checked) {
				// radAbsolute goes to updateData only for the two factors; the Local flag is
				// always set outright.
				if(updateData(ref member.KY, from.KY, radAbsolute)) isSet = true;
				if(updateData(ref member.KZ, from.KZ, radAbsolute)) isSet = true;
				
			}
			return isSet;
		}

		private void chkBucklingFactorLocal_CheckedChanged(object sender, EventArgs e) {
			// The factor boxes are shown only when their values are used.
			if(chkBucklingFactorLocal.Checked) {
				grpKyKz.Visible = true;
			}
			else {
				grpKyKz.Visible = false;
			}
		}
	}
}
