/*
 * A Windows Forms editor for one named fiber-hinge group record, showing a fiber count, a P-M
 * hinge count and a hinge type. ConvertFromDB carries data from the DbGroupFiber19 held in DB into
 * the screenGroupFiber19 working copy and then onto the controls. ConvertToDB carries it back from
 * the controls through that copy into DB. IsDataChanged shares the same copy, so each check
 * overwrites it with the current control values before comparing.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
    public class FrmDbGroupFiber19 : FrmDb
    {
        #region Designer Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblThSlip;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSF;
        private System.Windows.Forms.Button btnSetDef;
        private System.Windows.Forms.NumericUpDown nudNoOfFibers;
        private System.Windows.Forms.NumericUpDown nudConnH;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPMHingeType;
        private System.Windows.Forms.Label label3;

        #endregion

        #region Dependent and static Properties

        #endregion

        #region non-public Properties

        /// <summary>
        /// Working copy that lies between the controls and the record in DB; ConvertFromDB replaces
        /// it, while SetFromScreen and IsDataChanged overwrite its fields.
        /// </summary>
        private DrGroupFiber19 screenGroupFiber19 = new DrGroupFiber19();
        private DbGroupFiber19 dbGroupFiber19 = new DbGroupFiber19();

        #endregion

        #region Constructors

        #region Ctors

        public FrmDbGroupFiber19()
        {
            Initialization(null);
        }

        public FrmDbGroupFiber19(string gpName)
        {
            Initialization(gpName);
        }

        #endregion

        /// <summary>
        /// InitializeComponent must run first because SetDefaults writes to controls it creates.
        /// SetDefaults then replaces the designer's fiber value of 1 with 0. DB is assigned before
        /// FindDB, so the conversion methods that read DB find a DbGroupFiber19 there.
        /// </summary>
        private void Initialization(string gpName)
        {
            this.InitializeComponent();
            SetDefaults();
            this.EntityName = gpName;
            this.DB = new DbGroupFiber19(gpName);
            this.FindDB(gpName);
        }
        #endregion

        #region non-public Methods

        #endregion

        #region Dependent and Static Properties
        /// <summary>
        /// Yields null when DB holds some other type.
        /// </summary>
        public DbGroupFiber19 GroupFiber19DB { get =>DB as DbGroupFiber19; }
        #endregion


        #region Public functions

        /// <summary>
        /// Copies the controls into the working copy, then into the record's GroupFiber19 through
        /// Set. It returns false only when DB is not a DbGroupFiber19.
        /// </summary>
        public override bool ConvertToDB()
        {
            var group = DB as DbGroupFiber19;
            if (group == null)
            {
                return false;
            }
            group.Name = this.EntityName;
            var rt = SetFromScreen(screenGroupFiber19);

            group.GroupFiber19.Set(screenGroupFiber19);
            return rt;
        }

        /// <summary>
        /// Reads the numeric boxes as whole numbers. PMHingeType takes the combo index: 0 for "Fy
        /// Only", 1 for "Fy &amp; Fu", or -1 when nothing is selected.
        /// </summary>
        protected override bool SetFromScreen(object obj)
        {
            var gfiber = obj as CapView.Objects.GroupFiber19;
            gfiber.NoOfFibers = (int)nudNoOfFibers.Value;
            gfiber.NoOfPMHinges = (int)nudConnH.Value;
            gfiber.PMHingeType = cmbPMHingeType.SelectedIndex;
            return true;
        }

        /// <summary>
        /// Rebuilds the working copy from the stored record, so any unsaved control edits are
        /// replaced by the record's values.
        /// </summary>
        public override void ConvertFromDB()
        {
            var group = DB as DbGroupFiber19;
            if (group == null)
            {
                return;
            }
            this.EntityName = group.Name;
            var gp = group.GroupFiber19;
            this.screenGroupFiber19 = new DrGroupFiber19(gp);
            this.SetToScreen(this.screenGroupFiber19);
        }

        protected override void SetToScreen(object obj)
        {
            this.SetToScreen(obj as CapView.Objects.GroupFiber19);
        }

        /// <summary>
        /// The fiber box accepts 0 to 36, so a negative stored count is shown as 0. For example, -3
        /// appears as 0 and would be saved as 0 on the next ConvertToDB.
        /// </summary>
        private void SetToScreen(CapView.Objects.GroupFiber19 gf)
        {
            this.nudNoOfFibers.Value = gf.NoOfFibers < 0 ? 0 : gf.NoOfFibers;
            this.nudConnH.Value = gf.NoOfPMHinges;
            this.cmbPMHingeType.SelectedIndex = gf.PMHingeType;
        }

        /// <summary>
        /// Returns false when DB is not a DbGroupFiber19. Otherwise it refreshes the working copy
        /// from the controls and reports any difference that EqualD finds against the stored
        /// record.
        /// </summary>
        public override bool IsDataChanged(bool showDifference)
        {
            var dbp = DB as DbGroupFiber19;
            if (dbp == null)
            {
                return false;
            }

            SetFromScreen(this.screenGroupFiber19);

            return !screenGroupFiber19.EqualD(dbp.GroupFiber19);
        }

        #endregion




        private void FrmDbGroupFiber19_Load(object sender, EventArgs e)
        {

        }
        private void btnSetDef_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to reset all the scaling factors to their default values?")))
            {
                SetDefaults();
            }
        }
        /// <summary>
        /// Defaults are 0 fibers, which the label describes as "use default", 2 P-M hinges and
        /// hinge type "Fy Only".
        /// </summary>
        private void SetDefaults()
        {
            nudNoOfFibers.Value = 0;
            nudConnH.Value = 2;
            cmbPMHingeType.SelectedIndex = 0;
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ranges set here (fibers 0 to 36, hinges 0 to 3) bound every value that SetFromScreen
        /// can read.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblThSlip = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSF = new System.Windows.Forms.TabPage();
            this.cmbPMHingeType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudConnH = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudNoOfFibers = new System.Windows.Forms.NumericUpDown();
            this.btnSetDef = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabSF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudConnH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoOfFibers)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point(3, 240);
            this.pnlDbButtons.Margin = new System.Windows.Forms.Padding(2);
            this.pnlDbButtons.Size = new System.Drawing.Size(385, 60);
            // 
            // cmbNames
            // 
            this.cmbNames.Location = new System.Drawing.Point(47, 12);
            this.cmbNames.Margin = new System.Windows.Forms.Padding(2);
            this.cmbNames.Size = new System.Drawing.Size(129, 21);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(7, 11);
            this.lblName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblName.Size = new System.Drawing.Size(36, 20);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(183, 12);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(2);
            this.btnQuery.Size = new System.Drawing.Size(18, 20);
            // 
            // lblThSlip
            // 
            this.lblThSlip.Location = new System.Drawing.Point(22, 13);
            this.lblThSlip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblThSlip.Name = "lblThSlip";
            this.lblThSlip.Size = new System.Drawing.Size(186, 21);
            this.lblThSlip.TabIndex = 44;
            this.lblThSlip.Text = "Number of Fibers (0 for default)";
            this.lblThSlip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSF);
            this.tabControl1.Location = new System.Drawing.Point(10, 44);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(373, 181);
            this.tabControl1.TabIndex = 86;
            // 
            // tabSF
            // 
            this.tabSF.Controls.Add(this.cmbPMHingeType);
            this.tabSF.Controls.Add(this.label3);
            this.tabSF.Controls.Add(this.nudConnH);
            this.tabSF.Controls.Add(this.label1);
            this.tabSF.Controls.Add(this.nudNoOfFibers);
            this.tabSF.Controls.Add(this.btnSetDef);
            this.tabSF.Controls.Add(this.lblThSlip);
            this.tabSF.Location = new System.Drawing.Point(4, 22);
            this.tabSF.Margin = new System.Windows.Forms.Padding(2);
            this.tabSF.Name = "tabSF";
            this.tabSF.Padding = new System.Windows.Forms.Padding(2);
            this.tabSF.Size = new System.Drawing.Size(365, 155);
            this.tabSF.TabIndex = 0;
            this.tabSF.Text = "Control Parameters";
            this.tabSF.UseVisualStyleBackColor = true;
            // 
            // cmbPMHingeType
            // 
            this.cmbPMHingeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPMHingeType.FormattingEnabled = true;
            this.cmbPMHingeType.Items.AddRange(new object[] {
            "Fy Only",
            "Fy & Fu"});
            this.cmbPMHingeType.Location = new System.Drawing.Point(227, 81);
            this.cmbPMHingeType.Name = "cmbPMHingeType";
            this.cmbPMHingeType.Size = new System.Drawing.Size(117, 21);
            this.cmbPMHingeType.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(22, 82);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(186, 21);
            this.label3.TabIndex = 56;
            this.label3.Text = "P-M Hinge Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudConnH
            // 
            this.nudConnH.Location = new System.Drawing.Point(227, 48);
            this.nudConnH.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudConnH.Name = "nudConnH";
            this.nudConnH.Size = new System.Drawing.Size(120, 20);
            this.nudConnH.TabIndex = 53;
            this.nudConnH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(23, 48);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(199, 21);
            this.label1.TabIndex = 52;
            this.label1.Text = "Number of P-M Hinges";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudNoOfFibers
            // 
            this.nudNoOfFibers.Location = new System.Drawing.Point(226, 13);
            this.nudNoOfFibers.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.nudNoOfFibers.Name = "nudNoOfFibers";
            this.nudNoOfFibers.Size = new System.Drawing.Size(120, 20);
            this.nudNoOfFibers.TabIndex = 51;
            this.nudNoOfFibers.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNoOfFibers.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnSetDef
            // 
            this.btnSetDef.Location = new System.Drawing.Point(226, 117);
            this.btnSetDef.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetDef.Name = "btnSetDef";
            this.btnSetDef.Size = new System.Drawing.Size(118, 22);
            this.btnSetDef.TabIndex = 50;
            this.btnSetDef.Text = "Set Defaults";
            this.btnSetDef.Click += new System.EventHandler(this.btnSetDef_Click);
            // 
            // FrmDbGroupFiber19
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 301);
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmDbGroupFiber19";
            this.Text = "Group Fiber Hinge Element";
            this.Load += new System.EventHandler(this.FrmDbGroupFiber19_Load);
            this.Controls.SetChildIndex(this.pnlDbButtons, 0);
            this.Controls.SetChildIndex(this.cmbNames, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.btnQuery, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabSF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudConnH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoOfFibers)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
