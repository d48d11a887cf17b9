/*
 * Provides a colour panel for nodal force cases: a button whose background shows the chosen
 * colour, which SetColor updates on click. The choice is also kept in a static field, so it is
 * shared by all instances and put back onto the button by Init. SetParametersIn writes the button
 * colour into the target's ColorRep, and CanRelativeChange refuses relative changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectNodalForceCaseColor : SelectNodalForceCase
	{
		/// <summary>
		/// Static, so the last colour picked carries over to any panel created later. It starts as
		/// black, which matches the designer colour of the button.
		/// </summary>
		private  static Color SelectedColor = Color.Black; 

		private System.Windows.Forms.Label lblElementType;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		public override string GrpName()
		{
			return grp.Text;
		}
	public SelectNodalForceCaseColor()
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
			this.lblElementType = new System.Windows.Forms.Label();
			this.btnColor = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.btnColor);
			this.grp.Controls.Add(this.lblElementType);
			this.grp.Size = new System.Drawing.Size(279, 136);
			this.grp.Text = "Color";
			// 
			// lblElementType
			// 
			this.lblElementType.AutoSize = true;
			this.lblElementType.Location = new System.Drawing.Point(14, 32);
			this.lblElementType.Name = "lblElementType";
			this.lblElementType.Size = new System.Drawing.Size(21, 9);
			this.lblElementType.TabIndex = 89;
			this.lblElementType.Text = "Color";
			// 
			// btnColor
			// 
			this.btnColor.BackColor = System.Drawing.Color.Black;
			this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnColor.Location = new System.Drawing.Point(96, 32);
			this.btnColor.Name = "btnColor";
			this.btnColor.Size = new System.Drawing.Size(96, 20);
			this.btnColor.TabIndex = 90;
			this.btnColor.UseVisualStyleBackColor = false;
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(12, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(259, 32);
			this.label1.TabIndex = 91;
			this.label1.Text = "Click the color button area above to select a new color.";
			// 
			// SelectNodalForceCaseColor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(279, 136);
			this.Name = "SelectNodalForceCaseColor";
			this.Text = "Group Color";
			this.Load += new System.EventHandler(this.SelectNodalForceColor_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override void Init()
		{
			// The chosen color is kept in SelectedColor as well as the button. Init restores it
			// before the base initialisation.
			btnColor.BackColor = SelectedColor;
			base.Init();
		}

		public override bool CanChange()
		{
			return true;
		}

		public override bool CanRelativeChange()
		{
			return false;
		}
		public override bool SetParametersIn(DrNodalForceCase target)
		{
			target.ColorRep	= btnColor.BackColor;
			return true;
		}

		private void btnColor_Click(object sender, System.EventArgs e)
		{
			SetColor(btnColor);
			// Read back from the button after SetColor, so that the next Init restores whatever
			// colour the button then shows.
			SelectedColor = btnColor.BackColor;
		}

		private void SelectNodalForceColor_Load(object sender, System.EventArgs e)
		{
		}

	}
}
