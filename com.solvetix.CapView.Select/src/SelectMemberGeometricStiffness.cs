/*
 * Sets the geometric stiffness code of members to the position chosen in a four-item combo.
 * SetParametersIn writes that index into a target. CompareParametersIn tests whether two members
 * have equal codes. SetParameters copies the code from one member to another through updateData.
 * Changing the combo re-highlights the affected members.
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
	/// Summary description for SelectMemberGeometricStiffness.
	/// </summary>
	public class SelectMemberGeometricStiffness : SelectMember
	{
		private System.Windows.Forms.ComboBox cmbGeometric;
		private System.Windows.Forms.Label label25;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectMemberGeometricStiffness(): base()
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbGeometric = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbGeometric);
			this.grp.Controls.Add(this.label25);
			this.grp.Size = new System.Drawing.Size(288, 132);
			this.grp.Text = "Geometric Stiffness";
			// 
			// cmbGeometric
			// 
			this.cmbGeometric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGeometric.Items.AddRange(new object[] {
															  "No Geometric Stiffness Effect",
															  "Include Geometric Stiffness Effect",
															  "Special Geometric Code 2",
															  "Special Geometric Code 3"});
			this.cmbGeometric.Location = new System.Drawing.Point(16, 64);
			this.cmbGeometric.Name = "cmbGeometric";
			this.cmbGeometric.Size = new System.Drawing.Size(248, 21);
			this.cmbGeometric.TabIndex = 99;
			this.cmbGeometric.SelectedIndexChanged += new System.EventHandler(this.cmbGeometric_SelectedIndexChanged);
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(16, 32);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(160, 16);
			this.label25.TabIndex = 98;
			this.label25.Text = "Geometric Stiffness Code";
			// 
			// SelectMemberGeometricStiffness
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 132);
			this.Name = "SelectMemberGeometricStiffness";
			this.grp.ResumeLayout(false);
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

		public override bool SetParametersIn(DrGenericMember target)
		{
			// The code stored is the combo position, so "Include Geometric Stiffness Effect"
			// stores 1. With no item selected, SelectedIndex is -1.
			target.GeomStiffness=cmbGeometric.SelectedIndex;
			return true;
		}
		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember node)
		{
			return target.GeomStiffness==node.GeomStiffness;
		}
		
		public override bool SetParameters(DrGenericMember from, DrGenericMember to, bool radAbsolute)
		{
			// radAbsolute is not used here, and the result is whatever updateData reports.
			return updateData(ref to.GeomStiffness, from.GeomStiffness);
		}

		private void cmbGeometric_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();		
		}
	}
}
