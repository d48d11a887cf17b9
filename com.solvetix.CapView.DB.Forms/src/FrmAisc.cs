/*
 * Displays the stored properties of one AISC section object in a tabbed dialog, scaled from stored
 * units into the chosen unit system. The constructor keeps the section and unit system and builds
 * the controls. The Load handler then appends unit names to the labels and calls SetToScreen,
 * which fills every text box from the section. The Principal Axes button parses the inertia and
 * area boxes back, converts them to stored units and shows principal inertias, angle and rz in a
 * separate message window. The export button writes the section's values to a temporary text file
 * and opens it, and Escape closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
    public class FrmAisc : FrmCapBase
    {
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSpecial;
        private System.Windows.Forms.TabPage tabSM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtAx;
        private System.Windows.Forms.TextBox txttw;
        private System.Windows.Forms.TextBox txtri;
        private System.Windows.Forms.TextBox txtbf;
        private System.Windows.Forms.TextBox txtd;
        private System.Windows.Forms.TextBox txtnt;
        private System.Windows.Forms.TextBox txtk;
        private System.Windows.Forms.TextBox txtrg;
        private System.Windows.Forms.TextBox txtra;
        private System.Windows.Forms.TextBox txttf;
        private System.Windows.Forms.TextBox txtJ;
        private System.Windows.Forms.TextBox txtMajorI;
        private System.Windows.Forms.TextBox txtMajorS;
        private System.Windows.Forms.TextBox txtMajorZ;
        private System.Windows.Forms.TextBox txtMinorZ;
        private System.Windows.Forms.TextBox txtMinorS;
        private System.Windows.Forms.TextBox txtMinorI;
        private System.Windows.Forms.TabPage tabdisplay;
        private System.Windows.Forms.TextBox txtWaveDiam;
        private System.Windows.Forms.TextBox txtDisplayDiam;
        private System.Windows.Forms.Label lblUnits1;
        private System.Windows.Forms.Label lblODDisplay;
        private System.Windows.Forms.Label lblODWave;
        private System.Windows.Forms.ToolTip tlt;
        private System.ComponentModel.IContainer components;
        private TabPage tabBasics;
        private Label lblA;
        private Label lblLen4;
        private Label label24;
        private Label label25;
        private Label label26;
        private TextBox txtSecArea2;
        private Label label49;
        private TextBox txtSecArea3;
        private Label label48;
        private Label lblMOIUnit;
        private Label lblAreaUnit;
        private Label label45;
        private Label label1;
        private Label label16;
        private Label label18;
        private Label lblS;
        private Label label27;
        private Label label28;
        private TextBox txtPSM1;
        private TextBox txtESM1;
        private Label label17;
        private TabPage tabDesc;
        private TextBox txtDesc;
        private TabPage tabOther;
        private TextBox txtWarpingC;
        private Label label3;
        private Label lblWCUnit;
        private Label lblryUnit;
        private TextBox txtry;
        private Label label4;
        private TextBox txtrx;
        private Label label10;
        private TextBox txtIxy;
        private Label label6;
        private Button btnPrincipal;
        private Button btnExport;
        /// <summary>
        /// Only the constructor replaces this default, so every scaling factor and unit name the
        /// form shows comes from one unit system for as long as the form exists.
        /// </summary>
        private UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

        /// <summary>
        /// The section being shown. The constructor sets it and no other code reassigns it. The
        /// Load handler reads Aisc.Name and SetToScreen reads its fields, so a null section fails
        /// as soon as the form loads.
        /// </summary>
        private SecAISC Aisc;

        public FrmAisc(SecAISC aisc,UnitSystem unit)
        {
            Aisc = aisc;
            // A null unit keeps the field default built from the stored unit-system property.
            if (unit != null)
            {
                this.Unit = unit;
            }
            // Both arguments are ignored by Initialization.
            Initialization(null, null);
        }

        private void Initialization(string name,String dbName)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The tooltip tlt is created with the components container in InitializeComponent, so
            // disposing the container releases the tooltip as well.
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
            this.components = new System.ComponentModel.Container();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBasics = new System.Windows.Forms.TabPage();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnPrincipal = new System.Windows.Forms.Button();
            this.txtIxy = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblA = new System.Windows.Forms.Label();
            this.lblLen4 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtMinorI = new System.Windows.Forms.TextBox();
            this.txtMajorI = new System.Windows.Forms.TextBox();
            this.txtJ = new System.Windows.Forms.TextBox();
            this.txtAx = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtSecArea2 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtSecArea3 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.lblMOIUnit = new System.Windows.Forms.Label();
            this.lblAreaUnit = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.tabSM = new System.Windows.Forms.TabPage();
            this.txtPSM1 = new System.Windows.Forms.TextBox();
            this.txtESM1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblS = new System.Windows.Forms.Label();
            this.txtMinorZ = new System.Windows.Forms.TextBox();
            this.txtMinorS = new System.Windows.Forms.TextBox();
            this.txtMajorZ = new System.Windows.Forms.TextBox();
            this.txtMajorS = new System.Windows.Forms.TextBox();
            this.tabdisplay = new System.Windows.Forms.TabPage();
            this.txtDisplayDiam = new System.Windows.Forms.TextBox();
            this.lblODDisplay = new System.Windows.Forms.Label();
            this.txtWaveDiam = new System.Windows.Forms.TextBox();
            this.lblODWave = new System.Windows.Forms.Label();
            this.tabSpecial = new System.Windows.Forms.TabPage();
            this.lblUnits1 = new System.Windows.Forms.Label();
            this.txtra = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txttf = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtnt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtk = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtrg = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtri = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtbf = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txttw = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabDesc = new System.Windows.Forms.TabPage();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.txtrx = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblryUnit = new System.Windows.Forms.Label();
            this.txtry = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblWCUnit = new System.Windows.Forms.Label();
            this.txtWarpingC = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tlt = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabBasics.SuspendLayout();
            this.tabSM.SuspendLayout();
            this.tabdisplay.SuspendLayout();
            this.tabSpecial.SuspendLayout();
            this.tabDesc.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(258, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(16, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(48, 23);
            this.lblName.TabIndex = 25;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabBasics);
            this.tabControl1.Controls.Add(this.tabSM);
            this.tabControl1.Controls.Add(this.tabdisplay);
            this.tabControl1.Controls.Add(this.tabSpecial);
            this.tabControl1.Controls.Add(this.tabDesc);
            this.tabControl1.Controls.Add(this.tabOther);
            this.tabControl1.Location = new System.Drawing.Point(8, 48);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(658, 225);
            this.tabControl1.TabIndex = 1;
            // 
            // tabBasics
            // 
            this.tabBasics.Controls.Add(this.btnExport);
            this.tabBasics.Controls.Add(this.btnPrincipal);
            this.tabBasics.Controls.Add(this.txtIxy);
            this.tabBasics.Controls.Add(this.label6);
            this.tabBasics.Controls.Add(this.lblA);
            this.tabBasics.Controls.Add(this.lblLen4);
            this.tabBasics.Controls.Add(this.label24);
            this.tabBasics.Controls.Add(this.txtMinorI);
            this.tabBasics.Controls.Add(this.txtMajorI);
            this.tabBasics.Controls.Add(this.txtJ);
            this.tabBasics.Controls.Add(this.txtAx);
            this.tabBasics.Controls.Add(this.label25);
            this.tabBasics.Controls.Add(this.label26);
            this.tabBasics.Controls.Add(this.txtSecArea2);
            this.tabBasics.Controls.Add(this.label49);
            this.tabBasics.Controls.Add(this.txtSecArea3);
            this.tabBasics.Controls.Add(this.label48);
            this.tabBasics.Controls.Add(this.lblMOIUnit);
            this.tabBasics.Controls.Add(this.lblAreaUnit);
            this.tabBasics.Controls.Add(this.label45);
            this.tabBasics.Location = new System.Drawing.Point(4, 22);
            this.tabBasics.Name = "tabBasics";
            this.tabBasics.Size = new System.Drawing.Size(650, 199);
            this.tabBasics.TabIndex = 3;
            this.tabBasics.Text = "Basic";
            this.tabBasics.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(129, 149);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(321, 23);
            this.btnExport.TabIndex = 119;
            this.btnExport.Text = "Data Export to Text File";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnPrincipal
            // 
            this.btnPrincipal.Location = new System.Drawing.Point(537, 39);
            this.btnPrincipal.Name = "btnPrincipal";
            this.btnPrincipal.Size = new System.Drawing.Size(100, 23);
            this.btnPrincipal.TabIndex = 118;
            this.btnPrincipal.Text = "Principal Axes";
            this.btnPrincipal.UseVisualStyleBackColor = true;
            this.btnPrincipal.Click += new System.EventHandler(this.btnPrincipal_Click);
            // 
            // txtIxy
            // 
            this.txtIxy.Location = new System.Drawing.Point(537, 103);
            this.txtIxy.Name = "txtIxy";
            this.txtIxy.Size = new System.Drawing.Size(100, 20);
            this.txtIxy.TabIndex = 116;
            this.txtIxy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(541, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 23);
            this.label6.TabIndex = 117;
            this.label6.Text = "Local Ixy";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblA
            // 
            this.lblA.Location = new System.Drawing.Point(490, 42);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(80, 19);
            this.lblA.TabIndex = 115;
            this.lblA.Text = "in^2";
            this.lblA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLen4
            // 
            this.lblLen4.Location = new System.Drawing.Point(490, 103);
            this.lblLen4.Name = "lblLen4";
            this.lblLen4.Size = new System.Drawing.Size(45, 19);
            this.lblLen4.TabIndex = 114;
            this.lblLen4.Text = "in^4";
            this.lblLen4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(237, 75);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(89, 23);
            this.label24.TabIndex = 113;
            this.label24.Text = "Local Ixx";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMinorI
            // 
            this.txtMinorI.Location = new System.Drawing.Point(350, 103);
            this.txtMinorI.Name = "txtMinorI";
            this.txtMinorI.Size = new System.Drawing.Size(100, 20);
            this.txtMinorI.TabIndex = 39;
            this.txtMinorI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMajorI
            // 
            this.txtMajorI.Location = new System.Drawing.Point(231, 103);
            this.txtMajorI.Name = "txtMajorI";
            this.txtMajorI.Size = new System.Drawing.Size(100, 20);
            this.txtMajorI.TabIndex = 30;
            this.txtMajorI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJ
            // 
            this.txtJ.Location = new System.Drawing.Point(128, 103);
            this.txtJ.Name = "txtJ";
            this.txtJ.Size = new System.Drawing.Size(80, 20);
            this.txtJ.TabIndex = 18;
            this.txtJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAx
            // 
            this.txtAx.Location = new System.Drawing.Point(128, 42);
            this.txtAx.Name = "txtAx";
            this.txtAx.Size = new System.Drawing.Size(80, 20);
            this.txtAx.TabIndex = 16;
            this.txtAx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(354, 75);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(96, 23);
            this.label25.TabIndex = 112;
            this.label25.Text = "Local Iyy";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(110, 79);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(104, 19);
            this.label26.TabIndex = 111;
            this.label26.Text = "Torsional Constant";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSecArea2
            // 
            this.txtSecArea2.Location = new System.Drawing.Point(231, 43);
            this.txtSecArea2.Name = "txtSecArea2";
            this.txtSecArea2.Size = new System.Drawing.Size(100, 20);
            this.txtSecArea2.TabIndex = 110;
            this.txtSecArea2.Text = "0.0";
            this.txtSecArea2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(231, 19);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(100, 23);
            this.label49.TabIndex = 109;
            this.label49.Text = "Shear (Local 2)";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSecArea3
            // 
            this.txtSecArea3.Location = new System.Drawing.Point(350, 43);
            this.txtSecArea3.Name = "txtSecArea3";
            this.txtSecArea3.Size = new System.Drawing.Size(100, 20);
            this.txtSecArea3.TabIndex = 108;
            this.txtSecArea3.Text = "0.0";
            this.txtSecArea3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(350, 19);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(100, 23);
            this.label48.TabIndex = 107;
            this.label48.Text = "Shear (Local 3)";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMOIUnit
            // 
            this.lblMOIUnit.Location = new System.Drawing.Point(14, 107);
            this.lblMOIUnit.Name = "lblMOIUnit";
            this.lblMOIUnit.Size = new System.Drawing.Size(96, 16);
            this.lblMOIUnit.TabIndex = 106;
            this.lblMOIUnit.Text = "Moment of Inertia ";
            // 
            // lblAreaUnit
            // 
            this.lblAreaUnit.Location = new System.Drawing.Point(14, 43);
            this.lblAreaUnit.Name = "lblAreaUnit";
            this.lblAreaUnit.Size = new System.Drawing.Size(72, 16);
            this.lblAreaUnit.TabIndex = 105;
            this.lblAreaUnit.Text = "Area";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(126, 19);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(80, 23);
            this.label45.TabIndex = 104;
            this.label45.Text = "Axial Area";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabSM
            // 
            this.tabSM.Controls.Add(this.txtPSM1);
            this.tabSM.Controls.Add(this.txtESM1);
            this.tabSM.Controls.Add(this.label17);
            this.tabSM.Controls.Add(this.label27);
            this.tabSM.Controls.Add(this.label28);
            this.tabSM.Controls.Add(this.label1);
            this.tabSM.Controls.Add(this.label16);
            this.tabSM.Controls.Add(this.label18);
            this.tabSM.Controls.Add(this.lblS);
            this.tabSM.Controls.Add(this.txtMinorZ);
            this.tabSM.Controls.Add(this.txtMinorS);
            this.tabSM.Controls.Add(this.txtMajorZ);
            this.tabSM.Controls.Add(this.txtMajorS);
            this.tabSM.Location = new System.Drawing.Point(4, 22);
            this.tabSM.Name = "tabSM";
            this.tabSM.Size = new System.Drawing.Size(725, 199);
            this.tabSM.TabIndex = 1;
            this.tabSM.Text = "Section Modulus";
            this.tabSM.UseVisualStyleBackColor = true;
            // 
            // txtPSM1
            // 
            this.txtPSM1.Location = new System.Drawing.Point(139, 101);
            this.txtPSM1.Name = "txtPSM1";
            this.txtPSM1.Size = new System.Drawing.Size(100, 20);
            this.txtPSM1.TabIndex = 75;
            this.txtPSM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtESM1
            // 
            this.txtESM1.Location = new System.Drawing.Point(139, 60);
            this.txtESM1.Name = "txtESM1";
            this.txtESM1.Size = new System.Drawing.Size(100, 20);
            this.txtESM1.TabIndex = 74;
            this.txtESM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(139, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 19);
            this.label17.TabIndex = 73;
            this.label17.Text = "Torsion (Axis 1)";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(388, 28);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 19);
            this.label27.TabIndex = 72;
            this.label27.Text = "Minor (Axis 3\')";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(262, 28);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 19);
            this.label28.TabIndex = 71;
            this.label28.Text = "Major (Axis 2\')";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 19);
            this.label1.TabIndex = 70;
            this.label1.Text = "Section Modulus";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(23, 58);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 19);
            this.label16.TabIndex = 69;
            this.label16.Text = "Elastic (S)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(23, 99);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(92, 19);
            this.label18.TabIndex = 68;
            this.label18.Text = "Plastic (Z)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblS
            // 
            this.lblS.Location = new System.Drawing.Point(23, 133);
            this.lblS.Name = "lblS";
            this.lblS.Size = new System.Drawing.Size(111, 19);
            this.lblS.TabIndex = 67;
            this.lblS.Text = "Units: ";
            this.lblS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMinorZ
            // 
            this.txtMinorZ.Location = new System.Drawing.Point(388, 101);
            this.txtMinorZ.Name = "txtMinorZ";
            this.txtMinorZ.Size = new System.Drawing.Size(100, 20);
            this.txtMinorZ.TabIndex = 42;
            this.txtMinorZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMinorS
            // 
            this.txtMinorS.Location = new System.Drawing.Point(388, 60);
            this.txtMinorS.Name = "txtMinorS";
            this.txtMinorS.Size = new System.Drawing.Size(100, 20);
            this.txtMinorS.TabIndex = 40;
            this.txtMinorS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMajorZ
            // 
            this.txtMajorZ.Location = new System.Drawing.Point(262, 101);
            this.txtMajorZ.Name = "txtMajorZ";
            this.txtMajorZ.Size = new System.Drawing.Size(100, 20);
            this.txtMajorZ.TabIndex = 34;
            this.txtMajorZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMajorS
            // 
            this.txtMajorS.Location = new System.Drawing.Point(264, 60);
            this.txtMajorS.Name = "txtMajorS";
            this.txtMajorS.Size = new System.Drawing.Size(100, 20);
            this.txtMajorS.TabIndex = 32;
            this.txtMajorS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabdisplay
            // 
            this.tabdisplay.Controls.Add(this.txtDisplayDiam);
            this.tabdisplay.Controls.Add(this.lblODDisplay);
            this.tabdisplay.Controls.Add(this.txtWaveDiam);
            this.tabdisplay.Controls.Add(this.lblODWave);
            this.tabdisplay.Location = new System.Drawing.Point(4, 22);
            this.tabdisplay.Name = "tabdisplay";
            this.tabdisplay.Size = new System.Drawing.Size(725, 199);
            this.tabdisplay.TabIndex = 2;
            this.tabdisplay.Text = "Display";
            this.tabdisplay.UseVisualStyleBackColor = true;
            // 
            // txtDisplayDiam
            // 
            this.txtDisplayDiam.Location = new System.Drawing.Point(256, 80);
            this.txtDisplayDiam.Name = "txtDisplayDiam";
            this.txtDisplayDiam.Size = new System.Drawing.Size(100, 20);
            this.txtDisplayDiam.TabIndex = 34;
            this.txtDisplayDiam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblODDisplay
            // 
            this.lblODDisplay.Location = new System.Drawing.Point(16, 80);
            this.lblODDisplay.Name = "lblODDisplay";
            this.lblODDisplay.Size = new System.Drawing.Size(232, 23);
            this.lblODDisplay.TabIndex = 33;
            this.lblODDisplay.Text = "Diameter for Display (";
            this.lblODDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWaveDiam
            // 
            this.txtWaveDiam.Location = new System.Drawing.Point(256, 40);
            this.txtWaveDiam.Name = "txtWaveDiam";
            this.txtWaveDiam.Size = new System.Drawing.Size(100, 20);
            this.txtWaveDiam.TabIndex = 32;
            this.txtWaveDiam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblODWave
            // 
            this.lblODWave.Location = new System.Drawing.Point(16, 40);
            this.lblODWave.Name = "lblODWave";
            this.lblODWave.Size = new System.Drawing.Size(232, 23);
            this.lblODWave.TabIndex = 31;
            this.lblODWave.Text = "Diameter for Wave Load Calculations (";
            this.lblODWave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabSpecial
            // 
            this.tabSpecial.Controls.Add(this.lblUnits1);
            this.tabSpecial.Controls.Add(this.txtra);
            this.tabSpecial.Controls.Add(this.label13);
            this.tabSpecial.Controls.Add(this.txttf);
            this.tabSpecial.Controls.Add(this.label15);
            this.tabSpecial.Controls.Add(this.txtnt);
            this.tabSpecial.Controls.Add(this.label9);
            this.tabSpecial.Controls.Add(this.txtk);
            this.tabSpecial.Controls.Add(this.label11);
            this.tabSpecial.Controls.Add(this.txtrg);
            this.tabSpecial.Controls.Add(this.label12);
            this.tabSpecial.Controls.Add(this.txtri);
            this.tabSpecial.Controls.Add(this.label5);
            this.tabSpecial.Controls.Add(this.txtbf);
            this.tabSpecial.Controls.Add(this.label7);
            this.tabSpecial.Controls.Add(this.txtd);
            this.tabSpecial.Controls.Add(this.label8);
            this.tabSpecial.Controls.Add(this.txttw);
            this.tabSpecial.Controls.Add(this.label2);
            this.tabSpecial.Location = new System.Drawing.Point(4, 22);
            this.tabSpecial.Name = "tabSpecial";
            this.tabSpecial.Size = new System.Drawing.Size(725, 213);
            this.tabSpecial.TabIndex = 0;
            this.tabSpecial.Text = "Special";
            this.tabSpecial.UseVisualStyleBackColor = true;
            // 
            // lblUnits1
            // 
            this.lblUnits1.Location = new System.Drawing.Point(28, 152);
            this.lblUnits1.Name = "lblUnits1";
            this.lblUnits1.Size = new System.Drawing.Size(120, 22);
            this.lblUnits1.TabIndex = 58;
            this.lblUnits1.Text = "Units: ";
            // 
            // txtra
            // 
            this.txtra.Location = new System.Drawing.Point(215, 116);
            this.txtra.Name = "txtra";
            this.txtra.Size = new System.Drawing.Size(80, 20);
            this.txtra.TabIndex = 30;
            this.txtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(159, 116);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 19);
            this.label13.TabIndex = 57;
            this.label13.Text = "ra";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlt.SetToolTip(this.label13, "Minimum fillet radius, detailing value (inch) or flange toe value for M, S, C, MC" +
        " shapes");
            // 
            // txttf
            // 
            this.txttf.Location = new System.Drawing.Point(215, 52);
            this.txttf.Name = "txttf";
            this.txttf.Size = new System.Drawing.Size(80, 20);
            this.txttf.TabIndex = 22;
            this.txttf.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(160, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 23);
            this.label15.TabIndex = 53;
            this.label15.Text = "tf";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlt.SetToolTip(this.label15, "Thickness of flange");
            // 
            // txtnt
            // 
            this.txtnt.Location = new System.Drawing.Point(359, 116);
            this.txtnt.Name = "txtnt";
            this.txtnt.Size = new System.Drawing.Size(80, 20);
            this.txtnt.TabIndex = 31;
            this.txtnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(303, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 19);
            this.label9.TabIndex = 49;
            this.label9.Text = "nt";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlt.SetToolTip(this.label9, "Tensile group number per ASTM A6");
            // 
            // txtk
            // 
            this.txtk.Location = new System.Drawing.Point(72, 84);
            this.txtk.Name = "txtk";
            this.txtk.Size = new System.Drawing.Size(80, 20);
            this.txtk.TabIndex = 23;
            this.txtk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 23);
            this.label11.TabIndex = 45;
            this.label11.Text = "k";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlt.SetToolTip(this.label11, "Distance from outer face of flange to web toe fillet of rolled shape");
            // 
            // txtrg
            // 
            this.txtrg.Location = new System.Drawing.Point(215, 84);
            this.txtrg.Name = "txtrg";
            this.txtrg.Size = new System.Drawing.Size(80, 20);
            this.txtrg.TabIndex = 19;
            this.txtrg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tlt.SetToolTip(this.txtrg, "The radius of gyration of a section is comprised of the compression flange plus" +
        " 1/3 of the compression web area, taken about an axis in the plane of the web.");
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(160, 84);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 23);
            this.label12.TabIndex = 43;
            this.label12.Text = "rT";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtri
            // 
            this.txtri.Location = new System.Drawing.Point(72, 116);
            this.txtri.Name = "txtri";
            this.txtri.Size = new System.Drawing.Size(80, 20);
            this.txtri.TabIndex = 29;
            this.txtri.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 23);
            this.label5.TabIndex = 41;
            this.label5.Text = "ri";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlt.SetToolTip(this.label5, "Minimum fillet radius, design");
            // 
            // txtbf
            // 
            this.txtbf.Location = new System.Drawing.Point(72, 52);
            this.txtbf.Name = "txtbf";
            this.txtbf.Size = new System.Drawing.Size(80, 20);
            this.txtbf.TabIndex = 21;
            this.txtbf.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 23);
            this.label7.TabIndex = 37;
            this.label7.Text = "bf";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlt.SetToolTip(this.label7, "Width of flange");
            // 
            // txtd
            // 
            this.txtd.Location = new System.Drawing.Point(72, 20);
            this.txtd.Name = "txtd";
            this.txtd.Size = new System.Drawing.Size(80, 20);
            this.txtd.TabIndex = 17;
            this.txtd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 23);
            this.label8.TabIndex = 35;
            this.label8.Text = "d";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlt.SetToolTip(this.label8, "Nominal depth");
            // 
            // txttw
            // 
            this.txttw.Location = new System.Drawing.Point(215, 20);
            this.txttw.Name = "txttw";
            this.txttw.Size = new System.Drawing.Size(80, 20);
            this.txttw.TabIndex = 20;
            this.txttw.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(160, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 22);
            this.label2.TabIndex = 29;
            this.label2.Text = "tw";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlt.SetToolTip(this.label2, "Thickness of web");
            // 
            // tabDesc
            // 
            this.tabDesc.Controls.Add(this.txtDesc);
            this.tabDesc.Location = new System.Drawing.Point(4, 22);
            this.tabDesc.Name = "tabDesc";
            this.tabDesc.Size = new System.Drawing.Size(725, 199);
            this.tabDesc.TabIndex = 4;
            this.tabDesc.Text = "Description";
            this.tabDesc.UseVisualStyleBackColor = true;
            // 
            // txtDesc
            // 
            this.txtDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDesc.Location = new System.Drawing.Point(16, 16);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(694, 169);
            this.txtDesc.TabIndex = 0;
            // 
            // tabOther
            // 
            this.tabOther.Controls.Add(this.txtrx);
            this.tabOther.Controls.Add(this.label10);
            this.tabOther.Controls.Add(this.lblryUnit);
            this.tabOther.Controls.Add(this.txtry);
            this.tabOther.Controls.Add(this.label4);
            this.tabOther.Controls.Add(this.lblWCUnit);
            this.tabOther.Controls.Add(this.txtWarpingC);
            this.tabOther.Controls.Add(this.label3);
            this.tabOther.Location = new System.Drawing.Point(4, 22);
            this.tabOther.Name = "tabOther";
            this.tabOther.Size = new System.Drawing.Size(725, 199);
            this.tabOther.TabIndex = 5;
            this.tabOther.Text = "Other";
            this.tabOther.UseVisualStyleBackColor = true;
            // 
            // txtrx
            // 
            this.txtrx.Location = new System.Drawing.Point(152, 46);
            this.txtrx.Name = "txtrx";
            this.txtrx.Size = new System.Drawing.Size(112, 20);
            this.txtrx.TabIndex = 113;
            this.txtrx.Text = "0.0";
            this.txtrx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(19, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 16);
            this.label10.TabIndex = 112;
            this.label10.Text = "rx";
            // 
            // lblryUnit
            // 
            this.lblryUnit.Location = new System.Drawing.Point(286, 62);
            this.lblryUnit.Name = "lblryUnit";
            this.lblryUnit.Size = new System.Drawing.Size(50, 15);
            this.lblryUnit.TabIndex = 111;
            this.lblryUnit.Text = "Ft";
            // 
            // txtry
            // 
            this.txtry.Location = new System.Drawing.Point(152, 73);
            this.txtry.Name = "txtry";
            this.txtry.Size = new System.Drawing.Size(112, 20);
            this.txtry.TabIndex = 110;
            this.txtry.Text = "0.0";
            this.txtry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(19, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 15);
            this.label4.TabIndex = 109;
            this.label4.Text = "ry";
            // 
            // lblWCUnit
            // 
            this.lblWCUnit.Location = new System.Drawing.Point(286, 19);
            this.lblWCUnit.Name = "lblWCUnit";
            this.lblWCUnit.Size = new System.Drawing.Size(50, 16);
            this.lblWCUnit.TabIndex = 108;
            this.lblWCUnit.Text = "Ft^6";
            // 
            // txtWarpingC
            // 
            this.txtWarpingC.Location = new System.Drawing.Point(152, 19);
            this.txtWarpingC.Name = "txtWarpingC";
            this.txtWarpingC.Size = new System.Drawing.Size(112, 20);
            this.txtWarpingC.TabIndex = 106;
            this.txtWarpingC.Text = "0.0";
            this.txtWarpingC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(19, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 16);
            this.label3.TabIndex = 107;
            this.label3.Text = "Warping Constant(Cw)";
            // 
            // FrmAisc
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(674, 287);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.KeyPreview = true;
            this.Name = "FrmAisc";
            this.Text = "AISC Section Properties";
            this.Load += new System.EventHandler(this.FrmAisc_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAisc_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabBasics.ResumeLayout(false);
            this.tabBasics.PerformLayout();
            this.tabSM.ResumeLayout(false);
            this.tabSM.PerformLayout();
            this.tabdisplay.ResumeLayout(false);
            this.tabdisplay.PerformLayout();
            this.tabSpecial.ResumeLayout(false);
            this.tabSpecial.PerformLayout();
            this.tabDesc.ResumeLayout(false);
            this.tabDesc.PerformLayout();
            this.tabOther.ResumeLayout(false);
            this.tabOther.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        
        /// <summary>
        /// Fills the text boxes from Aisc, each through ToDisplayStringShort. Every box, including
        /// the description, is assigned afresh, so calling this a second time replaces the earlier
        /// text rather than adding to it. Unit labels are not touched here; FrmAisc_Load sets them
        /// before calling this method.
        /// </summary>
        public void SetToScreen()
        {
            // aisc and Aisc refer to the same object. The property reads below use this local, and
            // the casts use the field.
            SecAISC aisc = Aisc;
            // Each value is scaled by the power of the length multiplier that matches its
            // dimension: area du², section modulus du³, inertia du⁴, warping constant du⁶. With du
            // = 2, an area of 3 shows as 12 and an inertia of 3 as 48.
            double du = Unit.GetLengthMultiplier();
            double du2 = du * du;
            double du3 = du2 * du;

            txtAx.Text = ToDisplayStringShort(du2 * aisc.Ax);
            txtd.Text = ToDisplayStringShort(du * aisc.D);
            txttw.Text = ToDisplayStringShort(du * aisc.Tw);
            txtbf.Text = ToDisplayStringShort(du * aisc.Bf);
            txttf.Text = ToDisplayStringShort(du * aisc.Tf);
            txtk.Text = ToDisplayStringShort(du * aisc.K);
            txtrg.Text = ToDisplayStringShort(du * aisc.Rt);
            txtDesc.Text = StringUtil.SpecialCharactersRestoration(Aisc.Description);
            // The line break is added only after a non-empty description, so the distance lines
            // start on their own line and an empty description gets no leading blank line.
            if (txtDesc.Text != null && txtDesc.Text.Length > 0)
            {
                txtDesc.Text += "\r\n";
            }

            double distToOpen;
            double distToFlange;
            // SecType decides which extra distance lines follow the description. 18 adds the
            // open-edge distance, 3 adds the flange and web face distances, 19 adds width, height
            // and open-edge distance, and any other value adds nothing. Each distance is the
            // stored length times du, followed by the length unit name.
            if (aisc.SecType == 18)
            {
                // For SecType 18, Ri and Ra are shown as stored, without the length multiplier.
                // The cast below requires Aisc to be a SecET, or it throws InvalidCastException.
                txtri.Text = ToDisplayStringShort(aisc.Ri);
                txtra.Text = ToDisplayStringShort(aisc.Ra);
                distToOpen = ((SecET)Aisc).GetCentroidDistanceToRightOpenEdge(0);
                txtDesc.Text += "Distance of Area Center to Open Edge Center = " + ToDisplayStringShort(du * distToOpen) 
                     + " " + Unit.GetLengthUnit();
            }
            else
            {
                txtri.Text = ToDisplayStringShort(du * aisc.Ri);
                txtra.Text = ToDisplayStringShort(du * aisc.Ra);
                if (aisc.SecType == 3)
                {
                    // The cast requires Aisc to be a SecAngle whenever SecType is 3.
                    SecAngle angle = (SecAngle)Aisc;
                    distToFlange = angle.GetCentroidDistanceToFlangeEdge();
                    double distToWeb = angle.GetCentroidDistanceToWebEdge();
                    txtDesc.Text += "Distance of Area Center to Flange Outer Face = " + ToDisplayStringShort(du * distToFlange) 
                        + " " + Unit.GetLengthUnit();
                    txtDesc.Text += "\r\nDistance of Area Center to Web Outer Face = " + ToDisplayStringShort(du * distToWeb) 
                        + " " + Unit.GetLengthUnit();
                }
                else if (aisc.SecType == 19)
                {
                    // The cast requires Aisc to be a SecTTUTruss whenever SecType is 19.
                    SecTTUTruss ttu = (SecTTUTruss)Aisc;
                    txtDesc.Text += "Calculated Width along y-axis (minor) = " 
                        + ToDisplayStringShort(du * ttu.GetWidth(0) + " " + Unit.GetLengthUnit());
                    txtDesc.Text += "\r\nCalculated Height in along x-axis (major axis) = " 
                        + ToDisplayStringShort(du * ttu.GetHeight(0) + " " + Unit.GetLengthUnit());
                    distToOpen = ttu.GetCentroidDistanceToRightOpenEdge(0);
                    txtDesc.Text += "\r\nDistance of Area Center to Open Edge Center = " + ToDisplayStringShort(du * distToOpen) 
                        + " " + Unit.GetLengthUnit();
                }
            }
   
            // I22 fills the box labelled Local Ixx, I33 the Local Iyy box and I23 the Local Ixy
            // box. btnPrincipal_Click parses these same boxes back and divides by du4, so the
            // box-to-axis pairing here and there must match.
            double du4 = du3*du;
            txtMajorI.Text = ToDisplayStringShort(du4 * aisc.I22);
            txtMinorI.Text = ToDisplayStringShort(du4 * aisc.I33);
            txtIxy.Text = ToDisplayStringShort(du4 * aisc.I23);

            txtMajorS.Text = ToDisplayStringShort(du3 * aisc.S22);
            txtMinorS.Text = ToDisplayStringShort(du3 * aisc.S33);

            // J goes through Unit.FromDbMomOfInertia rather than the du4 factor used for the other
            // inertias.
            txtJ.Text = ToDisplayStringShort(Unit.FromDbMomOfInertia(aisc.J));
            txtMajorZ.Text = ToDisplayStringShort(du3 * aisc.Z22);
            txtMinorZ.Text = ToDisplayStringShort(du3 * aisc.Z33);
            // Nt is shown without any unit factor.
            txtnt.Text = ToDisplayStringShort(aisc.Nt);
            txtDisplayDiam.Text = ToDisplayStringShort(du * aisc.DisplayDiameter);
            txtWaveDiam.Text = ToDisplayStringShort(du * aisc.WaveDiameter);
            // Ay and Az fill the Shear (Local 2) and Shear (Local 3) boxes and are scaled by du²,
            // like Ax.
            txtSecArea2.Text = ToDisplayStringShort(du2 * aisc.Ay);
            txtSecArea3.Text = ToDisplayStringShort(du2 * aisc.Az);
            
            // JS and JZ fill the Torsion (Axis 1) column of the Section Modulus tab. They are
            // scaled as volumes by du³, like the S and Z boxes beside them.
            txtESM1.Text = ToDisplayStringShort(du3 * aisc.JS);
            txtPSM1.Text = ToDisplayStringShort(du3 * aisc.JZ);

            double du6 = du3 * du3;

            txtWarpingC.Text = ToDisplayStringShort(aisc.GetWarpingConstantCw() * du6);
            // ry is taken from the axis-33 radius and rx from the axis-22 radius. Radii are
            // lengths, so each is scaled by du once.
            txtry.Text = ToDisplayStringShort(aisc.GetRadiusOfGyration33() * du);
            txtrx.Text = ToDisplayStringShort(aisc.GetRadiusOfGyration22() * du);
       }

        /// <summary>
        /// The unit names come from Unit. For example, if GetLengthUnit returned "mm", the wave
        /// label would read "Diameter for Wave Load Calculations (mm)" and lblWCUnit would read
        /// "mm^6".
        /// </summary>
        private void FrmAisc_Load(object sender, System.EventArgs e)
        {
            string unit = Unit.GetLengthUnit();
            // These labels append to their designer text, so this handler must run once per form.
            // The display diameter labels end in "(", which unit2 closes.
            this.lblUnits1.Text += Unit.GetForceUnit() + " and " + unit;
            string unit2 = unit + ")";
            this.lblODDisplay.Text += unit2;
            this.lblODWave.Text += unit2;
            this.lblS.Text += Unit.GetVolumeUnit();
            // lblLen4, lblA, lblWCUnit and lblryUnit are overwritten rather than appended. Their
            // designer texts, such as in^4 and Ft^6, are therefore replaced before the form is
            // first shown.
            this.lblLen4.Text = Unit.GetMomOfInertiaUnit();
            this.lblA.Text = Unit.GetAreaUnit();
            this.txtName.Text = Aisc.Name;
            this.lblWCUnit.Text = unit + "^6";
            this.lblryUnit.Text = unit;
            // SetToScreen runs after the unit labels are set and reads Unit, which the constructor
            // may have replaced.
            this.SetToScreen();
        }

        /// <summary>
        /// Delegates to ObjectUtil.ToDisplayStringShort. btnPrincipal_Click later runs double.Parse
        /// on the text this produces for the inertia and area boxes, so that text has to stay
        /// parseable as a number.
        /// </summary>
        static public string ToDisplayStringShort(object data)
        {
            return ObjectUtil.ToDisplayStringShort(data);
        }

        /// <summary>
        /// Doubles go through ObjectUtil.Format. Any other value goes through ObjectUtil.ToString.
        /// </summary>
        static public string ToDisplayString(object data)
        {
            if (data is double)
            {
                return ObjectUtil.Format((double)(data));
            }
            else
            {
                return ObjectUtil.ToString(data);
            }
        }

        /// <summary>
        /// Computes principal moments of inertia from the values currently in the boxes rather than
        /// from Aisc. An edited Ixx, Iyy or Ixy therefore changes the result, while Aisc itself is
        /// not modified here.
        /// </summary>
        private void btnPrincipal_Click(object sender, EventArgs e)
        {
            double du = Unit.GetLengthMultiplier();
            double du2 = du * du;
            // du4 is du2 squared, the same factor as du3*du in SetToScreen, so dividing by it
            // reverses the display scaling. With du = 2, a shown 48 returns to 3.
            double du4 = du2 * du2;

            // Inertias are read back from the text boxes, so values edited in the dialog are used.
            // A zero or negative entry falls back to the stored value. Text that is not a number
            // makes double.Parse throw here.
            double i22 = double.Parse(txtMajorI.Text);
            if (i22 > 0) i22 = i22 / du4; else i22 = Aisc.I22;
            double i33 = double.Parse(txtMinorI.Text);
            if (i33 > 0) i33 = i33 / du4; else i33 = Aisc.I33;
            double angle=0.0;
            // Ixy has no fallback, so a zero entry is used as zero. Dividing by du4 returns all
            // three inertias to stored units before the principal-axis call.
            double i23 = double.Parse(txtIxy.Text) / du4;
            // These starting values are overwritten by the call result two lines below.
            double i1 = i22;
            double i2 = i33;
            Double3D i12Angle = SecBasic.GetPrincipalAxesMomentOfInertiaAndAngle(i22, i33, i23);
            i1 = i12Angle.X;
            i2 = i12Angle.Y;
            // Z of the result is converted from radians to degrees for display only.
            angle = i12Angle.Z * 180.0 / Math.PI;

            double ax = double.Parse(txtAx.Text);
            // Area is read back the same way, with the stored value used when the entry is not
            // positive.
            if (ax > 0) ax = ax / du2; else ax = Aisc.Ax;
            // The radius of gyration about the minor principal axis is sqrt(I/A), computed in
            // stored units and then scaled by du. For example, i2 = 16 and ax = 4 give 2 before
            // scaling.
            double rz = Math.Sqrt(i2 / ax) * du;

            // The principal inertias are converted back to display units only after rz has been
            // computed from the stored-unit values.
            i1 *= du4;
            i2 *= du4;
            // The principal inertias print through plain ToString at full precision, while rz goes
            // through ToDisplayString. No space is placed between rz and its unit name.
            string unit="("+Unit.GetMomOfInertiaUnit()+")";
            new FrmTextBoxMessageOnly("I_Major "+unit+" = " + i1.ToString()
                            +"\r\nI_Minor " + unit + " = " + i2.ToString()
                            + "\r\nPrincipal Angle (deg) = " + angle.ToString()
                            + "\r\nrz = "+ToDisplayString(rz)+Unit.GetLengthUnit(),"Principal Moments of Inertia").Show();
        }

        /// <summary>
        /// Writes a text report of the section to a fresh temporary file and then opens it for
        /// viewing. Values come from Aisc through Unit's conversion methods, not from the text
        /// boxes, so edits made in the dialog do not reach the file; only the title line reads
        /// txtName.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                string tableFile = TempFile.GetNextTempFileName();
                WriteData writer = new WriteData(tableFile, false);
                writer.OpenFileToWriteAlways();
                writer.WriteLine("The Properties of AISC Section " + this.txtName.Text);

                writer.WriteLine("Units=" + Unit.GetCurrentUnits());
                // Lengths here use Unit.FromDbLength rather than the du multiplier that
                // SetToScreen applies.
                writer.WriteLineWithTab(
                   "Depth", Unit.FromDbLength(Aisc.D).ToDisplayStringShort(),
                   "Tw", Unit.FromDbLength(Aisc.Tw).ToDisplayStringShort(),
                   "Bf", Unit.FromDbLength(Aisc.Bf).ToDisplayStringShort(),
                   "Tf", Unit.FromDbLength(Aisc.Tf).ToDisplayStringShort());
                writer.WriteLine("The Properties w.r.t. Geometric Axes");
                Aisc.WriteBasicProperties(writer,Unit);

                // The principal-axis block is written only for a SecAngle whose rotation angle is
                // non-zero. Every other section gets geometric-axis properties alone.
                double angle = Aisc.GetPrincipalAxisRotationAngle();
                if (Aisc is SecAngle && angle!=0)
                {
                    double angleDeg = angle * 180.0 / Math.PI;
                    writer.WriteLineWithTab("Pricipal Agnle",angleDeg.ToDisplayStringShort(), "deg");
                    // Rotate is applied to aisc2, a new SecAngle built from Aisc, and not to Aisc,
                    // which SetToScreen still reads. Rotate is given degrees.
                    SecAISC aisc2 = new SecAngle(Aisc);
                    aisc2.Rotate(angleDeg);
                    writer.WriteLine("The Properties w.r.t. Principal Axes");
                    aisc2.WriteBasicProperties(writer, Unit);

                }
                // The file is closed before it is viewed. If any earlier step throws, the catch
                // below shows a message, and neither CloseFileToWrite nor the viewer is reached.
                writer.CloseFileToWrite();
                FileUtil.ViewTableFile(tableFile);
            }
             catch (Exception ex)
            {
                MessageUtil.BadData("Cannot process the member code check.\r\n" + ex.Message + ex.StackTrace);
            }

       }
        private void FrmAisc_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches this handler even while
            // a text box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();     
            }
        }
    }
}
