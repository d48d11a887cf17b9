/*
 * Edits the project's default member code check settings: Cm choice per axis, member and can/stub
 * yield stress, load factor, and K per axis. On load, the stress unit labels are set and
 * SetToScreen fills the controls from the current settings through GS. SetDataFromScreen copies
 * the controls into private fields, with stresses converted into database units. IsDataModified
 * and Save then work only from those fields, and Save writes them to GS.ProjProp. Reset only
 * refills the controls from GS.ProgProp, so it changes nothing stored by itself.
 */
namespace com.solvetix.CapView.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Objects;
    using Util;
    using UtilG;

    /// <summary>
    /// Dialog for project-wide code check defaults: combo indexes, yield stresses, load factor and
    /// K per axis, kept in fields between reading the screen and saving.
    /// </summary>
    public class FrmParamCodeCheck : FrmApplyCancel
    {
        /// <summary>
        /// Captured once when the form is built, so a unit change while the dialog is open is not
        /// picked up; labels and stress conversions all use this instance.
        /// </summary>
        public UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        public FrmParamCodeCheck()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Releases the components container when disposing from user code, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The base form owns btnApply and btnCancel; here they are only moved and resized. The
        /// designer texts "0.0", "1.0" and "0.9" are replaced by SetToScreen on load. Each
        /// SetChildIndex(x, 0) moves x to the front, so the last call, btnCancel, ends up
        /// frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmParamCodeCheck));
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cmbCmZ = new ComboBox();
            this.cmbCmY = new ComboBox();
            this.txtJointYieldStress = new TextBox();
            this.txtMemberYieldStress = new TextBox();
            this.txtLoadFactor = new TextBox();
            this.txtKz = new TextBox();
            this.txtKy = new TextBox();
            this.lblJointFy = new Label();
            this.lblMemberFy = new Label();
            this.label39 = new Label();
            this.label38 = new Label();
            this.label37 = new Label();
            this.label36 = new Label();
            this.label35 = new Label();
            this.label34 = new Label();
            this.label33 = new Label();
            this.btnReset = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(219, 359);
            this.btnCancel.Size = new Size(97, 23);
            // 
            // btnApply
            // 
            this.btnApply.Location = new Point(32, 359);
            this.btnApply.Size = new Size(104, 23);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbCmZ);
            this.groupBox1.Controls.Add(this.cmbCmY);
            this.groupBox1.Controls.Add(this.txtJointYieldStress);
            this.groupBox1.Controls.Add(this.txtMemberYieldStress);
            this.groupBox1.Controls.Add(this.txtLoadFactor);
            this.groupBox1.Controls.Add(this.txtKz);
            this.groupBox1.Controls.Add(this.txtKy);
            this.groupBox1.Controls.Add(this.lblJointFy);
            this.groupBox1.Controls.Add(this.lblMemberFy);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Location = new Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(332, 313);
            this.groupBox1.TabIndex = 99;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Member Code Check Data";
            // 
            // label2
            // 
            this.label2.Location = new Point(5, 205);
            this.label2.Name = "label2";
            this.label2.Size = new Size(36, 17);
            this.label2.TabIndex = 117;
            this.label2.Text = "Note:";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Location = new Point(41, 205);
            this.label1.Name = "label1";
            this.label1.Size = new Size(285, 97);
            this.label1.TabIndex = 116;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // cmbCmZ
            // 
            this.cmbCmZ.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCmZ.FormattingEnabled = true;
            this.cmbCmZ.Items.AddRange(new object[] { "A (0.85)", "B (0.6-0.4 M1/M2)", "C (1.0-0.4 fa/fe')", "D (1.0)", "E (User's Specified)" });
            this.cmbCmZ.Location = new Point(200, 172);
            this.cmbCmZ.Name = "cmbCmZ";
            this.cmbCmZ.Size = new Size(128, 21);
            this.cmbCmZ.TabIndex = 115;
            // 
            // cmbCmY
            // 
            this.cmbCmY.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCmY.FormattingEnabled = true;
            this.cmbCmY.Items.AddRange(new object[] { "A (0.85)", "B (0.6-0.4 M1/M2)", "C (1.0-0.4 fa/fe')", "D (1.0)", "E (User's Specified)" });
            this.cmbCmY.Location = new Point(56, 172);
            this.cmbCmY.Name = "cmbCmY";
            this.cmbCmY.Size = new Size(128, 21);
            this.cmbCmY.TabIndex = 114;
            // 
            // txtJointYieldStress
            // 
            this.txtJointYieldStress.Location = new Point(180, 78);
            this.txtJointYieldStress.Name = "txtJointYieldStress";
            this.txtJointYieldStress.Size = new Size(101, 20);
            this.txtJointYieldStress.TabIndex = 109;
            this.txtJointYieldStress.Text = "0.0";
            this.txtJointYieldStress.TextAlign = HorizontalAlignment.Center;
            // 
            // txtMemberYieldStress
            // 
            this.txtMemberYieldStress.Location = new Point(180, 46);
            this.txtMemberYieldStress.Name = "txtMemberYieldStress";
            this.txtMemberYieldStress.Size = new Size(101, 20);
            this.txtMemberYieldStress.TabIndex = 107;
            this.txtMemberYieldStress.Text = "0.0";
            this.txtMemberYieldStress.TextAlign = HorizontalAlignment.Center;
            // 
            // txtLoadFactor
            // 
            this.txtLoadFactor.Location = new Point(180, 18);
            this.txtLoadFactor.Name = "txtLoadFactor";
            this.txtLoadFactor.Size = new Size(101, 20);
            this.txtLoadFactor.TabIndex = 105;
            this.txtLoadFactor.Text = "1.0";
            this.txtLoadFactor.TextAlign = HorizontalAlignment.Center;
            // 
            // txtKz
            // 
            this.txtKz.Location = new Point(200, 134);
            this.txtKz.Name = "txtKz";
            this.txtKz.Size = new Size(128, 20);
            this.txtKz.TabIndex = 100;
            this.txtKz.Text = "0.9";
            this.txtKz.TextAlign = HorizontalAlignment.Center;
            // 
            // txtKy
            // 
            this.txtKy.Location = new Point(56, 134);
            this.txtKy.Name = "txtKy";
            this.txtKy.Size = new Size(128, 20);
            this.txtKy.TabIndex = 99;
            this.txtKy.Text = "0.9";
            this.txtKy.TextAlign = HorizontalAlignment.Center;
            // 
            // lblJointFy
            // 
            this.lblJointFy.Location = new Point(297, 78);
            this.lblJointFy.Name = "lblJointFy";
            this.lblJointFy.Size = new Size(35, 16);
            this.lblJointFy.TabIndex = 113;
            this.lblJointFy.Text = "ksf";
            // 
            // lblMemberFy
            // 
            this.lblMemberFy.Location = new Point(297, 54);
            this.lblMemberFy.Name = "lblMemberFy";
            this.lblMemberFy.Size = new Size(31, 16);
            this.lblMemberFy.TabIndex = 112;
            this.lblMemberFy.Text = "ksf";
            // 
            // label39
            // 
            this.label39.Location = new Point(16, 73);
            this.label39.Name = "label39";
            this.label39.Size = new Size(145, 33);
            this.label39.TabIndex = 108;
            this.label39.Text = "Can/Stub Fy (also for Joint Code Check)*";
            // 
            // label38
            // 
            this.label38.Location = new Point(16, 46);
            this.label38.Name = "label38";
            this.label38.Size = new Size(159, 19);
            this.label38.TabIndex = 106;
            this.label38.Text = "Member Fy (mid-section)*";
            // 
            // label37
            // 
            this.label37.Location = new Point(16, 22);
            this.label37.Name = "label37";
            this.label37.Size = new Size(96, 16);
            this.label37.TabIndex = 104;
            this.label37.Text = "Load Factor";
            // 
            // label36
            // 
            this.label36.Location = new Point(16, 174);
            this.label36.Name = "label36";
            this.label36.Size = new Size(32, 16);
            this.label36.TabIndex = 103;
            this.label36.Text = "Cm:";
            // 
            // label35
            // 
            this.label35.Location = new Point(256, 102);
            this.label35.Name = "label35";
            this.label35.Size = new Size(24, 23);
            this.label35.TabIndex = 102;
            this.label35.Text = "Z";
            this.label35.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.Location = new Point(112, 102);
            this.label34.Name = "label34";
            this.label34.Size = new Size(24, 23);
            this.label34.TabIndex = 101;
            this.label34.Text = "Y";
            this.label34.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.Location = new Point(16, 142);
            this.label33.Name = "label33";
            this.label33.Size = new Size(32, 16);
            this.label33.TabIndex = 98;
            this.label33.Text = "K:";
            // 
            // btnReset
            // 
            this.btnReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnReset.Location = new Point(32, 328);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(290, 23);
            this.btnReset.TabIndex = 101;
            this.btnReset.Text = "&Reset to Program Defaults";
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // FrmParamCodeCheck
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(347, 389);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnReset);
            this.Name = "FrmParamCodeCheck";
            this.Text = "Default Code Check Parameters";
            this.Load += new EventHandler(this.FrmParamCodeCheck_Load);
            this.Controls.SetChildIndex(this.btnReset, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reset reads program defaults (ProgProp) only onto the screen; nothing is stored until
        /// Apply runs SetDataFromScreen and Save.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Uses the same fallbacks as SetToScreen, so a missing program default shows the same
            // value an unset project would.
            SetCMY(GS.ProgProp.GetInt(CapPropList.CC_CM_Y, 0));
            SetCMZ(GS.ProgProp.GetInt(CapPropList.CC_CM_Z, 0));
            SetMemberFy(GS.ProgProp.GetDouble(CapPropList.CC_MEMBER_YIELD_STRESS, 0.0));
            SetJointFy(GS.ProgProp.GetDouble(CapPropList.CC_JOINT_YIELD_STRESS, 0.0));
            SetLoadFactor(GS.ProgProp.GetDouble(CapPropList.CC_LOAD_FACTOR, 0.0));
            SetKy(GS.ProgProp.GetDouble(CapPropList.CC_K_Y, 0.9));
            SetKz(GS.ProgProp.GetDouble(CapPropList.CC_K_Z, 0.9));
        }
        /// <summary>
        /// Every number shown in the dialog passes through this one formatter, so the stresses and
        /// factors are formatted alike.
        /// </summary>
        public string ToDisplayString(object data)
        {
            return com.solvetix.Objects.ObjectUtil.ToDisplayString(data);
        }


        /// <summary>
        /// Compares the fields, not the controls, against the current settings, so it is only
        /// meaningful after SetDataFromScreen has filled them; the first difference returns early.
        /// </summary>
        protected override bool IsDataModified()
        {
            // Fallbacks here must match those in SetToScreen and btnReset_Click, or an untouched
            // dialog reports a change.
            if (this.cmy != GS.GetInt(CapPropList.CC_CM_Y, 0))
            {
                // No tolerance is needed for the indexes because they are whole numbers; a cleared
                // selection gives -1, which differs from any stored index from 0 to 4.
                return true;
            }
            if (this.cmz != GS.GetInt(CapPropList.CC_CM_Z, 0))
            {
                return true;
            }
            // Stresses are compared in database units, since GetMemberFy and GetJointFy convert
            // out of the display unit.
            if (!EqualD(this.memberFy, GS.GetDouble(CapPropList.CC_MEMBER_YIELD_STRESS, 0.0)))
            {
                return true;
            }
            if (!EqualD(this.jointFy, GS.GetDouble(CapPropList.CC_JOINT_YIELD_STRESS, 0.0)))
            {
                return true;
            }
            if (!EqualD(this.loadFactor, GS.GetDouble(CapPropList.CC_LOAD_FACTOR, 0.0)))
            {
                return true;
            }
            if (!EqualD(this.ky, GS.GetDouble(CapPropList.CC_K_Y, 0.9)))
            {
                return true;
            }
            return !EqualD(this.kz, GS.GetDouble(CapPropList.CC_K_Z, 0.9));
        }


        /// <summary>
        /// Writes to the project properties, so values apply to this project rather than the
        /// program defaults that Reset reads.
        /// </summary>
        protected override void Save()
        {
            // Stresses are written in database units exactly as SetDataFromScreen left them, so no
            // unit conversion happens here.
            GS.ProjProp.Put(CapPropList.CC_CM_Y, this.cmy);
            GS.ProjProp.Put(CapPropList.CC_CM_Z, this.cmz);
            GS.ProjProp.Put(CapPropList.CC_MEMBER_YIELD_STRESS, this.memberFy);
            GS.ProjProp.Put(CapPropList.CC_JOINT_YIELD_STRESS, this.jointFy);
            GS.ProjProp.Put(CapPropList.CC_LOAD_FACTOR, this.loadFactor);
            GS.ProjProp.Put(CapPropList.CC_K_Y, this.ky);
            GS.ProjProp.Put(CapPropList.CC_K_Z, this.kz);
        }

        /// <summary>
        /// Returns -1 when nothing is selected; that index is stored as is.
        /// </summary>
        private int GetCMY()
        {
            return this.cmbCmY.SelectedIndex;
        }

        /// <summary>
        /// Same rule as GetCMY for the Z axis combo; its index order matches cmbCmY, since both
        /// combos hold the same A to E items.
        /// </summary>
        private int GetCMZ()
        {
            return this.cmbCmZ.SelectedIndex;
        }

        /// <summary>
        /// Treats the text as a value in the display unit and converts it with the same UnitSystem
        /// that SetJointFy used. A stress shown and left unedited therefore comes back close to its
        /// stored value, with only the formatting rounding in between.
        /// </summary>
        private double GetJointFy()
        {
            return this.unit.ToDbStress(this.txtJointYieldStress.Text);
        }

        private double GetMemberFy()
        {
            return this.unit.ToDbStress(this.txtMemberYieldStress.Text);
        }

        /// <summary>
        /// Parses with the current culture; text that is not a number throws and is caught in
        /// SetDataFromScreen.
        /// </summary>
        private double GetKy()
        {
            return double.Parse(this.txtKy.Text);
        }

        /// <summary>
        /// Same parsing rule as GetKy, for the Z axis.
        /// </summary>
        private double GetKz()
        {
            return double.Parse(this.txtKz.Text);
        }

        /// <summary>
        /// Same parsing rule as GetKy; the parsed factor is stored without further conversion.
        /// </summary>
        private double GetLoadFactor()
        {
            return double.Parse(this.txtLoadFactor.Text);
        }

        /// <summary>
        /// Unit labels are set before SetToScreen so the converted stresses appear beside the
        /// matching unit name.
        /// </summary>
        private void FrmParamCodeCheck_Load(object sender, EventArgs e)
        {
            // The unit name comes from the UnitSystem captured at construction, so it always
            // matches the conversions in SetJointFy and SetMemberFy.
            string stressUnit = this.unit.GetStressUnit();
            this.lblJointFy.Text = stressUnit;
            this.lblMemberFy.Text = stressUnit;
            this.SetToScreen();
        }


        /// <summary>
        /// Any parse or conversion failure reports and returns false, leaving some fields already
        /// overwritten by the values read before the failure.
        /// </summary>
        protected override bool SetDataFromScreen()
        {
            try
            {
                // The combo indexes are read first and cannot fail. Only the later stress and
                // double reads can throw, so after a failure the Cm fields already hold new
                // values.
                this.cmy = this.GetCMY();
                this.cmz = this.GetCMZ();
                this.memberFy = this.GetMemberFy();
                this.jointFy = this.GetJointFy();
                this.loadFactor = this.GetLoadFactor();
                this.ky = this.GetKy();
                this.kz = this.GetKz();
            }
            catch (Exception exp)
            {
                // Returning false leaves the caller to keep the dialog open; the partly updated
                // fields are not saved by this method.
                MessageUtil.NotSaveBadData(exp);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Index order follows the combo items A to E, so 0 is A (0.85) and 4 is E; an index
        /// outside 0..4 throws.
        /// </summary>
        private void SetCMY(int no)
        {
            this.cmbCmY.SelectedIndex = no;
        }

        /// <summary>
        /// Same index rule as SetCMY, for the Z axis combo.
        /// </summary>
        private void SetCMZ(int no)
        {
            this.cmbCmZ.SelectedIndex = no;
        }

        /// <summary>
        /// Stored in database units; converted to the display unit before formatting.
        /// </summary>
        private void SetJointFy(double fy)
        {
            this.txtJointYieldStress.Text = this.ToDisplayString(this.unit.FromDbStress(fy));
        }

        /// <summary>
        /// K is dimensionless, so unlike the stresses it is shown with no unit conversion.
        /// </summary>
        private void SetKy(double val)
        {
            this.txtKy.Text = this.ToDisplayString(val);
        }

        private void SetKz(double val)
        {
            this.txtKz.Text = this.ToDisplayString(val);
        }

        /// <summary>
        /// The load factor is also shown without conversion; a stored 1.5 appears as whatever
        /// ToDisplayString makes of 1.5.
        /// </summary>
        private void SetLoadFactor(double val)
        {
            this.txtLoadFactor.Text = this.ToDisplayString(val);
        }

        /// <summary>
        /// Mirrors SetJointFy for the mid-section stress; the value is converted from database
        /// units and then formatted.
        /// </summary>
        private void SetMemberFy(double fy)
        {
            this.txtMemberYieldStress.Text = this.ToDisplayString(this.unit.FromDbStress(fy));
        }

        /// <summary>
        /// Reads through GS rather than ProgProp, and must keep the same fallbacks as
        /// IsDataModified. For example, with no CC_K_Y stored, the screen shows 0.9 and
        /// IsDataModified compares against 0.9, so it reports no change.
        /// </summary>
        private void SetToScreen()
        {
            this.SetCMY(GS.GetInt(CapPropList.CC_CM_Y, 0));
            this.SetCMZ(GS.GetInt(CapPropList.CC_CM_Z, 0));
            this.SetMemberFy(GS.GetDouble(CapPropList.CC_MEMBER_YIELD_STRESS, 0.0));
            this.SetJointFy(GS.GetDouble(CapPropList.CC_JOINT_YIELD_STRESS, 0.0));
            this.SetLoadFactor(GS.GetDouble(CapPropList.CC_LOAD_FACTOR, 0.0));
            this.SetKy(GS.GetDouble(CapPropList.CC_K_Y, 0.9));
            this.SetKz(GS.GetDouble(CapPropList.CC_K_Z, 0.9));
        }

        /// <summary>
        /// Declared but never assigned here, so Dispose finds it null.
        /// </summary>
        private Container components;
        private GroupBox groupBox1;
        private TextBox txtJointYieldStress;
        private TextBox txtMemberYieldStress;
        private TextBox txtLoadFactor;
        private TextBox txtKz;
        private TextBox txtKy;
        private Label lblJointFy;
        private Label lblMemberFy;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private Button btnReset;
        private ComboBox cmbCmY;
        private ComboBox cmbCmZ;
        private Label label1;
        private Label label2;
        /// <summary>
        /// The field values below are filled only by SetDataFromScreen and read by IsDataModified
        /// and Save. Until the first successful read, they hold zero.
        /// </summary>
        private int cmy;
        private int cmz;
        private double memberFy;
        private double jointFy;
        private double loadFactor;
        private double ky;
        private double kz;
    }
}
