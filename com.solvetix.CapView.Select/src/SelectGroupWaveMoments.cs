/*
 * Edits and matches a group's WaveMomentCode through a three-entry drop-down. Stored codes 0 and 1
 * map straight to list indexes, and -1 maps to the third entry; Init reads from the shared
 * SelectGroup.group and SetParametersIn writes to a target.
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
    /// Summary description for SelectGroupWaveMoments.
    /// </summary>
    public class SelectGroupWaveMoments : SelectGroup
	{
		private System.Windows.Forms.ComboBox cmbWaveMoments;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public override string GrpName()
		{
			return grp.Text;
		}

		public SelectGroupWaveMoments()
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
			this.cmbWaveMoments = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbWaveMoments);
			this.grp.Size = new System.Drawing.Size(312, 135);
			this.grp.Text = "Wave Induced Fixed End Moments";
			// 
			// cmbWaveMoments
			// 
			this.cmbWaveMoments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbWaveMoments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWaveMoments.Items.AddRange(new object[] {
																"Exist (Considered)",
																"Don't Exist (Not Considered)",
																"Not Revelant"});
			this.cmbWaveMoments.Location = new System.Drawing.Point(15, 43);
			this.cmbWaveMoments.Name = "cmbWaveMoments";
			this.cmbWaveMoments.Size = new System.Drawing.Size(277, 21);
			this.cmbWaveMoments.TabIndex = 61;
			this.cmbWaveMoments.SelectedIndexChanged += new System.EventHandler(this.cmbWaveMoments_SelectedIndexChanged);
			// 
			// SelectGroupWaveMoments
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(312, 135);
			this.Name = "SelectGroupWaveMoments";
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public override void Init()
		{
			// Any negative code shows as index 2, 'Not Revelant'; codes 0 and 1 are used directly
			// as the index.
			this.cmbWaveMoments.SelectedIndex = SelectGroup.group.WaveMomentCode >= 0 ? SelectGroup.group.WaveMomentCode : 2 ;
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
			// Index 2 is stored as -1, so -1 becomes index 2 and is saved back as -1, while 0 and
			// 1 are stored as they are.
			target.WaveMomentCode = this.cmbWaveMoments.SelectedIndex ;
			if (target.WaveMomentCode == 2)
			{
				target.WaveMomentCode = -1 ;
			}
			return true;
		}

		public override bool CompareParametersIn(DrGroup target, DrGroup elem)
		{
			// Matching compares stored codes, so the 'Not Revelant' choice matches only groups
			// holding -1, not groups with other negative codes.
			return target.WaveMomentCode == elem.WaveMomentCode;
		}

		private void cmbWaveMoments_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
