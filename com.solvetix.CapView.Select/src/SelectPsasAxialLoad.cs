/*
 * Edits two axial values of non-tip pile elements, both in the force-per-length unit: TutAxial
 * comes from the tension box and TucAxialCompress from the compression box. Init and RefreshUnit
 * fill the boxes from pe, and SetParametersIn parses both back into database units. The checkboxes
 * are read only in CompareParametersIn and SetParameters. They decide which values are matched and
 * changed between elements, but never which are parsed. IsQualified admits only elements whose
 * IsTip is false, and every element is cast to PileElem.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Panel for the tension (TutAxial) and compression (TucAxialCompress) values of non-tip
    /// elements. The two checkboxes limit which of these are compared and changed.
    /// </summary>
    public class SelectPsasAxialLoad : SelectPsas
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEPDLateralUnit;
        private System.Windows.Forms.TextBox txtNPTension;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkCompression;
        private System.Windows.Forms.CheckBox chkTension;
        private System.Windows.Forms.Label lblCompUnit;
        private System.Windows.Forms.TextBox txtNPCompr;
        private System.Windows.Forms.Label label4;
        private System.ComponentModel.Container components = null;

        public SelectPsasAxialLoad()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblEPDLateralUnit = new System.Windows.Forms.Label();
            this.txtNPTension = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkTension = new System.Windows.Forms.CheckBox();
            this.chkCompression = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCompUnit = new System.Windows.Forms.Label();
            this.txtNPCompr = new System.Windows.Forms.TextBox();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.lblCompUnit);
            this.grp.Controls.Add(this.txtNPCompr);
            this.grp.Controls.Add(this.label4);
            this.grp.Controls.Add(this.label3);
            this.grp.Controls.Add(this.chkCompression);
            this.grp.Controls.Add(this.chkTension);
            this.grp.Controls.Add(this.label2);
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.lblEPDLateralUnit);
            this.grp.Controls.Add(this.txtNPTension);
            this.grp.Size = new System.Drawing.Size(299, 170);
            this.grp.Text = "N. Param. for Axial Load/Length for Non-Tips";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(8, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(279, 47);
            this.label1.TabIndex = 45;
            this.label1.Text = "*Note: This option applies only to the general soil model case (i.e.,to the case " +
                "where the Force-Displacement Table is used).";
            // 
            // lblEPDLateralUnit
            // 
            this.lblEPDLateralUnit.AutoSize = true;
            this.lblEPDLateralUnit.Location = new System.Drawing.Point(239, 80);
            this.lblEPDLateralUnit.Name = "lblEPDLateralUnit";
            this.lblEPDLateralUnit.Size = new System.Drawing.Size(36, 13);
            this.lblEPDLateralUnit.TabIndex = 44;
            this.lblEPDLateralUnit.Text = "Kip/Ft";
            // 
            // txtNPTension
            // 
            this.txtNPTension.Location = new System.Drawing.Point(112, 77);
            this.txtNPTension.Name = "txtNPTension";
            this.txtNPTension.Size = new System.Drawing.Size(105, 20);
            this.txtNPTension.TabIndex = 42;
            this.txtNPTension.Text = "0.0";
            this.txtNPTension.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(122, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 9);
            this.label2.TabIndex = 46;
            this.label2.Text = "N. Parameter";
            // 
            // chkTension
            // 
            this.chkTension.AutoSize = true;
            this.chkTension.Checked = true;
            this.chkTension.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTension.Location = new System.Drawing.Point(11, 75);
            this.chkTension.Name = "chkTension";
            this.chkTension.Size = new System.Drawing.Size(64, 17);
            this.chkTension.TabIndex = 47;
            this.chkTension.Text = "Tension";
            this.chkTension.UseVisualStyleBackColor = true;
            // 
            // chkCompression
            // 
            this.chkCompression.AutoSize = true;
            this.chkCompression.Checked = true;
            this.chkCompression.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCompression.Location = new System.Drawing.Point(11, 50);
            this.chkCompression.Name = "chkCompression";
            this.chkCompression.Size = new System.Drawing.Size(86, 17);
            this.chkCompression.TabIndex = 48;
            this.chkCompression.Text = "Compression";
            this.chkCompression.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 9);
            this.label3.TabIndex = 49;
            this.label3.Text = "Applicability";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(239, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 9);
            this.label4.TabIndex = 50;
            this.label4.Text = "Unit";
            // 
            // lblCompUnit
            // 
            this.lblCompUnit.AutoSize = true;
            this.lblCompUnit.Location = new System.Drawing.Point(239, 53);
            this.lblCompUnit.Name = "lblCompUnit";
            this.lblCompUnit.Size = new System.Drawing.Size(36, 13);
            this.lblCompUnit.TabIndex = 52;
            this.lblCompUnit.Text = "Kip/Ft";
            // 
            // txtNPCompr
            // 
            this.txtNPCompr.Location = new System.Drawing.Point(112, 50);
            this.txtNPCompr.Name = "txtNPCompr";
            this.txtNPCompr.Size = new System.Drawing.Size(105, 20);
            this.txtNPCompr.TabIndex = 51;
            this.txtNPCompr.Text = "0.0";
            this.txtNPCompr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SelectPsasAxialLoad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(299, 170);
            this.Name = "SelectPsasAxialLoad";
            this.Load += new System.EventHandler(this.SelectPsasAxialLoad_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        // public

        public override string GrpName()
        {
            return this.grp.Text;
        }
        /// <summary>
        /// Both flags are true, so absolute and relative edits are both offered.
        /// </summary>
        public override bool CanChange()
        {
            return true;
        }
        public override bool CanRelativeChange()
        {
            return true;
        }
        public override void Init()
        {
            // Init and RefreshUnit share this fill step, so the first display and each unit switch
            // format both boxes alike.
            RefreshUnit0();
            base.Init();
        }
        private void RefreshUnit0()
        {
            // Both rows share one force-per-length unit.
            String unitString = this.unit.GetForcePerLengthUnit();
            lblEPDLateralUnit.Text = unitString;
            lblCompUnit.Text = unitString;
            // Each stored value is converted from database force per length into the active unit
            // before ToDisplay formats it.
            txtNPTension.Text = this.ToDisplay(unit.FromDbForcePerLength(((PileElem)pe).TutAxial));
            txtNPCompr.Text = this.ToDisplay(unit.FromDbForcePerLength(((PileElem)pe).TucAxialCompress));
        }
        /// <summary>
        /// The old unit must be active while the text is stored, so each number is read in the unit
        /// it was entered in. Only then is the new unit set and the text refreshed.
        /// </summary>
        public override void RefreshUnit(int currentUnit, int prevUnit)
        {
            unit.Current = prevUnit;
            this.SetParametersIn(pe);
            unit.Current = currentUnit;
            RefreshUnit0();
        }
        /// <summary>
        /// Both fields are written whatever the checkboxes say, so a unit switch carries both
        /// values across.
        /// </summary>
        public override bool SetParametersIn(DrPileElem target)
        {
            ((PileElem)target).TutAxial = unit.ToDbForcePerLength(txtNPTension.Text);
            ((PileElem)target).TucAxialCompress = unit.ToDbForcePerLength(txtNPCompr.Text);
            return true;
        }
        /// <summary>
        /// Returns true only when every checked field is equal, and false when neither box is
        /// checked. With both boxes checked, a tension mismatch leaves ret false, so the
        /// compression test is skipped and the result stays false.
        /// </summary>
        public override bool CompareParametersIn(DrPileElem target, DrPileElem elem)
        {
            bool ret = false;
            if (chkTension.Checked)
                ret = this.EqualD(((PileElem)target).TutAxial, ((PileElem)elem).TutAxial);
            // This test is reached with ret still false when tension is unchecked, so compression
            // alone then decides the result.
            if ((ret || !chkTension.Checked) && chkCompression.Checked)
                ret = this.EqualD(((PileElem)target).TucAxialCompress, ((PileElem)elem).TucAxialCompress);
            // With both boxes unchecked ret is never assigned, so no pair of elements compares as
            // equal.
            return ret;
        }
        /// <summary>
        /// Only checked fields are touched; unchecked ones keep their current value. In relative
        /// mode a tension of 3.0 plus 1.5 gives 4.5.
        /// </summary>
        public override bool SetParameters(DrPileElem from, DrPileElem to, bool radAbsolute)
        {
            if (radAbsolute)
            {
                if (chkTension.Checked)
                    ((PileElem)to).TutAxial = ((PileElem)from).TutAxial;
                if (chkCompression.Checked)
                    ((PileElem)to).TucAxialCompress = ((PileElem)from).TucAxialCompress;
            }
            else
            {
                if (chkTension.Checked)
                    ((PileElem)to).TutAxial += ((PileElem)from).TutAxial;
                if (chkCompression.Checked)
                    ((PileElem)to).TucAxialCompress += ((PileElem)from).TucAxialCompress;
            }
            return true;
        }
        /// <summary>
        /// The tip panel accepts only IsTip elements, so each element qualifies for exactly one of
        /// the two panels.
        /// </summary>
        public override bool IsQualified(DrPileElem elem)
        {
            return (! ((PileElem)elem).IsTip);
        }

        // private

        private void SelectPsasAxialLoad_Load(object sender, EventArgs e)
        {

        }
    }
}
