/*
 * Adds a visibility criterion to the nodal temperature selection dialog. The Shown or Hidden radio
 * button sets the template's Visible flag, and candidates match when their flag equals it. A
 * change copies the flag onto each target.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectNodalTempVisibility : SelectNodalTemperatures
	{
		private System.Windows.Forms.RadioButton radShown;
		private System.Windows.Forms.RadioButton radHidden;
		private System.ComponentModel.Container components = null;

		public SelectNodalTempVisibility()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
            this.grp.Size = new System.Drawing.Size(277, 114);
            this.grp.Text = "Visibility";
            // 
            // radShown
            // 
            this.radShown.AutoSize = true;
            this.radShown.Checked = true;
            this.radShown.Location = new System.Drawing.Point(164, 38);
            this.radShown.Name = "radShown";
            this.radShown.Size = new System.Drawing.Size(39, 11);
            this.radShown.TabIndex = 5;
            this.radShown.TabStop = true;
            this.radShown.Text = "Shown";
            // 
            // radHidden
            // 
            this.radHidden.AutoSize = true;
            this.radHidden.Location = new System.Drawing.Point(52, 38);
            this.radHidden.Name = "radHidden";
            this.radHidden.Size = new System.Drawing.Size(39, 11);
            this.radHidden.TabIndex = 4;
            this.radHidden.Text = "Hidden";
            // 
            // SelectNodalTempVisibility
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(277, 114);
            this.Name = "SelectNodalTempVisibility";
            this.Text = "Select from Visibility";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		public override string GrpName()
		{
			return grp.Text;
		}
		public override bool CanChange()
		{
			return true;
		}
		public override bool SetParametersIn(DrNodalTemperature target)
		{
			((Entity)target).Visible = radShown.Checked;
			return true;
		}
		public override bool CompareParametersIn(DrNodalTemperature target, DrNodalTemperature member)
		{
			return ((Entity)target).Visible == ((Entity)member).Visible;
		}

		public override bool SetParameters(DrNodalTemperature from, DrNodalTemperature to, bool radAbsolute)
		{
			// Returns false when the flag already matches, so a false result means nothing was
			// changed rather than that the change failed.
			if(((Entity)to).Visible == ((Entity)from).Visible) return false;
			
			((Entity)to).Visible = ((Entity)from).Visible;
			return true;
		}
	}
}
