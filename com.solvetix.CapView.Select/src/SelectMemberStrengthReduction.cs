/*
 * A SelectMember panel that edits a single value, the member's DamageReduction, through one text
 * box placed inside the inherited grp group box. SetParametersIn parses the box text into a target
 * member. CompareParametersIn tests two members' values with EqualD. SetParameters hands the value
 * from one member to another through updateData, passing the absolute/relative flag on. Every edit
 * of the text calls HighlightAction.
 */
namespace com.solvetix.CapView.Select
{
	using System;
	using Objects=com.solvetix.CapView.Objects;
	using DrGenericMember=com.solvetix.CapView.DB.Objects.DrGenericMember;

	public class SelectMemberStrengthReduction : SelectMember
	{
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtStrengthReduction;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public SelectMemberStrengthReduction()
		{
			// This call is required by the Windows Form Designer.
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
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.txtStrengthReduction = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.label26);
			this.grp.Controls.Add(this.label27);
			this.grp.Controls.Add(this.txtStrengthReduction);
			this.grp.Size = new System.Drawing.Size(282, 134);
			this.grp.Text = "Strength Reduction";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(240, 44);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(15, 13);
			this.label26.TabIndex = 54;
			this.label26.Tag = "";
			this.label26.Text = "%";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(8, 42);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(99, 13);
			this.label27.TabIndex = 55;
			this.label27.Text = "Strength Reduction";
			// 
			// txtStrengthReduction
			// 
			this.txtStrengthReduction.Location = new System.Drawing.Point(131, 40);
			this.txtStrengthReduction.Name = "txtStrengthReduction";
			this.txtStrengthReduction.Size = new System.Drawing.Size(100, 20);
			this.txtStrengthReduction.TabIndex = 56;
			this.txtStrengthReduction.Text = "0.0";
			this.txtStrengthReduction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtStrengthReduction.TextChanged += new System.EventHandler(this.txtStrengthReduction_TextChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 75);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(255, 69);
			this.label1.TabIndex = 57;
			this.label1.Text = "Note: This refers to \"Decrease in Axial Strength Due to Element Damage\" found in " +
				"the \"Effects\" tab of the Generic Member dialogue.";
			// 
			// SelectMemberStrengthReduction
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(282, 134);
			this.Name = "SelectMemberStrengthReduction";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName()
		{
			// Returns the group box caption, set to "Strength Reduction" in InitializeComponent.
			return grp.Text;
		}

		public override bool CanChange()
		{
			return true;
		}

		/// <summary>
		/// Relative changes are allowed here, so SetParameters forwards radAbsolute to updateData.
		/// </summary>
		public override bool CanRelativeChange()
		{
			return true;
		}

		/// <summary>
		/// double.Parse uses the current culture and throws FormatException on empty or non-numeric
		/// text, so the box must hold a number before this is called.
		/// </summary>
		public override bool SetParametersIn(DrGenericMember target)
		{
			((Objects.GenericMember) target).DamageReduction = double.Parse(txtStrengthReduction.Text);

			return true;
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember e)
		{
			return EqualD(((Objects.GenericMember) target).DamageReduction, ((Objects.GenericMember) e).DamageReduction);
		}

		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute)
		{
			// Passing DamageReduction by ref requires it to be a field rather than a property, so
			// updateData can write straight into the member.
			return updateData(ref((Objects.GenericMember) member).DamageReduction, ((Objects.GenericMember) from).DamageReduction, radAbsolute);
		}

		private void txtStrengthReduction_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
