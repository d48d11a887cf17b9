/*
 * A group panel whose only parameter is a colour held on a button. SetParametersIn copies that
 * colour into a DrGroup, which the base class fills for SaveData, GetGroups and Change. A static
 * field keeps the last picked colour, so a later panel's Init shows it again.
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
	/// Summary description for SelectGroupColor.
	/// </summary>
	public class SelectGroupColor : SelectGroup
	{
		/// <summary>
		/// Static, so every colour panel opens with the same colour; Init copies it to the button.
		/// </summary>
		private static Color SelectedColor = System.Drawing.Color.Black;

		#region  Windows Designer late bound Vars 
		private System.Windows.Forms.Label lblElementType;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		#endregion
		public override string GrpName()
		{
			// Returns the group box caption, which InitializeComponent sets to "Color".
			return this.grp.Text;
		}
		public SelectGroupColor() : base()
		{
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
			this.grp.Size = new System.Drawing.Size(273, 158);
			this.grp.Text = "Color";
			// 
			// lblElementType
			// 
			this.lblElementType.Location = new System.Drawing.Point(14, 32);
			this.lblElementType.Name = "lblElementType";
			this.lblElementType.Size = new System.Drawing.Size(58, 23);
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
			this.label1.Location = new System.Drawing.Point(24, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(237, 56);
			this.label1.TabIndex = 91;
			this.label1.Text = "Click the color button area above to select a new color.";
			// 
			// SelectGroupColor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(273, 158);
			this.Name = "SelectGroupColor";
			this.Text = "Group Color";
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override void Init()
		{
			btnColor.BackColor = SelectedColor;
			base.Init();
		}
		public override bool CanChange()
		{
			return true;
		}
		/// <summary>
		/// Only absolute changes are offered for a colour.
		/// </summary>
		public override bool CanRelativeChange()
		{
			return false;
		}
		public override bool SetParametersIn(DrGroup target)
		{
			// The button's background is the colour value, so whatever SetColor leaves there is
			// what gets matched or applied.
			target.ColorRep = this.btnColor.BackColor;
			// This version always succeeds, so GetGroups goes on to compare the stored groups.
			return true;
		}

		private void btnColor_Click(object sender, System.EventArgs e)
		{
			SetColor(btnColor);
			// Read back after SetColor so the next panel opens with the chosen colour.
			SelectedColor = btnColor.BackColor;
		}
	}
}
