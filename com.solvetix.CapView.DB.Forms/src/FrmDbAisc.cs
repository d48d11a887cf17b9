/*
 * Edits AISC sections in a grid of fields. Each field is bound to one SecAISC property, with a
 * pair of conversions between the stored value and the value shown in the user's unit system. The
 * string constructors attach a library and open the named section. The section constructor instead
 * hides the library buttons and the name list and fills the screen from that one object. In that
 * mode RefreshData does nothing, and closing the form writes the screen back into the object,
 * refusing to close when that fails.
 */
using System;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// AISC section table form. With a data base name it browses that section library (the
    /// program's library when none is given); with a section object it edits that section in
    /// place and keeps the edits when the form closes.
    /// </summary>
    public class FrmDbAisc : FrmDbFields
    {
        protected TabControl tabControl1;
        private TabPage tabSection;
        /// <summary>
        /// The section edited in place; null when the form browses a library.
        /// </summary>
        private SecAISC secInPlace;

        /// <summary>
        /// With no name, the chain ends with dbName null, so the form uses the library
        /// DbScreen.AiscProgram returns.
        /// </summary>
        public FrmDbAisc() : this((string)null)
        {
        }

        public FrmDbAisc(string name) : this(name, null)
        {
        }

        /// <summary>
        /// The library is chosen by GetNewDbSecAISC and assigned to DB before Open is called with
        /// the same name.
        /// </summary>
        public FrmDbAisc(string name, string dbName)
        {
            InitializeComponent();
            DB = GetNewDbSecAISC(name, dbName);
            Open(name);
        }

        /// <summary>
        /// Edits one object: the library buttons and the query button are hidden and the name list
        /// is disabled, so no other record can be chosen; the title name is the section's own.
        /// </summary>
        public FrmDbAisc(SecAISC sec)
        {
            InitializeComponent();
            secInPlace = sec;
            pnlDbButtons.Visible = false;
            cmbNames.Enabled = false;
            btnQuery.Visible = false;
            EntityName = sec.Name;
            SetToScreen(sec);
        }

        /// <summary>
        /// The library of the form with record name loaded: dbName's library, or the program's.
        /// </summary>
        protected virtual DbHasName GetNewDbSecAISC(string name, string dbName)
        {
            // With no data base name and a non-empty name, Get is called with that name on the
            // program's library, and that library is returned.
            if (dbName == null)
            {
                if (name != null && name.Length > 0)
                    DbScreen.AiscProgram.Get(name);
                return DbScreen.AiscProgram;
            }
            // Otherwise each form gets its own DbSecAISC for that name and data base.
            return new DbSecAISC(name, dbName);
        }

        protected override void AddFields()
        {
            // Each label ends with the unit of the current system, so its text matches the
            // converted value; fields with null converters, such as nt, are shown as stored.
            UnitSystem u = Unit;
            string len = " (" + u.GetLengthUnit() + ")";
            string area = " (" + u.GetAreaUnit() + ")";
            string vol = " (" + u.GetVolumeUnit() + ")";
            string moi = " (" + u.GetMomOfInertiaUnit() + ")";
            string str = " (" + u.GetStressUnit() + ")";
            Fields.AddInt<SecAISC>("Section Type", s => s.SecType, (s, v) => s.SecType = v);
            // Special characters are restored for display and replaced again when stored.
            Fields.Add<SecAISC>("Description", s => StringUtil.SpecialCharactersRestoration(s.Description),
                (s, v) => s.Description = StringUtil.SpecialCharactersReplacement(v));
            Fields.AddDouble<SecAISC>("Depth d" + len, s => s.D, (s, v) => s.D = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SecAISC>("Web Thickness tw" + len, s => s.Tw, (s, v) => s.Tw = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SecAISC>("Flange Width bf" + len, s => s.Bf, (s, v) => s.Bf = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SecAISC>("Flange Thickness tf" + len, s => s.Tf, (s, v) => s.Tf = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SecAISC>("k" + len, s => s.K, (s, v) => s.K = v, u.FromDbLength, u.ToDbLength);
            // Type 18 keeps Ri and Ra as plain ratios.
            Fields.Add<SecAISC>("ri (type 18: ratio)" + len,
                s => ObjectUtilText(s.SecType == 18 ? s.Ri : u.FromDbLength(s.Ri)),
                (s, v) => s.Ri = s.SecType == 18 ? double.Parse(v) : u.ToDbLength(double.Parse(v)));
            Fields.Add<SecAISC>("ra (type 18: ratio)" + len,
                s => ObjectUtilText(s.SecType == 18 ? s.Ra : u.FromDbLength(s.Ra)),
                (s, v) => s.Ra = s.SecType == 18 ? double.Parse(v) : u.ToDbLength(double.Parse(v)));
            Fields.AddDouble<SecAISC>("rt" + len, s => s.Rt, (s, v) => s.Rt = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SecAISC>("nt", s => s.Nt, (s, v) => s.Nt = v, null, null);
            Fields.AddDouble<SecAISC>("Yield Stress Fy" + str, s => s.Fy, (s, v) => s.Fy = v, u.FromDbStress, u.ToDbStress);
            Fields.AddDouble<SecAISC>("Yield Stress Fy3" + str, s => s.Fy3, (s, v) => s.Fy3 = v, u.FromDbStress, u.ToDbStress);
            Fields.AddInt<SecAISC>("SAW/ERW", s => s.SAW_ERW, (s, v) => s.SAW_ERW = v);
            Fields.AddDouble<SecAISC>("Area Ax" + area, s => s.Ax, (s, v) => s.Ax = v, u.FromDbArea, u.ToDbArea);
            Fields.AddDouble<SecAISC>("Shear Area Ay" + area, s => s.Ay, (s, v) => s.Ay = v, u.FromDbArea, u.ToDbArea);
            Fields.AddDouble<SecAISC>("Shear Area Az" + area, s => s.Az, (s, v) => s.Az = v, u.FromDbArea, u.ToDbArea);
            Fields.AddDouble<SecAISC>("Torsion Constant J" + moi, s => s.J, (s, v) => s.J = v, u.FromDbMomOfInertia, u.ToDbMomOfInertia);
            Fields.AddDouble<SecAISC>("Moment of Inertia I22" + moi, s => s.I22, (s, v) => s.I22 = v, u.FromDbMomOfInertia, u.ToDbMomOfInertia);
            Fields.AddDouble<SecAISC>("Moment of Inertia I33" + moi, s => s.I33, (s, v) => s.I33 = v, u.FromDbMomOfInertia, u.ToDbMomOfInertia);
            Fields.AddDouble<SecAISC>("Product of Inertia I23" + moi, s => s.I23, (s, v) => s.I23 = v, u.FromDbMomOfInertia, u.ToDbMomOfInertia);
            // Volumes are stored through the form's own ToDbVolume, not a method of the unit
            // system.
            Fields.AddDouble<SecAISC>("Torsion Elastic Modulus" + vol, s => s.JS, (s, v) => s.JS = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecAISC>("Torsion Plastic Modulus" + vol, s => s.JZ, (s, v) => s.JZ = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecAISC>("Elastic Section Modulus S22" + vol, s => s.S22, (s, v) => s.S22 = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecAISC>("Elastic Section Modulus S33" + vol, s => s.S33, (s, v) => s.S33 = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecAISC>("Plastic Section Modulus Z22" + vol, s => s.Z22, (s, v) => s.Z22 = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecAISC>("Plastic Section Modulus Z33" + vol, s => s.Z33, (s, v) => s.Z33 = v, u.FromDbVolume, ToDbVolume);
            Fields.AddDouble<SecAISC>("Wave Diameter" + len, s => s.WaveDiameter, (s, v) => s.WaveDiameter = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<SecAISC>("Display Diameter" + len, s => s.DisplayDiameter, (s, v) => s.DisplayDiameter = v, u.FromDbLength, u.ToDbLength);
        }

        private static string ObjectUtilText(double v)
        {
            // Gives ri and ra the same display text ObjectUtil uses for numbers.
            return com.solvetix.Objects.ObjectUtil.ToDisplayString(v);
        }

        private double ToDbVolume(double v)
        {
            // Inverts FromDbVolume by its factor for one unit: if FromDbVolume(1.0) gives 1000, an
            // entry of 2000 is stored as 2. This treats the conversion as a plain scale factor.
            return v / Unit.FromDbVolume(1.0);
        }

        public override void RefreshData()
        {
            // A section edited in place is not reloaded, so the screen is left as it is.
            if (secInPlace == null)
                base.RefreshData();
        }

        private void FrmDbAisc_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When SetFromScreen returns false, the close is cancelled and the form stays open.
            if (secInPlace != null && !SetFromScreen(secInPlace))
                e.Cancel = true;
        }

        /// <summary>
        /// Puts the base form's Fields grid inside the single Section Properties tab, filling it;
        /// the tab control is anchored on all four sides, so it grows with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSection = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabSection.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabSection);
            this.tabControl1.Location = new System.Drawing.Point(7, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(560, 210);
            this.tabControl1.TabIndex = 1;
            // 
            // tabSection
            // 
            this.tabSection.Controls.Add(this.Fields);
            this.tabSection.Name = "tabSection";
            this.tabSection.Text = "Section Properties";
            // 
            // Fields
            // 
            this.Fields.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // FrmDbAisc
            // 
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmDbAisc";
            this.Text = "AISC Section";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDbAisc_FormClosing);
            this.tabSection.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
