/*
 * Supplies the visibility criterion for gaps: the Shown/Hidden radio state becomes the
 * DrGapElement Visible flag, used to compare gaps and to set that flag on them when changing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects; 

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectGapVisibility.
	/// </summary>
	public class SelectGapVisibility : SelectGap
	{
		private System.Windows.Forms.RadioButton radShown;
		private System.Windows.Forms.RadioButton radHidden;
		
		private System.ComponentModel.Container components = null;
		public SelectGapVisibility()
		{
			InitializeComponent();

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			this.grp.Size = new System.Drawing.Size(320, 127);
			this.grp.Text = "Visibility";
			// 
			// radShown
			// 
			this.radShown.AutoSize = true;
			this.radShown.Checked = true;
			this.radShown.Location = new System.Drawing.Point(172, 32);
			this.radShown.Name = "radShown";
			this.radShown.Size = new System.Drawing.Size(39, 11);
			this.radShown.TabIndex = 5;
			this.radShown.TabStop = true;
			this.radShown.Text = "Shown";
			// 
			// radHidden
			// 
			this.radHidden.AutoSize = true;
			this.radHidden.Location = new System.Drawing.Point(60, 32);
			this.radHidden.Name = "radHidden";
			this.radHidden.Size = new System.Drawing.Size(39, 11);
			this.radHidden.TabIndex = 4;
			this.radHidden.Text = "Hidden";
			// 
			// SelectGapVisibility
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 127);
			this.Name = "SelectGapVisibility";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override String GrpName()
		{
			return grp.Text;
		}

		public override bool CanChange()
		{
			return true;
		}

		public override bool SetParametersIn(DrGapElement target)
		{
			// Always succeeds; Shown checked gives true, Hidden gives false.
			target.Visible = radShown.Checked;
			return true;
		}

		public override bool CompareParametersIn(DrGapElement target, DrGapElement elem)
		{
			// Exact equality, so a gap matches only when its flag equals the chosen state.
			return (target.Visible == elem.Visible);
		}

		public override bool SetParameters(DrGapElement from, DrGapElement to, bool radAbsolute)
		{
			// Reports no change for gaps already in the requested state, so only real flips count;
			// radAbsolute is ignored.
			if (to.Visible == from.Visible)
				return false;

			to.Visible = from.Visible;
			return true;

		}

	}
}
