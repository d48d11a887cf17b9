/*
 * Drives a fatigue stress concentration factor (SCF) dialog for a tubular joint made of a main
 * brace, a brace A, up to two further braces B and C, and a chord. On load it appends length units
 * to the labels, sets the load-step limits and fills the brace list. Picking a brace clears the
 * gap fields and passes control to SetAttributesAfterMainBraceSelected. PopulateDataToScreen looks
 * up each brace in the Joint by the name shown in its combo box and writes the geometry in display
 * units. Calculation runs CalculateScf under a catch, and the SetTextBoxValueAndColor and SetColor
 * helpers write values and mark them red or black.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
namespace com.solvetix.CapView.CodeCheck
{
    public partial class FrmScfCalculation : FrmJointCodeCheckFatigue
    {
        /// <summary>
        /// Base load step handed in by the constructor; -1 means "not fixed" and is resolved in the
        /// Load handler to the load step before the first dynamic one.
        /// </summary>
        int LoadStepStatic;
        /// <summary>
        /// SCF collection supplied by the caller; when it is null the save-SCF button is disabled
        /// in the constructor.
        /// </summary>
        SortedList ScfList;

        private System.ComponentModel.IContainer components;
        private TabControl tabKEqn;
        private TabPage tabScf;
        private TabPage tabBrace;
        private ComboBox cmbBrace;
        private Button btnBrace;
        private Button btnChordDefault;
        private ComboBox cmbChord;
        private Button btnChord;
        private TabPage tabChord;
        private TextBox txtChordNumber;
        private Label label4;
        private TextBox txtChordThick;
        private TextBox txtChordOD;
        private Label lblChordThick;
        private Label lblChordOD;
        private TextBox txtBraceANumber;
        private Label label13;
        private TextBox txtBraceAThick;
        private TextBox txtBraceAOD;
        private Label lblBraceThick;
        private Label lblBraceOD;
        private TextBox txtBraceAAngle;
        private Label label12;
        private TabPage tabClass;
        private Button btnApply;
        private TextBox txtScfAlCs;
        private TextBox txtScfAlBc;
        private TextBox txtScfAlCc;
        private TextBox txtScfAlBs;
        private Label lblBeta;
        private TextBox txtBetaA;
        private Label lblTau;
        private TextBox txtTauA;
        private ComboBox cmbNode;
        private Button btnNode;
        private TextBox txtGapBC;
        private Label lblGap2;
        private TextBox txtGapAB;
        private TextBox txtBraceBAngle;
        private TextBox txtBraceBSeaStar;
        private TextBox txtBraceBThick;
        private TextBox txtBraceBOD;
        private TextBox txtBraceCAngle;
        private TextBox txtBraceCSeaStar;
        private TextBox txtBraceCThick;
        private TextBox txtBraceCOD;
        private Label lblLc;
        private TextBox txtL;
        private Label lblBraceB1;
        private Label lblBraceC1;
        private Label lblBraceA1;
        private TextBox txtBetaB;
        private TextBox txtTauB;
        private TextBox txtBetaC;
        private TextBox txtTauC;
        private Label lblGamma;
        private TextBox txtGamma;
        private TabPage tabEquations;
        private GroupBox grpEqnF;
        private TextBox txtF2;
        private Label label7;
        private TextBox txtF1;
        private Label label14;
        private Label label21;
        private TextBox txtF4;
        private TextBox txtF3;
        private Label label22;
        private Label label23;
        private TextBox txtChordEndC;
        private GroupBox grpTY;
        private TextBox txtT11;
        private Label label30;
        private TextBox txtT10;
        private Label label33;
        private TextBox txtT9;
        private Label label34;
        private TextBox txtT8;
        private Label label35;
        private TextBox txtT2;
        private TextBox txtT6;
        private Label label36;
        private Label label37;
        private TextBox txtT1;
        private TextBox txtT5;
        private Label label38;
        private Label label39;
        private Label label40;
        private TextBox txtT4;
        private TextBox txtT3;
        private Label label41;
        private GroupBox groupBox4;
        private TextBox txtX2;
        private Label label24;
        private TextBox txtX1;
        private Label label25;
        private Label label26;
        private TextBox txtX4;
        private TextBox txtX3;
        private Label label27;
        private TextBox txtX6;
        private Label label42;
        private TextBox txtX5;
        private Label label29;
        private GroupBox groupBox5;
        private TextBox txtKT2;
        private Label label49;
        private TextBox txtKT1;
        private Label label50;
        private Label label51;
        private TextBox txtKTB;
        private GroupBox groupBox3;
        private TextBox txtK5;
        private Label label44;
        private TextBox txtK2;
        private Label label45;
        private TextBox txtK1;
        private Label label46;
        private Label label47;
        private TextBox txtK4;
        private TextBox txtK3b;
        private Label label48;
        private TextBox txtStigmaAC;
        private TextBox txtStigmaAB;
        private Label lblZeta;
        private Label lblAlpha;
        private TextBox txtAlpha;
        private ComboBox cmbBraceB;
        private ComboBox cmbBraceC;
        private Label label53;
        private TextBox txtT7;
        private Label label54;
        private GroupBox groupBox2;
        private Label lblKp2nd;
        private Label label5;
        private TextBox txtPercentX;
        private Label lblKp3rd;
        private TextBox txtPercentK3;
        private Label label6;
        private TextBox txtPercentT;
        private Label lblPercentKT;
        private TextBox txtPercentK2;
        private Label label59;
        private Label label58;
        private GroupBox groupBox8;
        private GroupBox groupBox7;
        private GroupBox groupBox9;
        private Label label61;
        private Label A;
        private GroupBox groupBox10;
        private Label label64;
        private Label label63;
        private Label label62;
        private GroupBox GrpSCF;
        private Label label3;
        private Label label1;
        private TextBox txtScfBmBc;
        private TextBox txtScfBmBs;
        private TextBox txtScfBmCc;
        private TextBox txtScfBmCs;
        private Label label65;
        private Label label123;
        private ComboBox cmbBraceType;
        private ComboBox cmbBraceA;
        private Label lblBraceEnd;
        private Label label124;
        private TextBox txtML;
        private Label label15;
        private TextBox txtGapAC;
        private Button btnCalculate;
        private TabPage tabKEqns;
        private GroupBox grpEqnKT;
        private GroupBox groupBox11;
        private TextBox txt3KT2;
        private Label label9;
        private TextBox txt3KT1;
        private Label label10;
        private Label label16;
        private TextBox txt3KTB;
        private GroupBox groupBox12;
        private TextBox txt3K5;
        private Label label17;
        private TextBox txt3K2;
        private Label label18;
        private TextBox txt3K1;
        private Label label19;
        private Label label20;
        private TextBox txt3K4;
        private TextBox txt3K3b;
        private Label label55;
        private GroupBox grpEqnK;
        private ComboBox cmbClassificationType;
        private Label label56;
        private TextBox txtGapCAC;
        private TextBox txtGapCAB;
        private Label label57;
        private Label lblLoadDescription;
        private NumericUpDown nudLoadStep;
        private Label label66;
        private Label lblBraceCapAF;
        private TextBox txtBraceAF;
        private Label lblBraceAF;
        private TextBox txtBraceAMF;
        private Label label67;
        private TextBox txtTimeStep;
        private TextBox txtBraceCF;
        private TextBox txtBraceCMF;
        private TextBox txtBraceBF;
        private TextBox txtBraceBMF;
        private Button btnOverride;
        private NumericUpDown nudBaseLoadStep;
        private Label label68;
        private Label label32;
        private TextBox txtTheta;
        private Label label28;
        private Label lblPercentK;
        private TextBox txtGapCBC;
        private Label label31;
        private TextBox txtStigmaBC;
        private Label label60;
        private TextBox txt3K3c;
        private Label label69;
        private TextBox txtK3c;
        private Button btnSaveGapAll;
        private Button btnSaveAB;
        private Button btnSaveGapAC;
        private Button btnSaveBC;
        private Button btnOpenGapTable;
        private Button btnSaveSCF;
        private Button btnBraceC;
        private Button btnBraceA;
        private Button btnBraceB;
        private ComboBox cmbValidity;
        private Button btnValidity;

        private void FrmScfCalculation_Load(object sender, EventArgs e)
        {
            // Selects the first validity option, so the combo box must hold at least one item or
            // WinForms throws ArgumentOutOfRangeException.
            cmbValidity.SelectedIndex = 0;
            // Each of these labels gets the unit plus a closing parenthesis; with a length unit of
            // "m" the suffix is "m)".
            string lu = Unit.GetLengthUnit() + ")";
            lblChordOD.Text += lu;
            lblChordThick.Text += lu;
            lblBraceOD.Text += lu;
            lblBraceThick.Text += lu;
            lblGap2.Text += lu;
            lblLc.Text += lu;
            InitializeData();
            int maxLS = maxLoadStep;
            // When a response-spectrum force file exists, two synthetic load steps are added past
            // the last real one. With maxLoadStep 10 the limit becomes 12 and the label reads
            // "11=Gravity+RSA, 12=Gravity-RSA"; otherwise the limit stays 10 and the label reads
            // "Max=10".
            if(LoadCaseUtil.RsmForceFileExist(editMacro.LoadCaseFoldername))
            {
                maxLS += 2;
                lblLoadDescription.Text = (maxLoadStep + 1).ToString() + "=Gravity+RSA, " + (maxLoadStep + 2).ToString() + "=Gravity-RSA";
            }
            else
            {
                lblLoadDescription.Text = "Max=" + maxLoadStep.ToString();
            }
            // Both up-downs share this limit, so the base step can also be set to one of the RSA
            // combinations.
            nudLoadStep.Maximum = maxLS; nudBaseLoadStep.Maximum = maxLS;
            // A stored base step of -1 is replaced by the step before the first dynamic load step.
            // Unlike GetBaseLoadStep, this path does not clamp a negative result to 0.
            int ls = LoadStepStatic;
            if (ls == -1) ls = ToFeProgram.GetLoadStepBeforeFirstDynamicLoadStep();
            nudBaseLoadStep.Value = ls;
            ArrayList names = DbGenericMember.GetAllFatigueCheckMemberNames(false);
            // The list is cleared before the names are added, so filling it again does not leave
            // duplicates.
            cmbBrace.Items.Clear();
            cmbBrace.Items.AddRange(names.ToArray());
            SetAxialForceLabel();
        }
        private void cmbBrace_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The A–B and B–C gaps are reset to zero before the new brace's attributes are
            // applied, so gaps from the previously chosen brace do not remain on screen.
            txtGapAB.Text = "0.0"; txtGapBC.Text = "0.0";
            SetAttributesAfterMainBraceSelected();
        }

        /// <summary>
        /// InitializeComponent must run before btnSaveSCF is touched. lsBase is only stored here
        /// and interpreted later in the Load handler.
        /// </summary>
        public FrmScfCalculation(Form parent, DfEditMacro em, int lsBase, SortedList scfList) : base(parent, em)
        {
            InitializeComponent();
            LoadStepStatic = lsBase; ScfList = scfList;
            if(ScfList == null)
            {
                btnSaveSCF.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the base step from its up-down. -1 goes through the dynamic-step lookup, and any
        /// result still below zero becomes 0. For example, if the lookup returns -1, the method
        /// returns 0.
        /// </summary>
        private int GetBaseLoadStep()
        {
            int ls = (int)nudBaseLoadStep.Value;
            if (ls == -1) ls = ToFeProgram.GetLoadStepBeforeFirstDynamicLoadStep();
            if (ls < 0) ls = 0;
            return ls;
        }
        /// <summary>
        /// Adds nothing and defers entirely to the base dialog's apply logic.
        /// </summary>
        protected override void btnApply_Click(object sender, EventArgs e)
        {
            base.btnApply_Click(sender, e);
        }
        private void PopulateDataFromScreen()
        {

        }
        /// <summary>
        /// All display formatting in this form goes through the short display form of ObjectUtil.
        /// </summary>
        private string ToDisplay(object v) { return ObjectUtil.ToDisplayStringShort(v); }
        /// <summary>
        /// Returns without changes if there is no Joint, or if the main brace or brace A cannot be
        /// found by the name in its combo box. Brace B and C fields and all three gaps are first
        /// reset to zero. As a result, a missing brace B leaves both B and C at zero, and brace C
        /// is read only when brace B exists.
        /// </summary>
        private void PopulateDataToScreen()
        {
            if(Joint == null) return;
            CodeCheckBrace brace = Joint.GetBrace(cmbBrace.Text);
            CodeCheckBrace braceA = Joint.GetBrace(cmbBraceA.Text);
            CodeCheckBrace braceB = Joint.GetBrace(cmbBraceB.Text);
            CodeCheckBrace braceC = Joint.GetBrace(cmbBraceC.Text);
            if (brace == null || braceA == null) return;
            txtBraceAAngle.Text = ToDisplay(braceA.Angle);
            txtBraceANumber.Text = braceA.SeaStarNumber.ToString();
            txtBraceAOD.Text = ToDisplay(Unit.FromDbLength(braceA.Tube.OutsideDiameter));
            txtBraceAThick.Text = ToDisplay(Unit.FromDbLength(braceA.Tube.WallThickness));
            txtBraceBSeaStar.Text = "0"; txtBraceBAngle.Text ="0.0"; txtBraceBThick.Text = "0.0"; txtBraceBOD.Text = "0.0"; txtGapAB.Text = "0.0";
            txtBraceCSeaStar.Text = "0"; txtBraceCAngle.Text = "0.0"; txtBraceCThick.Text = "0.0"; txtBraceCOD.Text = "0.0"; txtGapBC.Text = "0.0";
            txtGapAC.Text = "0.0";
            if (braceB != null)
            {                
                // The A–B gap comes from brace A's gap to its second brace, converted from
                // database length units.
                txtGapAB.Text = ToDisplay(Unit.FromDbLength(braceA.GetGapTo2ndBrace(braceB.Name)));
                txtBraceBSeaStar.Text = braceB.SeaStarNumber.ToString();
                txtBraceBAngle.Text = ToDisplay(braceB.Angle);
                txtBraceBOD.Text = ToDisplay(Unit.FromDbLength(braceB.Tube.OutsideDiameter));
                txtBraceBThick.Text = ToDisplay(Unit.FromDbLength(braceB.Tube.WallThickness));
                if (braceC != null)
                {                    
                    // The B–C gap comes from brace B's gap to its third brace, while the A–C gap
                    // below comes from brace A's gap to the same third brace.
                    txtGapBC.Text = ToDisplay(Unit.FromDbLength(braceB.GetGapTo3rdBrace(braceC.Name)));
                    txtBraceCSeaStar.Text = braceC.SeaStarNumber.ToString();
                    txtBraceCAngle.Text = ToDisplay(braceC.Angle);
                    txtBraceCOD.Text = ToDisplay(Unit.FromDbLength(braceC.Tube.OutsideDiameter));
                    txtBraceCThick.Text = ToDisplay(Unit.FromDbLength(braceC.Tube.WallThickness));
                    txtGapAC.Text = ToDisplay(Unit.FromDbLength(braceA.GetGapTo3rdBrace(braceC.Name)));
                }
            }
            // Chord values are filled only when the joint has a chord; otherwise the chord fields
            // keep their earlier contents.
            if(Joint != null && Joint.ChordNotNull())
            {
                CodeCheckBrace chord = Joint.GetChord();
                // The chord end coefficient is rewritten as 0.7 on every refresh, replacing
                // anything typed earlier.
                txtChordEndC.Text = "0.7";
                txtChordNumber.Text = chord.SeaStarNumber.ToString();
                txtChordOD.Text = ToDisplay(Unit.FromDbLength(chord.Tube.OutsideDiameter));
                txtChordThick.Text = ToDisplay(Unit.FromDbLength(chord.Tube.WallThickness));
                // ML shows the chord's unbraced length, and L shows the joint's chord length, both
                // converted from database units.
                double ml = Unit.FromDbLength(chord.GetUnbracedLength());
                txtML.Text = ToDisplay(ml);
                double length = Unit.FromDbLength(Joint.GetChordLength());
                txtL.Text = ToDisplay(length);
                SetChordOverrides2Screen(Joint.GetNameOfJointOverride());
                // Theta is taken for the main brace from cmbBrace, not for brace A.
                txtTheta.Text = ToDisplay(Joint.GetScfTheta(brace));
            }
            // Runs even when there is no chord, after all geometry fields are set.
            SetJointPercentages();
        }
        /// <summary>
        /// Any exception from CalculateScf is caught and shown as a bad-data message carrying the
        /// stack trace, so a failed calculation never escapes the form.
        /// </summary>
        private void Calculation()
        {
            try
            {
                CalculateScf();
            }
            catch (Exception ex)
            {
                MessageUtil.BadData("Check input data: " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Overload for a value box that has no matching label to recolour.
        /// </summary>
        void SetTextBoxValueAndColor(TextBox tx, double val, bool toRed)
        {
            SetTextBoxValueAndColor(tx, val, toRed, null);
        }
        /// <summary>
        /// Writes the formatted value and gives the box and its label the same colour. A null label
        /// is skipped inside SetColor.
        /// </summary>
        void SetTextBoxValueAndColor(TextBox tx, double val, bool toRed, Label lbl)
        {
            tx.Text = ToDisplay(val);
            SetColor(tx, toRed);
            SetColor(lbl, toRed);
        }
        /// <summary>
        /// Red when toRed is set, black otherwise. A null control is ignored, which lets callers
        /// pass an optional label.
        /// </summary>
        void SetColor(Control ctl, bool toRed)
        {
            if (ctl == null) return;
            if (toRed) ctl.ForeColor = System.Drawing.Color.Red;
            else ctl.ForeColor = System.Drawing.Color.Black;
        }
    }
}
