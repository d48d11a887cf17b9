/*
 * Filters PSAS pile elements by the scale factors of the degraded P-Y curve of their soil
 * material, using the material's sfdp for the lateral test and sfdt for the axial test.
 * SetParametersIn parses the checked text boxes into two fields. CompareParametersIn then passes
 * those fields, the material's pair and the checkbox states to the inherited isSelected, so
 * SetParametersIn has to run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

using comLib = com.solvetix.UtilG;

namespace com.solvetix.CapView.Select {
    /// <summary>
    /// Selects PSAS elements by the scale factors of the degraded P-Y curve of their soil material.
    /// </summary>
    public class SelectPsasMatSFDegradedPYPT
        : SelectPsasMat {
      
        private TextBox txtLateral;
        private CheckBox chkLateral;
        private CheckBox chkAxial;
        private TextBox txtAxial;
        private Label lblMain;
        
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Stored criteria; a box left unchecked keeps its value at 0.0, and before any
        /// SetParametersIn call both hold the field default 0.0.
        /// </summary>
        private double lateral;
        private double axial;

        public SelectPsasMatSFDegradedPYPT() { InitializeComponent(); }


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtLateral = new System.Windows.Forms.TextBox();
            this.chkLateral = new System.Windows.Forms.CheckBox();
            this.chkAxial = new System.Windows.Forms.CheckBox();
            this.txtAxial = new System.Windows.Forms.TextBox();
            this.lblMain = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.lblMain);
            this.grp.Controls.Add(this.chkAxial);
            this.grp.Controls.Add(this.txtAxial);
            this.grp.Controls.Add(this.chkLateral);
            this.grp.Controls.Add(this.txtLateral);
            this.grp.Size = new System.Drawing.Size(264, 152);
            this.grp.Text = "SF of Degraded P-Y Curve for P && T";
            // 
            // txtLateral
            // 
            this.txtLateral.Location = new System.Drawing.Point(84, 67);
            this.txtLateral.Name = "txtLateral";
            this.txtLateral.Size = new System.Drawing.Size(150, 20);
            this.txtLateral.TabIndex = 38;
            this.txtLateral.Text = "0.0";
            this.txtLateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkLateral
            // 
            this.chkLateral.AutoSize = true;
            this.chkLateral.Location = new System.Drawing.Point(10, 67);
            this.chkLateral.Name = "chkLateral";
            this.chkLateral.Size = new System.Drawing.Size(58, 17);
            this.chkLateral.TabIndex = 41;
            this.chkLateral.Text = "Lateral";
            this.chkLateral.UseVisualStyleBackColor = true;
            // 
            // chkAxial
            // 
            this.chkAxial.AutoSize = true;
            this.chkAxial.Location = new System.Drawing.Point(10, 105);
            this.chkAxial.Name = "chkAxial";
            this.chkAxial.Size = new System.Drawing.Size(48, 17);
            this.chkAxial.TabIndex = 43;
            this.chkAxial.Text = "Axial";
            this.chkAxial.UseVisualStyleBackColor = true;
            // 
            // txtAxial
            // 
            this.txtAxial.Location = new System.Drawing.Point(84, 105);
            this.txtAxial.Name = "txtAxial";
            this.txtAxial.Size = new System.Drawing.Size(150, 20);
            this.txtAxial.TabIndex = 42;
            this.txtAxial.Text = "0.0";
            this.txtAxial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMain
            // 
            this.lblMain.AutoSize = true;
            this.lblMain.Location = new System.Drawing.Point(7, 29);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(230, 13);
            this.lblMain.TabIndex = 44;
            this.lblMain.Text = "Scale Factors of Degraded P-Y Curve for O && T";
            // 
            // SelectPsasMatSFDegradedPYPT
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(264, 152);
            this.Name = "SelectPsasMatSFDegradedPYPT";
            this.Text = "Select Psas Material Data";
            this.Load += new System.EventHandler(this.SelectPsasMatSFDegradedPYPT_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        public override string GrpName() { return grp.Text; }

        public override bool  CanChange() { return true; }

        public override bool SetParametersIn(DrSoilPyMat target) {

            lateral = 0.0;
            // Parsing happens only for a checked box, so an unchecked box with unparsable text
            // never throws, while a checked one makes Double.Parse raise FormatException.
            if (chkLateral.Checked)
                lateral = Double.Parse(txtLateral.Text);

            axial = 0.0;
            if (chkAxial.Checked)
                axial = Double.Parse(txtAxial.Text);

            return true;
        }
        
        
        /// <summary>
        /// Both casts fail with InvalidCastException if mat is not a SoilPyMat.
        /// </summary>
        public override bool CompareParametersIn(DrSoilPyMat target, DrSoilPyMat mat) {
			
			
            return isSelected(lateral, axial, 
                ((SoilPyMat) mat).sfdp, ((SoilPyMat) mat).sfdt,
                chkLateral.Checked, chkAxial.Checked);
        }
       


        private void SelectPsasMatSFDegradedPYPT_Load(object sender, System.EventArgs e) {
		
        }
        
        
    }
}
