/*
 * Selects or sets member visibility by overriding SelectMember's typed hooks. The Shown/Hidden
 * radio pair becomes a bool that is written into, compared against, or copied between
 * DrGenericMember objects.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMemberVisibility.
	/// </summary>
	public class SelectMemberVisibility : SelectMember
	{
		private System.Windows.Forms.RadioButton radShown;
		private System.Windows.Forms.RadioButton radHidden;
		
		private System.ComponentModel.Container components = null;

		public SelectMemberVisibility():base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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
			this.grp.Size = new System.Drawing.Size(260, 100);
			this.grp.Text = "Member Visibility";
			// 
			// radShown
			// 
			this.radShown.AutoSize = true;
			this.radShown.Checked = true;
			this.radShown.Location = new System.Drawing.Point(160, 40);
			this.radShown.Name = "radShown";
			this.radShown.Size = new System.Drawing.Size(58, 17);
			this.radShown.TabIndex = 5;
			this.radShown.TabStop = true;
			this.radShown.Text = "Shown";
			// 
			// radHidden
			// 
			this.radHidden.AutoSize = true;
			this.radHidden.Location = new System.Drawing.Point(48, 40);
			this.radHidden.Name = "radHidden";
			this.radHidden.Size = new System.Drawing.Size(59, 17);
			this.radHidden.TabIndex = 4;
			this.radHidden.Text = "Hidden";
			// 
			// SelectMemberVisibility
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(260, 100);
			this.Name = "SelectMemberVisibility";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName(){ return this.grp.Text;}
		
		public override bool CanChange() { return true; }
		
		public override bool SetParametersIn( DrGenericMember target )
		{
			// Checking Hidden yields false, since the two radio buttons are exclusive.
			target.Visible = this.radShown.Checked;
			return true;
		}

		public override bool CompareParametersIn( DrGenericMember target, DrGenericMember member)
		{
			// True when both members share the same visibility flag.
			return target.Visible == member.Visible;
		}
		
		public override bool SetParameters( DrGenericMember from, DrGenericMember to, bool radAbsolute )
		{
			// Returns false when nothing would change, so only altered members report true;
			// radAbsolute is not used.
			if( to.Visible == from.Visible ) return false;
				
			to.Visible = from.Visible;
			return true;
		}
	}
}
