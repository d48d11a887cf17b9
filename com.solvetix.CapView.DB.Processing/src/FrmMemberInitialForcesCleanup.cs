/*
 * Zeroes chosen initial force components on every selected generic member, but only after the user
 * confirms. Twelve checkboxes, six for each member end, pick the components. The Save override
 * walks the selected members and clears the matching slots of each member's twelve-value entry in
 * DbScreen.MemberMoments through Update. It clears the member's own InitialForce only when both
 * axial boxes are ticked. Changed members and moments entries are written back, and a message box
 * reports how many members changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
namespace com.solvetix.CapView.DB.Processing
{
    /// <summary>
    /// The Checked states of the checkboxes are read only when Save runs; nothing reacts to them
    /// while they are toggled.
    /// </summary>
    public class FrmMemberInitialForcesCleanup : FrmApplyCancel
    {
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the J-end checkboxes, the ones whose names end in J.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkRzJ;
        private System.Windows.Forms.CheckBox chkRyJ;
        private System.Windows.Forms.CheckBox chkRxJ;
        private System.Windows.Forms.CheckBox chkZJ;
        private System.Windows.Forms.CheckBox chkYJ;
        private System.Windows.Forms.CheckBox chkXJ;
        /// <summary>
        /// Holds the I-end checkboxes, despite its name.
        /// </summary>
        private System.Windows.Forms.GroupBox grpPlotted;
        private System.Windows.Forms.CheckBox chkRz;
        private System.Windows.Forms.CheckBox chkRy;
        private System.Windows.Forms.CheckBox chkRx;
        private System.Windows.Forms.CheckBox chkZ;
        private System.Windows.Forms.CheckBox chkY;
        private System.Windows.Forms.CheckBox chkX;
        private Label label1;
        public FrmMemberInitialForcesCleanup()
        {
            InitializeComponent();
        }

        private void FrmMemberInitialForcesCleanup_Load(object sender, EventArgs e)
        {
        }
        protected override void Save()
        {
            DialogResult b = MessageUtil.Confirmation("Do you really want to reset the initial forces for the selected components of all selected members to zero?");
            // Any answer other than Yes leaves every member and the data file unchanged.
            if (!b.Equals(DialogResult.Yes)) return;
            DfMemberMoments df = DbScreen.MemberMoments;
            // N counts members whose moments entry changed, and N1 counts members whose
            // InitialForce was cleared.
            int N = 0;
            int N1 = 0;
            bool updated = false;
            bool updated1 = false;
            foreach (DrGenericMember dr in DbScreen.GenericMember.GetSelectedList())
            {
                // Both flags are reset for each member so that the counters count members, not
                // components.
                updated = false;
                updated1 = false;
                // A null entry means the member has no row in the moments data file, so only the
                // member's own InitialForce can be cleared.
                Double12D moments = (Double12D)df.List[dr.Name];
                // The cast to object makes this a plain reference null check, bypassing any ==
                // operator that Double12D might overload.
                if ((object)moments == null)
                {
                    if (chkX.Checked && chkXJ.Checked)
                    {
                        if (dr.InitialForce != 0)
                        {
                            dr.InitialForce = 0;
                            updated1 = true;
                        }
                    }
                }
                else
                {
                    // I-end components use even slots (axial 6, shear 8 and 10, torsion 4, moments
                    // 0 and 2). The matching J-end slot is always the next odd index, so changing
                    // one mapping means changing its pair too.
                    if (chkX.Checked) Update(moments, 6, ref updated);
                    if (chkY.Checked) Update(moments, 8, ref updated);
                    if (chkZ.Checked) Update(moments, 10, ref updated);
                    if (chkRx.Checked) Update(moments, 4, ref updated);
                    if (chkRy.Checked) Update(moments, 0, ref updated);
                    if (chkRz.Checked) Update(moments, 2, ref updated);

                    if (chkXJ.Checked)
                    {
                        Update(moments, 7, ref updated);
                        // InitialForce is cleared only when both the I-end and J-end axial boxes
                        // are ticked, the same rule as the branch for members with no entry.
                        if (chkX.Checked)
                        {
                            if (dr.InitialForce != 0)
                            {
                                dr.InitialForce = 0;
                                updated1 = true;
                            }
                        }
                    }
                    if (chkYJ.Checked) Update(moments, 9, ref updated);
                    if (chkZJ.Checked) Update(moments, 11, ref updated);
                    if (chkRxJ.Checked) Update(moments, 5, ref updated);
                    if (chkRyJ.Checked) Update(moments, 1, ref updated);
                    if (chkRzJ.Checked) Update(moments, 3, ref updated);
                }
                // The two counters are kept apart. One member can add to both N1 and N.
                if (updated1) 
                {
                    DbScreen.GenericMember.Replace(dr);
                    N1++;
                }
                if (updated)
                {
                    // Update changed the array in place. Nothing is written back unless a slot
                    // actually went from nonzero to zero.
                    df.ReplaceOrAdd(dr.Name, moments);
                    N++;
                }
                 
            }
            // For example, if InitialForce was cleared on 3 members and moments changed on 5, the
            // message shows both sentences with those counts.
            string msg = "";
            if (N1 > 0)
            {
                msg += "The initial axial forces have been updated for " + N1.ToString() + " members.";
            }
            if (N > 0)
            {
                msg += "\r\nThe initial forces and moments in the data file have been update for " + N.ToString() + " members.";
            }
            if (msg.Length > 0) MessageBox.Show(msg);
            else MessageBox.Show("No changes are found in the initial forces for all the selected members.");
        }
        

        /// <summary>
        /// Sets the flag only for a nonzero slot, so slots already at zero are not reported as
        /// changes.
        /// </summary>
        private void Update(Double12D moments, int ic, ref bool updated)
        {
            // The comparison is exact, so a slot already at zero leaves the flag as it was. The
            // flag is only ever set true here, so several cleared slots still count the member
            // once.
            if (moments.Data[ic] != 0)
            {
                moments.Data[ic] = 0;
                updated = true;
            }
        }

        /// <summary>
        /// Releases the designer container before the base class disposes the form and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both axial boxes, chkX and chkXJ, start unchecked while the other ten start checked. As
        /// a result, axial values and InitialForce are left alone unless the user ticks them.
        /// Layout is suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.groupBox1.Text = "J End Member Initial Force Components";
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
            this.grpPlotted.Text = "I End Member Initial Force Components ";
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
            this.label1.Text = "Select Applicable Components below to reset their assocaited initial forces to zero" +
    "";
            // 
            // FrmMemberInitialForcesCleanup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 281);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpPlotted);
            this.Name = "FrmMemberInitialForcesCleanup";
            this.Text = "Member Initial Forces Cleanup";
            this.Load += new System.EventHandler(this.FrmMemberInitialForcesCleanup_Load);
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
    }
}
