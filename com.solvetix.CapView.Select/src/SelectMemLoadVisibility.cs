/*
 * Member-load variant that selects or sets visibility. The Shown/Hidden radio pair becomes a bool
 * that is written into, compared against, or copied between DrMemberLoad objects. CanChange
 * returns true, and qualification falls back to the base, which accepts every load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.Select;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMemLoadVisibility.
	/// </summary>
	public class SelectMemLoadVisibility : SelectMemLoad
	{
		private System.Windows.Forms.RadioButton radShown;
		private System.Windows.Forms.RadioButton radHidden;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectMemLoadVisibility():base()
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
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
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
			this.grp.Size = new System.Drawing.Size(270, 99);
			this.grp.Text = "Visibility";
			this.grp.Enter += new System.EventHandler(this.grp_Enter);
			// 
			// radShown
			// 
			this.radShown.AutoSize = true;
			this.radShown.Checked = true;
			this.radShown.Location = new System.Drawing.Point(163, 35);
			this.radShown.Name = "radShown";
			this.radShown.Size = new System.Drawing.Size(58, 17);
			this.radShown.TabIndex = 5;
			this.radShown.TabStop = true;
			this.radShown.Text = "Shown";
			// 
			// radHidden
			// 
			this.radHidden.AutoSize = true;
			this.radHidden.Location = new System.Drawing.Point(51, 35);
			this.radHidden.Name = "radHidden";
			this.radHidden.Size = new System.Drawing.Size(59, 17);
			this.radHidden.TabIndex = 4;
			this.radHidden.Text = "Hidden";
			// 
			// SelectMemLoadVisibility
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(270, 99);
			this.Name = "SelectMemLoadVisibility";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// Implements
		public override string GrpName()
		{
			return grp.Text;
		}
		
		public override bool CanChange() { return true; }
		
		public override bool SetParametersIn( DrMemberLoad target )
		{
			// Checking Hidden makes this false, since the two radio buttons are exclusive.
			target.Visible = radShown.Checked;
			return true;
		}

		public override bool CompareParametersIn( DrMemberLoad target, DrMemberLoad member)
		{
			// Matches when both loads have the same visibility flag.
			return target.Visible == member.Visible;
		}
		
		public override bool SetParameters( DrMemberLoad from, DrMemberLoad to, bool radAbsolute )
		{
			// Returns false when the visibility already matches, so only real changes report true;
			// radAbsolute is not used.
			if( to.Visible == from.Visible ) return false;
				
			to.Visible = from.Visible;
			return true;
		}

		private void grp_Enter(object sender, System.EventArgs e)
		{
		}
	}
}
