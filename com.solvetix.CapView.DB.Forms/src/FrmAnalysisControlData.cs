/*
 * Shows the analysis control settings of one DfWindDirectionsForAnalysis: an analysis mode chosen
 * from a two-item list, an initial load ratio typed as text, and a save step count from 0 to 1000.
 * The object given to the constructor is kept in one field that Load, Apply and Cancel all use.
 * Load copies its values to the controls. Apply writes the controls back through SetFromScreen and
 * closes with OK only when the ratio parses. Cancel checks for unsaved edits before it lets the
 * dialog close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms {
    /// <summary>
    /// Edits a DfWindDirectionsForAnalysis in place. Apply writes the screen values into the object
    /// passed to the constructor, while Cancel only compares the screen values against it.
    /// </summary>
    public class FrmAnalysisControlData : System.Windows.Forms.Form {
        private com.solvetix.CapView.DB.Objects.DfWindDirectionsForAnalysis DfWindDir;
        private System.Windows.Forms.ComboBox cmbACD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grpAnalysis;
        private System.Windows.Forms.NumericUpDown nudSave;
        private System.Windows.Forms.TextBox txtISLRatio;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label7;

        /// <summary>
        /// Only the reference is stored, so Apply changes the caller's own instance.
        /// </summary>
        public FrmAnalysisControlData(com.solvetix.CapView.DB.Objects.DfWindDirectionsForAnalysis dfWindDir) {
            DfWindDir = dfWindDir;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // disposing is false when called from a finalizer; in that case only the base class
            // cleans up.
            if (disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbACD = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.grpAnalysis = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.nudSave = new System.Windows.Forms.NumericUpDown();
            this.txtISLRatio = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpAnalysis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSave)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbACD
            // 
            this.cmbACD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbACD.FormattingEnabled = true;
            this.cmbACD.Items.AddRange(new object[] {
            "Best Parameters",
            "Manually Set"});
            this.cmbACD.Location = new System.Drawing.Point(186, 6);
            this.cmbACD.Name = "cmbACD";
            this.cmbACD.Size = new System.Drawing.Size(191, 21);
            this.cmbACD.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Analysis Control";
            // 
            // grpAnalysis
            // 
            this.grpAnalysis.Controls.Add(this.label7);
            this.grpAnalysis.Controls.Add(this.nudSave);
            this.grpAnalysis.Controls.Add(this.txtISLRatio);
            this.grpAnalysis.Controls.Add(this.label5);
            this.grpAnalysis.Location = new System.Drawing.Point(6, 36);
            this.grpAnalysis.Name = "grpAnalysis";
            this.grpAnalysis.Size = new System.Drawing.Size(392, 114);
            this.grpAnalysis.TabIndex = 20;
            this.grpAnalysis.TabStop = false;
            this.grpAnalysis.Text = "Analysis Control Data";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(155, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Number of Steps for Data Save";
            // 
            // nudSave
            // 
            this.nudSave.Location = new System.Drawing.Point(244, 82);
            this.nudSave.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudSave.Name = "nudSave";
            this.nudSave.Size = new System.Drawing.Size(120, 20);
            this.nudSave.TabIndex = 15;
            this.nudSave.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtISLRatio
            // 
            this.txtISLRatio.Location = new System.Drawing.Point(244, 33);
            this.txtISLRatio.Name = "txtISLRatio";
            this.txtISLRatio.Size = new System.Drawing.Size(120, 20);
            this.txtISLRatio.TabIndex = 13;
            this.txtISLRatio.Text = "1.0";
            this.txtISLRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Initial Step Factor (Load Ratio)";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(259, 164);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(148, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.Location = new System.Drawing.Point(15, 164);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(152, 23);
            this.btnApply.TabIndex = 18;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FrmAnalysisControlData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(419, 199);
            this.Controls.Add(this.cmbACD);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.grpAnalysis);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Name = "FrmAnalysisControlData";
            this.Text = "Analysis Control Data";
            this.Load += new System.EventHandler(this.FrmAnalysisControlData_Load);
            this.grpAnalysis.ResumeLayout(false);
            this.grpAnalysis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Load runs when the form is first shown, so the screen shows the object's values at that
        /// moment, not at construction.
        /// </summary>
        private void FrmAnalysisControlData_Load(object sender, System.EventArgs e) {
            Set2Screen(DfWindDir);
        }

        private void Set2Screen(com.solvetix.CapView.DB.Objects.DfWindDirectionsForAnalysis dfWindDir) {
            if (dfWindDir == null) {
                return;
            }
            // The combo item order fixes the mapping: 0 is Best Parameters and 1 is Manually Set.
            // A value outside that range, or a save count outside 0 to 1000, makes the setter
            // throw.
            this.cmbACD.SelectedIndex = dfWindDir.AnalysisDataType;
            this.txtISLRatio.Text = dfWindDir.initialLoadRatio.ToString();
            this.nudSave.Value = (decimal)dfWindDir.NumberOfStepsForDataSave;
        }

        /// <summary>
        /// Returns false after showing a message when the ratio text fails to parse, and true once
        /// all three fields are written.
        /// </summary>
        private bool SetFromScreen(com.solvetix.CapView.DB.Objects.DfWindDirectionsForAnalysis dfWindDir) {
            try {
                // The ratio is parsed first, so a bad entry returns before any field of the object
                // changes. Parsing follows the current culture.
                dfWindDir.initialLoadRatio = double.Parse(this.txtISLRatio.Text);
            } catch {
                System.Windows.Forms.MessageBox.Show("The input value of Angle is not a valid number.");
                return false;
            }
            dfWindDir.AnalysisDataType = this.cmbACD.SelectedIndex;
            // The control's range is 0 to 1000 with no decimal places, so the cast neither
            // overflows nor drops a fraction.
            dfWindDir.NumberOfStepsForDataSave = (int)this.nudSave.Value;
            return true;
        }

        /// <summary>
        /// btnApply has no DialogResult of its own, so a failed parse leaves the dialog open and
        /// the object unchanged.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e) {
            if (!SetFromScreen(DfWindDir)) {
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// Escape also triggers this handler because the button is the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e) {
            // Screen values go into a separate instance built from DfWindDir, so checking for
            // unsaved edits leaves the edited object as it was.
            com.solvetix.CapView.DB.Objects.DfWindDirectionsForAnalysis dfWindDirection = new com.solvetix.CapView.DB.Objects.DfWindDirectionsForAnalysis(DfWindDir);
            // The return value is ignored. If the ratio fails to parse, the message still shows
            // and the copy keeps all of DfWindDir's values. The comparison then finds no change,
            // so the dialog closes without asking.
            SetFromScreen(dfWindDirection);
            if (!DfWindDir.EqualD(dfWindDirection)) {
                if (!System.Windows.Forms.DialogResult.Yes.Equals(com.solvetix.UtilG.MessageUtil.Confirmation("Data have been modified. Do you really want to exit without saving the modified data?"))) {
                    // Any answer but Yes keeps the dialog open.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
