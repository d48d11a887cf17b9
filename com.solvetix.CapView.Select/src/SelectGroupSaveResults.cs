/*
 * Edits and matches a group's SaveResults code, which is the selected index of a three-entry
 * drop-down; Init loads it from the shared SelectGroup.group, SetParametersIn writes it to a
 * target and CompareParametersIn tests equality.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Summary description for SelectGroupSaveResults.
    /// </summary>
    public class SelectGroupSaveResults : SelectGroup
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbSaveResults;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public override string GrpName()
		{
			return grp.Text;
		}

		public SelectGroupSaveResults()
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
			if( disposing && components != null )
			{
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
			this.label1 = new System.Windows.Forms.Label();
			this.cmbSaveResults = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.cmbSaveResults);
			this.grp.Size = new System.Drawing.Size(314, 131);
			this.grp.Text = "Save Results";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(176, 23);
			this.label1.TabIndex = 62;
			this.label1.Text = "Save Results for Postprocessing";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbSaveResults
			// 
			this.cmbSaveResults.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSaveResults.Items.AddRange(new object[] {
																"None",
																"Save",
																"Special Save for LDB only"});
			this.cmbSaveResults.Location = new System.Drawing.Point(56, 80);
			this.cmbSaveResults.Name = "cmbSaveResults";
			this.cmbSaveResults.Size = new System.Drawing.Size(232, 21);
			this.cmbSaveResults.TabIndex = 61;
			this.cmbSaveResults.SelectedIndexChanged += new System.EventHandler(this.cmbSaveResults_SelectedIndexChanged);
			// 
			// SelectGroupSaveResults
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(314, 131);
			this.Name = "SelectGroupSaveResults";
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public override void Init()
		{
			// The stored code is used directly as the index, so it must lie between -1 and 2;
			// otherwise ComboBox throws ArgumentOutOfRangeException.
			this.cmbSaveResults.SelectedIndex = SelectGroup.group.SaveResults;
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

		public override bool SetParametersIn(DrGroup target)
		{
			// The index is written back unchanged, so 0 None, 1 Save and 2 the LDB-only save map
			// the same way in both directions.
			target.SaveResults = this.cmbSaveResults.SelectedIndex;
			return true;
		}

		public override bool CompareParametersIn(DrGroup target, DrGroup elem)
		{
			// Groups match on equal codes, so an unselected list (-1) matches only groups stored
			// as -1.
			return target.SaveResults == elem.SaveResults;
		}

		private void cmbSaveResults_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
