/*
 * Dialog that collects a load case name and a default weight density and passes them to
 * PlateWeightLoad. Apply generates the loads through Save, and the Display Only button only shows
 * the data. Both paths take the name from the static LcName and convert the density text from the
 * display unit system to database units through the shared UnitSystem field. Because LcName is
 * static, the last name entered is put back into the name box when the form is opened again.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Processing;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System.Runtime.CompilerServices;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace com.solvetix.CapView.DB.Processing
{
    /// <summary>
    /// Summary description for FrmPlateWeightLoad.
    /// </summary>
    public class FrmPlateWeightLoad : FrmApplyCancel
    {
        private TextBox txtLcName;
        private Label label2;
        private TextBox txtDensity;
        private Label lblDensity;

        private System.ComponentModel.Container components;
        /// <summary>
        /// Unit system read from the global property when the form is created; every density
        /// conversion into and out of this form goes through it.
        /// </summary>
        UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        private Button btnDisplay;
        /// <summary>
        /// Shared by all instances of the form, so it outlives a single dialog; it stays null until
        /// SetDataFromScreen first runs.
        /// </summary>
        static string LcName = null;
        public FrmPlateWeightLoad()
        {
            //
            // Required for Windows Form Designer support
            //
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
            this.txtLcName = new TextBox();
            this.label2 = new Label();
            this.txtDensity = new TextBox();
            this.lblDensity = new Label();
            this.btnDisplay = new Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(305, 111);
            this.btnCancel.Size = new Size(101, 23);
            // 
            // btnApply
            // 
            this.btnApply.Location = new Point(18, 111);
            this.btnApply.Size = new Size(104, 23);
            // 
            // txtLcName
            // 
            this.txtLcName.Location = new Point(234, 18);
            this.txtLcName.Name = "txtLcName";
            this.txtLcName.Size = new Size(100, 20);
            this.txtLcName.TabIndex = 21;
            this.txtLcName.Text = "SelfWeight";
            this.txtLcName.TextAlign = HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new Point(16, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(128, 24);
            this.label2.TabIndex = 20;
            this.label2.Text = "New Load Case Name";
            // 
            // txtDensity
            // 
            this.txtDensity.Location = new Point(233, 54);
            this.txtDensity.Name = "txtDensity";
            this.txtDensity.Size = new Size(100, 20);
            this.txtDensity.TabIndex = 26;
            this.txtDensity.Text = "0.490";
            this.txtDensity.TextAlign = HorizontalAlignment.Center;
            // 
            // lblDensity
            // 
            this.lblDensity.Location = new Point(15, 47);
            this.lblDensity.Name = "lblDensity";
            this.lblDensity.Size = new Size(213, 34);
            this.lblDensity.TabIndex = 25;
            this.lblDensity.Text = "Default Weight Density, used if Material Density = 0 (";
            // 
            // btnDisplay
            // 
            this.btnDisplay.Location = new Point(128, 90);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new Size(100, 24);
            this.btnDisplay.TabIndex = 41;
            this.btnDisplay.Text = "Display Only";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new EventHandler(this.btnDisplay_Click);
            // 
            // FrmPlateWeightLoad
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(433, 148);
            this.Controls.Add(this.btnDisplay);
            this.Controls.Add(this.txtDensity);
            this.Controls.Add(this.lblDensity);
            this.Controls.Add(this.txtLcName);
            this.Controls.Add(this.label2);
            this.Name = "FrmPlateWeightLoad";
            this.Text = "Plate Weight Generation";
            this.Load += new EventHandler(this.FrmPlateWeightLoad_Load);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtLcName, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblDensity, 0);
            this.Controls.SetChildIndex(this.txtDensity, 0);
            this.Controls.SetChildIndex(this.btnDisplay, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        protected override void Save()
        {
            // The density is read straight from the text box, but the name comes from LcName, so
            // the name used is whatever SetDataFromScreen stored last.
            double density = unit.ToDbWeightDensity(this.txtDensity.Text);
            new PlateWeightLoad(LcName, density).Process();
        }

        protected override bool SetDataFromScreen()
        {
            try
            {
                LcName = txtLcName.Text;
                
            }
            catch (Exception exp)
            {
                MessageUtil.NotSaveBadData(exp);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Always reports no change.
        /// </summary>
        protected override bool IsDataModified()
        {
            return false;
        }

        private void FrmPlateWeightLoad_Load(object sender, EventArgs e)
        {
            // Completes the designer caption, which ends with an open parenthesis, by adding the
            // current unit and closing it.
            this.lblDensity.Text += unit.GetWeightDensityUnit() + ")";
            // Restores the previously entered name only when it is non-blank; otherwise the
            // designer default stays.
            if (LcName != null && LcName.Trim().Length > 0)
            {
                this.txtLcName.Text = LcName;
            }
            // Replaces the designer text with 0.49 converted from database units, so the box opens
            // at this default each time rather than at the last value used.
            txtDensity.Text = ObjectUtil.ToDisplayStringShort(unit.FromDbWeightDensity(0.49));
        }

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is stored first so that the display run uses the text currently in the
                // box.
                if (SetDataFromScreen())
                {
                    double density = unit.ToDbWeightDensity(this.txtDensity.Text);
                    new PlateWeightLoad(LcName, density).DisplayDataOnly();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Bad Data: " + exp.ToString(), "Bad Input Data");
            }
        }
    }
}
