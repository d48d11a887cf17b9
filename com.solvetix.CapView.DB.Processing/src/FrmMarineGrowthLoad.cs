/*
 * Dialog for generating a marine growth dry-weight load case. It collects the density, the load
 * case name, the member scope (cmbWeight), the calculation approach and a without-moment flag,
 * then builds a MarineGrowthLoadGeneration. Apply calls Process and closes with OK only when
 * Process returns true; Display Only calls DisplayDataOnly and leaves the form open. The density
 * is shown in user units, converted from the database value under MARINE_GROWTH_DENSITY, and
 * converted back to database units when read. LcName and NoMoment are static, so they carry over
 * to later instances and are restored on Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Processing;

namespace com.solvetix.CapView.DB.Processing
{
    public class FrmMarineGrowthLoad : FrmApplyCancel
    {
        private Label lblDensity;
        private TextBox txtDensity;
        private TextBox txtLcName;
        private Label label2;
        private Label lblWeight;
        /// <summary>
        /// Built from the UNIT_SYSTEM property and used for both directions of the density
        /// conversion.
        /// </summary>
        private UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        private static string LcName = "MGWeight";
        private ComboBox cmbWeight;
        private Label label3;
        private ComboBox cmbApproach;
        private Label label1;
        private Button btnDisplay;
        private CheckBox chkwoMoment;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Static like LcName, so the last checkbox state is restored when the dialog is opened
        /// again.
        /// </summary>
        private static bool NoMoment = false;

        public FrmMarineGrowthLoad()
        {

            InitializeComponent();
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
            this.lblDensity = new System.Windows.Forms.Label();
            this.txtDensity = new System.Windows.Forms.TextBox();
            this.txtLcName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.cmbWeight = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbApproach = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.chkwoMoment = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(310, 176);
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(30, 176);
            this.btnApply.Size = new System.Drawing.Size(104, 23);
            // 
            // lblDensity
            // 
            this.lblDensity.Location = new System.Drawing.Point(16, 84);
            this.lblDensity.Name = "lblDensity";
            this.lblDensity.Size = new System.Drawing.Size(224, 23);
            this.lblDensity.TabIndex = 13;
            this.lblDensity.Text = "Marine Growth Dry Density (";
            // 
            // txtDensity
            // 
            this.txtDensity.Location = new System.Drawing.Point(272, 84);
            this.txtDensity.Name = "txtDensity";
            this.txtDensity.Size = new System.Drawing.Size(136, 20);
            this.txtDensity.TabIndex = 14;
            this.txtDensity.Text = "0.070";
            this.txtDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLcName
            // 
            this.txtLcName.Location = new System.Drawing.Point(272, 116);
            this.txtLcName.Name = "txtLcName";
            this.txtLcName.Size = new System.Drawing.Size(136, 20);
            this.txtLcName.TabIndex = 16;
            this.txtLcName.Text = "MGWeight";
            this.txtLcName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(224, 23);
            this.label2.TabIndex = 15;
            this.label2.Text = "New Load Case Name";
            // 
            // lblWeight
            // 
            this.lblWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWeight.Location = new System.Drawing.Point(16, 173);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(408, 0);
            this.lblWeight.TabIndex = 20;
            this.lblWeight.Text = "...";
            // 
            // cmbWeight
            // 
            this.cmbWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeight.Items.AddRange(new object[] {
            "All Selected Except Wave Elements and General Section Members",
            "Selected Wave Elements Only",
            "Selected General Section Members but not Wave Elements"});
            this.cmbWeight.Location = new System.Drawing.Point(120, 16);
            this.cmbWeight.Name = "cmbWeight";
            this.cmbWeight.Size = new System.Drawing.Size(304, 21);
            this.cmbWeight.TabIndex = 26;
            this.cmbWeight.SelectedIndexChanged += new System.EventHandler(this.cmbWeight_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 25;
            this.label3.Text = "Applicable to";
            // 
            // cmbApproach
            // 
            this.cmbApproach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbApproach.Items.AddRange(new object[] {
            "SeaStar Approximate Approach",
            "Precise Calculation"});
            this.cmbApproach.Location = new System.Drawing.Point(120, 50);
            this.cmbApproach.Name = "cmbApproach";
            this.cmbApproach.Size = new System.Drawing.Size(304, 21);
            this.cmbApproach.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 24);
            this.label1.TabIndex = 27;
            this.label1.Text = "Approach";
            // 
            // btnDisplay
            // 
            this.btnDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisplay.Location = new System.Drawing.Point(167, 176);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(113, 23);
            this.btnDisplay.TabIndex = 30;
            this.btnDisplay.Text = "Display Only";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // chkwoMoment
            // 
            this.chkwoMoment.AutoSize = true;
            this.chkwoMoment.Location = new System.Drawing.Point(37, 142);
            this.chkwoMoment.Name = "chkwoMoment";
            this.chkwoMoment.Size = new System.Drawing.Size(101, 17);
            this.chkwoMoment.TabIndex = 31;
            this.chkwoMoment.Text = "without Moment";
            this.chkwoMoment.UseVisualStyleBackColor = true;
            // 
            // FrmMarineGrowthLoad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(436, 210);
            this.Controls.Add(this.chkwoMoment);
            this.Controls.Add(this.btnDisplay);
            this.Controls.Add(this.cmbApproach);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbWeight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblWeight);
            this.Controls.Add(this.txtLcName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDensity);
            this.Controls.Add(this.lblDensity);
            this.Name = "FrmMarineGrowthLoad";
            this.Text = "Marine Growth Dry Weight Generation";
            this.Load += new System.EventHandler(this.FrmMarineGrowthLoad_Load);
            this.Controls.SetChildIndex(this.lblDensity, 0);
            this.Controls.SetChildIndex(this.txtDensity, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtLcName, 0);
            this.Controls.SetChildIndex(this.lblWeight, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.cmbWeight, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbApproach, 0);
            this.Controls.SetChildIndex(this.btnDisplay, 0);
            this.Controls.SetChildIndex(this.chkwoMoment, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Holds the density in database units. Only SetDataFromScreen sets it, and both buttons
        /// read it right after calling it.
        /// </summary>
        private double mgDensity;

        private void FrmMarineGrowthLoad_Load(object sender, EventArgs e)
        {
            if (LcName != null && LcName.Trim().Length > 0)
            {
                txtLcName.Text = LcName;
            }

            // Closes the "(" left in the designer label text. Each form instance starts from the
            // designer text, so the unit is appended only once.
            lblDensity.Text += Unit.GetWeightDensityUnit() + ")";
            // Replaces the designer text "0.070" with the stored property converted to user units,
            // or 0 if the property is not set.
            txtDensity.Text = Unit.FromDbWeightDensity( GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY, 0)).ToString();
            // Setting the index raises SelectedIndexChanged, which calls SetLabel and fills in the
            // note for the first scope.
            cmbWeight.SelectedIndex = 0;
            cmbApproach.SelectedIndex = 0;
            chkwoMoment.Checked = NoMoment;
        }

        /// <summary>
        /// Any exception from parsing or from Process is shown with its full text, and the dialog
        /// stays open.
        /// </summary>
        protected override void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.SetDataFromScreen())
                {
                    // The scope is passed as the raw combo index (0 to 2). Approach index 1 sets
                    // the precise-calculation flag to true and index 0 sets it to false.
                    MarineGrowthLoadGeneration s = new MarineGrowthLoadGeneration(LcName, mgDensity, cmbWeight.SelectedIndex, (cmbApproach.SelectedIndex==1), NoMoment);
                    // If Process returns false, the form stays open so the input can be changed.
                    if (s.Process())
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bad Data: " + ex.ToString(), "Bad Input Data");
            }
        }

        protected override bool SetDataFromScreen()
        {
            // The name and flag are stored before the density is parsed, so they are kept even
            // when parsing fails.
            LcName = txtLcName.Text;
            NoMoment = chkwoMoment.Checked;

            try
            {
                // A density that cannot be parsed is reported through NotSaveBadData, and false is
                // returned so that no generation runs.
                mgDensity = Unit.ToDbWeightDensity(txtDensity.Text);
            }
            catch (Exception e)
            {
                MessageUtil.NotSaveBadData(e);
                return false;
            }
            return true;
        }

        protected override bool IsDataModified()
        {
            return false;
        }

        /// <summary>
        /// Chooses the note text for the three scope entries; any other index leaves the label
        /// unchanged.
        /// </summary>
        private void SetLabel()
        {
            if (cmbWeight.SelectedIndex == 0)
            { 
                    lblWeight.Text = "Note: This will generate a load case that contains marine growth dry weight on all seleted members except members with a general section or "+
                                      "members defined as Linear Beam Wave Elements. For SeaStar analysis, the marine growth effect are not be applied to these two types of members.";
            }
            else if (cmbWeight.SelectedIndex == 1)
            {
                lblWeight.Text = "Note: This will generate a load case that contains supposed marine growth dry weight on all seleted members defined as Linear Beam Wave Elements only.";
            }
            else if (cmbWeight.SelectedIndex == 2)
            {
                lblWeight.Text = "Note: This will generate a load case that contains supposed marine growth dry weight on all seleted generic members " +
                                 "The calculation of marine growth weight for these members is based on the increase to the sizes of water diameters" +
                                 "due to the marine growth effects.";
            }
        }

        private void cmbWeight_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetLabel();
        }

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.SetDataFromScreen())
                {
                    // Same arguments as the Apply path, but this only displays the data and does
                    // not close the form.
                    MarineGrowthLoadGeneration s = new MarineGrowthLoadGeneration(LcName, mgDensity, cmbWeight.SelectedIndex, (cmbApproach.SelectedIndex == 1), NoMoment);
                    s.DisplayDataOnly();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bad Data: " + ex.ToString(), "Bad Input Data");
            }
        }
    }
}
