/*
 * Lets the user choose whether plate elements are shown or hidden, using a pair of radio buttons
 * mapped onto the Visible flag of Entity. SetParametersIn writes radShown.Checked into a target,
 * CompareParametersIn tests two flags for equality, and SetParameters copies the flag across.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectPlateVisibility.
	/// </summary>
	public class SelectPlateVisibility : SelectPlate
	{
		/// <summary>
		/// Both buttons sit in grp, so checking one clears the other. Shown starts checked, so
		/// Visible is written as true until Hidden is picked.
		/// </summary>
		private System.Windows.Forms.RadioButton radShown;
		private System.Windows.Forms.RadioButton radHidden;
		private System.ComponentModel.Container components = null;

		public SelectPlateVisibility()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		override protected void Dispose( bool disposing )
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
			this.grp.Size = new System.Drawing.Size(289, 88);
			this.grp.Text = "Visibility";
			// 
			// radShown
			// 
			this.radShown.AutoSize = true;
			this.radShown.Checked = true;
			this.radShown.Location = new System.Drawing.Point(160, 38);
			this.radShown.Name = "radShown";
			this.radShown.Size = new System.Drawing.Size(58, 17);
			this.radShown.TabIndex = 5;
			this.radShown.TabStop = true;
			this.radShown.Text = "Shown";
			// 
			// radHidden
			// 
			this.radHidden.AutoSize = true;
			this.radHidden.Location = new System.Drawing.Point(48, 38);
			this.radHidden.Name = "radHidden";
			this.radHidden.Size = new System.Drawing.Size(59, 17);
			this.radHidden.TabIndex = 4;
			this.radHidden.Text = "Hidden";
			// 
			// SelectPlateVisibility
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(289, 88);
			this.Name = "SelectPlateVisibility";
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

		public override bool SetParametersIn(DrQuadElem target)
		{
			((Objects.Entity)target).Visible = radShown.Checked;
			return true;
		}

		public override bool CompareParametersIn(DrQuadElem target, DrQuadElem elem)
		{
			return((Objects.Entity)target).Visible == ((Objects.Entity)elem).Visible;
		}

		/// <summary>
		/// Returns false and writes nothing when the flags already match, so a true result means
		/// the target was changed. radAbsolute plays no part.
		/// </summary>
		public override bool SetParameters(DrQuadElem from, DrQuadElem to, bool radAbsolute)
		{
			if (((Objects.Entity)to).Visible == ((Objects.Entity)from).Visible)
				return false;
			else
				((Objects.Entity)to).Visible = ((Objects.Entity)from).Visible;
			return true;
		}
	}
}
