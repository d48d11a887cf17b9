/*
 * Provides a color panel whose button shows the chosen color. Clicking the button runs the base
 * SetColor on it, then stores the button's resulting color in the static SelectedColor. Because
 * SelectedColor is static, every instance shares it, and Init repaints the button from it, so a
 * new panel starts with the last color picked, black at first. SetParametersIn writes the button's
 * color into the target's ColorRep.
 */
namespace com.solvetix.CapView.Select
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using com.solvetix.Objects;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Objects;

	/// <summary>
	/// Summary description for SelectMaterialColor.
	/// </summary>
	public class SelectMaterialColor : SelectMaterial
	{
		private System.Windows.Forms.Label lblElementType;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		public override string GrpName()
		{
			return this.grp.Text;
		}

		public SelectMaterialColor()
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
			this.grp.Size = new System.Drawing.Size(272, 158);
			this.grp.Text = "Color";
			// 
			// lblElementType
			// 
			this.lblElementType.AutoSize = true;
			this.lblElementType.Location = new System.Drawing.Point(19, 32);
			this.lblElementType.Name = "lblElementType";
			this.lblElementType.Size = new System.Drawing.Size(31, 13);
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
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.label1.Location = new System.Drawing.Point(12, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(252, 63);
			this.label1.TabIndex = 91;
			this.label1.Text = "Click the color button area above to select a new color.";
			// 
			// SelectMaterialColor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(272, 158);
			this.Name = "SelectMaterialColor";
			this.Text = "Material Color";
			this.Load += new System.EventHandler(this.SelectMaterialColor_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override void Init()
		{
			this.btnColor.BackColor = SelectedColor;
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

		/// <summary>
		/// The cast throws InvalidCastException when target is not a HasNameColor.
		/// </summary>
		public override bool SetParametersIn(DrGenericMaterial target)
		{
			((HasNameColor)target).ColorRep = this.btnColor.BackColor;
			return true;
		}

		private void btnColor_Click(object sender, System.EventArgs e)
		{
			SetColor(this.btnColor);
			SelectedColor = this.btnColor.BackColor;
		}

		private void SelectMaterialColor_Load(object sender, System.EventArgs e)
		{
		}


		private static System.Drawing.Color SelectedColor = System.Drawing.Color.Black;

	}
}
