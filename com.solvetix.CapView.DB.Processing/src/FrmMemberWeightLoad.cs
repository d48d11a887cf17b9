/*
 * Builds a downward load case from member weight or NESC 250 loads, then either commits it or only
 * displays it. On load the form fills the approach list and restores the last load case name and
 * moment option. Changing either combo rebuilds the explanatory label through SetLabel. Apply and
 * Display Only both copy screen values into static fields with SetDataFromScreen. They then pass
 * those fields, the raw combo indexes and the NESC object to MemberWeightLoad. Because LpName and
 * NoMoment are static, the last choices carry over to the next instance of this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    public class FrmMemberWeightLoad : FrmApplyCancel
    {
        /// <summary>
        /// Default NESC object used by the parameterless constructor; the other constructor
        /// replaces it with the caller's instance.
        /// </summary>
        private xNESC250BCD Nesc250BCD = new xNESC250BCD("250B");

        private static String LpName = "SelfWeight";
        /// <summary>
        /// Unit vector along negative Z, passed unchanged to MemberWeightLoad by both Apply and
        /// Display Only, so generated loads point straight down.
        /// </summary>
        private static Double3D ForceDir = new Double3D(0, 0, -1);
        private System.Windows.Forms.TextBox txtLcName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbApplicable;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.CheckBox chkwoMoment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbApproach;
        private System.ComponentModel.Container components;
        private static bool NoMoment = false;

        public FrmMemberWeightLoad()
        {
            InitializeComponent();
        }

        public FrmMemberWeightLoad(xNESC250BCD nesc250BCD)
        {
            InitializeComponent();

            // A null argument is accepted here; SetLabel then reports a vertical load factor of
            // 1.0.
            Nesc250BCD = nesc250BCD;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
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
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtLcName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbApplicable = new System.Windows.Forms.ComboBox();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.chkwoMoment = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbApproach = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(235, 229);
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(10, 229);
            this.btnApply.Size = new System.Drawing.Size(104, 23);
            // 
            // lblWeight
            // 
            this.lblWeight.Location = new System.Drawing.Point(16, 137);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(296, 60);
            this.lblWeight.TabIndex = 22;
            this.lblWeight.Text = "this ";
            // 
            // txtLcName
            // 
            this.txtLcName.Location = new System.Drawing.Point(200, 74);
            this.txtLcName.Name = "txtLcName";
            this.txtLcName.Size = new System.Drawing.Size(100, 20);
            this.txtLcName.TabIndex = 21;
            this.txtLcName.Text = "SelfWeight";
            this.txtLcName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "New Load Case Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Applicable to";
            // 
            // cmbApplicable
            // 
            this.cmbApplicable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbApplicable.Items.AddRange(new object[] {
            "Selected Except Wave Elements",
            "Selected Wave Elements Only",
            "All Except Wave Elements"});
            this.cmbApplicable.Location = new System.Drawing.Point(112, 42);
            this.cmbApplicable.Name = "cmbApplicable";
            this.cmbApplicable.Size = new System.Drawing.Size(223, 21);
            this.cmbApplicable.TabIndex = 24;
            this.cmbApplicable.SelectedIndexChanged += new System.EventHandler(this.cmbWeight_SelectedIndexChanged);
            // 
            // btnDisplay
            // 
            this.btnDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisplay.Location = new System.Drawing.Point(119, 229);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(100, 23);
            this.btnDisplay.TabIndex = 25;
            this.btnDisplay.Text = "Display Only";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // chkwoMoment
            // 
            this.chkwoMoment.AutoSize = true;
            this.chkwoMoment.Location = new System.Drawing.Point(34, 103);
            this.chkwoMoment.Name = "chkwoMoment";
            this.chkwoMoment.Size = new System.Drawing.Size(101, 17);
            this.chkwoMoment.TabIndex = 30;
            this.chkwoMoment.Text = "without Moment";
            this.chkwoMoment.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Option";
            // 
            // cmbApproach
            // 
            this.cmbApproach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbApproach.Items.AddRange(new object[] {
            "Member Material Weight",
            "NESC 250 Load Except Wind",
            "NESC 250 Ice Load",
            "NESC 250 Additive Constant Load"});
            this.cmbApproach.Location = new System.Drawing.Point(112, 12);
            this.cmbApproach.Name = "cmbApproach";
            this.cmbApproach.Size = new System.Drawing.Size(223, 21);
            this.cmbApproach.TabIndex = 31;
            this.cmbApproach.SelectedIndexChanged += new System.EventHandler(this.cmbApproach_SelectedIndexChanged);
            // 
            // FrmMemberWeightLoad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(347, 261);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbApproach);
            this.Controls.Add(this.chkwoMoment);
            this.Controls.Add(this.btnDisplay);
            this.Controls.Add(this.cmbApplicable);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLcName);
            this.Controls.Add(this.lblWeight);
            this.Controls.Add(this.label2);
            this.Name = "FrmMemberWeightLoad";
            this.Text = "Member Dead Load Generation";
            this.Load += new System.EventHandler(this.FrmMemberWeightLoad_Load);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblWeight, 0);
            this.Controls.SetChildIndex(this.txtLcName, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbApplicable, 0);
            this.Controls.SetChildIndex(this.btnDisplay, 0);
            this.Controls.SetChildIndex(this.chkwoMoment, 0);
            this.Controls.SetChildIndex(this.cmbApproach, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Generates the load case and closes the form when processing succeeds.
        /// </summary>
        protected override void btnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This must run first, because the MemberWeightLoad constructor reads the static
                // LpName and NoMoment that it sets.
                if (!SetDataFromScreen())
                {
                    return;
                }

                // The combo indexes are passed as raw positions, so the item order in both combo
                // boxes must match what MemberWeightLoad expects.
                MemberWeightLoad weightLoad = new MemberWeightLoad(LpName, cmbApplicable.SelectedIndex, ForceDir, NoMoment, Nesc250BCD, cmbApproach.SelectedIndex);

                // When Process returns false the dialog stays open with DialogResult unchanged, so
                // the user can adjust the input and retry.
                if(weightLoad.Process())
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bad Data: " + ex.ToString(), "Bad Input Data");
            }
        }

        /// <summary>
        /// Stores the load case name and moment option from the screen.
        /// </summary>
        protected override bool SetDataFromScreen()
        {
            try
            {
                // The name is not checked here, so an empty name is passed on; on the next load an
                // empty or blank name is not restored and the text box keeps "SelfWeight".
                LpName = txtLcName.Text;

                NoMoment = chkwoMoment.Checked;
            }
            catch (Exception ex)
            {
                MessageUtil.NotSaveBadData(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false; this form holds no unsaved data.
        /// </summary>
        protected override bool IsDataModified()
        {
            return false;
        }

        private void SetLabel()
        {
            // Index 0 replaces the "Note: " prefix, while indexes 1 and 2 append to it. For
            // example, Applicable 2 with Approach 0 and no NESC object gives "Note: This will
            // generate vertical loads from all the members, that include member's self material
            // weight. Final results include the effect of the Vertical Load Factor of 1."
            String label = "Note: ";

            if (cmbApplicable.SelectedIndex == 0)
            {
                label = "This will generate vertical loads from selected members, that include ";
            }
            else if (cmbApplicable.SelectedIndex == 1)
            {
                label += "This will generate a load case for supposed dry weight from all the linear beam wave elements. In SeaStar analysis, no dry weight is considered in the lineave beam wave elements.";
            }
            else if (cmbApplicable.SelectedIndex == 2)
            {
                label += "This will generate vertical loads from all the members, that include";
            }

            if (cmbApproach.SelectedIndex == 0)
            {
                label += " member's self material weight.";
            }
            else if (cmbApproach.SelectedIndex == 1)
            {
                label += " member's material weight, and conductor's ice weight and additive constant load.";
            }
            else if (cmbApproach.SelectedIndex == 2)
            {
                label += " conductor's ice weight.";
            }
            else if (cmbApproach.SelectedIndex == 3)
            {
                label += " additive constant load on conductor members.";
            }

            double vertical = 1.0;

            if (Nesc250BCD != null)
            {
                // The field's declared type is xNESC250BCD, but the factor is read through
                // NESC250BCD, so the object must be of that type at runtime.
                vertical = ((NESC250BCD)Nesc250BCD).GetLFVertical();
            }
            
            label += " Final results include the effect of the Vertical Load Factor of " + vertical.ToString() + ".";

            lblWeight.Text = label;
        }

        private void FrmMemberWeightLoad_Load(object sender, System.EventArgs e)
        {
            // Replaces the designer items so the NESC 250 options appear only when GalrovikVersion
            // is 1.
            cmbApproach.Items.Clear();

            cmbApproach.Items.Add("Member Material Weight");

            // The three NESC 250 approaches, indexes 1 to 3, exist only when GalrovikVersion is 1;
            // otherwise index 0 is the only one MemberWeightLoad can receive. Setting
            // SelectedIndex here already raises SetLabel while cmbApplicable is still at -1.
            if (CapPropList.GalrovikVersion == 1)
            {
                cmbApproach.Items.Add("NESC 250 Load Except Wind");
                cmbApproach.Items.Add("NESC 250 Ice Load");
                cmbApproach.Items.Add("NESC 250 Additive Constant Load");

                cmbApproach.SelectedIndex = 1;
            }
            else
            {
                cmbApproach.SelectedIndex = 0;
            }


            // This raises the applicable-combo event, which rebuilds the label with both
            // selections set.
            cmbApplicable.SelectedIndex = 2;

            if ((LpName != null) &&
                (LpName.Trim().Length > 0))
            {
                txtLcName.Text = LpName;
            }

            chkwoMoment.Checked = NoMoment;
        }

        private void cmbWeight_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetLabel();
        }

        private void btnDisplay_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!SetDataFromScreen())
                {
                    return;
                }

                MemberWeightLoad weightLoad = new MemberWeightLoad(LpName, cmbApplicable.SelectedIndex, ForceDir, NoMoment, Nesc250BCD, cmbApproach.SelectedIndex);

                // Nothing is committed and no DialogResult is set, so the dialog stays open after
                // the display.
                weightLoad.DisplayDataOnly();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bad Data: " + ex.ToString(), "Bad Input Data");
            }
        }


        private void cmbApproach_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetLabel();
        }
    }
}
