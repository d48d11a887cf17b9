/*
 * Lets the user pick one setting, entity visibility, with two radio buttons in the inherited group
 * box. SetParametersIn writes the choice onto one element; CompareParametersIn and SetParameters
 * compare or copy Visible between two elements. Each DrPileElem passed in must be an Entity, or
 * the cast throws.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using System.Drawing;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select {
	public class SelectPsasVisibility : SelectPsas {
		RadioButton radShown;
		RadioButton radHidden;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		public SelectPsasVisibility() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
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
		private void InitializeComponent() {
			this.radShown = new System.Windows.Forms.RadioButton();
			this.radHidden = new System.Windows.Forms.RadioButton();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.radShown);
			this.grp.Controls.Add(this.radHidden);
			this.grp.Size = new System.Drawing.Size(278, 103);
			this.grp.Text = "Visibility";
			// 
			// radShown
			// 
			this.radShown.AutoSize = true;
			this.radShown.Checked = true;
			this.radShown.Location = new System.Drawing.Point(169, 40);
			this.radShown.Name = "radShown";
			this.radShown.Size = new System.Drawing.Size(39, 11);
			this.radShown.TabIndex = 5;
			this.radShown.TabStop = true;
			this.radShown.Text = "Shown";
			// 
			// radHidden
			// 
			this.radHidden.AutoSize = true;
			this.radHidden.Location = new System.Drawing.Point(57, 40);
			this.radHidden.Name = "radHidden";
			this.radHidden.Size = new System.Drawing.Size(39, 11);
			this.radHidden.TabIndex = 4;
			this.radHidden.Text = "Hidden";
			// 
			// SelectPsasVisibility
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(278, 103);
			this.Name = "SelectPsasVisibility";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName() {
			return this.grp.Text;
		}

		public override bool CanChange() {
			return true;
		}

		/// <summary>
		/// Shown checked gives Visible true; Hidden, the other button, gives false.
		/// </summary>
		public override bool SetParametersIn(DrPileElem target) {
			((Entity)target).Visible = this.radShown.Checked;
			return true;
		}

		public override bool CompareParametersIn(DrPileElem target, DrPileElem elem) {
			return ((Entity)target).Visible == ((Entity)elem).Visible;
		}

		/// <summary>
		/// Returns false and changes nothing when both visibilities already match; radAbsolute is
		/// ignored.
		/// </summary>
		public override bool SetParameters(DrPileElem from, DrPileElem to, bool radAbsolute) {
			if (((Entity)to).Visible == ((Entity)from).Visible) {
				return false;
			}
			((Entity)to).Visible = ((Entity)from).Visible;
			return true;
		}

		/// <summary>
		/// Discards the base result and always reports success.
		/// </summary>
		public override bool Change(bool radAbsolute) {
			base.Change(radAbsolute);
			return true;
		}
	}
}
