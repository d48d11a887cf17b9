/*
 * Selects or sets nodal force loads by visibility. SetParametersIn copies the radio choice onto
 * the target load. CompareParametersIn then uses that load as the pattern, and SetParameters uses
 * it as the source.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Nodal force loads by visibility.
	/// </summary>
	public class SelectNodalForceVisibility : SelectNodalLoad
	{
		private RadioButton radShown;
		private RadioButton radHidden;

		public SelectNodalForceVisibility()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.radShown = new System.Windows.Forms.RadioButton();
			this.radHidden = new System.Windows.Forms.RadioButton();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.radShown);
			this.grp.Controls.Add(this.radHidden);
			this.grp.Size = new System.Drawing.Size(260, 100);
			this.grp.Text = "Nodal Force Visibility";
			// 
			// radShown
			// 
			this.radShown.AutoSize = true;
			this.radShown.Checked = true;
			this.radShown.Location = new System.Drawing.Point(160, 40);
			this.radShown.Name = "radShown";
			this.radShown.Text = "Shown";
			// 
			// radHidden
			// 
			this.radHidden.AutoSize = true;
			this.radHidden.Location = new System.Drawing.Point(48, 40);
			this.radHidden.Name = "radHidden";
			this.radHidden.Text = "Hidden";
			// 
			// SelectNodalForceVisibility
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(260, 100);
			this.Name = "SelectNodalForceVisibility";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override string GrpName() { return grp.Text; }

		public override bool CanChange() { return true; }

		public override bool SetParametersIn(DrNodalForce target)
		{
			((Entity)target).Visible = radShown.Checked;
			return true;
		}

		public override bool CompareParametersIn(DrNodalForce target, DrNodalForce nf)
		{
			// Only the target's flag is compared, so SetParametersIn must have run on this same
			// target first.
			return ((Entity)target).Visible == ((Entity)nf).Visible;
		}

		/// <summary>
		/// True only when the visibility actually changed.
		/// </summary>
		public override bool SetParameters(DrNodalForce from, DrNodalForce to, bool radAbsolute)
		{
			if (((Entity)to).Visible == ((Entity)from).Visible) return false;
			((Entity)to).Visible = ((Entity)from).Visible;
			return true;
		}
	}
}
