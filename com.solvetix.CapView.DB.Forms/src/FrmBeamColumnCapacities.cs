/*
 * Shows a member's stiffness slopes and its yield and plastic capacities in read-only text boxes,
 * converted from database units into a unit system picked in the dialog. On Load the form sets the
 * labels, fills the unit combo, builds one MatBeamColumn from the member's section and material,
 * and writes its values through SetMBC. After that, each combo change goes through
 * LocalUnitChanged, which updates LocalUnit, relabels the fields and refills them from the same
 * MBC. MBC and LocalUnit are the shared state, and MBC is null until Load runs, so nothing may
 * call SetMBC(MBC) before Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using com.solvetix.Objects;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

using com.solvetix.CapView.DB.Objects;



namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Read-only dialog showing a member's stiffness slopes and its yield and plastic capacities,
    /// converted from database units into a unit system chosen in the dialog.
    /// </summary>
    public class FrmBeamColumnCapacities : FrmCapBase
    {
        /// <summary>
        /// GMat and Mem come from the constructor. MBC is built once in Load from both and reused
        /// for every unit change, so switching units only reconverts the values and never rebuilds
        /// the section.
        /// </summary>
        GenericMaterial GMat;
        DrGenericMember Mem;
        MatBeamColumn MBC;

        private IContainer components = null;
        private TextBox txtEI1;
        private Label lblEI;
        private TextBox txtEA1;
        private Label lblEA;
        private TextBox txtGJ1;
        private Label lblGJ;
        private Label label2;
        private Label label5;
        private TextBox txtEI2;
        private TextBox txtEA2;
        private TextBox txtGJ2;
        private Label label6;
        private TextBox txtEI3;
        private TextBox txtEA3;
        private TextBox txtGJ3;
        private TabControl tabControl1;
        private TabPage tabStifness;
        private TabPage tabCap;
        private Label label7;
        private Label lblTorsion;
        private TextBox txtT1;
        private Label lblAxial;
        private TextBox txtAF1;
        private Label label10;
        private Label lblMoment;
        private TextBox txtMy2;
        private TextBox txtMy1;
        private TextBox txtAF2;
        private TextBox txtT2;
        private Button btnDone;
        private ComboBox cmbLocalUnit;
        private Label label18;
        private TextBox txtEIZ3;
        private Label lblEIz;
        private TextBox txtEIZ2;
        private TextBox txtEIz1;
        private Label lblMz;
        private TextBox txtMz2;
        private TextBox txtMz1;


        /// <summary>
        /// Read from the stored unit-system property when the form is created, and used only to
        /// seed LocalUnit.Current in the constructor.
        /// </summary>
        protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
        /// <summary>
        /// Kept separate from Unit so that changing the combo only affects this dialog's display.
        /// </summary>
        private UnitSystem LocalUnit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

        /// <summary>
        /// Nothing is converted here; the boxes keep their "0.0" placeholders until Load runs.
        /// </summary>
        public FrmBeamColumnCapacities(DrGenericMember member, GenericMaterial gmat)
        {
            Mem = member;
            GMat = gmat;
            InitializeComponent();
            LocalUnit.Current = Unit.Current;


        }

        private void FrmBeamColumnCapacities_Load(object sender, EventArgs e)
        {
            // The labels can be set this early because the constructor has already given LocalUnit
            // its starting unit.
            refreshUnitLabels();

            cmbLocalUnit.Items.AddRange(UnitSystem.Names);
            // Setting the index raises SelectedIndexChanged. Because it equals LocalUnit.Current,
            // LocalUnitChanged returns early, which matters because MBC is not built until below.
            cmbLocalUnit.SelectedIndex = LocalUnit.Current;

            // SecType 0 uses the member's tube, 2 looks up a general section by name, and any
            // other value uses the AISC section at the midpoint.
            if (Mem.SecType == 0)
            {
                MBC = new MatBeamColumn(GMat, Mem.DamageReduction, Mem.Tube);
            }
            else if (Mem.SecType == 2)
            {
                // The section is looked up through DbScreen.SecGen by the member's SecName before
                // the MatBeamColumn is built from it.
                SecGeneral sg = DbScreen.SecGen.GetSecGeneral(Mem.SecName);
                MBC = new MatBeamColumn(GMat, Mem.DamageReduction, sg);
            }
            else
            {
                SecAISC aisc = Mem.GetAiscExpandedAtMidPoint();
                MBC = new MatBeamColumn(GMat, Mem.DamageReduction, aisc);
            }

            // This runs after the combo is filled, so the first fill uses the unit already shown
            // in the combo.
            SetMBC(MBC);

        }

        private void refreshUnitLabels()
        {
            // Each unit string carries the closing parenthesis for labels whose text ends in " (".
            string rot = LocalUnit.GetRotForceUnit() + ")";
            string mom = LocalUnit.GetMomentUnit() + ")";
            string f = LocalUnit.GetForceUnit() + ")";
            // For example, lblEA becomes "EA (" plus the force unit plus ")", which matches the
            // FromDbForce conversion that SetMBC uses for the EA boxes.
            lblEI.Text = "EI22 (" + rot;
            lblEIz.Text = "EI33 (" + rot;
            lblGJ.Text = "GJ (" + rot;
            lblEA.Text = "EA (" + f;

            lblAxial.Text = "Axial Force (" + f;
            lblMoment.Text = "Moment22 (" + mom;
            lblMz.Text = "Moment33 (" + mom;
            lblTorsion.Text = "Torsion (" + mom;
        }

        /// <summary>
        /// Values are held in database units and converted again on every call, so this must rerun
        /// after LocalUnit changes. Stiffness A/B/C fill the elastic, 2nd and 3rd slope columns.
        /// My, Mz and T use X/Y, and AF uses A/B, for the yield and plastic columns.
        /// </summary>
        private void SetMBC(MatBeamColumn mbc)
        {
            txtEI1.Text = LocalUnit.FromDbRotForce(mbc.EIy.A).ToDisplayString();
            txtEI2.Text = LocalUnit.FromDbRotForce(mbc.EIy.B).ToDisplayString();
            txtEI3.Text = LocalUnit.FromDbRotForce(mbc.EIy.C).ToDisplayString();
            txtEIz1.Text = LocalUnit.FromDbRotForce(mbc.EIz.A).ToDisplayString();
            txtEIZ2.Text = LocalUnit.FromDbRotForce(mbc.EIz.B).ToDisplayString();
            txtEIZ3.Text = LocalUnit.FromDbRotForce(mbc.EIz.C).ToDisplayString();

            txtGJ1.Text = LocalUnit.FromDbRotForce(mbc.GJ.A).ToDisplayString();
            txtGJ2.Text = LocalUnit.FromDbRotForce(mbc.GJ.B).ToDisplayString();
            txtGJ3.Text = LocalUnit.FromDbRotForce(mbc.GJ.C).ToDisplayString();

            // Axial stiffness and axial force use the force conversion. Bending and torsional
            // stiffness use the rotational-force conversion, and the capacities use the moment
            // conversion, so each box's unit matches its label.
            txtEA1.Text = LocalUnit.FromDbForce(mbc.EA.A).ToDisplayString();
            txtEA2.Text = LocalUnit.FromDbForce(mbc.EA.B).ToDisplayString();
            txtEA3.Text = LocalUnit.FromDbForce(mbc.EA.C).ToDisplayString();

            txtMy1.Text = LocalUnit.FromDbMoment(mbc.My.X).ToDisplayString();
            txtMy2.Text = LocalUnit.FromDbMoment(mbc.My.Y).ToDisplayString();

            txtMz1.Text = LocalUnit.FromDbMoment(mbc.Mz.X).ToDisplayString();
            txtMz2.Text = LocalUnit.FromDbMoment(mbc.Mz.Y).ToDisplayString();

            txtT1.Text = LocalUnit.FromDbMoment(mbc.T.X).ToDisplayString();
            txtT2.Text = LocalUnit.FromDbMoment(mbc.T.Y).ToDisplayString();

            txtAF1.Text = LocalUnit.FromDbForce(mbc.AF.A).ToDisplayString();
            txtAF2.Text = LocalUnit.FromDbForce(mbc.AF.B).ToDisplayString();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Close() also covers a modeless dialog, where the button's Cancel DialogResult alone
            // would not close the form.
            Close();
        }

        private void cmbLocalUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo items are UnitSystem.Names in order, so the selected index is used
            // directly as the unit code.
            LocalUnitChanged(cmbLocalUnit.SelectedIndex);
        }


        private void LocalUnitChanged(int newUnit)
        {
            // This skips redundant redraws, including the one raised during Load.
            if (LocalUnit.Current == newUnit)
                return;
            // Current is set before relabeling and refilling because both steps read LocalUnit.
            LocalUnit.Current = newUnit;
            refreshUnitLabels();
            SetMBC(MBC);
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing, the designer container is released before the base form disposes
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every value box is ReadOnly and starts at "0.0" until SetMBC fills it. This method also
        /// wires Load, the Done button and the combo's SelectedIndexChanged. It sets btnDone as the
        /// CancelButton, so pressing Escape triggers it as well. Layout is suspended while the
        /// controls are placed and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtEI1 = new TextBox();
            this.lblEI = new Label();
            this.txtEA1 = new TextBox();
            this.lblEA = new Label();
            this.txtGJ1 = new TextBox();
            this.lblGJ = new Label();
            this.label2 = new Label();
            this.label5 = new Label();
            this.txtEI2 = new TextBox();
            this.txtEA2 = new TextBox();
            this.txtGJ2 = new TextBox();
            this.label6 = new Label();
            this.txtEI3 = new TextBox();
            this.txtEA3 = new TextBox();
            this.txtGJ3 = new TextBox();
            this.tabControl1 = new TabControl();
            this.tabStifness = new TabPage();
            this.txtEIZ3 = new TextBox();
            this.lblEIz = new Label();
            this.txtEIZ2 = new TextBox();
            this.txtEIz1 = new TextBox();
            this.tabCap = new TabPage();
            this.lblMz = new Label();
            this.txtMz2 = new TextBox();
            this.txtMz1 = new TextBox();
            this.label7 = new Label();
            this.lblTorsion = new Label();
            this.txtT1 = new TextBox();
            this.lblAxial = new Label();
            this.txtAF1 = new TextBox();
            this.label10 = new Label();
            this.lblMoment = new Label();
            this.txtMy2 = new TextBox();
            this.txtMy1 = new TextBox();
            this.txtAF2 = new TextBox();
            this.txtT2 = new TextBox();
            this.btnDone = new Button();
            this.cmbLocalUnit = new ComboBox();
            this.label18 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabStifness.SuspendLayout();
            this.tabCap.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtEI1
            // 
            this.txtEI1.Location = new Point(98, 46);
            this.txtEI1.Margin = new Padding(2, 2, 2, 2);
            this.txtEI1.Name = "txtEI1";
            this.txtEI1.ReadOnly = true;
            this.txtEI1.Size = new Size(77, 20);
            this.txtEI1.TabIndex = 30;
            this.txtEI1.Text = "0.0";
            this.txtEI1.TextAlign = HorizontalAlignment.Center;
            // 
            // lblEI
            // 
            this.lblEI.Location = new Point(14, 46);
            this.lblEI.Margin = new Padding(2, 0, 2, 0);
            this.lblEI.Name = "lblEI";
            this.lblEI.Size = new Size(73, 22);
            this.lblEI.TabIndex = 29;
            this.lblEI.Text = "EI22 (";
            // 
            // txtEA1
            // 
            this.txtEA1.Location = new Point(95, 150);
            this.txtEA1.Margin = new Padding(2, 2, 2, 2);
            this.txtEA1.Name = "txtEA1";
            this.txtEA1.ReadOnly = true;
            this.txtEA1.Size = new Size(77, 20);
            this.txtEA1.TabIndex = 28;
            this.txtEA1.Text = "0.0";
            this.txtEA1.TextAlign = HorizontalAlignment.Center;
            // 
            // lblEA
            // 
            this.lblEA.Location = new Point(14, 150);
            this.lblEA.Margin = new Padding(2, 0, 2, 0);
            this.lblEA.Name = "lblEA";
            this.lblEA.Size = new Size(73, 22);
            this.lblEA.TabIndex = 27;
            this.lblEA.Text = "EA (";
            // 
            // txtGJ1
            // 
            this.txtGJ1.Location = new Point(96, 115);
            this.txtGJ1.Margin = new Padding(2, 2, 2, 2);
            this.txtGJ1.Name = "txtGJ1";
            this.txtGJ1.ReadOnly = true;
            this.txtGJ1.Size = new Size(77, 20);
            this.txtGJ1.TabIndex = 24;
            this.txtGJ1.Text = "0.0";
            this.txtGJ1.TextAlign = HorizontalAlignment.Center;
            // 
            // lblGJ
            // 
            this.lblGJ.Location = new Point(14, 115);
            this.lblGJ.Margin = new Padding(2, 0, 2, 0);
            this.lblGJ.Name = "lblGJ";
            this.lblGJ.Size = new Size(73, 22);
            this.lblGJ.TabIndex = 23;
            this.lblGJ.Text = "GJ (";
            // 
            // label2
            // 
            this.label2.Location = new Point(95, 14);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(78, 22);
            this.label2.TabIndex = 31;
            this.label2.Text = "Intial (Elastic)";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Location = new Point(187, 14);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(74, 22);
            this.label5.TabIndex = 35;
            this.label5.Text = "2nd Slope";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtEI2
            // 
            this.txtEI2.Location = new Point(187, 46);
            this.txtEI2.Margin = new Padding(2, 2, 2, 2);
            this.txtEI2.Name = "txtEI2";
            this.txtEI2.ReadOnly = true;
            this.txtEI2.Size = new Size(77, 20);
            this.txtEI2.TabIndex = 34;
            this.txtEI2.Text = "0.0";
            this.txtEI2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtEA2
            // 
            this.txtEA2.Location = new Point(184, 150);
            this.txtEA2.Margin = new Padding(2, 2, 2, 2);
            this.txtEA2.Name = "txtEA2";
            this.txtEA2.ReadOnly = true;
            this.txtEA2.Size = new Size(77, 20);
            this.txtEA2.TabIndex = 33;
            this.txtEA2.Text = "0.0";
            this.txtEA2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtGJ2
            // 
            this.txtGJ2.Location = new Point(185, 115);
            this.txtGJ2.Margin = new Padding(2, 2, 2, 2);
            this.txtGJ2.Name = "txtGJ2";
            this.txtGJ2.ReadOnly = true;
            this.txtGJ2.Size = new Size(77, 20);
            this.txtGJ2.TabIndex = 32;
            this.txtGJ2.Text = "0.0";
            this.txtGJ2.TextAlign = HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Location = new Point(273, 14);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(78, 22);
            this.label6.TabIndex = 39;
            this.label6.Text = "3rd Slope";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtEI3
            // 
            this.txtEI3.Location = new Point(275, 46);
            this.txtEI3.Margin = new Padding(2, 2, 2, 2);
            this.txtEI3.Name = "txtEI3";
            this.txtEI3.ReadOnly = true;
            this.txtEI3.Size = new Size(77, 20);
            this.txtEI3.TabIndex = 38;
            this.txtEI3.Text = "0.0";
            this.txtEI3.TextAlign = HorizontalAlignment.Center;
            // 
            // txtEA3
            // 
            this.txtEA3.Location = new Point(273, 150);
            this.txtEA3.Margin = new Padding(2, 2, 2, 2);
            this.txtEA3.Name = "txtEA3";
            this.txtEA3.ReadOnly = true;
            this.txtEA3.Size = new Size(77, 20);
            this.txtEA3.TabIndex = 37;
            this.txtEA3.Text = "0.0";
            this.txtEA3.TextAlign = HorizontalAlignment.Center;
            // 
            // txtGJ3
            // 
            this.txtGJ3.Location = new Point(274, 115);
            this.txtGJ3.Margin = new Padding(2, 2, 2, 2);
            this.txtGJ3.Name = "txtGJ3";
            this.txtGJ3.ReadOnly = true;
            this.txtGJ3.Size = new Size(77, 20);
            this.txtGJ3.TabIndex = 36;
            this.txtGJ3.Text = "0.0";
            this.txtGJ3.TextAlign = HorizontalAlignment.Center;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabStifness);
            this.tabControl1.Controls.Add(this.tabCap);
            this.tabControl1.Location = new Point(9, 10);
            this.tabControl1.Margin = new Padding(2, 2, 2, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(374, 210);
            this.tabControl1.TabIndex = 40;
            // 
            // tabStifness
            // 
            this.tabStifness.Controls.Add(this.txtEIZ3);
            this.tabStifness.Controls.Add(this.lblEIz);
            this.tabStifness.Controls.Add(this.txtEIZ2);
            this.tabStifness.Controls.Add(this.txtEIz1);
            this.tabStifness.Controls.Add(this.label2);
            this.tabStifness.Controls.Add(this.label6);
            this.tabStifness.Controls.Add(this.lblGJ);
            this.tabStifness.Controls.Add(this.txtEI3);
            this.tabStifness.Controls.Add(this.txtGJ1);
            this.tabStifness.Controls.Add(this.txtEA3);
            this.tabStifness.Controls.Add(this.lblEA);
            this.tabStifness.Controls.Add(this.txtGJ3);
            this.tabStifness.Controls.Add(this.txtEA1);
            this.tabStifness.Controls.Add(this.label5);
            this.tabStifness.Controls.Add(this.lblEI);
            this.tabStifness.Controls.Add(this.txtEI2);
            this.tabStifness.Controls.Add(this.txtEI1);
            this.tabStifness.Controls.Add(this.txtEA2);
            this.tabStifness.Controls.Add(this.txtGJ2);
            this.tabStifness.Location = new Point(4, 22);
            this.tabStifness.Margin = new Padding(2, 2, 2, 2);
            this.tabStifness.Name = "tabStifness";
            this.tabStifness.Padding = new Padding(2, 2, 2, 2);
            this.tabStifness.Size = new Size(366, 184);
            this.tabStifness.TabIndex = 0;
            this.tabStifness.Text = "Stiffness";
            this.tabStifness.UseVisualStyleBackColor = true;
            // 
            // txtEIZ3
            // 
            this.txtEIZ3.Location = new Point(274, 80);
            this.txtEIZ3.Margin = new Padding(2, 2, 2, 2);
            this.txtEIZ3.Name = "txtEIZ3";
            this.txtEIZ3.ReadOnly = true;
            this.txtEIZ3.Size = new Size(77, 20);
            this.txtEIZ3.TabIndex = 43;
            this.txtEIZ3.Text = "0.0";
            this.txtEIZ3.TextAlign = HorizontalAlignment.Center;
            // 
            // lblEIz
            // 
            this.lblEIz.Location = new Point(14, 80);
            this.lblEIz.Margin = new Padding(2, 0, 2, 0);
            this.lblEIz.Name = "lblEIz";
            this.lblEIz.Size = new Size(73, 22);
            this.lblEIz.TabIndex = 40;
            this.lblEIz.Text = "EI33 (";
            // 
            // txtEIZ2
            // 
            this.txtEIZ2.Location = new Point(185, 80);
            this.txtEIZ2.Margin = new Padding(2, 2, 2, 2);
            this.txtEIZ2.Name = "txtEIZ2";
            this.txtEIZ2.ReadOnly = true;
            this.txtEIZ2.Size = new Size(77, 20);
            this.txtEIZ2.TabIndex = 42;
            this.txtEIZ2.Text = "0.0";
            this.txtEIZ2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtEIz1
            // 
            this.txtEIz1.Location = new Point(96, 80);
            this.txtEIz1.Margin = new Padding(2, 2, 2, 2);
            this.txtEIz1.Name = "txtEIz1";
            this.txtEIz1.ReadOnly = true;
            this.txtEIz1.Size = new Size(77, 20);
            this.txtEIz1.TabIndex = 41;
            this.txtEIz1.Text = "0.0";
            this.txtEIz1.TextAlign = HorizontalAlignment.Center;
            // 
            // tabCap
            // 
            this.tabCap.Controls.Add(this.lblMz);
            this.tabCap.Controls.Add(this.txtMz2);
            this.tabCap.Controls.Add(this.txtMz1);
            this.tabCap.Controls.Add(this.label7);
            this.tabCap.Controls.Add(this.lblTorsion);
            this.tabCap.Controls.Add(this.txtT1);
            this.tabCap.Controls.Add(this.lblAxial);
            this.tabCap.Controls.Add(this.txtAF1);
            this.tabCap.Controls.Add(this.label10);
            this.tabCap.Controls.Add(this.lblMoment);
            this.tabCap.Controls.Add(this.txtMy2);
            this.tabCap.Controls.Add(this.txtMy1);
            this.tabCap.Controls.Add(this.txtAF2);
            this.tabCap.Controls.Add(this.txtT2);
            this.tabCap.Location = new Point(4, 22);
            this.tabCap.Margin = new Padding(2, 2, 2, 2);
            this.tabCap.Name = "tabCap";
            this.tabCap.Padding = new Padding(2, 2, 2, 2);
            this.tabCap.Size = new Size(366, 184);
            this.tabCap.TabIndex = 1;
            this.tabCap.Text = "Capacities";
            this.tabCap.UseVisualStyleBackColor = true;
            // 
            // lblMz
            // 
            this.lblMz.Location = new Point(15, 72);
            this.lblMz.Margin = new Padding(2, 0, 2, 0);
            this.lblMz.Name = "lblMz";
            this.lblMz.Size = new Size(121, 18);
            this.lblMz.TabIndex = 47;
            this.lblMz.Text = "Moment33 (";
            this.lblMz.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtMz2
            // 
            this.txtMz2.Location = new Point(244, 72);
            this.txtMz2.Margin = new Padding(2, 2, 2, 2);
            this.txtMz2.Name = "txtMz2";
            this.txtMz2.ReadOnly = true;
            this.txtMz2.Size = new Size(91, 20);
            this.txtMz2.TabIndex = 49;
            this.txtMz2.Text = "0.0";
            this.txtMz2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtMz1
            // 
            this.txtMz1.Location = new Point(140, 72);
            this.txtMz1.Margin = new Padding(2, 2, 2, 2);
            this.txtMz1.Name = "txtMz1";
            this.txtMz1.ReadOnly = true;
            this.txtMz1.Size = new Size(91, 20);
            this.txtMz1.TabIndex = 48;
            this.txtMz1.Text = "0.0";
            this.txtMz1.TextAlign = HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Location = new Point(161, 11);
            this.label7.Margin = new Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(51, 22);
            this.label7.TabIndex = 42;
            this.label7.Text = "Yield";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTorsion
            // 
            this.lblTorsion.Location = new Point(14, 103);
            this.lblTorsion.Margin = new Padding(2, 0, 2, 0);
            this.lblTorsion.Name = "lblTorsion";
            this.lblTorsion.Size = new Size(112, 22);
            this.lblTorsion.TabIndex = 36;
            this.lblTorsion.Text = "Torsion (";
            // 
            // txtT1
            // 
            this.txtT1.Location = new Point(140, 103);
            this.txtT1.Margin = new Padding(2, 2, 2, 2);
            this.txtT1.Name = "txtT1";
            this.txtT1.ReadOnly = true;
            this.txtT1.Size = new Size(91, 20);
            this.txtT1.TabIndex = 37;
            this.txtT1.Text = "0.0";
            this.txtT1.TextAlign = HorizontalAlignment.Center;
            // 
            // lblAxial
            // 
            this.lblAxial.Location = new Point(12, 135);
            this.lblAxial.Margin = new Padding(2, 0, 2, 0);
            this.lblAxial.Name = "lblAxial";
            this.lblAxial.Size = new Size(114, 22);
            this.lblAxial.TabIndex = 38;
            this.lblAxial.Text = "Axial Force (";
            // 
            // txtAF1
            // 
            this.txtAF1.Location = new Point(140, 135);
            this.txtAF1.Margin = new Padding(2, 2, 2, 2);
            this.txtAF1.Name = "txtAF1";
            this.txtAF1.ReadOnly = true;
            this.txtAF1.Size = new Size(91, 20);
            this.txtAF1.TabIndex = 39;
            this.txtAF1.Text = "0.0";
            this.txtAF1.TextAlign = HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.Location = new Point(265, 11);
            this.label10.Margin = new Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(51, 22);
            this.label10.TabIndex = 46;
            this.label10.Text = "Plastic";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMoment
            // 
            this.lblMoment.Location = new Point(15, 39);
            this.lblMoment.Margin = new Padding(2, 0, 2, 0);
            this.lblMoment.Name = "lblMoment";
            this.lblMoment.Size = new Size(121, 18);
            this.lblMoment.TabIndex = 40;
            this.lblMoment.Text = "Moment22 (";
            this.lblMoment.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtMy2
            // 
            this.txtMy2.Location = new Point(244, 40);
            this.txtMy2.Margin = new Padding(2, 2, 2, 2);
            this.txtMy2.Name = "txtMy2";
            this.txtMy2.ReadOnly = true;
            this.txtMy2.Size = new Size(91, 20);
            this.txtMy2.TabIndex = 45;
            this.txtMy2.Text = "0.0";
            this.txtMy2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtMy1
            // 
            this.txtMy1.Location = new Point(140, 40);
            this.txtMy1.Margin = new Padding(2, 2, 2, 2);
            this.txtMy1.Name = "txtMy1";
            this.txtMy1.ReadOnly = true;
            this.txtMy1.Size = new Size(91, 20);
            this.txtMy1.TabIndex = 41;
            this.txtMy1.Text = "0.0";
            this.txtMy1.TextAlign = HorizontalAlignment.Center;
            // 
            // txtAF2
            // 
            this.txtAF2.Location = new Point(244, 135);
            this.txtAF2.Margin = new Padding(2, 2, 2, 2);
            this.txtAF2.Name = "txtAF2";
            this.txtAF2.ReadOnly = true;
            this.txtAF2.Size = new Size(91, 20);
            this.txtAF2.TabIndex = 44;
            this.txtAF2.Text = "0.0";
            this.txtAF2.TextAlign = HorizontalAlignment.Center;
            // 
            // txtT2
            // 
            this.txtT2.Location = new Point(244, 103);
            this.txtT2.Margin = new Padding(2, 2, 2, 2);
            this.txtT2.Name = "txtT2";
            this.txtT2.ReadOnly = true;
            this.txtT2.Size = new Size(91, 20);
            this.txtT2.TabIndex = 43;
            this.txtT2.Text = "0.0";
            this.txtT2.TextAlign = HorizontalAlignment.Center;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDone.DialogResult = DialogResult.Cancel;
            this.btnDone.Location = new Point(244, 228);
            this.btnDone.Margin = new Padding(2, 2, 2, 2);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new Size(134, 21);
            this.btnDone.TabIndex = 41;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new EventHandler(this.btnDone_Click);
            // 
            // cmbLocalUnit
            // 
            this.cmbLocalUnit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmbLocalUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLocalUnit.FormattingEnabled = true;
            this.cmbLocalUnit.Location = new Point(46, 229);
            this.cmbLocalUnit.Margin = new Padding(2, 2, 2, 2);
            this.cmbLocalUnit.Name = "cmbLocalUnit";
            this.cmbLocalUnit.Size = new Size(176, 21);
            this.cmbLocalUnit.TabIndex = 55;
            this.cmbLocalUnit.SelectedIndexChanged += new EventHandler(this.cmbLocalUnit_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label18.Location = new Point(10, 230);
            this.label18.Margin = new Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(32, 15);
            this.label18.TabIndex = 54;
            this.label18.Text = "Unit:";
            this.label18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FrmBeamColumnCapacities
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnDone;
            this.ClientSize = new Size(392, 262);
            this.Controls.Add(this.cmbLocalUnit);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.tabControl1);
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "FrmBeamColumnCapacities";
            this.Text = "Beam Column Capacities";
            this.Load += new EventHandler(this.FrmBeamColumnCapacities_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabStifness.ResumeLayout(false);
            this.tabStifness.PerformLayout();
            this.tabCap.ResumeLayout(false);
            this.tabCap.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
