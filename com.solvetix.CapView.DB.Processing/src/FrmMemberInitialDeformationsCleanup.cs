/*
 * Zeroes chosen initial deformation components of every selected generic member, after a
 * confirmation prompt. Twelve check boxes, six per member end, select slots of each member's
 * Double12D entry, looked up by member name in the model's member deformations. Only members where
 * at least one chosen slot was nonzero are written back with ReplaceOrAdd and counted. A message
 * then reports that count, or that nothing changed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Processing {
	public class FrmMemberInitialDeformationsCleanup : FrmApplyCancel {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkRzJ;
		private System.Windows.Forms.CheckBox chkRyJ;
		private System.Windows.Forms.CheckBox chkRxJ;
		private System.Windows.Forms.CheckBox chkZJ;
		private System.Windows.Forms.CheckBox chkYJ;
		private System.Windows.Forms.CheckBox chkXJ;
		private System.Windows.Forms.GroupBox grpPlotted;
		private System.Windows.Forms.CheckBox chkRz;
		private System.Windows.Forms.CheckBox chkRy;
		private System.Windows.Forms.CheckBox chkRx;
		private System.Windows.Forms.CheckBox chkZ;
		private System.Windows.Forms.CheckBox chkY;
		private System.Windows.Forms.CheckBox chkX;
		private System.Windows.Forms.Label label1;

		public FrmMemberInitialDeformationsCleanup() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void FrmMemberInitialDeformationsCleanup_Load(object sender, EventArgs e) {

		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Answering anything other than Yes leaves all data untouched. Members with no deformation
		/// entry are skipped and not counted.
		/// </summary>
		protected override void Save() {
			DialogResult res = MessageUtil.Confirmation("Do you really want to reset the initial deformations for the selected components of all selected members to zero?");
			if (!res.Equals(DialogResult.Yes))
				return;
			
			//Get the selected members
			DfMemberDeformations mbInitialDeformations = DbScreen.MemberDeformations;
			int nMemModified = 0;
			foreach (DrGenericMember mbr in DbScreen.GenericMember.GetSelectedList()) {
				bool IfModified = false;
				// Looked up by member name; a null result means the member has no stored initial
				// deformations.
				Double12D CurrentDeformation = (Double12D)mbInitialDeformations.List[mbr.Name];
				if (CurrentDeformation != null) {
					//Reset the components selected
					if (chkX.Checked)
						Update(CurrentDeformation, 6, ref IfModified);
					if (chkY.Checked)
						Update(CurrentDeformation, 8, ref IfModified);
					if (chkZ.Checked)
						Update(CurrentDeformation, 10, ref IfModified);
					if (chkRx.Checked)
						Update(CurrentDeformation, 4, ref IfModified);
					if (chkRy.Checked)
						Update(CurrentDeformation, 0, ref IfModified);
					if (chkRz.Checked)
						Update(CurrentDeformation, 2, ref IfModified);

					if (chkXJ.Checked)
						Update(CurrentDeformation, 7, ref IfModified);
					if (chkYJ.Checked)
						Update(CurrentDeformation, 9, ref IfModified);
					if (chkZJ.Checked)
						Update(CurrentDeformation, 11, ref IfModified);
					if (chkRxJ.Checked)
						Update(CurrentDeformation, 5, ref IfModified);
					if (chkRyJ.Checked)
						Update(CurrentDeformation, 1, ref IfModified);
					if (chkRzJ.Checked)
						Update(CurrentDeformation, 3, ref IfModified);
				}
				// Set only when a checked slot held a nonzero value. For example, a member with
				// Data[6] = 0.5 and only Axial Force checked becomes 0 and counts as one modified
				// member. A member whose checked slots were already 0 is neither written back nor
				// counted.
				if (IfModified) {
					mbInitialDeformations.ReplaceOrAdd(mbr.Name, CurrentDeformation);
					nMemModified++;
				}
			}

			// The count is of members, not of zeroed components.
			string Msg = "";
			if (nMemModified > 0) {
				Msg += "\r\nThe initial deformations in the data file have been update for " + nMemModified.ToString() +
					" members.";
			}
			
			if (Msg.Length > 0) {
				System.Windows.Forms.MessageBox.Show(Msg);
			} else {
				System.Windows.Forms.MessageBox.Show("No changes are found in the initial forces for all the selected members.");
			}

		}

		/// <summary>
		/// Zeroes one slot of the array in place and sets the flag only if the slot was nonzero, so
		/// an already-zero slot never marks the member as modified.
		/// </summary>
		private void Update(Double12D CurrentDeformation, int ic, ref bool IfModified) {
			if (CurrentDeformation.Data[ic] != 0) {
				CurrentDeformation.Data[ic] = 0;
				IfModified = true;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkRzJ = new System.Windows.Forms.CheckBox();
			this.chkRyJ = new System.Windows.Forms.CheckBox();
			this.chkRxJ = new System.Windows.Forms.CheckBox();
			this.chkZJ = new System.Windows.Forms.CheckBox();
			this.chkYJ = new System.Windows.Forms.CheckBox();
			this.chkXJ = new System.Windows.Forms.CheckBox();
			this.grpPlotted = new System.Windows.Forms.GroupBox();
			this.chkRz = new System.Windows.Forms.CheckBox();
			this.chkRy = new System.Windows.Forms.CheckBox();
			this.chkRx = new System.Windows.Forms.CheckBox();
			this.chkZ = new System.Windows.Forms.CheckBox();
			this.chkY = new System.Windows.Forms.CheckBox();
			this.chkX = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.grpPlotted.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(183, 246);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(14, 246);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkRzJ);
			this.groupBox1.Controls.Add(this.chkRyJ);
			this.groupBox1.Controls.Add(this.chkRxJ);
			this.groupBox1.Controls.Add(this.chkZJ);
			this.groupBox1.Controls.Add(this.chkYJ);
			this.groupBox1.Controls.Add(this.chkXJ);
			this.groupBox1.Location = new System.Drawing.Point(13, 148);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(270, 89);
			this.groupBox1.TabIndex = 121;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "J End Member Initial Deformation Components";
			// 
			// chkRzJ
			// 
			this.chkRzJ.AutoSize = true;
			this.chkRzJ.Checked = true;
			this.chkRzJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRzJ.Location = new System.Drawing.Point(178, 58);
			this.chkRzJ.Margin = new System.Windows.Forms.Padding(2);
			this.chkRzJ.Name = "chkRzJ";
			this.chkRzJ.Size = new System.Drawing.Size(79, 17);
			this.chkRzJ.TabIndex = 5;
			this.chkRzJ.Text = "Moment 33";
			this.chkRzJ.UseVisualStyleBackColor = true;
			// 
			// chkRyJ
			// 
			this.chkRyJ.AutoSize = true;
			this.chkRyJ.Checked = true;
			this.chkRyJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRyJ.Location = new System.Drawing.Point(94, 58);
			this.chkRyJ.Margin = new System.Windows.Forms.Padding(2);
			this.chkRyJ.Name = "chkRyJ";
			this.chkRyJ.Size = new System.Drawing.Size(79, 17);
			this.chkRyJ.TabIndex = 4;
			this.chkRyJ.Text = "Moment 22";
			this.chkRyJ.UseVisualStyleBackColor = true;
			// 
			// chkRxJ
			// 
			this.chkRxJ.AutoSize = true;
			this.chkRxJ.Checked = true;
			this.chkRxJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRxJ.Location = new System.Drawing.Point(16, 58);
			this.chkRxJ.Margin = new System.Windows.Forms.Padding(2);
			this.chkRxJ.Name = "chkRxJ";
			this.chkRxJ.Size = new System.Drawing.Size(61, 17);
			this.chkRxJ.TabIndex = 3;
			this.chkRxJ.Text = "Torsion";
			this.chkRxJ.UseVisualStyleBackColor = true;
			// 
			// chkZJ
			// 
			this.chkZJ.AutoSize = true;
			this.chkZJ.Checked = true;
			this.chkZJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkZJ.Location = new System.Drawing.Point(178, 27);
			this.chkZJ.Margin = new System.Windows.Forms.Padding(2);
			this.chkZJ.Name = "chkZJ";
			this.chkZJ.Size = new System.Drawing.Size(63, 17);
			this.chkZJ.TabIndex = 2;
			this.chkZJ.Text = "Shear 3";
			this.chkZJ.UseVisualStyleBackColor = true;
			// 
			// chkYJ
			// 
			this.chkYJ.AutoSize = true;
			this.chkYJ.Checked = true;
			this.chkYJ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkYJ.Location = new System.Drawing.Point(95, 27);
			this.chkYJ.Margin = new System.Windows.Forms.Padding(2);
			this.chkYJ.Name = "chkYJ";
			this.chkYJ.Size = new System.Drawing.Size(63, 17);
			this.chkYJ.TabIndex = 1;
			this.chkYJ.Text = "Shear 2";
			this.chkYJ.UseVisualStyleBackColor = true;
			// 
			// chkXJ
			// 
			this.chkXJ.AutoSize = true;
			this.chkXJ.Location = new System.Drawing.Point(17, 27);
			this.chkXJ.Margin = new System.Windows.Forms.Padding(2);
			this.chkXJ.Name = "chkXJ";
			this.chkXJ.Size = new System.Drawing.Size(78, 17);
			this.chkXJ.TabIndex = 0;
			this.chkXJ.Text = "Axial Force";
			this.chkXJ.UseVisualStyleBackColor = true;
			// 
			// grpPlotted
			// 
			this.grpPlotted.Controls.Add(this.chkRz);
			this.grpPlotted.Controls.Add(this.chkRy);
			this.grpPlotted.Controls.Add(this.chkRx);
			this.grpPlotted.Controls.Add(this.chkZ);
			this.grpPlotted.Controls.Add(this.chkY);
			this.grpPlotted.Controls.Add(this.chkX);
			this.grpPlotted.Location = new System.Drawing.Point(13, 48);
			this.grpPlotted.Margin = new System.Windows.Forms.Padding(2);
			this.grpPlotted.Name = "grpPlotted";
			this.grpPlotted.Padding = new System.Windows.Forms.Padding(2);
			this.grpPlotted.Size = new System.Drawing.Size(270, 89);
			this.grpPlotted.TabIndex = 120;
			this.grpPlotted.TabStop = false;
			this.grpPlotted.Text = "I End Member Initial Deformation Components ";
			// 
			// chkRz
			// 
			this.chkRz.AutoSize = true;
			this.chkRz.Checked = true;
			this.chkRz.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRz.Location = new System.Drawing.Point(178, 58);
			this.chkRz.Margin = new System.Windows.Forms.Padding(2);
			this.chkRz.Name = "chkRz";
			this.chkRz.Size = new System.Drawing.Size(79, 17);
			this.chkRz.TabIndex = 5;
			this.chkRz.Text = "Moment 33";
			this.chkRz.UseVisualStyleBackColor = true;
			// 
			// chkRy
			// 
			this.chkRy.AutoSize = true;
			this.chkRy.Checked = true;
			this.chkRy.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRy.Location = new System.Drawing.Point(94, 58);
			this.chkRy.Margin = new System.Windows.Forms.Padding(2);
			this.chkRy.Name = "chkRy";
			this.chkRy.Size = new System.Drawing.Size(79, 17);
			this.chkRy.TabIndex = 4;
			this.chkRy.Text = "Moment 22";
			this.chkRy.UseVisualStyleBackColor = true;
			// 
			// chkRx
			// 
			this.chkRx.AutoSize = true;
			this.chkRx.Checked = true;
			this.chkRx.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRx.Location = new System.Drawing.Point(16, 58);
			this.chkRx.Margin = new System.Windows.Forms.Padding(2);
			this.chkRx.Name = "chkRx";
			this.chkRx.Size = new System.Drawing.Size(61, 17);
			this.chkRx.TabIndex = 3;
			this.chkRx.Text = "Torsion";
			this.chkRx.UseVisualStyleBackColor = true;
			// 
			// chkZ
			// 
			this.chkZ.AutoSize = true;
			this.chkZ.Checked = true;
			this.chkZ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkZ.Location = new System.Drawing.Point(178, 27);
			this.chkZ.Margin = new System.Windows.Forms.Padding(2);
			this.chkZ.Name = "chkZ";
			this.chkZ.Size = new System.Drawing.Size(63, 17);
			this.chkZ.TabIndex = 2;
			this.chkZ.Text = "Shear 3";
			this.chkZ.UseVisualStyleBackColor = true;
			// 
			// chkY
			// 
			this.chkY.AutoSize = true;
			this.chkY.Checked = true;
			this.chkY.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkY.Location = new System.Drawing.Point(95, 27);
			this.chkY.Margin = new System.Windows.Forms.Padding(2);
			this.chkY.Name = "chkY";
			this.chkY.Size = new System.Drawing.Size(63, 17);
			this.chkY.TabIndex = 1;
			this.chkY.Text = "Shear 2";
			this.chkY.UseVisualStyleBackColor = true;
			// 
			// chkX
			// 
			this.chkX.AutoSize = true;
			this.chkX.Location = new System.Drawing.Point(17, 27);
			this.chkX.Margin = new System.Windows.Forms.Padding(2);
			this.chkX.Name = "chkX";
			this.chkX.Size = new System.Drawing.Size(78, 17);
			this.chkX.TabIndex = 0;
			this.chkX.Text = "Axial Force";
			this.chkX.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(13, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(270, 31);
			this.label1.TabIndex = 122;
			this.label1.Text = "Select Applicable Components below to reset their assocaited initial deformations" +
    " to zero";
			// 
			// FrmMemberInitialDeformationsCleanup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(298, 281);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.grpPlotted);
			this.Name = "FrmMemberInitialDeformationsCleanup";
			this.Text = "Member Initial Deformations Cleanup";
			this.Load += new System.EventHandler(this.FrmMemberInitialDeformationsCleanup_Load);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.grpPlotted, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpPlotted.ResumeLayout(false);
			this.grpPlotted.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
