/*
 * A search-and-edit panel that picks a member's buoyancy type from a drop-down list. Init fills
 * the list from DrGenericMember.BuoyancyNames and selects the first name. SetParametersIn stores
 * the chosen index in a target, CompareParametersIn matches members whose type equals it, and
 * SetParameters copies the type from one member to another. Changing the selection calls
 * HighlightAction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	public class SelectMemberBuoyancy : SelectMember {
		private ComboBox cmbBuoyancyType;
		private Container components = null;

		public SelectMemberBuoyancy() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.cmbBuoyancyType = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbBuoyancyType);
			this.grp.Size = new System.Drawing.Size(289, 133);
			this.grp.Text = "Buoyancy Type";
			// 
			// cmbBuoyancyType
			// 
			this.cmbBuoyancyType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbBuoyancyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBuoyancyType.Location = new System.Drawing.Point(28, 40);
			this.cmbBuoyancyType.MaxDropDownItems = 20;
			this.cmbBuoyancyType.Name = "cmbBuoyancyType";
			this.cmbBuoyancyType.Size = new System.Drawing.Size(232, 21);
			this.cmbBuoyancyType.TabIndex = 86;
			this.cmbBuoyancyType.SelectedIndexChanged += new System.EventHandler(this.cmbBuoyancyType_SelectedIndexChanged);
			// 
			// SelectMemberBuoyancy
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(289, 133);
			this.Name = "SelectMemberBuoyancy";
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public override string GrpName() { return grp.Text; }
		////////////////////////////////////////////////////////////////////////
		public override bool CanChange() { return true; }
		////////////////////////////////////////////////////////////////////////
		public override void Init() {
			// Clear first so that calling Init again does not add the names twice.
			cmbBuoyancyType.Items.Clear();
			cmbBuoyancyType.Items.AddRange(DrGenericMember.BuoyancyNames);
			// BuoyancyNames must not be empty, or this throws.
			cmbBuoyancyType.SelectedIndex = 0;
			base.Init();
		}
		////////////////////////////////////////////////////////////////////////
		public override bool SetParametersIn(DrGenericMember target) {
			// The list index is stored as the type, so the order of BuoyancyNames must follow the
			// type values.
			target.BuoyancyType = cmbBuoyancyType.SelectedIndex;
			return true;
		}
		////////////////////////////////////////////////////////////////////////
		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember node) {
			// The type is a list index, so only an exact match counts; there is no tolerance.
			return (target.BuoyancyType == node.BuoyancyType);
		}
		////////////////////////////////////////////////////////////////////////
		public override bool SetParameters(DrGenericMember from, DrGenericMember to, bool radAbsolute) {
			// An equal type is left alone and not reported as a change.
			if(to.BuoyancyType == from.BuoyancyType) return false;
			// radAbsolute is not used; the type is copied as it is.
			to.BuoyancyType = from.BuoyancyType;
			return true;
		}

		private void cmbBuoyancyType_SelectedIndexChanged(object sender, EventArgs e) {
			HighlightAction();
		}
	}
}
