/*
 * Base for member panels that select or change one coded value picked from a drop-down list, where
 * the stored code is the list index. Init fills the list from Choices and selects its first entry.
 * SetParametersIn stores the selected index, CompareParametersIn compares it with each member's
 * GetChoice, and SetParameters writes it through SetChoice. A change of selection calls
 * HighlightAction.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Base of the member panels that select and change one code picked from a list; the code is
	/// the list index.
	/// </summary>
	public abstract class SelectMemberChoice : SelectMember {
		private ComboBox cmbChoice;
		private int choice;

		public SelectMemberChoice() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.cmbChoice = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbChoice);
			this.grp.Size = new System.Drawing.Size(289, 133);
			this.grp.Text = Title();
			// 
			// cmbChoice
			// 
			this.cmbChoice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChoice.Location = new System.Drawing.Point(28, 40);
			this.cmbChoice.MaxDropDownItems = 20;
			this.cmbChoice.Name = "cmbChoice";
			this.cmbChoice.Size = new System.Drawing.Size(232, 21);
			this.cmbChoice.SelectedIndexChanged += new System.EventHandler(this.cmbChoice_SelectedIndexChanged);
			// 
			// SelectMemberChoice
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(289, 133);
			this.Name = GetType().Name;
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region To be given by each panel
		protected abstract string Title();
		protected abstract string[] Choices();
		protected abstract int GetChoice(DrGenericMember m);
		/// <summary>
		/// Writes the code and tells whether it changed.
		/// </summary>
		protected virtual bool SetChoice(DrGenericMember m, int code) { return false; }
		#endregion

		public override string GrpName() { return grp.Text; }

		public override bool CanChange() { return true; }

		public override void Init() {
			// Cleared first so a repeated Init does not list the choices twice.
			cmbChoice.Items.Clear();
			cmbChoice.Items.AddRange(Choices());
			cmbChoice.SelectedIndex = 0;
			base.Init();
		}

		public override bool SetParametersIn(DrGenericMember target) {
			choice = cmbChoice.SelectedIndex;
			return true;
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member) {
			return GetChoice(member) == choice;
		}

		public override bool SetParameters(DrGenericMember from, DrGenericMember to, bool radAbsolute) {
			// The from member is ignored; every member gets the index that SetParametersIn stored
			// last.
			return SetChoice(to, choice);
		}

		private void cmbChoice_SelectedIndexChanged(object sender, EventArgs e) {
			HighlightAction();
		}
	}
}
