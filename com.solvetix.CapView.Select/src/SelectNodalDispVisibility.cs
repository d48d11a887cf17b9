/*
 * Provides a panel with Hidden and Shown radio buttons that edits whether a nodal displacement is
 * visible, within the SelectNodalDisp framework. SetParametersIn copies the chosen state into a
 * template record. CompareParametersIn matches records only on their Visible flag, and
 * SetParameters copies that flag onto a target.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.Select
{
	public class SelectNodalDispVisibility : SelectNodalDisp
	{
		private System.Windows.Forms.RadioButton radShown;
		private System.Windows.Forms.RadioButton radHidden;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectNodalDispVisibility()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			this.grp.Size = new System.Drawing.Size(265, 119);
			this.grp.Text = "Visibility";
			// 
			// radShown
			// 
			this.radShown.AutoSize = true;
			this.radShown.Checked = true;
			this.radShown.Location = new System.Drawing.Point(162, 37);
			this.radShown.Name = "radShown";
			this.radShown.Size = new System.Drawing.Size(58, 17);
			this.radShown.TabIndex = 5;
			this.radShown.TabStop = true;
			this.radShown.Text = "Shown";
			// 
			// radHidden
			// 
			this.radHidden.AutoSize = true;
			this.radHidden.Location = new System.Drawing.Point(50, 37);
			this.radHidden.Name = "radHidden";
			this.radHidden.Size = new System.Drawing.Size(59, 17);
			this.radHidden.TabIndex = 4;
			this.radHidden.Text = "Hidden";
			// 
			// SelectNodalDispVisibility
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(265, 119);
			this.Name = "SelectNodalDispVisibility";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName()
		{
			return grp.Text;
		}

		public override bool CanChange()
		{
			return true;
		}

		public override bool SetParametersIn(DrNodalDisp target)
		{
			target.Visible = radShown.Checked;
			return true;
		}

		public override bool CompareParametersIn(DrNodalDisp target, DrNodalDisp member)
		{
			return target.Visible == member.Visible;
		}

		public override bool SetParameters(DrNodalDisp from, DrNodalDisp to, bool radAbsolute)
		{
			// radAbsolute plays no part here. The method returns false when to already has the
			// same visibility, and true only after it has copied the flag.
			if (to.Visible == from.Visible)
				return false;
			else
				to.Visible = from.Visible;

			return true;
		}

	}
}
