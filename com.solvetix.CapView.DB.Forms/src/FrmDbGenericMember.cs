/*
 * Edits one generic member record in a tabbed dialog that sits on the FrmDbEntityInGroup base. Set
 * fills the node and library lists and binds a DbGenericMember. ConvertFromDB then runs
 * SetToScreen to write the stored member into the controls. SetFromScreen reads the controls back
 * into any member object, and ConvertToDB, IsDataChanged and the strength, direction and
 * wave-ratio buttons all depend on it. Lengths pass through three converters: the global Unit, the
 * form's own EccUnit for eccentricities, and SecUnit for section and can sizes. The `screen` copy
 * carries the code-check values that are edited in a separate dialog. The member's group element
 * type decides which controls are enabled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
	public class FrmDbGenericMember : FrmDbEntityInGroup
	{
		private System.Windows.Forms.TabControl tbcGenericMember;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ToolTip ttpGenMember;
		private System.Windows.Forms.Button btnGroup;
		private System.Windows.Forms.Label lblSeaStarId;
		private System.Windows.Forms.TabPage tabConnectivity;
		private System.Windows.Forms.TabPage tabSection;
		private System.Windows.Forms.TabPage tabAnalysis;
		private System.Windows.Forms.TabPage tabStub;
		private System.Windows.Forms.TabPage tabCoeff;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel pnlTube;
		private System.Windows.Forms.Panel pnlAISC;
		private System.Windows.Forms.Panel pnlGeneral;
		private System.Windows.Forms.Label lblTubeWT;
		private System.Windows.Forms.Label lblTubeOD;
		private System.Windows.Forms.Button btnAISCID;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnNodeJ;
		private System.Windows.Forms.Button btnNodeK;
		private System.Windows.Forms.Button btnNodeI;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtTangDragCoef;
		private System.Windows.Forms.TextBox txtDragCoeff;
		private System.Windows.Forms.TextBox txtInertiaCoeff;
		private System.Windows.Forms.TextBox txtAddedMassCoeff;
		private System.Windows.Forms.CheckBox chkAddedMassCoeff;
		private System.Windows.Forms.CheckBox chkIneritiaC;
		private System.Windows.Forms.CheckBox chkTangDragC;
		private System.Windows.Forms.CheckBox chkDragCoeff;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Button btnCoeffDeaults;
		private System.Windows.Forms.ComboBox cmbNodeK;
		private System.Windows.Forms.ComboBox cmbNodeJ;
		private System.Windows.Forms.ComboBox cmbNodeI;
		private System.Windows.Forms.GroupBox grpEccentricity;
		private System.Windows.Forms.Button btnOverride;
		private System.Windows.Forms.Button btnIntialForces;
		private System.Windows.Forms.TabPage tabMaterial;
		private System.Windows.Forms.ComboBox cmbMaterial;
		private System.Windows.Forms.Button btnMaterial;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.RadioButton radMarineGrowthDefault;
		private System.Windows.Forms.TextBox txtMarineGrowth;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtEccentricityIZ;
		private System.Windows.Forms.TextBox txtEccentricityJZ;
		private System.Windows.Forms.TextBox txtEccentricityJX;
		private System.Windows.Forms.TextBox txtEccentricityIY;
		private System.Windows.Forms.TextBox txtEccentricityJY;
		private System.Windows.Forms.TextBox txtEccentricityIX;
		private System.Windows.Forms.TextBox txtTubeTh;
		private System.Windows.Forms.TextBox txtTubeOD;
		private System.Windows.Forms.ComboBox cmbAiscId;
		private System.Windows.Forms.Button btnInitialDef;
		private System.Windows.Forms.TextBox txtDamageReduction;
		private System.Windows.Forms.ComboBox cmbBuoyancyType;
		private System.Windows.Forms.RadioButton radMarinGrowthLocal;
		private System.Windows.Forms.Label lblMarineUnit;
		private System.Windows.Forms.Button btnCodeCheck;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtInitialAxial;
		private System.Windows.Forms.ComboBox cmbStubJMaterial;
		private System.Windows.Forms.ComboBox cmbStubIMaterial;
		private System.Windows.Forms.TextBox txtSeaStarId;
		private System.Windows.Forms.TextBox txtJThick ;
		private System.Windows.Forms.TextBox txtIThick;
		private System.Windows.Forms.TextBox txtJLength;
		private System.Windows.Forms.TextBox txtILength;
		private System.Windows.Forms.TextBox txtJOD;
		private System.Windows.Forms.TextBox txtIOD;
		private System.Windows.Forms.Label lblSubOD;
		private System.Windows.Forms.Label lblStubThick;
		private System.Windows.Forms.Label lblStubLength;
		private System.Windows.Forms.ComboBox cmbCatenary;
		private System.Windows.Forms.Button btnCatenary;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cmbSecType;
		private System.Windows.Forms.TabPage tabEndRelease;
        private System.Windows.Forms.Panel pnlEndRelease;
        private System.Windows.Forms.CheckBox chkERZMj;
        private System.Windows.Forms.CheckBox chkERZFj;
        private System.Windows.Forms.CheckBox chkERYMj;
        private System.Windows.Forms.CheckBox chkERXMj;
        private System.Windows.Forms.CheckBox chkERXFj;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox chkERZMi;
        private System.Windows.Forms.CheckBox chkERZFi;
        private System.Windows.Forms.CheckBox chkERYMi;
        private System.Windows.Forms.CheckBox chkERYFi;
        private System.Windows.Forms.CheckBox chkERXMi;
        private System.Windows.Forms.CheckBox chkERXFi;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnEIEndR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkERYFj;
		private Button btnMaterialI;
		private Button btnMaterialJ;
		private Label label9;
		private ComboBox cmbSaveResult;
		private GroupBox grpMarineG;
		private Button btnEIStruc;
		private ComboBox cmbGeometric;
		private Label label25;
		private ComboBox cmbStrengthType;
		private Label label23;
		private Button btnStrength;
		private Label label24;
		private ComboBox cmbRenderOption;
		private Button btnDirection;
		private ComboBox cmbSecGen;
		private Button btnSecGen;
		private Label label12;
		private TextBox txtSectionAngle;
        private GroupBox groupBox1;
		private Button btnWlcEqDefaults;
		private Button btnEICoeff;
		private Button btnEIEccen;
		private Button btnEINodeName;
		private Button btnASCEOvr;
		private GroupBox groupBox3;
		private TextBox txtInnerPipeDiam;
		private Label label26;
		private Label lblUnitIntFluid;
		private Label label27;
		private ComboBox cmbEccUnit;
		private ComboBox cmbSecUnit;
		private Label label28;
		private Button btnEIStub;
		private TextBox txtSecDist;
        private Label label29;
        private Label label30;
        private ComboBox cmbReset;
		private Label lblInitialAxialLabel;
		/// <summary>
		/// Display unit for the six eccentricity boxes only, chosen in cmbEccUnit and kept apart
		/// from the global length unit.
		/// </summary>
		private UnitSystemLength EccUnit = new UnitSystemLength();
		/// <summary>
		/// Display unit for the tube sizes, can diameters and thicknesses, inner pipe diameter,
		/// marine growth and distance to section base, chosen in cmbSecUnit.
		/// </summary>
		private UnitSystemLength SecUnit = new UnitSystemLength();
		/// <summary>
		/// Used only to get the material name list for the three material combo boxes.
		/// </summary>
		private DbGenericMaterial mat = new DbGenericMaterial();
		/// <summary>
		/// Working copy that holds the code-check parameters between loading and saving.
		/// SetToScreen replaces it, FrmCodeCheckParam edits it in place, and SetFromScreen copies
		/// its values into the member being saved.
		/// </summary>
		private DrGenericMember screen = new DrGenericMember();
		private DbMemberCan dbMemberCan = new DbMemberCan();
		/// <summary>
		/// Container that owns the tooltip component created in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Opens the form with no member name, and Set passes that null on to EntityName and to the
		/// DbGenericMember constructor.
		/// </summary>
		public FrmDbGenericMember()
		{
			Initialization(null);
		}

		public FrmDbGenericMember(string memberName)
		{
			Initialization(memberName);
		}

		/// <summary>
		/// The unit converters start at the global length unit before the controls exist. Load then
		/// sets the combo boxes to these units.
		/// </summary>
		private void Initialization(string memberName)
		{
			EccUnit.SetCurrent(Unit.GetLengthUnit());
			SecUnit.SetCurrent(Unit.GetLengthUnit());
			
			// The controls must exist before the buoyancy list is replaced and Set fills the other
			// combo boxes.
			InitializeComponent();
			
			cmbBuoyancyType.Items.Clear();
			// The designer items are replaced with DrGenericMember.BuoyancyNames, so stored
			// BuoyancyType indexes follow that list.
			cmbBuoyancyType.Items.AddRange(DrGenericMember.BuoyancyNames);

			// Set only binds the record. Its values reach the controls through ConvertFromDB,
			// which CallEI calls straight after Set.
			Set(memberName);
		}

		/// <summary>
		/// Node and library lists are refilled before the record is loaded, so the names that were
		/// loaded can match items in the lists.
		/// </summary>
		public override void Set(string memberName)
		{
			// The lists are cleared before they are refilled, so that repeated calls to Set, as
			// CallEI makes, do not duplicate node names.
			cmbNodeI.Items.Clear();
			cmbNodeJ.Items.Clear();
			cmbNodeK.Items.Clear();
			object[]names = DbScreen.Node.GetNameArray();
			cmbNodeI.Items.AddRange(names);
			cmbNodeJ.Items.AddRange(names);
			cmbNodeK.Items.AddRange(names);    
			
			PopulateCmbMaterial();
			DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);
			DbScreen.SecGen.PopulateComboOnly(cmbSecGen);
			DbScreen.Catenary.PopulateComboOnly(cmbCatenary);
			// EntityName is set before DB is replaced, so code that runs on the new record sees
			// the matching name.
			EntityName = memberName;
			DB = new DbGenericMember(memberName);
		}

		private void PopulateCmbMaterial()
		{
			object[] materials = mat.GetNameArray();

			FormUtil.PopulateComboBox(cmbMaterial, materials);
			FormUtil.PopulateComboBox(cmbStubIMaterial, materials);
			FormUtil.PopulateComboBox(cmbStubJMaterial, materials);
		}

		/// <summary>
		/// ShowDialog is modal, so the entity is redrawn through DrawDynamicOnly only after the
		/// member dialog has closed.
		/// </summary>
		public static void ShowDialog(string memName, Form parent, Entity newSelectEntity)
		{
			ShowDialog(memName, parent);
			DbScreen.DrawDynamicOnly(newSelectEntity, DbScreen.DxDraw1);
		}
		/// <summary> 
		/// Create and show a form to display this object. 
		/// </summary>
		public static void ShowDialog(string memName, Form parent)
		{
			FrmDbGenericMember frm = new FrmDbGenericMember(memName);
			frm.ShowDialog(parent);
		}

		/// <summary>
		/// Closing can be cancelled by the save prompt, and then base disposal is skipped.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (QueryBeforeClose)
			{
				if(!CheckDataChangeQueryToSave())
					return;
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tbcGenericMember = new System.Windows.Forms.TabControl();
            this.tabConnectivity = new System.Windows.Forms.TabPage();
            this.grpEccentricity = new System.Windows.Forms.GroupBox();
			this.btnEIEccen = new System.Windows.Forms.Button();
			this.cmbEccUnit = new System.Windows.Forms.ComboBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEccentricityIZ = new System.Windows.Forms.TextBox();
            this.txtEccentricityJZ = new System.Windows.Forms.TextBox();
            this.txtEccentricityJX = new System.Windows.Forms.TextBox();
            this.txtEccentricityIY = new System.Windows.Forms.TextBox();
            this.txtEccentricityJY = new System.Windows.Forms.TextBox();
            this.txtEccentricityIX = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnEINodeName = new System.Windows.Forms.Button();
			this.btnDirection = new System.Windows.Forms.Button();
			this.cmbNodeK = new System.Windows.Forms.ComboBox();
            this.cmbNodeJ = new System.Windows.Forms.ComboBox();
            this.cmbNodeI = new System.Windows.Forms.ComboBox();
            this.btnNodeJ = new System.Windows.Forms.Button();
            this.btnNodeK = new System.Windows.Forms.Button();
            this.btnNodeI = new System.Windows.Forms.Button();
            this.tabSection = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label28 = new System.Windows.Forms.Label();
			this.cmbSecUnit = new System.Windows.Forms.ComboBox();
			this.pnlAISC = new System.Windows.Forms.Panel();
			this.txtSecDist = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.cmbAiscId = new System.Windows.Forms.ComboBox();
			this.btnAISCID = new System.Windows.Forms.Button();
			this.txtSectionAngle = new System.Windows.Forms.TextBox();
			this.cmbSecType = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.pnlGeneral = new System.Windows.Forms.Panel();
			this.cmbSecGen = new System.Windows.Forms.ComboBox();
			this.btnSecGen = new System.Windows.Forms.Button();
			this.pnlTube = new System.Windows.Forms.Panel();
			this.lblTubeWT = new System.Windows.Forms.Label();
			this.txtTubeTh = new System.Windows.Forms.TextBox();
			this.lblTubeOD = new System.Windows.Forms.Label();
			this.txtTubeOD = new System.Windows.Forms.TextBox();
			this.btnEIStruc = new System.Windows.Forms.Button();
			this.cmbStrengthType = new System.Windows.Forms.ComboBox();
			this.label23 = new System.Windows.Forms.Label();
			this.cmbMaterial = new System.Windows.Forms.ComboBox();
			this.btnMaterial = new System.Windows.Forms.Button();
			this.btnStrength = new System.Windows.Forms.Button();
			this.tabMaterial = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblUnitIntFluid = new System.Windows.Forms.Label();
			this.txtInnerPipeDiam = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.cmbBuoyancyType = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.cmbRenderOption = new System.Windows.Forms.ComboBox();
			this.label51 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txtDamageReduction = new System.Windows.Forms.TextBox();
			this.grpMarineG = new System.Windows.Forms.GroupBox();
			this.radMarineGrowthDefault = new System.Windows.Forms.RadioButton();
			this.radMarinGrowthLocal = new System.Windows.Forms.RadioButton();
			this.lblMarineUnit = new System.Windows.Forms.Label();
			this.txtMarineGrowth = new System.Windows.Forms.TextBox();
			this.tabEndRelease = new System.Windows.Forms.TabPage();
            this.pnlEndRelease = new System.Windows.Forms.Panel();
			this.label30 = new System.Windows.Forms.Label();
			this.cmbReset = new System.Windows.Forms.ComboBox();
			this.btnEIEndR = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.chkERZMi = new System.Windows.Forms.CheckBox();
			this.chkERZFi = new System.Windows.Forms.CheckBox();
			this.chkERYMi = new System.Windows.Forms.CheckBox();
			this.chkERYFi = new System.Windows.Forms.CheckBox();
			this.chkERXMi = new System.Windows.Forms.CheckBox();
			this.chkERXFi = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.chkERZMj = new System.Windows.Forms.CheckBox();
			this.chkERZFj = new System.Windows.Forms.CheckBox();
			this.chkERYMj = new System.Windows.Forms.CheckBox();
			this.chkERYFj = new System.Windows.Forms.CheckBox();
			this.chkERXMj = new System.Windows.Forms.CheckBox();
			this.chkERXFj = new System.Windows.Forms.CheckBox();
			this.label22 = new System.Windows.Forms.Label();
			this.tabAnalysis = new System.Windows.Forms.TabPage();
			this.btnASCEOvr = new System.Windows.Forms.Button();
			this.btnInitialDef = new System.Windows.Forms.Button();
			this.btnIntialForces = new System.Windows.Forms.Button();
			this.btnOverride = new System.Windows.Forms.Button();
			this.cmbGeometric = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.cmbSaveResult = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.lblInitialAxialLabel = new System.Windows.Forms.Label();
			this.btnCodeCheck = new System.Windows.Forms.Button();
			this.cmbCatenary = new System.Windows.Forms.ComboBox();
			this.btnCatenary = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
            this.txtInitialAxial = new System.Windows.Forms.TextBox();
            this.tabCoeff = new System.Windows.Forms.TabPage();
			this.btnEICoeff = new System.Windows.Forms.Button();
			this.btnWlcEqDefaults = new System.Windows.Forms.Button();
			this.label50 = new System.Windows.Forms.Label();
			this.btnCoeffDeaults = new System.Windows.Forms.Button();
			this.txtAddedMassCoeff = new System.Windows.Forms.TextBox();
			this.txtInertiaCoeff = new System.Windows.Forms.TextBox();
			this.txtDragCoeff = new System.Windows.Forms.TextBox();
			this.txtTangDragCoef = new System.Windows.Forms.TextBox();
			this.chkAddedMassCoeff = new System.Windows.Forms.CheckBox();
			this.chkIneritiaC = new System.Windows.Forms.CheckBox();
			this.chkTangDragC = new System.Windows.Forms.CheckBox();
			this.chkDragCoeff = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tabStub = new System.Windows.Forms.TabPage();
			this.btnEIStub = new System.Windows.Forms.Button();
			this.lblStubLength = new System.Windows.Forms.Label();
			this.lblStubThick = new System.Windows.Forms.Label();
			this.lblSubOD = new System.Windows.Forms.Label();
			this.btnMaterialI = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbStubJMaterial = new System.Windows.Forms.ComboBox();
			this.cmbStubIMaterial = new System.Windows.Forms.ComboBox();
			this.btnMaterialJ = new System.Windows.Forms.Button();
			this.txtJThick = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.txtIThick = new System.Windows.Forms.TextBox();
			this.txtJLength = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.txtILength = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.txtJOD = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtIOD = new System.Windows.Forms.TextBox();
			this.ttpGenMember = new System.Windows.Forms.ToolTip(this.components);
			this.btnGroup = new System.Windows.Forms.Button();
			this.txtSeaStarId = new System.Windows.Forms.TextBox();
			this.lblSeaStarId = new System.Windows.Forms.Label();
			this.tbcGenericMember.SuspendLayout();
			this.tabConnectivity.SuspendLayout();
			this.grpEccentricity.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabSection.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.pnlAISC.SuspendLayout();
			this.pnlGeneral.SuspendLayout();
			this.pnlTube.SuspendLayout();
			this.tabMaterial.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.grpMarineG.SuspendLayout();
			this.tabEndRelease.SuspendLayout();
			this.pnlEndRelease.SuspendLayout();
			this.tabAnalysis.SuspendLayout();
			this.tabCoeff.SuspendLayout();
			this.tabStub.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDbButtons
			// 
			this.pnlDbButtons.Location = new System.Drawing.Point(0, 326);
			this.pnlDbButtons.Size = new System.Drawing.Size(475, 64);
			// 
			// cmbNames
			// 
			this.cmbNames.Location = new System.Drawing.Point(58, 12);
			this.cmbNames.Size = new System.Drawing.Size(185, 21);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(7, 12);
			this.lblName.Size = new System.Drawing.Size(40, 21);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(248, 11);
			this.btnQuery.Size = new System.Drawing.Size(20, 21);
			// 
			// tbcGenericMember
			// 
			this.tbcGenericMember.Controls.Add(this.tabConnectivity);
			this.tbcGenericMember.Controls.Add(this.tabSection);
			this.tbcGenericMember.Controls.Add(this.tabMaterial);
			this.tbcGenericMember.Controls.Add(this.tabEndRelease);
			this.tbcGenericMember.Controls.Add(this.tabAnalysis);
			this.tbcGenericMember.Controls.Add(this.tabCoeff);
			this.tbcGenericMember.Controls.Add(this.tabStub);
			this.tbcGenericMember.Location = new System.Drawing.Point(0, 48);
			this.tbcGenericMember.Name = "tbcGenericMember";
			this.tbcGenericMember.SelectedIndex = 0;
			this.tbcGenericMember.Size = new System.Drawing.Size(471, 272);
			this.tbcGenericMember.TabIndex = 0;
			// 
			// tabConnectivity
			// 
			this.tabConnectivity.Controls.Add(this.grpEccentricity);
			this.tabConnectivity.Controls.Add(this.groupBox2);
			this.tabConnectivity.Location = new System.Drawing.Point(4, 22);
			this.tabConnectivity.Name = "tabConnectivity";
			this.tabConnectivity.Size = new System.Drawing.Size(463, 246);
			this.tabConnectivity.TabIndex = 0;
			this.tabConnectivity.Text = "Connectivity";
			this.tabConnectivity.UseVisualStyleBackColor = true;
			// 
			// grpEccentricity
			// 
			this.grpEccentricity.Controls.Add(this.btnEIEccen);
			this.grpEccentricity.Controls.Add(this.cmbEccUnit);
			this.grpEccentricity.Controls.Add(this.label27);
			this.grpEccentricity.Controls.Add(this.label7);
			this.grpEccentricity.Controls.Add(this.label6);
			this.grpEccentricity.Controls.Add(this.label5);
			this.grpEccentricity.Controls.Add(this.txtEccentricityIZ);
			this.grpEccentricity.Controls.Add(this.txtEccentricityJZ);
			this.grpEccentricity.Controls.Add(this.txtEccentricityJX);
			this.grpEccentricity.Controls.Add(this.txtEccentricityIY);
			this.grpEccentricity.Controls.Add(this.txtEccentricityJY);
			this.grpEccentricity.Controls.Add(this.txtEccentricityIX);
			this.grpEccentricity.Controls.Add(this.label4);
			this.grpEccentricity.Controls.Add(this.label3);
			this.grpEccentricity.Location = new System.Drawing.Point(210, 16);
			this.grpEccentricity.Name = "grpEccentricity";
			this.grpEccentricity.Size = new System.Drawing.Size(242, 208);
			this.grpEccentricity.TabIndex = 81;
			this.grpEccentricity.TabStop = false;
			this.grpEccentricity.Text = "Eccentricity";
			// 
			// btnEIEccen
			// 
			this.btnEIEccen.Location = new System.Drawing.Point(178, 173);
			this.btnEIEccen.Name = "btnEIEccen";
			this.btnEIEccen.Size = new System.Drawing.Size(46, 24);
			this.btnEIEccen.TabIndex = 88;
			this.btnEIEccen.Text = "E/I";
			this.btnEIEccen.Click += new System.EventHandler(this.btnEIEccen_Click);
			// 
			// cmbEccUnit
			// 
			this.cmbEccUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEccUnit.FormattingEnabled = true;
			this.cmbEccUnit.Location = new System.Drawing.Point(112, 175);
			this.cmbEccUnit.Name = "cmbEccUnit";
			this.cmbEccUnit.Size = new System.Drawing.Size(47, 21);
			this.cmbEccUnit.TabIndex = 89;
			this.cmbEccUnit.SelectedIndexChanged += new System.EventHandler(this.cmbEccUnit_SelectedIndexChanged);
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(16, 173);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(97, 23);
			this.label27.TabIndex = 88;
			this.label27.Text = "Eccentricity Unit:";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label27.Click += new System.EventHandler(this.label27_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 139);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 22);
			this.label7.TabIndex = 87;
			this.label7.Text = "Z";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 98);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 23);
			this.label6.TabIndex = 86;
			this.label6.Text = "Y";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 53);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 22);
			this.label5.TabIndex = 85;
			this.label5.Text = "X";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtEccentricityIZ
			// 
			this.txtEccentricityIZ.Location = new System.Drawing.Point(48, 140);
			this.txtEccentricityIZ.Name = "txtEccentricityIZ";
			this.txtEccentricityIZ.Size = new System.Drawing.Size(80, 20);
			this.txtEccentricityIZ.TabIndex = 84;
			this.txtEccentricityIZ.Text = "0.0";
			this.txtEccentricityIZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtEccentricityJZ
			// 
			this.txtEccentricityJZ.Location = new System.Drawing.Point(144, 140);
			this.txtEccentricityJZ.Name = "txtEccentricityJZ";
			this.txtEccentricityJZ.Size = new System.Drawing.Size(80, 20);
			this.txtEccentricityJZ.TabIndex = 83;
			this.txtEccentricityJZ.Text = "0.0";
			this.txtEccentricityJZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtEccentricityJX
			// 
			this.txtEccentricityJX.Location = new System.Drawing.Point(144, 55);
			this.txtEccentricityJX.Name = "txtEccentricityJX";
			this.txtEccentricityJX.Size = new System.Drawing.Size(80, 20);
			this.txtEccentricityJX.TabIndex = 82;
			this.txtEccentricityJX.Text = "0.0";
			this.txtEccentricityJX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtEccentricityIY
			// 
			this.txtEccentricityIY.Location = new System.Drawing.Point(48, 100);
			this.txtEccentricityIY.Name = "txtEccentricityIY";
			this.txtEccentricityIY.Size = new System.Drawing.Size(80, 20);
			this.txtEccentricityIY.TabIndex = 81;
			this.txtEccentricityIY.Text = "0.0";
			this.txtEccentricityIY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtEccentricityJY
			// 
			this.txtEccentricityJY.Location = new System.Drawing.Point(144, 100);
			this.txtEccentricityJY.Name = "txtEccentricityJY";
			this.txtEccentricityJY.Size = new System.Drawing.Size(80, 20);
			this.txtEccentricityJY.TabIndex = 80;
			this.txtEccentricityJY.Text = "0.0";
			this.txtEccentricityJY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtEccentricityIX
			// 
			this.txtEccentricityIX.Location = new System.Drawing.Point(48, 55);
			this.txtEccentricityIX.Name = "txtEccentricityIX";
			this.txtEccentricityIX.Size = new System.Drawing.Size(80, 20);
			this.txtEccentricityIX.TabIndex = 79;
			this.txtEccentricityIX.Text = "0.0";
			this.txtEccentricityIX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(56, 21);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 22);
			this.label4.TabIndex = 78;
			this.label4.Text = "Node I";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(144, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 22);
			this.label3.TabIndex = 77;
			this.label3.Text = "Node J";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnEINodeName);
			this.groupBox2.Controls.Add(this.btnDirection);
			this.groupBox2.Controls.Add(this.cmbNodeK);
			this.groupBox2.Controls.Add(this.cmbNodeJ);
			this.groupBox2.Controls.Add(this.cmbNodeI);
			this.groupBox2.Controls.Add(this.btnNodeJ);
			this.groupBox2.Controls.Add(this.btnNodeK);
			this.groupBox2.Controls.Add(this.btnNodeI);
			this.groupBox2.Location = new System.Drawing.Point(8, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(196, 208);
			this.groupBox2.TabIndex = 80;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Node Name";
			// 
			// btnEINodeName
			// 
			this.btnEINodeName.Location = new System.Drawing.Point(139, 175);
			this.btnEINodeName.Name = "btnEINodeName";
			this.btnEINodeName.Size = new System.Drawing.Size(46, 24);
			this.btnEINodeName.TabIndex = 87;
			this.btnEINodeName.Text = "E/I";
			this.btnEINodeName.Click += new System.EventHandler(this.btnEINodeName_Click);
			// 
			// btnDirection
			// 
			this.btnDirection.Location = new System.Drawing.Point(8, 175);
			this.btnDirection.Name = "btnDirection";
			this.btnDirection.Size = new System.Drawing.Size(125, 24);
			this.btnDirection.TabIndex = 86;
			this.btnDirection.Text = "Direction Vectors";
			this.ttpGenMember.SetToolTip(this.btnDirection, "Presss this button to view Node K properties");
			this.btnDirection.Click += new System.EventHandler(this.btnDirection_Click);
			// 
			// cmbNodeK
			// 
			this.cmbNodeK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbNodeK.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeK.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeK.Location = new System.Drawing.Point(71, 136);
			this.cmbNodeK.MaxDropDownItems = 20;
			this.cmbNodeK.Name = "cmbNodeK";
			this.cmbNodeK.Size = new System.Drawing.Size(118, 21);
			this.cmbNodeK.Sorted = true;
			this.cmbNodeK.TabIndex = 85;
			// 
			// cmbNodeJ
			// 
			this.cmbNodeJ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbNodeJ.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeJ.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNodeJ.Location = new System.Drawing.Point(70, 88);
			this.cmbNodeJ.MaxDropDownItems = 20;
			this.cmbNodeJ.Name = "cmbNodeJ";
			this.cmbNodeJ.Size = new System.Drawing.Size(118, 21);
			this.cmbNodeJ.Sorted = true;
			this.cmbNodeJ.TabIndex = 84;
			// 
			// cmbNodeI
			// 
			this.cmbNodeI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbNodeI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNodeI.Location = new System.Drawing.Point(71, 41);
			this.cmbNodeI.MaxDropDownItems = 20;
			this.cmbNodeI.Name = "cmbNodeI";
			this.cmbNodeI.Size = new System.Drawing.Size(118, 21);
			this.cmbNodeI.Sorted = true;
			this.cmbNodeI.TabIndex = 83;
			// 
			// btnNodeJ
			// 
			this.btnNodeJ.Location = new System.Drawing.Point(8, 88);
			this.btnNodeJ.Name = "btnNodeJ";
			this.btnNodeJ.Size = new System.Drawing.Size(55, 24);
			this.btnNodeJ.TabIndex = 82;
			this.btnNodeJ.Text = "Node J";
			this.ttpGenMember.SetToolTip(this.btnNodeJ, "Presss this button to view Node J properties");
			this.btnNodeJ.Click += new System.EventHandler(this.btnNodeJ_Click);
			// 
			// btnNodeK
			// 
			this.btnNodeK.Location = new System.Drawing.Point(8, 136);
			this.btnNodeK.Name = "btnNodeK";
			this.btnNodeK.Size = new System.Drawing.Size(55, 24);
			this.btnNodeK.TabIndex = 81;
			this.btnNodeK.Text = "Node K";
			this.ttpGenMember.SetToolTip(this.btnNodeK, "Presss this button to view Node K properties");
			this.btnNodeK.Click += new System.EventHandler(this.btnNodeK_Click);
			// 
			// btnNodeI
			// 
			this.btnNodeI.Location = new System.Drawing.Point(8, 40);
			this.btnNodeI.Name = "btnNodeI";
			this.btnNodeI.Size = new System.Drawing.Size(55, 24);
			this.btnNodeI.TabIndex = 80;
			this.btnNodeI.Text = "Node I";
			this.ttpGenMember.SetToolTip(this.btnNodeI, "Presss this button to view Node I properties");
			this.btnNodeI.Click += new System.EventHandler(this.btnNodeI_Click);
			// 
			// tabSection
			// 
			this.tabSection.Controls.Add(this.groupBox1);
			this.tabSection.Controls.Add(this.btnEIStruc);
			this.tabSection.Controls.Add(this.cmbStrengthType);
			this.tabSection.Controls.Add(this.label23);
			this.tabSection.Controls.Add(this.cmbMaterial);
			this.tabSection.Controls.Add(this.btnMaterial);
			this.tabSection.Controls.Add(this.btnStrength);
			this.tabSection.Location = new System.Drawing.Point(4, 22);
			this.tabSection.Name = "tabSection";
			this.tabSection.Size = new System.Drawing.Size(463, 246);
			this.tabSection.TabIndex = 2;
			this.tabSection.Text = "Strength";
			this.tabSection.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Controls.Add(this.cmbSecUnit);
			this.groupBox1.Controls.Add(this.pnlAISC);
			this.groupBox1.Controls.Add(this.txtSectionAngle);
			this.groupBox1.Controls.Add(this.cmbSecType);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.pnlGeneral);
			this.groupBox1.Controls.Add(this.pnlTube);
			this.groupBox1.Location = new System.Drawing.Point(7, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(447, 169);
			this.groupBox1.TabIndex = 69;
			this.groupBox1.TabStop = false;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(288, 14);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(36, 15);
			this.label28.TabIndex = 72;
			this.label28.Text = "Unit:";
			// 
			// cmbSecUnit
			// 
			this.cmbSecUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSecUnit.FormattingEnabled = true;
			this.cmbSecUnit.Location = new System.Drawing.Point(328, 11);
			this.cmbSecUnit.Name = "cmbSecUnit";
			this.cmbSecUnit.Size = new System.Drawing.Size(47, 21);
			this.cmbSecUnit.TabIndex = 41;
			this.cmbSecUnit.SelectedIndexChanged += new System.EventHandler(this.cmbSecUnit_SelectedIndexChanged);
			// 
			// pnlAISC
			// 
			this.pnlAISC.Controls.Add(this.txtSecDist);
			this.pnlAISC.Controls.Add(this.label29);
			this.pnlAISC.Controls.Add(this.cmbAiscId);
			this.pnlAISC.Controls.Add(this.btnAISCID);
			this.pnlAISC.Location = new System.Drawing.Point(4, 42);
			this.pnlAISC.Name = "pnlAISC";
			this.pnlAISC.Size = new System.Drawing.Size(383, 77);
			this.pnlAISC.TabIndex = 39;
			this.pnlAISC.Visible = false;
			// 
			// txtSecDist
			// 
			this.txtSecDist.Location = new System.Drawing.Point(164, 49);
			this.txtSecDist.Name = "txtSecDist";
			this.txtSecDist.Size = new System.Drawing.Size(114, 20);
			this.txtSecDist.TabIndex = 69;
			this.txtSecDist.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(7, 51);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(127, 13);
			this.label29.TabIndex = 68;
			this.label29.Text = "Distance to Section Base";
			// 
			// cmbAiscId
			// 
			this.cmbAiscId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbAiscId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbAiscId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAiscId.Location = new System.Drawing.Point(119, 17);
			this.cmbAiscId.Name = "cmbAiscId";
			this.cmbAiscId.Size = new System.Drawing.Size(160, 21);
			this.cmbAiscId.TabIndex = 51;
			this.cmbAiscId.SelectedIndexChanged += new System.EventHandler(this.cmbAiscId_SelectedIndexChanged);
			// 
			// btnAISCID
			// 
			this.btnAISCID.Location = new System.Drawing.Point(7, 18);
			this.btnAISCID.Name = "btnAISCID";
			this.btnAISCID.Size = new System.Drawing.Size(81, 23);
			this.btnAISCID.TabIndex = 49;
			this.btnAISCID.Text = "Section ID";
			this.btnAISCID.Click += new System.EventHandler(this.btnAISCID_Click);
			// 
			// txtSectionAngle
			// 
			this.txtSectionAngle.Location = new System.Drawing.Point(326, 132);
			this.txtSectionAngle.Name = "txtSectionAngle";
			this.txtSectionAngle.Size = new System.Drawing.Size(114, 20);
			this.txtSectionAngle.TabIndex = 68;
			this.txtSectionAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cmbSecType
			// 
			this.cmbSecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSecType.Items.AddRange(new object[] {
            "Tubular",
            "Special (AISC)",
            "General"});
			this.cmbSecType.Location = new System.Drawing.Point(107, 11);
			this.cmbSecType.Name = "cmbSecType";
			this.cmbSecType.Size = new System.Drawing.Size(160, 21);
			this.cmbSecType.TabIndex = 64;
			this.cmbSecType.SelectedIndexChanged += new System.EventHandler(this.cmbSecType_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(11, 122);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(303, 39);
			this.label12.TabIndex = 67;
			this.label12.Text = "Rotation Angle (deg) from Section Geo. Axis x to Member Local Axis 2 along Axis 1";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(9, 15);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(93, 15);
			this.label8.TabIndex = 65;
			this.label8.Text = "Section Type";
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.cmbSecGen);
			this.pnlGeneral.Controls.Add(this.btnSecGen);
			this.pnlGeneral.Location = new System.Drawing.Point(11, 55);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(403, 52);
			this.pnlGeneral.TabIndex = 41;
			this.pnlGeneral.Visible = false;
			// 
			// cmbSecGen
			// 
			this.cmbSecGen.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbSecGen.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbSecGen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSecGen.Location = new System.Drawing.Point(163, 14);
			this.cmbSecGen.Name = "cmbSecGen";
			this.cmbSecGen.Size = new System.Drawing.Size(152, 21);
			this.cmbSecGen.TabIndex = 53;
			this.cmbSecGen.SelectedIndexChanged += new System.EventHandler(this.cmbSecGen_SelectedIndexChanged);
			// 
			// btnSecGen
			// 
			this.btnSecGen.Location = new System.Drawing.Point(17, 14);
			this.btnSecGen.Name = "btnSecGen";
			this.btnSecGen.Size = new System.Drawing.Size(118, 22);
			this.btnSecGen.TabIndex = 52;
			this.btnSecGen.Text = "General Section ID";
			this.btnSecGen.Click += new System.EventHandler(this.btnSecGen_Click);
			// 
			// pnlTube
			// 
			this.pnlTube.Controls.Add(this.lblTubeWT);
			this.pnlTube.Controls.Add(this.txtTubeTh);
			this.pnlTube.Controls.Add(this.lblTubeOD);
			this.pnlTube.Controls.Add(this.txtTubeOD);
			this.pnlTube.Location = new System.Drawing.Point(2, 42);
			this.pnlTube.Name = "pnlTube";
			this.pnlTube.Size = new System.Drawing.Size(320, 77);
			this.pnlTube.TabIndex = 37;
			// 
			// lblTubeWT
			// 
			this.lblTubeWT.Location = new System.Drawing.Point(8, 42);
			this.lblTubeWT.Name = "lblTubeWT";
			this.lblTubeWT.Size = new System.Drawing.Size(96, 16);
			this.lblTubeWT.TabIndex = 40;
			this.lblTubeWT.Text = "Wall thickness";
			// 
			// txtTubeTh
			// 
			this.txtTubeTh.Location = new System.Drawing.Point(104, 42);
			this.txtTubeTh.Name = "txtTubeTh";
			this.txtTubeTh.Size = new System.Drawing.Size(144, 20);
			this.txtTubeTh.TabIndex = 39;
			this.txtTubeTh.Text = "0.0";
			this.txtTubeTh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblTubeOD
			// 
			this.lblTubeOD.Location = new System.Drawing.Point(8, 10);
			this.lblTubeOD.Name = "lblTubeOD";
			this.lblTubeOD.Size = new System.Drawing.Size(96, 16);
			this.lblTubeOD.TabIndex = 38;
			this.lblTubeOD.Text = "Outside Diameter";
			// 
			// txtTubeOD
			// 
			this.txtTubeOD.Location = new System.Drawing.Point(105, 10);
			this.txtTubeOD.Name = "txtTubeOD";
			this.txtTubeOD.Size = new System.Drawing.Size(144, 20);
			this.txtTubeOD.TabIndex = 38;
			this.txtTubeOD.Text = "0.0";
			this.txtTubeOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnEIStruc
			// 
			this.btnEIStruc.Location = new System.Drawing.Point(403, 11);
			this.btnEIStruc.Name = "btnEIStruc";
			this.btnEIStruc.Size = new System.Drawing.Size(46, 24);
			this.btnEIStruc.TabIndex = 72;
			this.btnEIStruc.Text = "E/I";
			this.btnEIStruc.UseVisualStyleBackColor = true;
			this.btnEIStruc.Click += new System.EventHandler(this.btnEIStruc_Click);
			// 
			// cmbStrengthType
			// 
			this.cmbStrengthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStrengthType.Items.AddRange(new object[] {
            "Auto Generation for Marshall Strut Curve",
            "Use Marshall Strut Curve given in Material",
            ""});
			this.cmbStrengthType.Location = new System.Drawing.Point(114, 215);
			this.cmbStrengthType.Name = "cmbStrengthType";
			this.cmbStrengthType.Size = new System.Drawing.Size(258, 21);
			this.cmbStrengthType.TabIndex = 70;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(17, 218);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(92, 16);
			this.label23.TabIndex = 71;
			this.label23.Text = "Strength Type";
			// 
			// cmbMaterial
			// 
			this.cmbMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMaterial.Items.AddRange(new object[] {
            "A36",
            "A50"});
			this.cmbMaterial.Location = new System.Drawing.Point(114, 11);
			this.cmbMaterial.MaxDropDownItems = 20;
			this.cmbMaterial.Name = "cmbMaterial";
			this.cmbMaterial.Size = new System.Drawing.Size(121, 21);
			this.cmbMaterial.Sorted = true;
			this.cmbMaterial.TabIndex = 58;
			this.cmbMaterial.Text = "A36";
			// 
			// btnMaterial
			// 
			this.btnMaterial.Location = new System.Drawing.Point(18, 11);
			this.btnMaterial.Name = "btnMaterial";
			this.btnMaterial.Size = new System.Drawing.Size(75, 23);
			this.btnMaterial.TabIndex = 57;
			this.btnMaterial.Text = "Material";
			this.btnMaterial.Click += new System.EventHandler(this.btnMaterial_Click);
			// 
			// btnStrength
			// 
			this.btnStrength.Location = new System.Drawing.Point(382, 215);
			this.btnStrength.Name = "btnStrength";
			this.btnStrength.Size = new System.Drawing.Size(71, 23);
			this.btnStrength.TabIndex = 66;
			this.btnStrength.Text = "Strength";
			this.btnStrength.Click += new System.EventHandler(this.btnStrength_Click);
			// 
			// tabMaterial
			// 
			this.tabMaterial.Controls.Add(this.groupBox3);
			this.tabMaterial.Controls.Add(this.label24);
			this.tabMaterial.Controls.Add(this.cmbRenderOption);
			this.tabMaterial.Controls.Add(this.label51);
			this.tabMaterial.Controls.Add(this.label14);
			this.tabMaterial.Controls.Add(this.txtDamageReduction);
			this.tabMaterial.Controls.Add(this.grpMarineG);
			this.tabMaterial.Location = new System.Drawing.Point(4, 22);
			this.tabMaterial.Name = "tabMaterial";
			this.tabMaterial.Size = new System.Drawing.Size(463, 246);
			this.tabMaterial.TabIndex = 11;
			this.tabMaterial.Text = "Effects";
			this.tabMaterial.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lblUnitIntFluid);
			this.groupBox3.Controls.Add(this.txtInnerPipeDiam);
			this.groupBox3.Controls.Add(this.label26);
			this.groupBox3.Controls.Add(this.cmbBuoyancyType);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Location = new System.Drawing.Point(25, 13);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(412, 94);
			this.groupBox3.TabIndex = 82;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "External Buoyancy and  Internal Fluid Effects";
			// 
			// lblUnitIntFluid
			// 
			this.lblUnitIntFluid.Location = new System.Drawing.Point(377, 59);
			this.lblUnitIntFluid.Name = "lblUnitIntFluid";
			this.lblUnitIntFluid.Size = new System.Drawing.Size(25, 16);
			this.lblUnitIntFluid.TabIndex = 78;
			this.lblUnitIntFluid.Text = "Ft";
			// 
			// txtInnerPipeDiam
			// 
			this.txtInnerPipeDiam.Enabled = false;
			this.txtInnerPipeDiam.Location = new System.Drawing.Point(262, 59);
			this.txtInnerPipeDiam.Name = "txtInnerPipeDiam";
			this.txtInnerPipeDiam.Size = new System.Drawing.Size(105, 20);
			this.txtInnerPipeDiam.TabIndex = 77;
			this.txtInnerPipeDiam.Text = "0.0";
			this.txtInnerPipeDiam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(17, 51);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(240, 30);
			this.label26.TabIndex = 61;
			this.label26.Text = "Inner Pipe Diameter (affecting internal fluid mass only)";
			// 
			// cmbBuoyancyType
			// 
			this.cmbBuoyancyType.Items.AddRange(new object[] {
            "No Buoyancy and No Internal Fluid",
            "Variable, w/o Internal Fluid",
            "Variable, w/ Internal Fluid",
            "Constant, w/o Internal Fluid",
            "Constant, w/ Internal Fluid",
            "No Buoyancy w/ Invaried Internal Fluid",
            "No Buoyancy w/ Varied Internal Fluid",
            "Refined, w/o Internal Fluid",
            "Refined, w/ Internal Fluid"});
			this.cmbBuoyancyType.Location = new System.Drawing.Point(135, 22);
			this.cmbBuoyancyType.Name = "cmbBuoyancyType";
			this.cmbBuoyancyType.Size = new System.Drawing.Size(263, 21);
			this.cmbBuoyancyType.TabIndex = 60;
			this.cmbBuoyancyType.Text = "No Buoyancy and No Internal Fluid";
			this.cmbBuoyancyType.SelectedIndexChanged += new System.EventHandler(this.cmbBuoyancyType_SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(17, 22);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(97, 16);
			this.label10.TabIndex = 59;
			this.label10.Text = "Buoyancy Type";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(27, 214);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(97, 17);
			this.label24.TabIndex = 81;
			this.label24.Text = "Rendering Effect";
			// 
			// cmbRenderOption
			// 
			this.cmbRenderOption.FormattingEnabled = true;
			this.cmbRenderOption.Items.AddRange(new object[] {
            "Circumference Surfaces Only",
            "Both End Closure Surfaces",
            "End I Closure Surface",
            "End J Closure Surface",
            "Both End Rings",
            "End I Ring",
            "End J Ring"});
			this.cmbRenderOption.Location = new System.Drawing.Point(182, 212);
			this.cmbRenderOption.Name = "cmbRenderOption";
			this.cmbRenderOption.Size = new System.Drawing.Size(224, 21);
			this.cmbRenderOption.TabIndex = 80;
			this.cmbRenderOption.Text = "Main Surfaces";
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point(409, 116);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(24, 17);
			this.label51.TabIndex = 79;
			this.label51.Text = "%";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(25, 116);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(280, 17);
			this.label14.TabIndex = 78;
			this.label14.Text = "Decrease in Axial Strength Due to Element Damage";
			// 
			// txtDamageReduction
			// 
			this.txtDamageReduction.Location = new System.Drawing.Point(305, 113);
			this.txtDamageReduction.Name = "txtDamageReduction";
			this.txtDamageReduction.Size = new System.Drawing.Size(88, 20);
			this.txtDamageReduction.TabIndex = 77;
			this.txtDamageReduction.Text = "0.0";
			this.txtDamageReduction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpMarineG
			// 
			this.grpMarineG.Controls.Add(this.radMarineGrowthDefault);
			this.grpMarineG.Controls.Add(this.radMarinGrowthLocal);
			this.grpMarineG.Controls.Add(this.lblMarineUnit);
			this.grpMarineG.Controls.Add(this.txtMarineGrowth);
			this.grpMarineG.Location = new System.Drawing.Point(25, 148);
			this.grpMarineG.Name = "grpMarineG";
			this.grpMarineG.Size = new System.Drawing.Size(368, 56);
			this.grpMarineG.TabIndex = 76;
			this.grpMarineG.TabStop = false;
			this.grpMarineG.Text = "Marine Growth (Increase in Diameter)";
			// 
			// radMarineGrowthDefault
			// 
			this.radMarineGrowthDefault.Checked = true;
			this.radMarineGrowthDefault.Location = new System.Drawing.Point(96, 24);
			this.radMarineGrowthDefault.Name = "radMarineGrowthDefault";
			this.radMarineGrowthDefault.Size = new System.Drawing.Size(64, 24);
			this.radMarineGrowthDefault.TabIndex = 78;
			this.radMarineGrowthDefault.TabStop = true;
			this.radMarineGrowthDefault.Text = "Default";
			// 
			// radMarinGrowthLocal
			// 
			this.radMarinGrowthLocal.Location = new System.Drawing.Point(16, 24);
			this.radMarinGrowthLocal.Name = "radMarinGrowthLocal";
			this.radMarinGrowthLocal.Size = new System.Drawing.Size(64, 24);
			this.radMarinGrowthLocal.TabIndex = 77;
			this.radMarinGrowthLocal.Text = "Local";
			this.radMarinGrowthLocal.CheckedChanged += new System.EventHandler(this.radMarinGrowthLocal_CheckedChanged);
			// 
			// lblMarineUnit
			// 
			this.lblMarineUnit.Location = new System.Drawing.Point(312, 28);
			this.lblMarineUnit.Name = "lblMarineUnit";
			this.lblMarineUnit.Size = new System.Drawing.Size(24, 15);
			this.lblMarineUnit.TabIndex = 76;
			this.lblMarineUnit.Text = "Ft";
			// 
			// txtMarineGrowth
			// 
			this.txtMarineGrowth.Enabled = false;
			this.txtMarineGrowth.Location = new System.Drawing.Point(184, 26);
			this.txtMarineGrowth.Name = "txtMarineGrowth";
			this.txtMarineGrowth.Size = new System.Drawing.Size(112, 20);
			this.txtMarineGrowth.TabIndex = 75;
			this.txtMarineGrowth.Text = "0.0";
			this.txtMarineGrowth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tabEndRelease
			// 
			this.tabEndRelease.Controls.Add(this.pnlEndRelease);
			this.tabEndRelease.Location = new System.Drawing.Point(4, 22);
			this.tabEndRelease.Name = "tabEndRelease";
			this.tabEndRelease.Size = new System.Drawing.Size(463, 246);
			this.tabEndRelease.TabIndex = 12;
			this.tabEndRelease.Text = "End Release";
			this.tabEndRelease.UseVisualStyleBackColor = true;
			// 
			// pnlEndRelease
			// 
			this.pnlEndRelease.Controls.Add(this.label30);
			this.pnlEndRelease.Controls.Add(this.cmbReset);
			this.pnlEndRelease.Controls.Add(this.btnEIEndR);
			this.pnlEndRelease.Controls.Add(this.label2);
			this.pnlEndRelease.Controls.Add(this.chkERZMi);
			this.pnlEndRelease.Controls.Add(this.chkERZFi);
			this.pnlEndRelease.Controls.Add(this.chkERYMi);
			this.pnlEndRelease.Controls.Add(this.chkERYFi);
			this.pnlEndRelease.Controls.Add(this.chkERXMi);
			this.pnlEndRelease.Controls.Add(this.chkERXFi);
			this.pnlEndRelease.Controls.Add(this.label15);
			this.pnlEndRelease.Controls.Add(this.chkERZMj);
			this.pnlEndRelease.Controls.Add(this.chkERZFj);
			this.pnlEndRelease.Controls.Add(this.chkERYMj);
			this.pnlEndRelease.Controls.Add(this.chkERYFj);
			this.pnlEndRelease.Controls.Add(this.chkERXMj);
			this.pnlEndRelease.Controls.Add(this.chkERXFj);
			this.pnlEndRelease.Controls.Add(this.label22);
			this.pnlEndRelease.Location = new System.Drawing.Point(16, 8);
			this.pnlEndRelease.Name = "pnlEndRelease";
			this.pnlEndRelease.Size = new System.Drawing.Size(424, 232);
			this.pnlEndRelease.TabIndex = 112;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(14, 168);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(35, 13);
			this.label30.TabIndex = 170;
			this.label30.Text = "Reset";
			// 
			// cmbReset
			// 
			this.cmbReset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReset.FormattingEnabled = true;
			this.cmbReset.Items.AddRange(new object[] {
            "No Reset",
            "Both Ends to Fully Restraint (No Release)",
            "Both Ends to Partial/No (Moment) Restraint",
            "Both Ends to Fully Pinned (w/ Torsion Release)",
            "I End to Fully Pinned & J End Partially/No Restraint",
            "I End to Partial/No Restraint & J End Fully Pinned",
            "I End to Fully Release (like a cantilever)",
            "J End to Fully Release (like a cantilever)",
            "I End to Partial/No Restraint (w/o Torsion Release)",
            "J End to Partial/No Restraint (w/o torsion Release)",
            "I End to Fully Pinned (w/ Torsion Release)",
            "J End to Fully Pinned (w/ Torsion Release)"});
			this.cmbReset.Location = new System.Drawing.Point(59, 165);
			this.cmbReset.Name = "cmbReset";
			this.cmbReset.Size = new System.Drawing.Size(349, 21);
			this.cmbReset.TabIndex = 169;
			this.cmbReset.SelectedIndexChanged += new System.EventHandler(this.cmbReset_SelectedIndexChanged);
			// 
			// btnEIEndR
			// 
			this.btnEIEndR.Location = new System.Drawing.Point(365, 197);
			this.btnEIEndR.Name = "btnEIEndR";
			this.btnEIEndR.Size = new System.Drawing.Size(46, 24);
			this.btnEIEndR.TabIndex = 126;
			this.btnEIEndR.Text = "E/I";
			this.btnEIEndR.UseVisualStyleBackColor = true;
			this.btnEIEndR.Click += new System.EventHandler(this.btnEIEndR_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 189);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(347, 43);
			this.label2.TabIndex = 125;
			this.label2.Text = "Note: End releases are applied only to an element type of Linear Beam.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkERZMi
			// 
			this.chkERZMi.AutoSize = true;
			this.chkERZMi.Location = new System.Drawing.Point(115, 127);
			this.chkERZMi.Name = "chkERZMi";
			this.chkERZMi.Size = new System.Drawing.Size(73, 17);
			this.chkERZMi.TabIndex = 124;
			this.chkERZMi.Text = "Moment 3";
			// 
			// chkERZFi
			// 
			this.chkERZFi.AutoSize = true;
			this.chkERZFi.Location = new System.Drawing.Point(19, 127);
			this.chkERZFi.Name = "chkERZFi";
			this.chkERZFi.Size = new System.Drawing.Size(63, 17);
			this.chkERZFi.TabIndex = 123;
			this.chkERZFi.Text = "Shear 3";
			// 
			// chkERYMi
			// 
			this.chkERYMi.AutoSize = true;
			this.chkERYMi.Location = new System.Drawing.Point(115, 92);
			this.chkERYMi.Name = "chkERYMi";
			this.chkERYMi.Size = new System.Drawing.Size(73, 17);
			this.chkERYMi.TabIndex = 122;
			this.chkERYMi.Text = "Moment 2";
			// 
			// chkERYFi
			// 
			this.chkERYFi.AutoSize = true;
			this.chkERYFi.Location = new System.Drawing.Point(19, 92);
			this.chkERYFi.Name = "chkERYFi";
			this.chkERYFi.Size = new System.Drawing.Size(63, 17);
			this.chkERYFi.TabIndex = 121;
			this.chkERYFi.Text = "Shear 2";
			// 
			// chkERXMi
			// 
			this.chkERXMi.AutoSize = true;
			this.chkERXMi.Location = new System.Drawing.Point(115, 60);
			this.chkERXMi.Name = "chkERXMi";
			this.chkERXMi.Size = new System.Drawing.Size(60, 17);
			this.chkERXMi.TabIndex = 120;
			this.chkERXMi.Text = "Torque";
			// 
			// chkERXFi
			// 
			this.chkERXFi.AutoSize = true;
			this.chkERXFi.Location = new System.Drawing.Point(19, 60);
			this.chkERXFi.Name = "chkERXFi";
			this.chkERXFi.Size = new System.Drawing.Size(78, 17);
			this.chkERXFi.TabIndex = 119;
			this.chkERXFi.Text = "Axial Force";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(48, 20);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(103, 13);
			this.label15.TabIndex = 118;
			this.label15.Text = "Node I End Release";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkERZMj
			// 
			this.chkERZMj.AutoSize = true;
			this.chkERZMj.Location = new System.Drawing.Point(320, 127);
			this.chkERZMj.Name = "chkERZMj";
			this.chkERZMj.Size = new System.Drawing.Size(73, 17);
			this.chkERZMj.TabIndex = 117;
			this.chkERZMj.Text = "Moment 3";
			// 
			// chkERZFj
			// 
			this.chkERZFj.AutoSize = true;
			this.chkERZFj.Location = new System.Drawing.Point(232, 127);
			this.chkERZFj.Name = "chkERZFj";
			this.chkERZFj.Size = new System.Drawing.Size(63, 17);
			this.chkERZFj.TabIndex = 116;
			this.chkERZFj.Text = "Shear 3";
			// 
			// chkERYMj
			// 
			this.chkERYMj.AutoSize = true;
			this.chkERYMj.Location = new System.Drawing.Point(320, 92);
			this.chkERYMj.Name = "chkERYMj";
			this.chkERYMj.Size = new System.Drawing.Size(73, 17);
			this.chkERYMj.TabIndex = 115;
			this.chkERYMj.Text = "Moment 2";
			// 
			// chkERYFj
			// 
			this.chkERYFj.AutoSize = true;
			this.chkERYFj.Location = new System.Drawing.Point(232, 92);
			this.chkERYFj.Name = "chkERYFj";
			this.chkERYFj.Size = new System.Drawing.Size(63, 17);
			this.chkERYFj.TabIndex = 114;
			this.chkERYFj.Text = "Shear 2";
			// 
			// chkERXMj
			// 
			this.chkERXMj.AutoSize = true;
			this.chkERXMj.Location = new System.Drawing.Point(320, 60);
			this.chkERXMj.Name = "chkERXMj";
			this.chkERXMj.Size = new System.Drawing.Size(60, 17);
			this.chkERXMj.TabIndex = 113;
			this.chkERXMj.Text = "Torque";
			// 
			// chkERXFj
			// 
			this.chkERXFj.AutoSize = true;
			this.chkERXFj.Location = new System.Drawing.Point(232, 60);
			this.chkERXFj.Name = "chkERXFj";
			this.chkERXFj.Size = new System.Drawing.Size(78, 17);
			this.chkERXFj.TabIndex = 112;
			this.chkERXFj.Text = "Axial Force";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(240, 21);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(105, 13);
			this.label22.TabIndex = 111;
			this.label22.Text = "Node J End Release";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabAnalysis
			// 
			this.tabAnalysis.Controls.Add(this.btnASCEOvr);
			this.tabAnalysis.Controls.Add(this.btnInitialDef);
			this.tabAnalysis.Controls.Add(this.btnIntialForces);
			this.tabAnalysis.Controls.Add(this.btnOverride);
			this.tabAnalysis.Controls.Add(this.cmbGeometric);
			this.tabAnalysis.Controls.Add(this.label25);
			this.tabAnalysis.Controls.Add(this.cmbSaveResult);
			this.tabAnalysis.Controls.Add(this.label9);
			this.tabAnalysis.Controls.Add(this.lblInitialAxialLabel);
			this.tabAnalysis.Controls.Add(this.btnCodeCheck);
			this.tabAnalysis.Controls.Add(this.cmbCatenary);
			this.tabAnalysis.Controls.Add(this.btnCatenary);
			this.tabAnalysis.Controls.Add(this.label11);
			this.tabAnalysis.Controls.Add(this.txtInitialAxial);
			this.tabAnalysis.Location = new System.Drawing.Point(4, 22);
			this.tabAnalysis.Name = "tabAnalysis";
			this.tabAnalysis.Size = new System.Drawing.Size(463, 246);
			this.tabAnalysis.TabIndex = 3;
			this.tabAnalysis.Text = "Analysis";
			this.tabAnalysis.UseVisualStyleBackColor = true;
			// 
			// btnASCEOvr
			// 
			this.btnASCEOvr.Location = new System.Drawing.Point(239, 208);
			this.btnASCEOvr.Name = "btnASCEOvr";
			this.btnASCEOvr.Size = new System.Drawing.Size(196, 23);
			this.btnASCEOvr.TabIndex = 99;
			this.btnASCEOvr.Text = "ASCE Code Check Override Data";
			this.btnASCEOvr.Click += new System.EventHandler(this.btnASCEOvr_Click);
			// 
			// btnInitialDef
			// 
			this.btnInitialDef.Location = new System.Drawing.Point(314, 129);
			this.btnInitialDef.Name = "btnInitialDef";
			this.btnInitialDef.Size = new System.Drawing.Size(135, 24);
			this.btnInitialDef.TabIndex = 98;
			this.btnInitialDef.Text = "Initial Defomrations";
			this.btnInitialDef.Click += new System.EventHandler(this.btnInitialDef_Click);
			// 
			// btnIntialForces
			// 
			this.btnIntialForces.Location = new System.Drawing.Point(314, 94);
			this.btnIntialForces.Name = "btnIntialForces";
			this.btnIntialForces.Size = new System.Drawing.Size(135, 24);
			this.btnIntialForces.TabIndex = 97;
			this.btnIntialForces.Text = "Default Initial Forces";
			this.btnIntialForces.Click += new System.EventHandler(this.btnIntialForces_Click);
			// 
			// btnOverride
			// 
			this.btnOverride.Location = new System.Drawing.Point(19, 208);
			this.btnOverride.Name = "btnOverride";
			this.btnOverride.Size = new System.Drawing.Size(210, 23);
			this.btnOverride.TabIndex = 96;
			this.btnOverride.Text = "AISC Code Check Override Data";
			this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
			// 
			// cmbGeometric
			// 
			this.cmbGeometric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGeometric.Items.AddRange(new object[] {
            "No Geometric Stiffness Effect",
            "Include Geometric Stiffness Effect",
            "Special Geometric Code 2",
            "Special Geometric Code 3"});
			this.cmbGeometric.Location = new System.Drawing.Point(152, 59);
			this.cmbGeometric.Name = "cmbGeometric";
			this.cmbGeometric.Size = new System.Drawing.Size(248, 21);
			this.cmbGeometric.TabIndex = 63;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(48, 67);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(104, 16);
			this.label25.TabIndex = 62;
			this.label25.Text = "Geometric Stiffness";
			// 
			// cmbSaveResult
			// 
			this.cmbSaveResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSaveResult.Items.AddRange(new object[] {
            "None",
            "To SSModel.out",
            "To SSModel.rlo for CapFlow",
            "Special VIV Detailed Output"});
			this.cmbSaveResult.Location = new System.Drawing.Point(152, 24);
			this.cmbSaveResult.Name = "cmbSaveResult";
			this.cmbSaveResult.Size = new System.Drawing.Size(248, 21);
			this.cmbSaveResult.TabIndex = 61;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(48, 29);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(72, 16);
			this.label9.TabIndex = 60;
			this.label9.Text = "Print Results";
			// 
			// lblInitialAxialLabel
			// 
			this.lblInitialAxialLabel.Location = new System.Drawing.Point(285, 99);
			this.lblInitialAxialLabel.Name = "lblInitialAxialLabel";
			this.lblInitialAxialLabel.Size = new System.Drawing.Size(33, 15);
			this.lblInitialAxialLabel.TabIndex = 59;
			this.lblInitialAxialLabel.Text = "Kip";
			// 
			// btnCodeCheck
			// 
			this.btnCodeCheck.Location = new System.Drawing.Point(48, 172);
			this.btnCodeCheck.Name = "btnCodeCheck";
			this.btnCodeCheck.Size = new System.Drawing.Size(352, 23);
			this.btnCodeCheck.TabIndex = 58;
			this.btnCodeCheck.Text = "General Fatigue and Code Check Data";
			this.btnCodeCheck.Click += new System.EventHandler(this.btnCodeCheck_Click);
			// 
			// cmbCatenary
			// 
			this.cmbCatenary.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCatenary.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCatenary.Location = new System.Drawing.Point(152, 129);
			this.cmbCatenary.Name = "cmbCatenary";
			this.cmbCatenary.Size = new System.Drawing.Size(121, 21);
			this.cmbCatenary.Sorted = true;
			this.cmbCatenary.TabIndex = 57;
			// 
			// btnCatenary
			// 
			this.btnCatenary.Location = new System.Drawing.Point(48, 129);
			this.btnCatenary.Name = "btnCatenary";
			this.btnCatenary.Size = new System.Drawing.Size(75, 24);
			this.btnCatenary.TabIndex = 55;
			this.btnCatenary.Text = "Catenary";
			this.btnCatenary.Click += new System.EventHandler(this.btnCatenary_Click);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(48, 101);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(96, 15);
			this.label11.TabIndex = 45;
			this.label11.Text = "Initial Axial Force";
			// 
			// txtInitialAxial
			// 
			this.txtInitialAxial.Location = new System.Drawing.Point(152, 96);
			this.txtInitialAxial.Name = "txtInitialAxial";
			this.txtInitialAxial.Size = new System.Drawing.Size(120, 20);
			this.txtInitialAxial.TabIndex = 44;
			this.txtInitialAxial.Text = "0.0";
			this.txtInitialAxial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tabCoeff
			// 
			this.tabCoeff.Controls.Add(this.btnEICoeff);
			this.tabCoeff.Controls.Add(this.btnWlcEqDefaults);
			this.tabCoeff.Controls.Add(this.label50);
			this.tabCoeff.Controls.Add(this.btnCoeffDeaults);
			this.tabCoeff.Controls.Add(this.txtAddedMassCoeff);
			this.tabCoeff.Controls.Add(this.txtInertiaCoeff);
			this.tabCoeff.Controls.Add(this.txtDragCoeff);
			this.tabCoeff.Controls.Add(this.txtTangDragCoef);
			this.tabCoeff.Controls.Add(this.chkAddedMassCoeff);
			this.tabCoeff.Controls.Add(this.chkIneritiaC);
			this.tabCoeff.Controls.Add(this.chkTangDragC);
			this.tabCoeff.Controls.Add(this.chkDragCoeff);
			this.tabCoeff.Controls.Add(this.label13);
			this.tabCoeff.Location = new System.Drawing.Point(4, 22);
			this.tabCoeff.Name = "tabCoeff";
			this.tabCoeff.Size = new System.Drawing.Size(463, 246);
			this.tabCoeff.TabIndex = 9;
			this.tabCoeff.Text = "Wave Coeff.";
			this.tabCoeff.UseVisualStyleBackColor = true;
			// 
			// btnEICoeff
			// 
			this.btnEICoeff.Location = new System.Drawing.Point(391, 208);
			this.btnEICoeff.Name = "btnEICoeff";
			this.btnEICoeff.Size = new System.Drawing.Size(46, 24);
			this.btnEICoeff.TabIndex = 75;
			this.btnEICoeff.Text = "E/I";
			this.btnEICoeff.UseVisualStyleBackColor = true;
			this.btnEICoeff.Click += new System.EventHandler(this.btnEICoeff_Click);
			// 
			// btnWlcEqDefaults
			// 
			this.btnWlcEqDefaults.Location = new System.Drawing.Point(172, 11);
			this.btnWlcEqDefaults.Name = "btnWlcEqDefaults";
			this.btnWlcEqDefaults.Size = new System.Drawing.Size(265, 24);
			this.btnWlcEqDefaults.TabIndex = 74;
			this.btnWlcEqDefaults.Text = "Directional values used in SeaStar";
			this.btnWlcEqDefaults.Click += new System.EventHandler(this.btnWlcEqDefaults_Click);
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(24, 16);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(121, 13);
			this.label50.TabIndex = 73;
			this.label50.Text = "Wave Load Coefficients";
			// 
			// btnCoeffDeaults
			// 
			this.btnCoeffDeaults.Location = new System.Drawing.Point(232, 47);
			this.btnCoeffDeaults.Name = "btnCoeffDeaults";
			this.btnCoeffDeaults.Size = new System.Drawing.Size(112, 23);
			this.btnCoeffDeaults.TabIndex = 72;
			this.btnCoeffDeaults.Text = "Global Defaults";
			this.btnCoeffDeaults.Click += new System.EventHandler(this.btnCoeffDeaults_Click);
			// 
			// txtAddedMassCoeff
			// 
			this.txtAddedMassCoeff.Enabled = false;
			this.txtAddedMassCoeff.Location = new System.Drawing.Point(232, 207);
			this.txtAddedMassCoeff.Name = "txtAddedMassCoeff";
			this.txtAddedMassCoeff.Size = new System.Drawing.Size(112, 20);
			this.txtAddedMassCoeff.TabIndex = 70;
			this.txtAddedMassCoeff.Text = "2.0";
			this.txtAddedMassCoeff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtInertiaCoeff
			// 
			this.txtInertiaCoeff.Enabled = false;
			this.txtInertiaCoeff.Location = new System.Drawing.Point(232, 167);
			this.txtInertiaCoeff.Name = "txtInertiaCoeff";
			this.txtInertiaCoeff.Size = new System.Drawing.Size(112, 20);
			this.txtInertiaCoeff.TabIndex = 69;
			this.txtInertiaCoeff.Text = "1.0";
			this.txtInertiaCoeff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtDragCoeff
			// 
			this.txtDragCoeff.Enabled = false;
			this.txtDragCoeff.Location = new System.Drawing.Point(232, 87);
			this.txtDragCoeff.Name = "txtDragCoeff";
			this.txtDragCoeff.Size = new System.Drawing.Size(112, 20);
			this.txtDragCoeff.TabIndex = 68;
			this.txtDragCoeff.Text = "1.0";
			this.txtDragCoeff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtTangDragCoef
			// 
			this.txtTangDragCoef.Enabled = false;
			this.txtTangDragCoef.Location = new System.Drawing.Point(232, 127);
			this.txtTangDragCoef.Name = "txtTangDragCoef";
			this.txtTangDragCoef.Size = new System.Drawing.Size(112, 20);
			this.txtTangDragCoef.TabIndex = 67;
			this.txtTangDragCoef.Text = "0.0";
			this.txtTangDragCoef.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkAddedMassCoeff
			// 
			this.chkAddedMassCoeff.AutoSize = true;
			this.chkAddedMassCoeff.Location = new System.Drawing.Point(37, 207);
			this.chkAddedMassCoeff.Name = "chkAddedMassCoeff";
			this.chkAddedMassCoeff.Size = new System.Drawing.Size(138, 17);
			this.chkAddedMassCoeff.TabIndex = 57;
			this.chkAddedMassCoeff.Text = "Added Mass Coefficient";
			this.chkAddedMassCoeff.CheckedChanged += new System.EventHandler(this.chkAddedMassCoeff_CheckedChanged);
			// 
			// chkIneritiaC
			// 
			this.chkIneritiaC.AutoSize = true;
			this.chkIneritiaC.Location = new System.Drawing.Point(37, 167);
			this.chkIneritiaC.Name = "chkIneritiaC";
			this.chkIneritiaC.Size = new System.Drawing.Size(108, 17);
			this.chkIneritiaC.TabIndex = 56;
			this.chkIneritiaC.Text = "Inertia Coefficient";
			this.chkIneritiaC.CheckedChanged += new System.EventHandler(this.chkIneritiaC_CheckedChanged);
			// 
			// chkTangDragC
			// 
			this.chkTangDragC.AutoSize = true;
			this.chkTangDragC.Location = new System.Drawing.Point(37, 127);
			this.chkTangDragC.Name = "chkTangDragC";
			this.chkTangDragC.Size = new System.Drawing.Size(133, 17);
			this.chkTangDragC.TabIndex = 55;
			this.chkTangDragC.Text = "Tang. Drag Coefficient";
			this.chkTangDragC.CheckedChanged += new System.EventHandler(this.chkTangDragC_CheckedChanged);
			// 
			// chkDragCoeff
			// 
			this.chkDragCoeff.AutoSize = true;
			this.chkDragCoeff.Location = new System.Drawing.Point(37, 87);
			this.chkDragCoeff.Name = "chkDragCoeff";
			this.chkDragCoeff.Size = new System.Drawing.Size(102, 17);
			this.chkDragCoeff.TabIndex = 54;
			this.chkDragCoeff.Text = "Drag Coefficient";
			this.chkDragCoeff.CheckedChanged += new System.EventHandler(this.chkDragCoeff_CheckedChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(29, 53);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(33, 13);
			this.label13.TabIndex = 52;
			this.label13.Text = "Local";
			// 
			// tabStub
			// 
			this.tabStub.Controls.Add(this.btnEIStub);
			this.tabStub.Controls.Add(this.lblStubLength);
			this.tabStub.Controls.Add(this.lblStubThick);
			this.tabStub.Controls.Add(this.lblSubOD);
			this.tabStub.Controls.Add(this.btnMaterialI);
			this.tabStub.Controls.Add(this.label1);
			this.tabStub.Controls.Add(this.cmbStubJMaterial);
			this.tabStub.Controls.Add(this.cmbStubIMaterial);
			this.tabStub.Controls.Add(this.btnMaterialJ);
			this.tabStub.Controls.Add(this.txtJThick);
			this.tabStub.Controls.Add(this.label21);
			this.tabStub.Controls.Add(this.txtIThick);
			this.tabStub.Controls.Add(this.txtJLength);
			this.tabStub.Controls.Add(this.label20);
			this.tabStub.Controls.Add(this.txtILength);
			this.tabStub.Controls.Add(this.label19);
			this.tabStub.Controls.Add(this.label18);
			this.tabStub.Controls.Add(this.label16);
			this.tabStub.Controls.Add(this.txtJOD);
			this.tabStub.Controls.Add(this.label17);
			this.tabStub.Controls.Add(this.txtIOD);
			this.tabStub.Location = new System.Drawing.Point(4, 22);
			this.tabStub.Name = "tabStub";
			this.tabStub.Size = new System.Drawing.Size(463, 246);
			this.tabStub.TabIndex = 5;
			this.tabStub.Text = "Stub";
			this.tabStub.UseVisualStyleBackColor = true;
			// 
			// btnEIStub
			// 
			this.btnEIStub.Location = new System.Drawing.Point(403, 11);
			this.btnEIStub.Name = "btnEIStub";
			this.btnEIStub.Size = new System.Drawing.Size(46, 24);
			this.btnEIStub.TabIndex = 73;
			this.btnEIStub.Text = "E/I";
			this.btnEIStub.UseVisualStyleBackColor = true;
			this.btnEIStub.Click += new System.EventHandler(this.btnEIStub_Click);
			// 
			// lblStubLength
			// 
			this.lblStubLength.Location = new System.Drawing.Point(256, 146);
			this.lblStubLength.Name = "lblStubLength";
			this.lblStubLength.Size = new System.Drawing.Size(24, 17);
			this.lblStubLength.TabIndex = 66;
			this.lblStubLength.Text = "Ft";
			// 
			// lblStubThick
			// 
			this.lblStubThick.Location = new System.Drawing.Point(256, 105);
			this.lblStubThick.Name = "lblStubThick";
			this.lblStubThick.Size = new System.Drawing.Size(24, 16);
			this.lblStubThick.TabIndex = 65;
			this.lblStubThick.Text = "Ft";
			// 
			// lblSubOD
			// 
			this.lblSubOD.Location = new System.Drawing.Point(256, 64);
			this.lblSubOD.Name = "lblSubOD";
			this.lblSubOD.Size = new System.Drawing.Size(32, 16);
			this.lblSubOD.TabIndex = 64;
			this.lblSubOD.Text = "Ft";
			// 
			// btnMaterialI
			// 
			this.btnMaterialI.Location = new System.Drawing.Point(248, 192);
			this.btnMaterialI.Name = "btnMaterialI";
			this.btnMaterialI.Size = new System.Drawing.Size(40, 23);
			this.btnMaterialI.TabIndex = 63;
			this.btnMaterialI.Text = "View";
			this.btnMaterialI.Click += new System.EventHandler(this.btnMaterialI_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 192);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 62;
			this.label1.Text = "Material";
			// 
			// cmbStubJMaterial
			// 
			this.cmbStubJMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbStubJMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbStubJMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStubJMaterial.Items.AddRange(new object[] {
            "A36",
            "A50"});
			this.cmbStubJMaterial.Location = new System.Drawing.Point(296, 192);
			this.cmbStubJMaterial.MaxDropDownItems = 20;
			this.cmbStubJMaterial.Name = "cmbStubJMaterial";
			this.cmbStubJMaterial.Size = new System.Drawing.Size(96, 21);
			this.cmbStubJMaterial.Sorted = true;
			this.cmbStubJMaterial.TabIndex = 61;
			// 
			// cmbStubIMaterial
			// 
			this.cmbStubIMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbStubIMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbStubIMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStubIMaterial.Items.AddRange(new object[] {
            "A36",
            "A50"});
			this.cmbStubIMaterial.Location = new System.Drawing.Point(136, 192);
			this.cmbStubIMaterial.MaxDropDownItems = 20;
			this.cmbStubIMaterial.Name = "cmbStubIMaterial";
			this.cmbStubIMaterial.Size = new System.Drawing.Size(104, 21);
			this.cmbStubIMaterial.Sorted = true;
			this.cmbStubIMaterial.TabIndex = 60;
			// 
			// btnMaterialJ
			// 
			this.btnMaterialJ.Location = new System.Drawing.Point(400, 192);
			this.btnMaterialJ.Name = "btnMaterialJ";
			this.btnMaterialJ.Size = new System.Drawing.Size(40, 23);
			this.btnMaterialJ.TabIndex = 59;
			this.btnMaterialJ.Text = "View";
			this.btnMaterialJ.Click += new System.EventHandler(this.btnMaterialJ_Click);
			// 
			// txtJThick
			// 
			this.txtJThick.Location = new System.Drawing.Point(296, 105);
			this.txtJThick.Name = "txtJThick";
			this.txtJThick.Size = new System.Drawing.Size(96, 20);
			this.txtJThick.TabIndex = 52;
			this.txtJThick.Text = "0.0";
			this.txtJThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(24, 105);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(96, 16);
			this.label21.TabIndex = 50;
			this.label21.Text = "Wall Thickness";
			// 
			// txtIThick
			// 
			this.txtIThick.Location = new System.Drawing.Point(136, 105);
			this.txtIThick.Name = "txtIThick";
			this.txtIThick.Size = new System.Drawing.Size(104, 20);
			this.txtIThick.TabIndex = 51;
			this.txtIThick.Text = "0.0";
			this.txtIThick.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtJLength
			// 
			this.txtJLength.Location = new System.Drawing.Point(296, 146);
			this.txtJLength.Name = "txtJLength";
			this.txtJLength.Size = new System.Drawing.Size(96, 20);
			this.txtJLength.TabIndex = 49;
			this.txtJLength.Text = "0.0";
			this.txtJLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(24, 146);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(96, 17);
			this.label20.TabIndex = 47;
			this.label20.Text = "Length";
			// 
			// txtILength
			// 
			this.txtILength.Location = new System.Drawing.Point(136, 146);
			this.txtILength.Name = "txtILength";
			this.txtILength.Size = new System.Drawing.Size(104, 20);
			this.txtILength.TabIndex = 48;
			this.txtILength.Text = "0.0";
			this.txtILength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(152, 24);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(112, 16);
			this.label19.TabIndex = 46;
			this.label19.Text = "Joint I";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(296, 24);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(112, 16);
			this.label18.TabIndex = 45;
			this.label18.Text = "Joint J";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(24, 24);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(112, 16);
			this.label16.TabIndex = 44;
			this.label16.Text = "Can/Stub Properties";
			// 
			// txtJOD
			// 
			this.txtJOD.Location = new System.Drawing.Point(296, 64);
			this.txtJOD.Name = "txtJOD";
			this.txtJOD.Size = new System.Drawing.Size(96, 20);
			this.txtJOD.TabIndex = 43;
			this.txtJOD.Text = "0.0";
			this.txtJOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(24, 64);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(96, 16);
			this.label17.TabIndex = 41;
			this.label17.Text = "Outside Diameter";
			// 
			// txtIOD
			// 
			this.txtIOD.Location = new System.Drawing.Point(136, 64);
			this.txtIOD.Name = "txtIOD";
			this.txtIOD.Size = new System.Drawing.Size(104, 20);
			this.txtIOD.TabIndex = 42;
			this.txtIOD.Text = "0.0";
			this.txtIOD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnGroup
			// 
			this.btnGroup.Location = new System.Drawing.Point(277, 11);
			this.btnGroup.Name = "btnGroup";
			this.btnGroup.Size = new System.Drawing.Size(48, 24);
			this.btnGroup.TabIndex = 40;
			this.btnGroup.Text = "Group";
			this.ttpGenMember.SetToolTip(this.btnGroup, "Press this button to view Group properties");
			this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click_1);
			// 
			// txtSeaStarId
			// 
			this.txtSeaStarId.BackColor = System.Drawing.SystemColors.Control;
			this.txtSeaStarId.Location = new System.Drawing.Point(407, 14);
			this.txtSeaStarId.Name = "txtSeaStarId";
			this.txtSeaStarId.Size = new System.Drawing.Size(58, 20);
			this.txtSeaStarId.TabIndex = 39;
			this.txtSeaStarId.Text = "1";
			this.txtSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ttpGenMember.SetToolTip(this.txtSeaStarId, "A generated ID");
			// 
			// lblSeaStarId
			// 
			this.lblSeaStarId.Location = new System.Drawing.Point(334, 11);
			this.lblSeaStarId.Name = "lblSeaStarId";
			this.lblSeaStarId.Size = new System.Drawing.Size(64, 24);
			this.lblSeaStarId.TabIndex = 38;
			this.lblSeaStarId.Text = "SeaStar Id";
			this.lblSeaStarId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FrmDbGenericMember
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(475, 390);
			this.Controls.Add(this.txtSeaStarId);
			this.Controls.Add(this.btnGroup);
			this.Controls.Add(this.lblSeaStarId);
			this.Controls.Add(this.tbcGenericMember);
			this.MaximizeBox = false;
			this.Name = "FrmDbGenericMember";
			this.Text = "Generic Member Information";
			this.Load += new System.EventHandler(this.FrmDbGenericMember_Load);
			this.Controls.SetChildIndex(this.tbcGenericMember, 0);
			this.Controls.SetChildIndex(this.lblSeaStarId, 0);
			this.Controls.SetChildIndex(this.btnGroup, 0);
			this.Controls.SetChildIndex(this.txtSeaStarId, 0);
			this.Controls.SetChildIndex(this.lblName, 0);
			this.Controls.SetChildIndex(this.cmbNames, 0);
			this.Controls.SetChildIndex(this.btnQuery, 0);
			this.Controls.SetChildIndex(this.pnlDbButtons, 0);
			this.tbcGenericMember.ResumeLayout(false);
			this.tabConnectivity.ResumeLayout(false);
			this.grpEccentricity.ResumeLayout(false);
			this.grpEccentricity.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.tabSection.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pnlAISC.ResumeLayout(false);
			this.pnlAISC.PerformLayout();
			this.pnlGeneral.ResumeLayout(false);
			this.pnlTube.ResumeLayout(false);
			this.pnlTube.PerformLayout();
			this.tabMaterial.ResumeLayout(false);
			this.tabMaterial.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.grpMarineG.ResumeLayout(false);
			this.grpMarineG.PerformLayout();
			this.tabEndRelease.ResumeLayout(false);
			this.pnlEndRelease.ResumeLayout(false);
			this.pnlEndRelease.PerformLayout();
			this.tabAnalysis.ResumeLayout(false);
			this.tabAnalysis.PerformLayout();
			this.tabCoeff.ResumeLayout(false);
			this.tabCoeff.PerformLayout();
			this.tabStub.ResumeLayout(false);
			this.tabStub.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Casts the base DB to the member record type. When no record is bound the result is null,
		/// and ConvertFromDB stops on that.
		/// </summary>
		public DbGenericMember GenericMemberDB
		{
			get	{return (DbGenericMember)DB;	}                        
		}
		
		/// <summary>
		/// The group comes from the member name in cmbNames, not from a separate group field.
		/// </summary>
		protected override String GetGroupNameWithDash()
		{
			return GroupBase.GetGroupNameWithDash(GroupBase.GetGroupName(this.cmbNames.Text));
		}

		/// <summary>
		/// Returns false when no record is bound or when any screen field fails to parse.
		/// </summary>
		public override bool ConvertToDB() 
		{ 
			DbGenericMember db = (DbGenericMember)DB;
			if(db == null) return false;

			// The record takes its name from EntityName, not from whatever is currently typed in
			// cmbNames.
			db.Name = EntityName;

			return SetFromScreen(db.GenMember);
		}
		/// <summary>
		/// Fields are written in order, and the first invalid one throws, so the member can be left
		/// partly updated when false is returned. Callers that reuse the object should treat a
		/// false result as leaving it partly written.
		/// </summary>
		protected override bool SetFromScreen(Object obj) 
		{
			try
			{
				// Callers pass both GenericMember and DrGenericMember objects. The cast accepts
				// both because GetDbMember returns a DrGenericMember that IsDataChanged uses as a
				// GenericMember.
				GenericMember m = (GenericMember)obj;
				
				m.NodeI = FrmDb.ToString(cmbNodeI.Text);
				m.NodeJ = FrmDb.ToString(cmbNodeJ.Text);
				if (!DbScreen.Node.IsValidKNodeName(cmbNodeK.Text))
				{				
					throw new Exception("K Node name, '" + cmbNodeK.Text + "' is not valid.");
				}
				m.NodeK = FrmDb.ToString(cmbNodeK.Text);			
				
				m.MaterialName = FrmDb.ToString(cmbMaterial.Text);
				// The member material must exist in DbScreen.GenMat, otherwise the whole save
				// fails. The stub materials further down are stored as shown, with no lookup.
				if(!DbScreen.GenMat.Get(m.MaterialName))
				{
                    throw new Exception("Material " + m.MaterialName + " is not defined.");
				}

				m.SecType = GetSecType();
				// The tube size is stored for every section type, so switching the type back to
				// Tubular keeps the last diameter and thickness.
				m.Tube = new SecTube(
					SecUnit.ToDbLength(txtTubeOD.Text), 
					SecUnit.ToDbLength(txtTubeTh.Text));

				// For the Tubular type SecName is left as it was, so a name from an earlier AISC
				// or General choice stays on the member.
				if(m.SecType == SecBasic.AISC_SEC_TYPE_ID)
				{
					m.SecName = FrmDb.ToString(cmbAiscId.Text);
				}
				else if(m.SecType == SecBasic.GENERAL_SEC_TYPE_ID)
				{
					m.SecName = FrmDb.ToString(cmbSecGen.Text);
				}
								
				// This value is stored even when the box is disabled for a buoyancy type without
				// internal fluid, so the last entered diameter is kept.
				m.InnerPipeDiam = SecUnit.ToDbLength(txtInnerPipeDiam.Text);
				m.Distance2SecBase = SecUnit.ToDbLength(txtSecDist.Text);
				
				// The four coefficient texts go in unparsed, in the order drag, tangential drag,
				// inertia, added mass. They are saved whether or not their Local boxes are ticked.
				m.WaveCoeffs = new WaveLoadCoeffs(
					txtDragCoeff.Text ,    
					txtTangDragCoef.Text,  
					txtInertiaCoeff.Text , 
					txtAddedMassCoeff.Text);

				m.IsDragCLocal = chkDragCoeff.Checked;
				m.IsDragTCLocal = chkTangDragC.Checked;
				m.IsInertiaCLocal = chkIneritiaC.Checked;
				m.IsAddedMassCLocal = chkAddedMassCoeff.Checked;

				// SelectedIndex is -1 when no list entry is selected. That value is stored and, on
				// reload, leaves the combo box empty.
				m.BuoyancyType = cmbBuoyancyType.SelectedIndex;
				// Only the Local button is read; Default counts as "not Local". Marine growth text
				// is stored in either case.
				m.IsMarineGrowthLocal = radMarinGrowthLocal.Checked;
				m.MarineGrowth = SecUnit.ToDbLength(txtMarineGrowth.Text);

				// Stored as a plain number with no unit conversion. The % label beside the box
				// gives its scale.
				m.DamageReduction = FrmDb.ToDouble(txtDamageReduction.Text);
				// Initial force uses the global force unit, matching the label set in
				// RenewUnitLabels.
				m.InitialForce = Unit.ToDbForce(txtInitialAxial.Text);
				m.SaveTimeHistory = cmbSaveResult.SelectedIndex;
				m.GeomStiffness = cmbGeometric.SelectedIndex;
				// The angle is stored in degrees as typed, without any unit converter.
				m.AngleInDegMSR = FrmDb.ToDouble(txtSectionAngle.Text);
				m.StrengthType = cmbStrengthType.SelectedIndex;
				// The render combo box starts with text that is not one of its items, so its index
				// can be -1 until SetToScreen selects a stored value.
				m.RenderOption = cmbRenderOption.SelectedIndex;
					
				// Eccentricities are the only values that use EccUnit. Changing cmbEccUnit
				// converts the six boxes, so the stored values stay the same.
				m.CanI.Eccentricity = new Double3D(
					EccUnit.ToDbLength(txtEccentricityIX.Text),
					EccUnit.ToDbLength(txtEccentricityIY.Text),
					EccUnit.ToDbLength(txtEccentricityIZ.Text));
				
				// Bool6D order is three forces, then three moments: axial, shear 2, shear 3,
				// torque, moment 2, moment 3. SetToScreen reads them back as X, Y, Z, Rx, Ry, Rz
				// in the same order.
				m.CanI.EndRelease = new Bool6D(
					chkERXFi.Checked,
					chkERYFi.Checked,
					chkERZFi.Checked, 
					chkERXMi.Checked, 
					chkERYMi.Checked, 
					chkERZMi.Checked);
				
				// Can lengths use the global length unit, but can diameters and thicknesses use
				// the section unit. This matches the separate unit labels set in RenewUnitLabels.
				m.CanI.Length = Unit.ToDbLength(txtILength.Text);
				m.CanI.Tube = new SecTube(
					SecUnit.ToDbLength(txtIOD.Text), 
					SecUnit.ToDbLength(txtIThick.Text));
				// The stub material names are free of validation, unlike the member material
				// checked above.
				m.CanI.MatName = FrmDb.ToString(cmbStubIMaterial.Text);
				
				m.CanJ.Eccentricity = new Double3D(
					EccUnit.ToDbLength(txtEccentricityJX.Text),
					EccUnit.ToDbLength(txtEccentricityJY.Text),
					EccUnit.ToDbLength(txtEccentricityJZ.Text));
				
				m.CanJ.EndRelease = new Bool6D(
					chkERXFj.Checked,
					chkERYFj.Checked,
					chkERZFj.Checked, 
					chkERXMj.Checked, 
					chkERYMj.Checked, 
					chkERZMj.Checked);
				
				m.CanJ.Length = Unit.ToDbLength(txtJLength.Text);
				m.CanJ.Tube = new SecTube(
					SecUnit.ToDbLength(txtJOD.Text), 
					SecUnit.ToDbLength(txtJThick.Text));
				m.CanJ.MatName = FrmDb.ToString(cmbStubJMaterial.Text);

				// The catenary name is taken from the combo text, which accepts typed names that
				// are not in the list.
				m.CatenaryName = FrmDb.ToString(cmbCatenary.Text);

				// Code-check values are edited in a separate dialog on the screen copy, not in
				// controls, so they are copied from that copy here.
				m.UnbracedLengthY = screen.UnbracedLengthY;
				m.UnbracedLengthZ = screen.UnbracedLengthZ;

				m.IsLocalLoadFactor = screen.IsLocalLoadFactor;
				m.LoadFactor = screen.LoadFactor;

				m.IsLocalYieldStress = screen.IsLocalYieldStress;
				m.YieldStress = screen.YieldStress;

				m.RingSpacing = screen.RingSpacing;

				m.IsLocalK = screen.IsLocalK;
				m.KY = screen.KY;
				m.KZ = screen.KZ;

				m.IsLocalCm = screen.IsLocalCm;
				m.CmYTypeValue = screen.CmYTypeValue;
				m.CmZTypeValue = screen.CmZTypeValue;

				// The joint parameters are copied with Set rather than assigned, so the member and
				// the screen copy do not share one JTP object.
				m.CanI.JTP.Set(screen.CanI.JTP);
				m.CanI.GapTo2ndBrace = screen.CanI.GapTo2ndBrace;
				m.CanI.GapTo3rdBrace = screen.CanI.GapTo3rdBrace;
				m.CanI.IsLocalFy4CC = screen.CanI.IsLocalFy4CC;
				m.CanI.Fy4CC = screen.CanI.Fy4CC;
				m.CanI.LcETL = screen.CanI.LcETL;
				m.CanI.FatigueCheck = screen.CanI.FatigueCheck;

				m.CanJ.JTP.Set(screen.CanJ.JTP);
				m.CanJ.GapTo2ndBrace = screen.CanJ.GapTo2ndBrace;
				m.CanJ.GapTo3rdBrace = screen.CanJ.GapTo3rdBrace;
				m.CanJ.IsLocalFy4CC = screen.CanJ.IsLocalFy4CC;
				m.CanJ.Fy4CC = screen.CanJ.Fy4CC;
				m.CanJ.LcETL = screen.CanJ.LcETL;
				// Reaching this line means every field parsed, so the member is fully updated.
				m.CanJ.FatigueCheck = screen.CanJ.FatigueCheck;

				return true;
			}
			catch(Exception ex)
			{
				// Any exception from a parse, a failed lookup or the K-node check lands here. The
				// message includes the full exception text, and the caller gets false.
				MessageBox.Show("Skip bad input data: "+ ex.ToString(), "Bad Data");
				return false;
			}
		}

		/// <summary>
		/// The Section Type combo box order must match the SecBasic type IDs: Tubular, then Special
		/// (AISC), then General.
		/// </summary>
		private int GetSecType()
		{
			return cmbSecType.SelectedIndex;
		}
		
		public override void ConvertFromDB()
		{
			DbGenericMember gm = (DbGenericMember)GenericMemberDB;
			// With no bound record the controls keep whatever they showed before.
			if(gm == null) return;

			EntityName = gm.Name;
			// This is the bound record's own member object, so SetGlobalDefaults and Restore act
			// on the stored data, not on a copy.
			DrGenericMember m = gm.GenMember;

			// Global defaults are applied before Restore, so the values that were restored take
			// priority over the defaults.
			m.SetGlobalDefaults();
			DbEntity.Restore(m);

			SetToScreen(m);
		}
				
		protected override void SetToScreen(Object obj) 
		{  
			DrGenericMember m = (DrGenericMember)obj;
			
			// The SeaStar id is shown only. SetFromScreen never reads txtSeaStarId back.
			txtSeaStarId.Text = FrmDb.ToDisplayString(m.ObjectNumber);
			cmbNodeI.Text = FrmDb.ToDisplayString(m.NodeI);
			cmbNodeJ.Text = FrmDb.ToDisplayString(m.NodeJ);
			cmbNodeK.Text = FrmDb.ToDisplayString(m.NodeK);
			cmbMaterial.Text = FrmDb.ToDisplayString(m.MaterialName);

			// Setting the index raises cmbSecType_SelectedIndexChanged, which shows the matching
			// section panel. A stored value outside 0 to 2 (other than -1) makes the combo box
			// throw ArgumentOutOfRangeException.
			cmbSecType.SelectedIndex = m.SecType;
			// The strength list has three entries, the third of them blank, so valid stored values
			// are 0 to 2.
			cmbStrengthType.SelectedIndex = m.StrengthType;
			// The render list has seven entries, so valid stored values are 0 to 6.
			cmbRenderOption.SelectedIndex = m.RenderOption;

			txtTubeOD.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(m.Tube.OutsideDiameter));
			txtTubeTh.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(m.Tube.WallThickness));
            // A missing section only triggers a warning. The name is still put in the combo box,
            // so the member can be loaded and fixed.
            if (m.SecType != SecBasic.TUBE_SEC_TYPE_ID)
            {  
                // With a null name the warning prints an empty section name. The section combo
                // boxes are then left untouched.
                if (m.SecName == null) 
                {
                    System.Windows.Forms.MessageBox.Show("Section name " + m.SecName + " used by member " + m.Name + " is not defined.", "Data Undefined");
                }
                else if (m.SecType == SecBasic.AISC_SEC_TYPE_ID &&
                         !cmbAiscId.Items.Contains(m.SecName))
                {
                    System.Windows.Forms.MessageBox.Show("Special (AISC) section " + m.SecName + " used by member " + m.Name + " is not defined. Please specify the section name or input the section data into the AISC section library.", "Data Undefined");
                }
                else if (m.SecType == SecBasic.GENERAL_SEC_TYPE_ID &&
                         !cmbSecGen.Items.Contains(m.SecName))
                {
                    System.Windows.Forms.MessageBox.Show("General section " + m.SecName + " used by member " + m.Name + " is not defined. Please specify the section name or input the section data into the General section library.", "Data Undefined");
                }

                if (m.SecType == SecBasic.AISC_SEC_TYPE_ID)
                {
                    cmbAiscId.Text = m.SecName;
                }
                else if (m.SecType == SecBasic.GENERAL_SEC_TYPE_ID)
                {
                    cmbSecGen.Text = m.SecName;
                }
            }

			// Setting the Local boxes raises their handlers, which enable the text boxes and
			// refill them from the stored record. The texts are therefore written after the boxes,
			// so that the final text comes from m.
			chkDragCoeff.Checked = m.IsDragCLocal;
			chkTangDragC.Checked = m.IsDragTCLocal;
			chkIneritiaC.Checked = m.IsInertiaCLocal;
			chkAddedMassCoeff.Checked = m.IsAddedMassCLocal;

			txtDragCoeff.Text = FrmDb.ToDisplayString(m.WaveCoeffs.Drag);
			txtTangDragCoef.Text = FrmDb.ToDisplayString(m.WaveCoeffs.DragTangential);
			txtInertiaCoeff.Text = FrmDb.ToDisplayString(m.WaveCoeffs.Inertia);
			txtAddedMassCoeff.Text = FrmDb.ToDisplayString(m.WaveCoeffs.AddedMass);
			
			// Setting the index raises SetBuoyancyTypeAttributes, which enables or disables the
			// inner pipe diameter box for this type.
			cmbBuoyancyType.SelectedIndex = m.BuoyancyType;
            
			// Only the Local button is set, which raises its handler to enable or disable the
			// growth box. Setting it false does not tick Default, but SetFromScreen reads only
			// Local.
			radMarinGrowthLocal.Checked = m.IsMarineGrowthLocal;
			txtMarineGrowth.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(m.MarineGrowth));
			
			txtDamageReduction.Text = FrmDb.ToDisplayString(m.DamageReduction);
			txtInitialAxial.Text = FrmDb.ToDisplayString(Unit.FromDbForce(m.InitialForce));

			// Print Results has four entries, indexes 0 to 3. A stored value above 3 is shown as
			// 1, and saving then writes 1.
			if(m.SaveTimeHistory <= 3)
			{
				cmbSaveResult.SelectedIndex = m.SaveTimeHistory;
			}
			else
			{
				MessageBox.Show("Warning: Reset the Print Results flag from " + m.SaveTimeHistory.ToString() + " to 1.", "Bad Data Warning");
				cmbSaveResult.SelectedIndex = 1;
			}
			// The geometric stiffness list has four entries, indexes 0 to 3.
			cmbGeometric.SelectedIndex = m.GeomStiffness;
			txtSectionAngle.Text = FrmDb.ToDisplayString(m.AngleInDegMSR);
			txtSecDist.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(m.Distance2SecBase));

			txtInnerPipeDiam.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(m.InnerPipeDiam));

            // Eccentricities are converted with EccUnit, the can lengths below with the global
            // Unit, and the can diameters and thicknesses with SecUnit.
            txtEccentricityIX.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(m.CanI.Eccentricity.X));
			txtEccentricityIY.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(m.CanI.Eccentricity.Y));
			txtEccentricityIZ.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(m.CanI.Eccentricity.Z));

			txtILength.Text = FrmDb.ToDisplayString(Unit.FromDbLength(m.CanI.Length));
			txtIOD.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(m.CanI.Tube.OutsideDiameter));
			txtIThick.Text =  FrmDb.ToDisplayString(SecUnit.FromDbLength(m.CanI.Tube.WallThickness));
			cmbStubIMaterial.Text = FrmDb.ToDisplayString(m.CanI.MatName);

			txtEccentricityJX.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(m.CanJ.Eccentricity.X));
			txtEccentricityJY.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(m.CanJ.Eccentricity.Y));
			txtEccentricityJZ.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(m.CanJ.Eccentricity.Z));

			txtJLength.Text = FrmDb.ToDisplayString(Unit.FromDbLength(m.CanJ.Length));
			txtJOD.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(m.CanJ.Tube.OutsideDiameter));
            txtJThick.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(m.CanJ.Tube.WallThickness));
			cmbStubJMaterial.Text = FrmDb.ToDisplayString(m.CanJ.MatName);

			// The catenary name is assigned directly, without ToDisplayString.
			cmbCatenary.Text = m.CatenaryName;

			// X, Y and Z fill the axial and two shear boxes, and Rx, Ry and Rz fill torque and the
			// two moments. This matches the Bool6D order used when saving.
			chkERXFi.Checked = m.CanI.EndRelease.X;
			chkERYFi.Checked = m.CanI.EndRelease.Y;
			chkERZFi.Checked = m.CanI.EndRelease.Z;
			chkERXMi.Checked = m.CanI.EndRelease.Rx;
			chkERYMi.Checked = m.CanI.EndRelease.Ry;
			chkERZMi.Checked = m.CanI.EndRelease.Rz;

			chkERXFj.Checked = m.CanJ.EndRelease.X;
			chkERYFj.Checked =  m.CanJ.EndRelease.Y;
			chkERZFj.Checked = m.CanJ.EndRelease.Z;
			chkERXMj.Checked = m.CanJ.EndRelease.Rx;
			chkERYMj.Checked = m.CanJ.EndRelease.Ry;
			chkERZMj.Checked = m.CanJ.EndRelease.Rz;

			// The screen copy is rebuilt from the loaded member, so code-check edits made before a
			// reload are discarded.
			screen = new DrGenericMember(m);
			
			screen.UnbracedLengthY = m.UnbracedLengthY;
			screen.UnbracedLengthZ = m.UnbracedLengthZ;

			screen.IsLocalLoadFactor = m.IsLocalLoadFactor;
			screen.LoadFactor = m.LoadFactor;

			screen.IsLocalYieldStress = m.IsLocalYieldStress;
			screen.YieldStress = m.YieldStress;

			screen.RingSpacing = m.RingSpacing;
			// StrengthType is also copied into the screen copy, but saving takes StrengthType from
			// cmbStrengthType, not from this copy.
			screen.StrengthType = m.StrengthType;

			screen.IsLocalK = m.IsLocalK;
			screen.KY = m.KY;
			screen.KZ = m.KZ;

			screen.IsLocalCm = m.IsLocalCm;
			screen.CmYTypeValue = m.CmYTypeValue;
			screen.CmZTypeValue = m.CmZTypeValue;

			screen.CanI.JTP.Set(m.CanI.JTP);
			screen.CanI.GapTo2ndBrace = m.CanI.GapTo2ndBrace;
			screen.CanI.GapTo3rdBrace = m.CanI.GapTo3rdBrace;
			screen.CanI.IsLocalFy4CC = m.CanI.IsLocalFy4CC;
			screen.CanI.Fy4CC = m.CanI.Fy4CC;
			screen.CanI.LcETL = m.CanI.LcETL;
			screen.CanI.FatigueCheck = m.CanI.FatigueCheck;

			screen.CanJ.JTP.Set(m.CanJ.JTP);
			screen.CanJ.GapTo2ndBrace = m.CanJ.GapTo2ndBrace;
			screen.CanJ.GapTo3rdBrace = m.CanJ.GapTo3rdBrace;
			screen.CanJ.IsLocalFy4CC = m.CanJ.IsLocalFy4CC;
			screen.CanJ.Fy4CC = m.CanJ.Fy4CC;
			screen.CanJ.LcETL = m.CanJ.LcETL;
			screen.CanJ.FatigueCheck = m.CanJ.FatigueCheck;

			// Runs last so that the group's element type can disable controls after all values are
			// set.
			SetElementTypeAttributes();
		}
      
		/// <summary>
		/// Returns null when no record is bound. Handlers that refill a coefficient from the
		/// database then leave the text box as it is.
		/// </summary>
		private DrGenericMember GetDbMember()
		{
			DbGenericMember db = (DbGenericMember)DB;
			if(db == null) return null;

			return db.GenMember;
		}
		
		/// <summary>
		/// The comparison fills a copy of the stored member from the screen, so fields the screen
		/// does not carry keep their stored values and never count as a change.
		/// </summary>
		public override bool IsDataChanged(bool showDifference)
		{
			// A DrGenericMember from the record serves as the GenericMember base for the copy.
			GenericMember m = GetDbMember();
			if(m == null) return false;

			GenericMember screenGm = new GenericMember(m);
			// If any field fails to parse, SetFromScreen shows a message and returns false, and
			// the partly filled copy is still compared; a parse error can therefore show up as a
			// change.
			SetFromScreen(screenGm);
			
			// EqualD decides which fields count. A true result means the screen copy differs from
			// the stored member.
			return !screenGm.EqualD(m);
		}

		
		/// <summary>
		/// Only calls the base handler, with no extra steps for this form.
		/// </summary>
		protected override void btnAdd_Click(object sender, System.EventArgs e)
		{
			base.btnAdd_Click(sender, e);
		}
		
		/// <summary>
		/// Keeps a coefficient text box enabled exactly while its Local box is ticked.
		/// </summary>
		private void chk_CheckedChanged(CheckBox chkBox, TextBox txtBox)
		{
			if(chkBox.Checked)
				txtBox.Enabled = true;
			else
				txtBox.Enabled = false;
		}
		private void chkDragCoeff_CheckedChanged(object sender, System.EventArgs e)
		{
			chk_CheckedChanged((CheckBox)sender, txtDragCoeff);

			// Ticking Local fills the box with the stored value, and unticking only disables it.
			// The text still present is saved whatever the tick state is.
			if(chkDragCoeff.Checked)
			{
				DrGenericMember m = GetDbMember();
				if(m == null) return;

				txtDragCoeff.Text = FrmDb.ToDisplayString(m.WaveCoeffs.Drag);
			}
		}

		private void chkTangDragC_CheckedChanged(object sender, System.EventArgs e)
		{
			chk_CheckedChanged((CheckBox)sender, txtTangDragCoef);

			if(chkTangDragC.Checked)
			{
				DrGenericMember m = GetDbMember();
				if(m == null) return;

				// Same refill as the drag handler, for the tangential drag coefficient.
				txtTangDragCoef.Text = FrmDb.ToDisplayString(m.WaveCoeffs.DragTangential);
			}
		}

		private void chkIneritiaC_CheckedChanged(object sender, System.EventArgs e)
		{
			chk_CheckedChanged((CheckBox)sender, txtInertiaCoeff);

			if(chkIneritiaC.Checked)
			{
				DrGenericMember m = GetDbMember();
				if(m == null) return;

				// Same refill as the drag handler, for the inertia coefficient.
				txtInertiaCoeff.Text = FrmDb.ToDisplayString(m.WaveCoeffs.Inertia);
			}
		}

		private void chkAddedMassCoeff_CheckedChanged(object sender, System.EventArgs e)
		{
			chk_CheckedChanged((CheckBox)sender, txtAddedMassCoeff);

			if(chkAddedMassCoeff.Checked)
			{
				DrGenericMember m = GetDbMember();
				if(m == null) return;

				// Same refill as the drag handler, for the added mass coefficient.
				txtAddedMassCoeff.Text = FrmDb.ToDisplayString(m.WaveCoeffs.AddedMass);
			}
		}

		private void radMarineGrowthDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			if(((RadioButton)sender).Checked)
			{
				txtMarineGrowth.Enabled = false;
			}
			else
			{
				txtMarineGrowth.Enabled = true;
			}
		}

		private void btnCoeffDeaults_Click(object sender, System.EventArgs e)
		{
			// Opens the global wave-coefficient defaults. The values already on this form are not
			// reloaded after it closes.
			FrmWaveLoadCoeff frm = new FrmWaveLoadCoeff();
			frm.ShowDialogAt(this);
		}

		private DrGroup GetGroup()
		{
			// Takes the group name from cmbNames without the dash form that GetGroupNameWithDash
			// builds. SetElementTypeAttributes relies on the result.
			return DbGroup.GetGroup(GroupBase.GetGroupName(cmbNames.Text));
		}		

		/// <summary>
		/// The unit combo boxes are filled at Load, after the constructor, so setting SelectedIndex
		/// here raises the change handlers. Those handlers return early because the index equals
		/// Current.
		/// </summary>
		private void FrmDbGenericMember_Load(object sender, System.EventArgs e)
		{
			// The unit combo boxes list UnitSystemLength.Labels in order, so a combo box index and
			// a converter's Current value mean the same unit.
			this.cmbEccUnit.Items.AddRange(UnitSystemLength.Labels);
			this.cmbSecUnit.Items.AddRange(UnitSystemLength.Labels);

			this.cmbEccUnit.SelectedIndex = this.EccUnit.Current;
			this.cmbSecUnit.SelectedIndex = this.SecUnit.Current;
			RenewUnitLabels();
			// Shows the section panel for the type SetToScreen selected. The unit labels are
			// refreshed first, so the panels show the right units.
			SectionTypeChanged();
			SetElementTypeAttributes();
			// Index 0 is "No Reset". Selecting it at load leaves the end releases that were loaded
			// unchanged.
			this.cmbReset.SelectedIndex = 0;
			
		}
		public override void RenewUnitLabels()
		{
			// Stub lengths and initial force follow the global units, while the remaining labels
			// follow the section unit in SecUnit.
			string unit = Unit.GetLengthUnit();
			lblStubLength.Text = unit;
			lblInitialAxialLabel.Text = Unit.GetForceUnit();

			unit = SecUnit.GetLengthUnit();
			lblSubOD.Text = unit;
			lblStubThick.Text = unit;
			lblUnitIntFluid.Text = unit;
			lblMarineUnit.Text = unit;
		}
		private void btnNodeI_Click(object sender, System.EventArgs e)
		{
			FrmDbNode.ShowDialog(cmbNodeI.Text, this, (Entity)DB.ODr);
		}

		private void btnNodeJ_Click(object sender, System.EventArgs e)
		{
			FrmDbNode.ShowDialog(cmbNodeJ.Text, this, (Entity)DB.ODr);
		}

		private void btnNodeK_Click(object sender, System.EventArgs e)
		{
			FrmDbNode.ShowDialog(cmbNodeK.Text, this, (Entity)DB.ODr);
		}

		private void btnGroup_Click_1(object sender, EventArgs e)
		{
			FrmDbGroup frm = new FrmDbGroup(GetGroupNameWithDash());		
			frm.ShowDialog(this);
			// The group dialog can change the group's element type, so the enabled controls are
			// worked out again after it closes.
			SetElementTypeAttributes();
		}

		/// <summary>
		/// Shows the names of every element in this member's group, with their count, in a text
		/// window. An unknown group gives a message and stops.
		/// </summary>
		private void btnMemberQuery_Click(object sender, System.EventArgs e)
		{
			DrGroup group = DbGroup.GetGroup(GetGroupNameWithDash());
			if(group == null)
			{
				MessageBox.Show("Not a valid group name, " + GroupBase.GetGroupName(cmbNames.Text));
				return;
			}
						
			ArrayList list = DbGroup.GetElementNames(@group);
			String count = list.Count.ToString();
			String title = "All records (" + count + " ) in group, " + GroupBase.GetGroupName(cmbNames.Text);
			String addMsg = count + " Records: " + StringUtil.GetNameListString(list, ", ");
			new MessageTextBox(addMsg, title, this);
		}

		private void btnMaterial_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMaterial frm = new FrmDbGenericMaterial(cmbMaterial.Text);
			frm.ShowDialogAt(this);
			// The material list is rebuilt after the dialog, so materials added there can be
			// chosen right away.
			PopulateCmbMaterial();
		}

		private void btnAISCID_Click(object sender, System.EventArgs e)
		{
			// The current section name is saved before the dialog and put back after the list is
			// rebuilt from the AISC library.
			String selection = cmbAiscId.Text;
			FrmDbAiscProj frm = new FrmDbAiscProj(selection);
			frm.ShowDialogAt(this);
			DbScreen.AiscProject.PopulateComboOnly(cmbAiscId);
			cmbAiscId.Text = selection;
		}

		private void radMarinGrowthLocal_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radMarinGrowthLocal.Checked)
			{
				txtMarineGrowth.Enabled = true;
			}
			else
			{
				txtMarineGrowth.Enabled = false;
			}
		}	
		
		private void btnCodeCheck_Click(object sender, System.EventArgs e)
		{
			// The dialog edits the screen copy in place. Its changes reach the record only when
			// the form is next saved through SetFromScreen.
			FrmCodeCheckParam frm = new FrmCodeCheckParam(screen);
			frm.ShowDialogAt(this);
		}

		private void btnCatenary_Click(object sender, System.EventArgs e)
		{
			// Unlike the material and section dialogs, the catenary list is not rebuilt after this
			// dialog closes.
			FrmDbCatenary frm = new FrmDbCatenary(cmbCatenary.Text);
			frm.ShowDialogAt(this);
		}

		private void cmbSecType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SectionTypeChanged();
		
		}
		/// <summary>
		/// All panels are hidden first, so an index outside the three known types shows no section
		/// panel.
		/// </summary>
		private void SectionTypeChanged()
		{
			pnlTube.Visible = false;
			pnlAISC.Visible = false;
			pnlGeneral.Visible = false;
	
			// The SecBasic IDs are used as case labels, so they are compile-time constants and
			// must stay equal to the combo box positions.
			switch(cmbSecType.SelectedIndex)
			{
				case SecBasic.TUBE_SEC_TYPE_ID:
					pnlTube.Visible = true;
					break;
				case SecBasic.AISC_SEC_TYPE_ID:
					pnlAISC.Visible = true;
					break;
				case SecBasic.GENERAL_SEC_TYPE_ID:
					pnlGeneral.Visible = true;
					break;
			}
		}

		private void btnMaterialJ_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMaterial frm = new FrmDbGenericMaterial(cmbStubJMaterial.Text);
			// Same as the member material button, but for the J stub material, and the list is
			// rebuilt afterwards.
			frm.ShowDialog(this);
			PopulateCmbMaterial();
		}

		private void btnMaterialI_Click(object sender, System.EventArgs e)
		{
			FrmDbGenericMaterial frm = new FrmDbGenericMaterial(cmbStubIMaterial.Text);
			frm.ShowDialog(this);
			PopulateCmbMaterial();
		}

		/// <summary>
		/// The controls enabled for each element-type code depend only on the member's group.
		/// Without a group, the current enabled states are left as they are.
		/// </summary>
		private void SetElementTypeAttributes()
		{
			// The cast is a direct one, so a group that is not a MemberGroup throws here instead
			// of returning null.
			MemberGroup g = (MemberGroup)GetGroup();

			if(null == g) return;

			int eleType = g.ElementType;
			
			// The type code is also used as an index into MemberUtil.ElementTypes to name the type
			// in the title bar.
			this.Text = "Generic Member Information - " + MemberUtil.ElementTypes[eleType];
			// The element-type numbers index MemberUtil.ElementTypes; the checks below tie control
			// states to those codes.
			if(eleType == 10)
			{
				cmbGeometric.Enabled = false;
			}
			else
			{
				cmbGeometric.Enabled = true;
			}

			// Eccentricity is disabled for types 0, 7, 10 and 12. Type 10 also disables geometric
			// stiffness, initial axial force, buoyancy and marine growth.
			if(eleType == 0
				|| eleType == 7
				|| eleType == 10
				|| eleType == 12)
			{
				grpEccentricity.Enabled = false;
			}
			else
			{
				grpEccentricity.Enabled = true;
			}

			if(eleType == 6
				|| eleType == 10)
			{
				txtInitialAxial.Enabled = false;
			}
			else
			{
				txtInitialAxial.Enabled = true;
			}

			if(eleType == 10)
			{
				cmbBuoyancyType.Enabled = false;
				grpMarineG.Enabled = false;
			}
			else
			{
				cmbBuoyancyType.Enabled = true;
				grpMarineG.Enabled = true;
			}

			// Damage reduction is disabled only for type 2.
			if(eleType == 2)
			{
				txtDamageReduction.Enabled = false;
			}
			else
			{
				txtDamageReduction.Enabled = true;
			}

			// End releases can be edited only for element types 1 and 2, in line with the note on
			// the End Release tab.
			if(eleType == 2
				|| eleType == 1)
			{
				pnlEndRelease.Enabled = true;
			}
			else
			{
				pnlEndRelease.Enabled = false;
			}
		}

		/// <summary>
		/// A blank member is filled from the screen, so strength is shown for unsaved edits. A
		/// parse error leaves that member partly filled.
		/// </summary>
		private void btnStrength_Click(object sender, System.EventArgs e)
		{
			DrGenericMember db = new DrGenericMember();
			SetFromScreen(db);
			// The section is evaluated at the member's mid-point, built from the screen values
			// just read in.
			SecBasic sec = db.GetSecBasicAtMidPoint();
			// The material is looked up by the name read from the screen, so an unsaved material
			// choice is used.
			DbGenericMaterial gm = new DbGenericMaterial(db.MaterialName);
			FrmMemberStrength frm = new FrmMemberStrength(db, sec, gm.GenericMaterial);
			frm.ShowAt(this);
		}

		/// <summary>
		/// The three components of each local axis become one table row: x holds local axis 1 and y
		/// holds local axes 2 and 3.
		/// </summary>
		private void btnDirection_Click(object sender, System.EventArgs e)
		{
			float[] x = new float[3];
			float[,] y = new float[3,2];
			// A blank member filled from the screen, so the axes follow node names that have not
			// yet been saved.
			DrGenericMember db = new DrGenericMember();
			SetFromScreen(db);
			RotationMatrix rm = db.GetLocalAxes();
			x[0] = (float)rm.XVector.X;
			y[0,0] = (float)rm.YVector.X;
			y[0,1] = (float)rm.ZVector.X;

			x[1] = (float)rm.XVector.Y;
			y[1,0] = (float)rm.YVector.Y;
			y[1,1] = (float)rm.ZVector.Y;
			
			x[2] = (float)rm.XVector.Z;
			y[2,0] = (float)rm.YVector.Z;
			y[2,1] = (float)rm.ZVector.Z;
			// Three rows, the global X, Y and Z components, with local direction 1 as the first
			// column and directions 2 and 3 as the two value columns.
			new FrmViewTable(x, y, "Local Dir 1", 
				new string[]{"Local Dir 2","Local Dir 3"}, "Member Local Direction Vectors", "").ShowTable(this);
		}

		private void btnSecGen_Click(object sender, System.EventArgs e)
		{
			// Same save, rebuild and restore of the selected name as the AISC button, for the
			// General section library.
			string selection = cmbSecGen.Text;
			FrmDbSecGeneral frm = new FrmDbSecGeneral(selection);
			frm.ShowDialogAt(this);
			DbScreen.SecGen.PopulateComboOnly(cmbSecGen);
			cmbSecGen.Text = selection;
		}

		private void cmbAiscId_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void cmbSecGen_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Every ratio starts at 1.0. Only an AISC section without its own wave diameter replaces
		/// rows 0 and 1 with computed ratios.
		/// </summary>
		private void btnWlcEqDefaults_Click(object sender, System.EventArgs e)
		{
			string[] headers = {"WaveDir(deg)",
								   "0(Global X)",
								   "45(Diag)",
								   "90(Y)"};
			// Indexed [row, column]: rows 0 to 3 are the four coefficient ratios, column 0 holds
			// their labels, and columns 1 to 3 are the 0, 45 and 90 degree wave directions.
			string[,] list = new string[4, 4];
			list[0, 0] = "Cd'/Cd";
			list[1, 0] = "Cdt'/Cdt";
			list[2, 0] = "Ckm'/Ckm";
			list[3, 0] = "Cam'/Cam";
			for(int i = 1; i < 4; i++)
			{
				for(int j = 0; j < 4; j++)
				{
					list[j, i] = "1.0";
				}
			}

			DrGenericMember db = new DrGenericMember();
			SetFromScreen(db);
			// The angle is measured from global X to the section's local axis 2. The 45 and 90
			// degree columns add that angle to the angle of the section.
			double angle = db.GetAngleInDegBtnSectionLocal2AxisAnd(new Double3D(1.0,0.0,0.0));
			// Only this local copy is used, and only for SetDefaults when no diameter is found. It
			// is never shown or saved.
			WaveLoadCoeffs wlc = db.GetWaveLoadCoeffs();
			double sectionD = 0d;
			// Marine growth at the mid-point is added to every diameter below, so the ratios refer
			// to the grown section.
			double mg = db.GetMarineGrowthAtMidPoint();
			if(db.SecType == SecBasic.AISC_SEC_TYPE_ID)
			{
				SecAISC sec = db.GetAiscExpandedAtMidPoint();
				sectionD = sec.WaveDiameter;
				// A positive wave diameter from the library is used directly, with the marine
				// growth added, and the ratios stay at 1.0.
				if(sectionD > 0)
				{
					sectionD = sectionD + mg;
				}
				else
				{
					sectionD = sec.GetEquivalentOutsideDiameterForBuoyancy(mg);
					double circum = sec.GetOutsideCircumferenceLength(mg);
					// This is the ratio of the tangential drag to the equivalent diameter. For
					// example, circumference 3.1416 and diameter 1.0 give 3.1416/1.0/π = 1.0, the
					// value for a circle.
					list[1, 1] = ObjectUtil.ToDisplayStringShort(circum/sectionD/Math.PI);							
					list[1, 2] = list[1, 1];
					list[1, 3] = list[1, 1];
					// Drag ratio is the equivalent drag width divided by the equivalent diameter
					// for each wave direction. For example, a width of 2.0 against a diameter of
					// 1.0 shows 2.0.
					list[0, 1] = ObjectUtil.ToDisplayStringShort(sec.GetEquivalentWidthForDrag(mg, angle)/sectionD);
					list[0, 2] = ObjectUtil.ToDisplayStringShort(sec.GetEquivalentWidthForDrag(mg, 45.0+angle)/sectionD);
					list[0, 3] = ObjectUtil.ToDisplayStringShort(sec.GetEquivalentWidthForDrag(mg, 90.0+angle)/sectionD);
				}
			}
			else if(db.SecType == SecBasic.GENERAL_SEC_TYPE_ID)
			{
				// A name missing from the General library leaves sectionD at 0, which leads to the
				// reset below.
				SecGeneral g = DbScreen.SecGen.GetSecGeneral(db.SecName);
				if(null != g)
				{
					sectionD = g.WaveDiameter;
					if(sectionD > 0)
					{
						sectionD = sectionD + mg;
					}
				}
			}
			else
			{
				// The tube case covers every type that is neither AISC nor General, and uses the
				// tube outside diameter read from the screen.
				sectionD = db.Tube.OutsideDiameter;
				if(sectionD > 0)
				{
					sectionD = sectionD + mg;
				}
			}
			// With no usable diameter, the coefficient defaults are reset on the local copy; the
			// table itself is not changed.
			if(sectionD <= 0)
			{
				wlc.SetDefaults();
			}
			// The diameter is shown in the global length unit, not in SecUnit.
			string s = "Water diameter including marine growth (" +
				Unit.GetLengthUnit() + ") = " + ObjectUtil.ToDisplayStringShort(Unit.FromDbLength(sectionD));
			FrmListViewer frm = new FrmListViewer(list, headers, s);
			frm.ShowAt(this);
		}

		private void cmbBuoyancyType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetBuoyancyTypeAttributes(cmbBuoyancyType.SelectedIndex);
		}

		/// <summary>
		/// An index of -1, when nothing is selected, falls to the else branch and enables the inner
		/// pipe box.
		/// </summary>
		private void SetBuoyancyTypeAttributes(int bType)
		{
			// Buoyancy types 0, 1, 3 and 7 have no internal fluid, so the inner pipe diameter does
			// not apply to them.
			if(bType == 0 || bType == 1 || bType == 3 || bType == 7)
			{
				this.txtInnerPipeDiam.Enabled = false;
			}
			else
			{
				this.txtInnerPipeDiam.Enabled = true;
			}
		}

		private void cmbEccUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EccUnitChanged(cmbEccUnit.SelectedIndex);
		}

		private void cmbSecUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SecUnitChanged(cmbSecUnit.SelectedIndex);
		}

		/// <summary>
		/// Values are read in the old unit before Current changes, then written back in the new
		/// unit. For example, 12 in becomes 1 ft. Reversing the order would mislabel the numbers.
		/// </summary>
		private void EccUnitChanged(int newUnit)
		{
			// Also stops Load's initial selection from converting anything, because the index then
			// equals Current.
			if(EccUnit.Current == newUnit) return;

			double eccIx = EccUnit.ToDbLength(this.txtEccentricityIX.Text);
			double eccIy = EccUnit.ToDbLength(this.txtEccentricityIY.Text);
			double eccIz = EccUnit.ToDbLength(this.txtEccentricityIZ.Text);

			double eccJx = EccUnit.ToDbLength(this.txtEccentricityJX.Text);
			double eccJy = EccUnit.ToDbLength(this.txtEccentricityJY.Text);
			double eccJz = EccUnit.ToDbLength(this.txtEccentricityJZ.Text);

			// Current changes between the read and the write, so each value passes through
			// database units unchanged. Only its displayed number changes.
			EccUnit.Current = newUnit;	

			txtEccentricityIX.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(eccIx));
			txtEccentricityIY.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(eccIy));
			txtEccentricityIZ.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(eccIz));

			txtEccentricityJX.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(eccJx));
			txtEccentricityJY.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(eccJy));
			txtEccentricityJZ.Text = FrmDb.ToDisplayString(EccUnit.FromDbLength(eccJz));

		}

		/// <summary>
		/// Marine growth and inner pipe diameter use the section unit and are converted together
		/// with the tube and can sizes.
		/// </summary>
		private void SecUnitChanged(int newUnit)
		{
			// Same early return as EccUnitChanged, covering the initial selection made at Load.
			if(SecUnit.Current == newUnit) return;

			double oldOD = SecUnit.ToDbLength(this.txtTubeOD.Text);
			double oldTh = SecUnit.ToDbLength(this.txtTubeTh.Text);

			// Can lengths are not converted here because they use the global unit.
			double oldIOD = SecUnit.ToDbLength(this.txtIOD.Text);
			double oldITh = SecUnit.ToDbLength(this.txtIThick.Text);

			double oldJOD = SecUnit.ToDbLength(this.txtJOD.Text);
			double oldJTh = SecUnit.ToDbLength(this.txtJThick.Text);

			double oldPipeD = SecUnit.ToDbLength(this.txtInnerPipeDiam.Text);
			double oldMG = SecUnit.ToDbLength(this.txtMarineGrowth.Text);
			// The distance to section base is also shown in the section unit, so it is converted
			// along with the sizes.
			double oldSecDist = SecUnit.ToDbLength(this.txtSecDist.Text);

			SecUnit.Current = newUnit;	

			txtTubeOD.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(oldOD));
			txtTubeTh.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(oldTh));

			txtIOD.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(oldIOD));
			txtIThick.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(oldITh));

			txtJOD.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(oldJOD));
			txtJThick.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(oldJTh));

			txtInnerPipeDiam.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(oldPipeD));
			txtMarineGrowth.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(oldMG));
			txtSecDist.Text = FrmDb.ToDisplayString(SecUnit.FromDbLength(oldSecDist));
			// The unit labels are refreshed after Current changes, so they name the unit now used
			// by the boxes.
			RenewUnitLabels();
		}

		private void label27_Click(object sender, System.EventArgs e)
		{
		
		}

		private void btnOverride_Click(object sender, System.EventArgs e)
		{
			// Opens the AISC override table for the member name in cmbNames. The ASCE,
			// initial-force and initial-deformation buttons open their own tables the same way.
			FrmDxGenericMemberCC frm = new FrmDxGenericMemberCC(DbScreen.DxMemberCC, this.cmbNames.Text);
			frm.ShowAt(this);
		}

		private void btnIntialForces_Click(object sender, System.EventArgs e)
		{
			FrmDfMemberMoments frm = new FrmDfMemberMoments(DbScreen.MemberMoments, this.cmbNames.Text);
			frm.ShowAt(this);
		}

		private void btnEINodeName_Click(object sender, EventArgs e)
		{
			// Each E/I button passes CallEI a different property-list id, which picks the group of
			// member properties the import dialog handles.
			CallEI(CapPropList.IEF_MEMBER_CONNECTIVITY);
		}

		private void btnEIEccen_Click(object sender, EventArgs e)
		{
			CallEI(CapPropList.IEF_MEMBER_END_ECCENTRICITY);
		}

		private void btnEIStruc_Click(object sender, EventArgs e)
		{
			CallEI(CapPropList.IEF_MEMBER_STRUCTURAL);
		}

		private void btnEICoeff_Click(object sender, EventArgs e)
		{
			CallEI(CapPropList.IEF_MEMBER_LOCAL);
		}

		private void btnEIEndR_Click(object sender, EventArgs e)
		{
			CallEI(CapPropList.IEF_MEMBER_END_RELEASE);
		}

		private void btnEIStub_Click(object sender, EventArgs e)
		{
			CallEI(CapPropList.IEF_MEMBER_CAN_STUB);
		}

		/// <summary>
		/// Opening the import dialog requires the screen to match the stored record, because the
		/// dialog's result is applied by reloading from the database and any unsaved edits would be
		/// overwritten.
		/// </summary>
		private void CallEI(string label)
		{
			if (IsDataChanged(true))
			{
				MessageBox.Show("Data have been modified. You must save or discard the modified data before you can use this option.");
				return;
			}

			DbGenericMember dbEle = (DbGenericMember)DB;
			if(dbEle == null) return;
			// A copy of the stored member with the screen values laid over it. The check above
			// makes sure these are the same values.
			DrGenericMember db = new DrGenericMember(dbEle.GenMember);
			SetFromScreen(db);
			new FrmImportComponent(2, label, db).ShowDialogAt(this);
			// After import, the node lists and the record are rebuilt from the database, so the
			// form shows what the import wrote rather than the copy passed in.
			Set(EntityName);
			ConvertFromDB();

		}

		private void btnInitialDef_Click(object sender, System.EventArgs e)
		{
			FrmDfMemberDeformations frm = new FrmDfMemberDeformations(DbScreen.MemberDeformations, this.cmbNames.Text);
			frm.ShowAt(this);
		}

		/// <summary>
		/// The selected preset sets the check boxes once. The combo box stays on that entry, so
		/// choosing the same entry again does nothing.
		/// </summary>
		private void cmbReset_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 ("No Reset") and -1 have no case, so they leave the check boxes as they are.
			switch(cmbReset.SelectedIndex)
			{
				case 1: //Both Ends to Fully Restraint (No Release)
					IEndReleaseSetTo(false);
					JEndReleaseSetTo(false);
					break;
				case 2: //Both Ends to Partial/No (Moment) Restraint
					IEndPartiallyPinned();
					JEndPartiallyPinned();
					break;
				case 3: //Both Ends to Fully Pinned (w/ Torsion Release)
					IEndFullyPinned();
					JEndFullyPinned();
					break;
				case 4: //I End to Fully Pinned & J End Partially/No Restraint
					IEndFullyPinned();
					JEndPartiallyPinned();
					break;
				case 5: //I End to Partial/No Restraint & J End Fully Pinned
					IEndPartiallyPinned();
					JEndFullyPinned();
					break;
				case 6: //I End to Fully Release (like a cantilever)
					IEndReleaseSetTo(true);
					break;
				case 7: //J End to Fully Release (like a cantilever)
					JEndReleaseSetTo(true);
					break;
				case 8: //I End to Partial/No Restraint (w/o Torsion Release)
					IEndPartiallyPinned();
					break;
				case 9: //J End to Partial/No Restraint (w/o torsion Release)
					JEndPartiallyPinned();
					break;
				case 10: //I End to Fully Pinned (w/ Torsion Release)
					IEndFullyPinned();
					break;
				case 11: //J End to Fully Pinned (w/ Torsion Release)
					JEndFullyPinned();
					break;
			}

		}
		/// <summary>
		/// True releases all six I-end degrees of freedom; false fixes them all.
		/// </summary>
		private void IEndReleaseSetTo(bool release)
		{
			this.chkERXFi.Checked = release;
			this.chkERYFi.Checked = release;
			this.chkERZFi.Checked = release;
			this.chkERXMi.Checked = release;
			this.chkERYMi.Checked = release;
			this.chkERZMi.Checked = release;
		}
		/// <summary>
		/// Same as IEndReleaseSetTo, for the six J-end boxes.
		/// </summary>
		private void JEndReleaseSetTo(bool release)
		{
			this.chkERXFj.Checked = release;
			this.chkERYFj.Checked = release;
			this.chkERZFj.Checked = release;
			this.chkERXMj.Checked = release;
			this.chkERYMj.Checked = release;
			this.chkERZMj.Checked = release;
		}
		/// <summary>
		/// Pinned releases all three moments; partially pinned keeps torsion and releases the two
		/// bending moments. Forces stay fixed in both.
		/// </summary>
		private void IEndFullyPinned()
		{
			this.chkERXFi.Checked = false;
			this.chkERYFi.Checked = false;
			this.chkERZFi.Checked = false;
			this.chkERXMi.Checked = true;
			this.chkERYMi.Checked = true;
			this.chkERZMi.Checked = true;
		}
		/// <summary>
		/// Keeps torque and all forces fixed and releases moments 2 and 3.
		/// </summary>
		private void IEndPartiallyPinned()
		{
			this.chkERXFi.Checked = false;
			this.chkERYFi.Checked = false;
			this.chkERZFi.Checked = false;
			this.chkERXMi.Checked = false;
			this.chkERYMi.Checked = true;
			this.chkERZMi.Checked = true;
		}
		/// <summary>
		/// J-end mirror of IEndFullyPinned.
		/// </summary>
		private void JEndFullyPinned()
		{
			this.chkERXFj.Checked = false;
			this.chkERYFj.Checked = false;
			this.chkERZFj.Checked = false;
			this.chkERXMj.Checked = true;
			this.chkERYMj.Checked = true;
			this.chkERZMj.Checked = true;
		}
		/// <summary>
		/// J-end mirror of IEndPartiallyPinned.
		/// </summary>
		private void JEndPartiallyPinned()
		{
			this.chkERXFj.Checked = false;
			this.chkERYFj.Checked = false;
			this.chkERZFj.Checked = false;
			this.chkERXMj.Checked = false;
			this.chkERYMj.Checked = true;
			this.chkERZMj.Checked = true;
		}

		private void btnASCEOvr_Click(object sender, System.EventArgs e)
		{
			FrmDxGenericMemberASCE10 frm = 
				new FrmDxGenericMemberASCE10(DbScreen.DxMemberASCE10, this.cmbNames.Text);
			frm.ShowAt(this);
		}

		/// <summary>
		/// The stored record is copied before ConvertToDB changes it in place. The copy is the old
		/// entry that is removed when the renamed one is added.
		/// </summary>
		protected override void ChangeRecordName()
		{
			DrGenericMember dynamic = new DrGenericMember(
				(DrGenericMember)this.DB.ODr);

			// If any field fails to parse, nothing is added or deleted. The bound record may still
			// be partly written, as SetFromScreen's note describes.
			if (this.ConvertToDB())
			{
				DrGenericMember newOne = new DrGenericMember(
					((DbGenericMember)this.DB).GenMember);
				// The record's name was set from EntityName by ConvertToDB, so the new entry
				// carries the name now shown on the form.
				newOne.Name = this.DB.Name;
				DbScreen.GenericMember.AddAndDelete(
					dynamic, newOne, null);
			}
		}
	}
}
