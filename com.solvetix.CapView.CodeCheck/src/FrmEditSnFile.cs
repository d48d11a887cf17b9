/*
 * Lets the user edit the SN curves of a fatigue SN file one record at a time, with the record
 * navigation handled by FrmDataRecords. FatSnFile1 is the file being edited, and FatSnFile0 is
 * built from it at construction so that ShowDialog(bool) can spot changes later. Edits are staged
 * in ScreenFatSnCurve: PopulateData2Screen copies a record into it and fills the controls, and
 * Save checks its region count and then writes it, plus the text fields, back into a record.
 * Region data is edited in FrmEditSnCurve, and cmbReset loads template curves.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.Windows.Forms;

namespace com.solvetix.CapView.CodeCheck
{
    public class FrmEditSnFile : FrmDataRecords
    {
        private System.ComponentModel.IContainer components;
        private NumericUpDown nudRegions;
        private TextBox txtRefThick;
        private Label lblRefThick;
        private ComboBox cmbCorrection;
        private Label label6;
        private TextBox txtEndurance;
        private Label lblEndur;
        private Label label2;
        private Button btnSN;
        private Label label1;
        private TextBox txtDesc;
        private ComboBox cmbReset;
        private Label label3;
        private Button btnPlot;
        private GroupBox grpData;
        /// <summary>
        /// Converts between stored values and the units shown on screen, and supplies the unit text
        /// appended to the labels.
        /// </summary>
        protected UnitSystem Unit = new UnitSystem(com.solvetix.UtilG.GS.GetString(CapPropList.UNIT_SYSTEM));

        /// <summary>
        /// FatSnFile0 is the comparison baseline and FatSnFile1 the file whose Curves list is
        /// edited.
        /// </summary>
        public FatigueSnFile FatSnFile0 = new FatigueSnFile();
        public FatigueSnFile FatSnFile1 = new FatigueSnFile();
        /// <summary>
        /// ScreenFatSnCurve holds the curve being edited on screen, and CurrentFatSnCurve is the
        /// record the base form marks as current.
        /// </summary>
        public FatigueSnCurve ScreenFatSnCurve = new FatigueSnCurve();
        public FatigueSnCurve CurrentFatSnCurve = new FatigueSnCurve();

        public FrmEditSnFile(FatigueSnFile fatSnfile) : base(fatSnfile.Curves)
        {
            this.InitializeComponent();
            this.FatSnFile1 = fatSnfile;
            this.FatSnFile0 = new FatigueSnFile(this.FatSnFile1);
        }

        /// <summary>
        /// Reads the file before InitializeComponent runs, points Records at its Curves, and only
        /// then builds the baseline, so the baseline reflects the loaded data.
        /// </summary>
        public FrmEditSnFile()
        {
            this.FatSnFile1.ReadAndClose(true);
            this.Records = this.FatSnFile1.Curves;
            this.FatSnFile0 = new FatigueSnFile(this.FatSnFile1);
            this.InitializeComponent();
        }

        public override void SetCurrentRecord(object obj)
        {
            this.CurrentFatSnCurve = (FatigueSnCurve)obj;
        }

        public override object GetCurrentRecord()
        {
            return this.CurrentFatSnCurve;
        }

        public override object NewRecord()
        {
            return new FatigueSnCurve();
        }

        public override object NewRecord(object obj)
        {
            return new FatigueSnCurve((FatigueSnCurve)obj);
        }

        private void FrmEditSnFile_Load(object sender, EventArgs e)
        {
            // The designer gives these labels a trailing "(", so the unit text and a closing
            // parenthesis complete them here.
            this.lblRefThick.Text = this.lblRefThick.Text + this.Unit.GetLengthUnit() + ")";
            this.lblEndur.Text = this.lblEndur.Text + this.Unit.GetStressUnit() + ")";

            this.cmbReset.Items.Clear();
            this.cmbReset.Items.AddRange(FatigueSnCurve.Descriptions);
            // Setting index 0 raises SelectedIndexChanged, but the handler ignores index 0, so
            // loading the form never asks about a reset.
            this.cmbReset.SelectedIndex = 0;
        }

        public override void SetRecordDataToScreen(object record)
        {
            FatigueSnCurve sn = (FatigueSnCurve)record;
            this.PopulateData2Screen(sn);
            this.SetAndShow();
        }

        public override bool NotEqual(object originRecord)
        {
            return !((FatigueSnCurve)this.GetCurrentRecord()).EqualD((FatigueSnCurve)originRecord);
        }

        public override void SetRecordDataFromScreen(object record)
        {
            FatigueSnCurve sn = (FatigueSnCurve)record;
            try
            {
                this.Save(sn);
            }
            catch(Exception ex)
            {
                // Errors are reported rather than rethrown, so any fields Save had already
                // assigned before the failure stay assigned on the record.
                MessageUtil.BadData("Please check data.\r\n" + ex.Message + ex.StackTrace);
            }
        }

        private void PopulateData2Screen(FatigueSnCurve sn)
        {
            if (sn == null) return;

            this.ScreenFatSnCurve.Set(sn);

            // Uses at least 1 because nudRegions has a minimum of 1, so a missing or empty Ca
            // array would otherwise be rejected.
            this.nudRegions.Value = (sn.Ca == null || sn.Ca.Length < 1) ? 1 : sn.Ca.Length;
            this.txtRefThick.Text = ObjectUtil.ToDisplayString(this.Unit.FromDbLength(sn.Thicref));
            this.txtEndurance.Text = ObjectUtil.ToDisplayString(this.Unit.FromDbStress(sn.Send));
            // Nthick is used directly as an index into the cmbCorrection items, so their order
            // must not change.
            this.cmbCorrection.SelectedIndex = sn.Nthick;

            this.txtDesc.Text = StringUtil.SpecialCharactersRestoration(sn.Description);
        }

        public void Save(FatigueSnCurve sn)
        {
            if (sn == null) return;

            // The region count is checked on ScreenFatSnCurve, not on sn, so the screen curve must
            // already hold the data being saved; the allowed range of 1 to 5 matches nudRegions.
            if (this.ScreenFatSnCurve.Sa.Length < 1)
            {
                throw new Exception("No SN region data is provided.");
            }

            if (this.ScreenFatSnCurve.Sa.Length > 5)
            {
                throw new Exception("Please reduce the number of regions data to 5 or less.");
            }

            sn.Set(this.ScreenFatSnCurve);

            sn.Description = StringUtil.SpecialCharactersReplacement(this.txtDesc.Text);
            sn.Thicref = this.Unit.ToDbLength(this.txtRefThick.Text);
            sn.Send = this.Unit.ToDbStress(this.txtEndurance.Text);
            sn.Nthick = this.cmbCorrection.SelectedIndex;
            // SendLog is kept as the natural log of Send; for example, a Send of 100 gives about
            // 4.605, and a Send of 0 gives negative infinity.
            sn.SendLog = Math.Log(sn.Send);
        }

        private void cmbReset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbReset.SelectedIndex != 0)
            {
                if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to reset the data to '"+this.cmbReset.Text+"'?")))
                {
                    // Loads the template chosen by index into the screen curve, then redraws the
                    // controls from it. If the user declines, the combo box goes back to index 0,
                    // which fires the handler again with no effect.
                    this.ScreenFatSnCurve.Set(this.cmbReset.SelectedIndex);
                    this.SetRecordDataToScreen(this.ScreenFatSnCurve);
                }
                else
                {
                    this.cmbReset.SelectedIndex = 0;
                }
            }
        }

        private void btnPlot_Click(object sender, EventArgs e)
        {
            // Copies the screen fields into ScreenFatSnCurve first, so the plot includes edits
            // that have not been saved yet.
            this.SetRecordDataFromScreen(this.ScreenFatSnCurve);

            string proName = LoadCaseUtil.GetProjectTitle();
            string xTitle = "Cycles to Failure";
            string yTitle = "Hot Spot Stress";
            string yunit = this.Unit.GetStressUnit();

            ArrayList pts = this.ScreenFatSnCurve.GetBasicCurvePoints();
            int no = pts.Count;
            double[] x = new double[no];
            // y has a single column and names a single entry, giving one plotted series. x stays
            // in cycles and only the stress values are converted to display units.
            double[,] y = new double[no, 1];
            for (int i = 0; i < no; i++)
            {
                Double2D pt = (Double2D)pts[i];
                x[i] = pt.X;
                this.ScreenFatSnCurve.GetNoOfCycles(pt.Y);
                this.ScreenFatSnCurve.GetStress(pt.X);
                y[i, 0] = this.Unit.FromDbStress(pt.Y);
            }

            string[] names = new string[1];
            names[0] = "Data";

            (new FrmPlotLogLog(x, y, names, this.ScreenFatSnCurve.Description, xTitle, yTitle, "N", yunit, proName)).ShowFirst(this);
        }

        private void btnSN_Click(object sender, EventArgs e)
        {
            (new FrmEditSnCurve(this.ScreenFatSnCurve)).ShowDialogAt();

            // Refreshes the region count after the dialog closes, because FrmEditSnCurve may have
            // changed the number of regions.
            this.nudRegions.Value = (this.ScreenFatSnCurve.Ca == null || this.ScreenFatSnCurve.Ca.Length < 1) ? 1 : this.ScreenFatSnCurve.Ca.Length;
        }

        public void ShowDialog(bool checkToSave)
        {
            // Blocks until the form closes. After that, the file is written only if it differs
            // from the baseline and the user confirms.
            this.ShowDialog();

            if (checkToSave)
            {
                if (!this.FatSnFile1.EqualD(this.FatSnFile0))
                {
                    if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to save changed data into the data base?")))
                    {
                        this.FatSnFile1.WriteInput();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nudRegions = new System.Windows.Forms.NumericUpDown();
            this.txtRefThick = new System.Windows.Forms.TextBox();
            this.lblRefThick = new System.Windows.Forms.Label();
            this.cmbCorrection = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtEndurance = new System.Windows.Forms.TextBox();
            this.lblEndur = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSN = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.cmbReset = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPlot = new System.Windows.Forms.Button();
            this.grpData = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegions)).BeginInit();
            this.grpData.SuspendLayout();
            this.SuspendLayout();
            // 
            // nudRegions
            // 
            this.nudRegions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudRegions.Enabled = false;
            this.nudRegions.Location = new System.Drawing.Point(250, 192);
            this.nudRegions.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudRegions.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegions.Name = "nudRegions";
            this.nudRegions.Size = new System.Drawing.Size(330, 22);
            this.nudRegions.TabIndex = 16;
            this.nudRegions.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRegions.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtRefThick
            // 
            this.txtRefThick.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRefThick.Location = new System.Drawing.Point(250, 148);
            this.txtRefThick.Name = "txtRefThick";
            this.txtRefThick.Size = new System.Drawing.Size(330, 22);
            this.txtRefThick.TabIndex = 15;
            this.txtRefThick.Text = "0.0521";
            this.txtRefThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblRefThick
            // 
            this.lblRefThick.AutoSize = true;
            this.lblRefThick.Location = new System.Drawing.Point(16, 148);
            this.lblRefThick.Name = "lblRefThick";
            this.lblRefThick.Size = new System.Drawing.Size(146, 17);
            this.lblRefThick.TabIndex = 14;
            this.lblRefThick.Text = "Reference thickness (";
            // 
            // cmbCorrection
            // 
            this.cmbCorrection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCorrection.FormattingEnabled = true;
            this.cmbCorrection.Items.AddRange(new object[] {
            "No Correction",
            "SN Curve*(tref/t)^0.25 - API",
            "Stress*(t/tref)^0.1 - DNV",
            "Stress*(t/tref)^0.15 - DNV",
            "Stress**(t/tref)^0.2 - DNV",
            "Stress*(t/tref)^0.25 - DNV",
            "Stress*(t/tref)^0.3 - DNV"});
            this.cmbCorrection.Location = new System.Drawing.Point(170, 100);
            this.cmbCorrection.Name = "cmbCorrection";
            this.cmbCorrection.Size = new System.Drawing.Size(410, 24);
            this.cmbCorrection.TabIndex = 13;
            this.cmbCorrection.Text = "Correction";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(139, 17);
            this.label6.TabIndex = 12;
            this.label6.Text = "Thickness correction";
            // 
            // txtEndurance
            // 
            this.txtEndurance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEndurance.Location = new System.Drawing.Point(250, 59);
            this.txtEndurance.Name = "txtEndurance";
            this.txtEndurance.Size = new System.Drawing.Size(330, 22);
            this.txtEndurance.TabIndex = 11;
            this.txtEndurance.Text = "0.0";
            this.txtEndurance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblEndur
            // 
            this.lblEndur.AutoSize = true;
            this.lblEndur.Location = new System.Drawing.Point(16, 60);
            this.lblEndur.Name = "lblEndur";
            this.lblEndur.Size = new System.Drawing.Size(114, 17);
            this.lblEndur.TabIndex = 10;
            this.lblEndur.Text = "Endurance limit (";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 192);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(204, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "Number of regions (segments) ";
            // 
            // btnSN
            // 
            this.btnSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSN.Location = new System.Drawing.Point(19, 289);
            this.btnSN.Name = "btnSN";
            this.btnSN.Size = new System.Drawing.Size(205, 27);
            this.btnSN.TabIndex = 17;
            this.btnSN.Text = "Edit SN Region Data";
            this.btnSN.Click += new System.EventHandler(this.btnSN_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 18;
            this.label1.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDesc.Location = new System.Drawing.Point(106, 18);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(474, 22);
            this.txtDesc.TabIndex = 19;
            this.txtDesc.Text = "Description";
            this.txtDesc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbReset
            // 
            this.cmbReset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbReset.FormattingEnabled = true;
            this.cmbReset.Items.AddRange(new object[] {
            "No Reset",
            "API 21st Welded Joints Curve",
            "API 21st Cast Joints Curve",
            "API 21st Cathodic Protection Joints",
            "API 21st Joints in Air"});
            this.cmbReset.Location = new System.Drawing.Point(201, 13);
            this.cmbReset.Name = "cmbReset";
            this.cmbReset.Size = new System.Drawing.Size(391, 24);
            this.cmbReset.TabIndex = 20;
            this.cmbReset.SelectedIndexChanged += new System.EventHandler(this.cmbReset_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(155, 17);
            this.label3.TabIndex = 21;
            this.label3.Text = "Reset data to template:";
            // 
            // btnPlot
            // 
            this.btnPlot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPlot.Location = new System.Drawing.Point(393, 285);
            this.btnPlot.Name = "btnPlot";
            this.btnPlot.Size = new System.Drawing.Size(205, 27);
            this.btnPlot.TabIndex = 22;
            this.btnPlot.Text = "Plot SN Curve";
            this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
            // 
            // grpData
            // 
            this.grpData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.grpData.Controls.Add(this.label1);
            this.grpData.Controls.Add(this.label2);
            this.grpData.Controls.Add(this.lblEndur);
            this.grpData.Controls.Add(this.txtEndurance);
            this.grpData.Controls.Add(this.txtDesc);
            this.grpData.Controls.Add(this.label6);
            this.grpData.Controls.Add(this.cmbCorrection);
            this.grpData.Controls.Add(this.lblRefThick);
            this.grpData.Controls.Add(this.nudRegions);
            this.grpData.Controls.Add(this.txtRefThick);
            this.grpData.Location = new System.Drawing.Point(12, 43);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(586, 236);
            this.grpData.TabIndex = 23;
            this.grpData.TabStop = false;
            // 
            // FrmEditSnFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 409);
            this.Controls.Add(this.grpData);
            this.Controls.Add(this.btnPlot);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbReset);
            this.Controls.Add(this.btnSN);
            this.Name = "FrmEditSnFile";
            this.Text = "Fatigue SN Data";
            this.Load += new System.EventHandler(this.FrmEditSnFile_Load);
            this.Controls.SetChildIndex(this.btnSN, 0);
            this.Controls.SetChildIndex(this.cmbReset, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.btnPlot, 0);
            this.Controls.SetChildIndex(this.grpData, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nudRegions)).EndInit();
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
