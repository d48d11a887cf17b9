/*
 * Edits one regular wave record, a DbWaveData with its WaveData, on six tabs. It also runs wave
 * computations on whatever is currently typed, without saving it. The base entity form calls
 * ConvertToDB, ConvertFromDB and IsDataChanged, and these move values between the screen and the
 * record through SetFromScreen and SetToScreen. Each compute button first fills a fresh DrWaveData
 * with SetFromScreen, then lets a wave solver (StreamFunction or RegularWaveUtil) compute the wave
 * number, celerity and length before any profile is sampled or plotted. The public static methods
 * GetWaveVelocityProfile, ComputeWaveProfile and GetWaveProfile take their water level, gravity
 * and mud line from the given or load case water data, so they can run without the form. The xData
 * and yData fields are the only state shared between calls: the single-argument
 * ComputeWaveProfParam fills them, and btnStat_Click reads them right after.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
	//=============================================================================
	//=============================================================================
	//=============================================================================
	//=============================================================================
	public class FrmDbWaveRegular : FrmDbEntity
	{
		/// <summary>
		/// Holds the six pages in display order: Properties, Type, Direction, Special, Profile and
		/// Velocity.
		/// </summary>
		private TabControl tabControl1;		
		private System.Windows.Forms.TabPage tabBasic;
		private System.Windows.Forms.TabPage tabSpecial;
		private System.Windows.Forms.TabPage tabDir;
		private System.Windows.Forms.TabPage tabType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TabPage tabProfile;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label34;
		/// <summary>
		/// Docked to the top and 40 pixels high, so the name row of the base form sits above the
		/// tab control, which starts at y=40.
		/// </summary>
		private System.Windows.Forms.Panel pnlName;
		/// <summary>
		/// Stays null unless designer components are added; Dispose checks for null before
		/// disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Label lblCutoffB;
		private TextBox txtCutoffB;
		private Label lblCutoffA;
		private TextBox txtCutoffA;
		private Label lblDepth;
		private TextBox txtDepth;
		private Label lblCrest;
		private TextBox txtCrest;
		private Label lblPeriod;
		private TextBox txtPeriod;
		private Label lblHeight;
		private TextBox txtHeight;
		/// <summary>
		/// Ranges from 1 to 15 with a default of 9. Its value becomes Norder, and the solver
		/// buffers are sized Norder+2, so the upper limit also caps those buffer sizes.
		/// </summary>
		private NumericUpDown nudOrderSF;
		private ComboBox cmbWaveType;
		private ComboBox cmbDirection;
		private TextBox txtZComp;
		private TextBox txtYComp;
		private TextBox txtXComp;
		private TextBox txtAngle;
		/// <summary>
		/// Defaults to 37 with the NumericUpDown default range. Its value becomes Nthts, the length
		/// of the THETA and ETA buffers, so a value of zero gives empty buffers.
		/// </summary>
		private NumericUpDown nudFreeSurface;
		private NumericUpDown nudIterations;
		private TextBox txtTolerance;
		private TextBox txtTroughElev;
		private Label lblCrestElev;
		private TextBox txtCrestElev;
		private TextBox txtTimeStep;
		private Label lblTimeStep;
		private TextBox txtStopTime;
		private TextBox txtStartTime;
		private GroupBox grpVector;
		private GroupBox grpAngle;
		private Panel pnlStretch;
		/// <summary>
		/// Defaults to 15 and is stored as Kmax, which is passed to the stream function solver.
		/// </summary>
		private NumericUpDown nudMaxIteration;
		/// <summary>
		/// Its selected index is stored as Nutoff: 0 for automatic convergence and 1 for a set
		/// maximum number of iterations.
		/// </summary>
		private ComboBox cmbStretchType;
		private Label lblOrder;
		private Button btnCompute;
		private Label label2;
		private Button btnProperties;
		private Label label3;
		/// <summary>
		/// Index 1 means Stretched; SetFromScreen stores Stretch as true only for that index.
		/// </summary>
		private ComboBox cmbStretch;
		private Label label5;
		/// <summary>
		/// Holds the current speed used only by the plots and statistics. SetToScreen fills it from
		/// the load case, and SetFromScreen never reads it.
		/// </summary>
		private TextBox txtCurVel;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private Label lblCurVel;
		private Label label11;
		/// <summary>
		/// Despite its name, this is the lower of the two Profile-tab buttons, and it plots the
		/// velocity profile at the wave trough (crest type 0).
		/// </summary>
		private Button btnTroughVE;
		private System.Windows.Forms.TabPage tabVelocity;
        /// <summary>
        /// Time of interest in seconds, parsed with double.Parse when the Velocity button is
        /// clicked.
        /// </summary>
        private TextBox txtTVel;
        /// <summary>
        /// The Y and X boxes give the plan location for the velocity profile and are converted from
        /// display units to database length units.
        /// </summary>
        private TextBox txtYVel;
        private System.Windows.Forms.Label label29;
        private TextBox txtXVel;
        private Label label30;
        private Button btnVel;
        private Label label15;
        private Label label13;
        private Button btnStat;
        /// <summary>
        /// Plots the velocity profile at the wave crest (crest type 1); its text is the same as the
        /// trough button's.
        /// </summary>
        private Button btnPlotCrestVE;
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		public FrmDbWaveRegular()
		{
			//
			// Required for Windows Form Designer support
			//
			Initialization("Default");
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		public FrmDbWaveRegular(string recordName)
		{
			//
			// Required for Windows Form Designer support
			//
			Initialization(recordName);
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void Initialization(string recordName)
		{
			// Must run first, so every control and the inherited name and button controls exist
			// before the record is attached.
			InitializeComponent();

			// The record name is kept in the base EntityName. ConvertToDB writes it back to the
			// entity, and btnDelete_Click checks it against "Default".
			EntityName = recordName;
			// The base DB property holds the record. ConvertToDB, ConvertFromDB and IsDataChanged
			// cast it back to DbWaveData and quietly do nothing when it is null.
			DB = new DbWaveData(recordName);
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose; a finalizer call skips
			// them and goes straight to the base.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class disposes the inherited controls and the form itself.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		//=============================================================================
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		//=============================================================================
		private void InitializeComponent()
		{
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.lblCutoffB = new System.Windows.Forms.Label();
            this.txtCutoffB = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblCutoffA = new System.Windows.Forms.Label();
            this.txtCutoffA = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblDepth = new System.Windows.Forms.Label();
            this.txtDepth = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblCrest = new System.Windows.Forms.Label();
            this.txtCrest = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.txtPeriod = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabType = new System.Windows.Forms.TabPage();
            this.btnProperties = new System.Windows.Forms.Button();
            this.pnlStretch = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbStretch = new System.Windows.Forms.ComboBox();
            this.nudMaxIteration = new System.Windows.Forms.NumericUpDown();
            this.cmbStretchType = new System.Windows.Forms.ComboBox();
            this.nudOrderSF = new System.Windows.Forms.NumericUpDown();
            this.lblOrder = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbWaveType = new System.Windows.Forms.ComboBox();
            this.tabDir = new System.Windows.Forms.TabPage();
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.grpAngle = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtAngle = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.grpVector = new System.Windows.Forms.GroupBox();
            this.txtZComp = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtYComp = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtXComp = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tabSpecial = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.nudFreeSurface = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.nudIterations = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTolerance = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabProfile = new System.Windows.Forms.TabPage();
            this.btnStat = new System.Windows.Forms.Button();
            this.btnTroughVE = new System.Windows.Forms.Button();
            this.btnPlotCrestVE = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.lblCurVel = new System.Windows.Forms.Label();
            this.txtCurVel = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTroughElev = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.lblCrestElev = new System.Windows.Forms.Label();
            this.txtCrestElev = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtTimeStep = new System.Windows.Forms.TextBox();
            this.lblTimeStep = new System.Windows.Forms.Label();
            this.txtStopTime = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.btnCompute = new System.Windows.Forms.Button();
            this.tabVelocity = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTVel = new System.Windows.Forms.TextBox();
            this.txtYVel = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtXVel = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.btnVel = new System.Windows.Forms.Button();
            this.pnlName = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.tabType.SuspendLayout();
            this.pnlStretch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxIteration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOrderSF)).BeginInit();
            this.tabDir.SuspendLayout();
            this.grpAngle.SuspendLayout();
            this.grpVector.SuspendLayout();
            this.tabSpecial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreeSurface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIterations)).BeginInit();
            this.tabProfile.SuspendLayout();
            this.tabVelocity.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point(0, 299);
            this.pnlDbButtons.Size = new System.Drawing.Size(419, 67);
            // 
            // cmbNames
            // 
            this.cmbNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNames.Location = new System.Drawing.Point(52, 13);
            this.cmbNames.Size = new System.Drawing.Size(244, 21);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(7, 12);
            this.lblName.Size = new System.Drawing.Size(40, 21);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(315, 10);
            this.btnQuery.Size = new System.Drawing.Size(23, 24);
            this.btnQuery.TabIndex = 24;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabBasic);
            this.tabControl1.Controls.Add(this.tabType);
            this.tabControl1.Controls.Add(this.tabDir);
            this.tabControl1.Controls.Add(this.tabSpecial);
            this.tabControl1.Controls.Add(this.tabProfile);
            this.tabControl1.Controls.Add(this.tabVelocity);
            this.tabControl1.Location = new System.Drawing.Point(0, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(422, 253);
            this.tabControl1.TabIndex = 0;
            // 
            // tabBasic
            // 
            this.tabBasic.Controls.Add(this.lblCutoffB);
            this.tabBasic.Controls.Add(this.txtCutoffB);
            this.tabBasic.Controls.Add(this.label12);
            this.tabBasic.Controls.Add(this.lblCutoffA);
            this.tabBasic.Controls.Add(this.txtCutoffA);
            this.tabBasic.Controls.Add(this.label10);
            this.tabBasic.Controls.Add(this.lblDepth);
            this.tabBasic.Controls.Add(this.txtDepth);
            this.tabBasic.Controls.Add(this.label8);
            this.tabBasic.Controls.Add(this.lblCrest);
            this.tabBasic.Controls.Add(this.txtCrest);
            this.tabBasic.Controls.Add(this.label6);
            this.tabBasic.Controls.Add(this.lblPeriod);
            this.tabBasic.Controls.Add(this.txtPeriod);
            this.tabBasic.Controls.Add(this.label4);
            this.tabBasic.Controls.Add(this.lblHeight);
            this.tabBasic.Controls.Add(this.txtHeight);
            this.tabBasic.Controls.Add(this.label1);
            this.tabBasic.Location = new System.Drawing.Point(4, 22);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Size = new System.Drawing.Size(414, 227);
            this.tabBasic.TabIndex = 0;
            this.tabBasic.Text = "Properties";
            // 
            // lblCutoffB
            // 
            this.lblCutoffB.Location = new System.Drawing.Point(344, 184);
            this.lblCutoffB.Name = "lblCutoffB";
            this.lblCutoffB.Size = new System.Drawing.Size(32, 23);
            this.lblCutoffB.TabIndex = 17;
            this.lblCutoffB.Text = "Ft";
            // 
            // txtCutoffB
            // 
            this.txtCutoffB.Location = new System.Drawing.Point(240, 184);
            this.txtCutoffB.Name = "txtCutoffB";
            this.txtCutoffB.Size = new System.Drawing.Size(80, 20);
            this.txtCutoffB.TabIndex = 16;
            this.txtCutoffB.Text = "0.0";
            this.txtCutoffB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 184);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(216, 32);
            this.label12.TabIndex = 15;
            this.label12.Text = "Cut-off Elevation Distrance below WML (default to water depth)";
            // 
            // lblCutoffA
            // 
            this.lblCutoffA.Location = new System.Drawing.Point(344, 152);
            this.lblCutoffA.Name = "lblCutoffA";
            this.lblCutoffA.Size = new System.Drawing.Size(32, 23);
            this.lblCutoffA.TabIndex = 14;
            this.lblCutoffA.Text = "Ft";
            // 
            // txtCutoffA
            // 
            this.txtCutoffA.Location = new System.Drawing.Point(240, 152);
            this.txtCutoffA.Name = "txtCutoffA";
            this.txtCutoffA.Size = new System.Drawing.Size(80, 20);
            this.txtCutoffA.TabIndex = 13;
            this.txtCutoffA.Text = "0.0";
            this.txtCutoffA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 144);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(216, 32);
            this.label10.TabIndex = 12;
            this.label10.Text = "Cut-off Elevation Distance above MWL (default to wave height)";
            // 
            // lblDepth
            // 
            this.lblDepth.Location = new System.Drawing.Point(344, 114);
            this.lblDepth.Name = "lblDepth";
            this.lblDepth.Size = new System.Drawing.Size(32, 23);
            this.lblDepth.TabIndex = 11;
            this.lblDepth.Text = "Ft";
            // 
            // txtDepth
            // 
            this.txtDepth.Location = new System.Drawing.Point(240, 114);
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.Size = new System.Drawing.Size(80, 20);
            this.txtDepth.TabIndex = 10;
            this.txtDepth.Text = "0.0";
            this.txtDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(216, 33);
            this.label8.TabIndex = 9;
            this.label8.Text = "Still Water Depth (default to Water Data with surge in load case included)";
            // 
            // lblCrest
            // 
            this.lblCrest.Location = new System.Drawing.Point(344, 80);
            this.lblCrest.Name = "lblCrest";
            this.lblCrest.Size = new System.Drawing.Size(32, 23);
            this.lblCrest.TabIndex = 8;
            this.lblCrest.Text = "Ft";
            // 
            // txtCrest
            // 
            this.txtCrest.Location = new System.Drawing.Point(240, 80);
            this.txtCrest.Name = "txtCrest";
            this.txtCrest.Size = new System.Drawing.Size(80, 20);
            this.txtCrest.TabIndex = 7;
            this.txtCrest.Text = "0.0";
            this.txtCrest.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(216, 23);
            this.label6.TabIndex = 6;
            this.label6.Text = "Distance Between Crest and Origin";
            // 
            // lblPeriod
            // 
            this.lblPeriod.Location = new System.Drawing.Point(344, 48);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(32, 23);
            this.lblPeriod.TabIndex = 5;
            this.lblPeriod.Text = "Sec";
            // 
            // txtPeriod
            // 
            this.txtPeriod.Location = new System.Drawing.Point(240, 48);
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.Size = new System.Drawing.Size(80, 20);
            this.txtPeriod.TabIndex = 4;
            this.txtPeriod.Text = "0.0";
            this.txtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(216, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "Default Period";
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(344, 16);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(32, 23);
            this.lblHeight.TabIndex = 2;
            this.lblHeight.Text = "Ft";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(240, 16);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(80, 20);
            this.txtHeight.TabIndex = 1;
            this.txtHeight.Text = "0.0";
            this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(216, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Default Height";
            // 
            // tabType
            // 
            this.tabType.Controls.Add(this.btnProperties);
            this.tabType.Controls.Add(this.pnlStretch);
            this.tabType.Controls.Add(this.nudOrderSF);
            this.tabType.Controls.Add(this.lblOrder);
            this.tabType.Controls.Add(this.label18);
            this.tabType.Controls.Add(this.cmbWaveType);
            this.tabType.Location = new System.Drawing.Point(4, 22);
            this.tabType.Name = "tabType";
            this.tabType.Size = new System.Drawing.Size(414, 227);
            this.tabType.TabIndex = 3;
            this.tabType.Text = "Type";
            // 
            // btnProperties
            // 
            this.btnProperties.Location = new System.Drawing.Point(16, 192);
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Size = new System.Drawing.Size(376, 23);
            this.btnProperties.TabIndex = 35;
            this.btnProperties.Text = "Show Wave Computed Properties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // pnlStretch
            // 
            this.pnlStretch.Controls.Add(this.label3);
            this.pnlStretch.Controls.Add(this.cmbStretch);
            this.pnlStretch.Controls.Add(this.nudMaxIteration);
            this.pnlStretch.Controls.Add(this.cmbStretchType);
            this.pnlStretch.Location = new System.Drawing.Point(8, 48);
            this.pnlStretch.Name = "pnlStretch";
            this.pnlStretch.Size = new System.Drawing.Size(392, 80);
            this.pnlStretch.TabIndex = 34;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 24);
            this.label3.TabIndex = 38;
            this.label3.Text = "Kinematics Stretched Type";
            // 
            // cmbStretch
            // 
            this.cmbStretch.Items.AddRange(new object[] {
            "Unstretched",
            "Stretched"});
            this.cmbStretch.Location = new System.Drawing.Point(216, 8);
            this.cmbStretch.Name = "cmbStretch";
            this.cmbStretch.Size = new System.Drawing.Size(160, 21);
            this.cmbStretch.TabIndex = 37;
            this.cmbStretch.Text = "Stretched";
            // 
            // nudMaxIteration
            // 
            this.nudMaxIteration.Location = new System.Drawing.Point(272, 40);
            this.nudMaxIteration.Name = "nudMaxIteration";
            this.nudMaxIteration.Size = new System.Drawing.Size(88, 20);
            this.nudMaxIteration.TabIndex = 36;
            this.nudMaxIteration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMaxIteration.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudMaxIteration.Visible = false;
            // 
            // cmbStretchType
            // 
            this.cmbStretchType.Items.AddRange(new object[] {
            "Automatic Convergence",
            "Set Maximum Iterations"});
            this.cmbStretchType.Location = new System.Drawing.Point(24, 40);
            this.cmbStretchType.Name = "cmbStretchType";
            this.cmbStretchType.Size = new System.Drawing.Size(200, 21);
            this.cmbStretchType.TabIndex = 35;
            this.cmbStretchType.Text = "Automatic Convergence";
            this.cmbStretchType.SelectedIndexChanged += new System.EventHandler(this.cmbStretchType_SelectedIndexChanged);
            // 
            // nudOrderSF
            // 
            this.nudOrderSF.Location = new System.Drawing.Point(280, 144);
            this.nudOrderSF.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudOrderSF.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOrderSF.Name = "nudOrderSF";
            this.nudOrderSF.Size = new System.Drawing.Size(88, 20);
            this.nudOrderSF.TabIndex = 28;
            this.nudOrderSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudOrderSF.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // lblOrder
            // 
            this.lblOrder.Location = new System.Drawing.Point(16, 144);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(228, 24);
            this.lblOrder.TabIndex = 27;
            this.lblOrder.Text = "Order for Stream Function";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(16, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(122, 24);
            this.label18.TabIndex = 26;
            this.label18.Text = "Wave Type";
            // 
            // cmbWaveType
            // 
            this.cmbWaveType.Items.AddRange(new object[] {
            "Airy",
            "Stokes 5th Order",
            "Stream Function"});
            this.cmbWaveType.Location = new System.Drawing.Point(256, 16);
            this.cmbWaveType.Name = "cmbWaveType";
            this.cmbWaveType.Size = new System.Drawing.Size(112, 21);
            this.cmbWaveType.TabIndex = 0;
            this.cmbWaveType.Text = "Airy";
            this.cmbWaveType.SelectedIndexChanged += new System.EventHandler(this.cmbWaveType_SelectedIndexChanged);
            // 
            // tabDir
            // 
            this.tabDir.Controls.Add(this.cmbDirection);
            this.tabDir.Controls.Add(this.label19);
            this.tabDir.Controls.Add(this.grpAngle);
            this.tabDir.Controls.Add(this.grpVector);
            this.tabDir.Location = new System.Drawing.Point(4, 22);
            this.tabDir.Name = "tabDir";
            this.tabDir.Size = new System.Drawing.Size(414, 227);
            this.tabDir.TabIndex = 2;
            this.tabDir.Text = "Direction";
            // 
            // cmbDirection
            // 
            this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirection.Items.AddRange(new object[] {
            "Vector Components",
            "X-Y Plane Angle"});
            this.cmbDirection.Location = new System.Drawing.Point(216, 32);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(152, 21);
            this.cmbDirection.TabIndex = 31;
            this.cmbDirection.SelectedIndexChanged += new System.EventHandler(this.cmbDirection_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(16, 32);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(192, 16);
            this.label19.TabIndex = 27;
            this.label19.Text = "Default Wave Direction Definition";
            // 
            // grpAngle
            // 
            this.grpAngle.Controls.Add(this.label23);
            this.grpAngle.Controls.Add(this.txtAngle);
            this.grpAngle.Controls.Add(this.label25);
            this.grpAngle.Location = new System.Drawing.Point(8, 72);
            this.grpAngle.Name = "grpAngle";
            this.grpAngle.Size = new System.Drawing.Size(368, 112);
            this.grpAngle.TabIndex = 30;
            this.grpAngle.TabStop = false;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(32, 72);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(304, 23);
            this.label23.TabIndex = 4;
            this.label23.Text = "Angle Direction to, +ve along Z axis from +ve X axis";
            // 
            // txtAngle
            // 
            this.txtAngle.Location = new System.Drawing.Point(200, 24);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Size = new System.Drawing.Size(104, 20);
            this.txtAngle.TabIndex = 3;
            this.txtAngle.Text = "0.0";
            this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(24, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(144, 23);
            this.label25.TabIndex = 2;
            this.label25.Text = "Angle (degrees)";
            // 
            // grpVector
            // 
            this.grpVector.Controls.Add(this.txtZComp);
            this.grpVector.Controls.Add(this.label22);
            this.grpVector.Controls.Add(this.txtYComp);
            this.grpVector.Controls.Add(this.label21);
            this.grpVector.Controls.Add(this.txtXComp);
            this.grpVector.Controls.Add(this.label20);
            this.grpVector.Location = new System.Drawing.Point(16, 64);
            this.grpVector.Name = "grpVector";
            this.grpVector.Size = new System.Drawing.Size(352, 128);
            this.grpVector.TabIndex = 29;
            this.grpVector.TabStop = false;
            // 
            // txtZComp
            // 
            this.txtZComp.Location = new System.Drawing.Point(208, 88);
            this.txtZComp.Name = "txtZComp";
            this.txtZComp.Size = new System.Drawing.Size(96, 20);
            this.txtZComp.TabIndex = 7;
            this.txtZComp.Text = "0.0";
            this.txtZComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(24, 88);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(152, 23);
            this.label22.TabIndex = 6;
            this.label22.Text = "Z - Component";
            // 
            // txtYComp
            // 
            this.txtYComp.Location = new System.Drawing.Point(208, 56);
            this.txtYComp.Name = "txtYComp";
            this.txtYComp.Size = new System.Drawing.Size(96, 20);
            this.txtYComp.TabIndex = 5;
            this.txtYComp.Text = "0.0";
            this.txtYComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(24, 56);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(152, 23);
            this.label21.TabIndex = 4;
            this.label21.Text = "Y - Component";
            // 
            // txtXComp
            // 
            this.txtXComp.Location = new System.Drawing.Point(208, 24);
            this.txtXComp.Name = "txtXComp";
            this.txtXComp.Size = new System.Drawing.Size(96, 20);
            this.txtXComp.TabIndex = 3;
            this.txtXComp.Text = "1.0";
            this.txtXComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(24, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(152, 23);
            this.label20.TabIndex = 2;
            this.label20.Text = "X - Component";
            // 
            // tabSpecial
            // 
            this.tabSpecial.Controls.Add(this.label5);
            this.tabSpecial.Controls.Add(this.nudFreeSurface);
            this.tabSpecial.Controls.Add(this.label17);
            this.tabSpecial.Controls.Add(this.nudIterations);
            this.tabSpecial.Controls.Add(this.label16);
            this.tabSpecial.Controls.Add(this.txtTolerance);
            this.tabSpecial.Controls.Add(this.label14);
            this.tabSpecial.Location = new System.Drawing.Point(4, 22);
            this.tabSpecial.Name = "tabSpecial";
            this.tabSpecial.Size = new System.Drawing.Size(414, 227);
            this.tabSpecial.TabIndex = 1;
            this.tabSpecial.Text = "Special";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(376, 40);
            this.label5.TabIndex = 27;
            this.label5.Text = "*Note:  Plot the wave profile in the Plot tab to verify wave solution can converg" +
                "e before a wave analysis is performed.";
            // 
            // nudFreeSurface
            // 
            this.nudFreeSurface.Location = new System.Drawing.Point(304, 120);
            this.nudFreeSurface.Name = "nudFreeSurface";
            this.nudFreeSurface.Size = new System.Drawing.Size(88, 20);
            this.nudFreeSurface.TabIndex = 26;
            this.nudFreeSurface.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudFreeSurface.Value = new decimal(new int[] {
            37,
            0,
            0,
            0});
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(16, 120);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(228, 24);
            this.label17.TabIndex = 25;
            this.label17.Text = "Points on Free Surface";
            // 
            // nudIterations
            // 
            this.nudIterations.Location = new System.Drawing.Point(304, 80);
            this.nudIterations.Name = "nudIterations";
            this.nudIterations.Size = new System.Drawing.Size(88, 20);
            this.nudIterations.TabIndex = 22;
            this.nudIterations.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudIterations.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(16, 80);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(280, 24);
            this.label16.TabIndex = 21;
            this.label16.Text = "Max Iterations for Wave Length Computation*";
            // 
            // txtTolerance
            // 
            this.txtTolerance.Location = new System.Drawing.Point(304, 40);
            this.txtTolerance.Name = "txtTolerance";
            this.txtTolerance.Size = new System.Drawing.Size(88, 20);
            this.txtTolerance.TabIndex = 19;
            this.txtTolerance.Text = "0.001";
            this.txtTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(280, 32);
            this.label14.TabIndex = 18;
            this.label14.Text = "Tolerance for Wave Length Computation (Default to 1.0e-6)*";
            // 
            // tabProfile
            // 
            this.tabProfile.Controls.Add(this.btnStat);
            this.tabProfile.Controls.Add(this.btnTroughVE);
            this.tabProfile.Controls.Add(this.btnPlotCrestVE);
            this.tabProfile.Controls.Add(this.label11);
            this.tabProfile.Controls.Add(this.lblCurVel);
            this.tabProfile.Controls.Add(this.txtCurVel);
            this.tabProfile.Controls.Add(this.label9);
            this.tabProfile.Controls.Add(this.label7);
            this.tabProfile.Controls.Add(this.label2);
            this.tabProfile.Controls.Add(this.txtTroughElev);
            this.tabProfile.Controls.Add(this.label34);
            this.tabProfile.Controls.Add(this.lblCrestElev);
            this.tabProfile.Controls.Add(this.txtCrestElev);
            this.tabProfile.Controls.Add(this.label32);
            this.tabProfile.Controls.Add(this.txtTimeStep);
            this.tabProfile.Controls.Add(this.lblTimeStep);
            this.tabProfile.Controls.Add(this.txtStopTime);
            this.tabProfile.Controls.Add(this.label28);
            this.tabProfile.Controls.Add(this.txtStartTime);
            this.tabProfile.Controls.Add(this.label26);
            this.tabProfile.Controls.Add(this.btnCompute);
            this.tabProfile.Location = new System.Drawing.Point(4, 22);
            this.tabProfile.Name = "tabProfile";
            this.tabProfile.Size = new System.Drawing.Size(414, 227);
            this.tabProfile.TabIndex = 4;
            this.tabProfile.Text = "Profile";
            // 
            // btnTroughVE
            // 
            this.btnTroughVE.Location = new System.Drawing.Point(230, 182);
            this.btnTroughVE.Name = "btnTroughVE";
            this.btnTroughVE.Size = new System.Drawing.Size(167, 23);
            this.btnTroughVE.TabIndex = 85;
            this.btnTroughVE.Text = "Plot Velocity Profile";
            this.btnTroughVE.UseVisualStyleBackColor = true;
            this.btnTroughVE.Click += new System.EventHandler(this.btnTroughVE_Click);
            // 
            // btnPlotCrestVE
            // 
            this.btnPlotCrestVE.Location = new System.Drawing.Point(230, 152);
            this.btnPlotCrestVE.Name = "btnPlotCrestVE";
            this.btnPlotCrestVE.Size = new System.Drawing.Size(167, 22);
            this.btnPlotCrestVE.TabIndex = 84;
            this.btnPlotCrestVE.Text = "Plot Velocity Profile";
            this.btnPlotCrestVE.UseVisualStyleBackColor = true;
            this.btnPlotCrestVE.Click += new System.EventHandler(this.btnPlotCrestVE_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(211, 123);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(216, 23);
            this.label11.TabIndex = 83;
            this.label11.Text = "Water Participle Maximum Velocity";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurVel
            // 
            this.lblCurVel.Location = new System.Drawing.Point(317, 62);
            this.lblCurVel.Name = "lblCurVel";
            this.lblCurVel.Size = new System.Drawing.Size(80, 18);
            this.lblCurVel.TabIndex = 82;
            this.lblCurVel.Text = "ft/sec";
            this.lblCurVel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCurVel
            // 
            this.txtCurVel.Location = new System.Drawing.Point(216, 61);
            this.txtCurVel.Name = "txtCurVel";
            this.txtCurVel.Size = new System.Drawing.Size(80, 20);
            this.txtCurVel.TabIndex = 81;
            this.txtCurVel.Text = "0.0";
            this.txtCurVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(317, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 18);
            this.label9.TabIndex = 80;
            this.label9.Text = "Time Step";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(213, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 18);
            this.label7.TabIndex = 79;
            this.label7.Text = "Stop Time";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 213);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(428, 24);
            this.label2.TabIndex = 78;
            this.label2.Text = "*Note: Storm surge (defined from the analysis load case) is included. ";
            // 
            // txtTroughElev
            // 
            this.txtTroughElev.Location = new System.Drawing.Point(126, 184);
            this.txtTroughElev.Name = "txtTroughElev";
            this.txtTroughElev.Size = new System.Drawing.Size(80, 20);
            this.txtTroughElev.TabIndex = 43;
            this.txtTroughElev.Text = "0.0";
            this.txtTroughElev.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(12, 186);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(129, 24);
            this.label34.TabIndex = 42;
            this.label34.Text = "Wave Trough*";
            // 
            // lblCrestElev
            // 
            this.lblCrestElev.Location = new System.Drawing.Point(127, 123);
            this.lblCrestElev.Name = "lblCrestElev";
            this.lblCrestElev.Size = new System.Drawing.Size(79, 23);
            this.lblCrestElev.TabIndex = 41;
            this.lblCrestElev.Text = "Elevation";
            this.lblCrestElev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCrestElev
            // 
            this.txtCrestElev.Location = new System.Drawing.Point(126, 153);
            this.txtCrestElev.Name = "txtCrestElev";
            this.txtCrestElev.Size = new System.Drawing.Size(80, 20);
            this.txtCrestElev.TabIndex = 40;
            this.txtCrestElev.Text = "0.0";
            this.txtCrestElev.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(12, 154);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(129, 24);
            this.label32.TabIndex = 39;
            this.label32.Text = "Wave Crest*";
            // 
            // txtTimeStep
            // 
            this.txtTimeStep.Location = new System.Drawing.Point(317, 32);
            this.txtTimeStep.Name = "txtTimeStep";
            this.txtTimeStep.Size = new System.Drawing.Size(80, 20);
            this.txtTimeStep.TabIndex = 37;
            this.txtTimeStep.Text = "0.2";
            this.txtTimeStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTimeStep
            // 
            this.lblTimeStep.Location = new System.Drawing.Point(12, 63);
            this.lblTimeStep.Name = "lblTimeStep";
            this.lblTimeStep.Size = new System.Drawing.Size(203, 19);
            this.lblTimeStep.TabIndex = 36;
            this.lblTimeStep.Text = "Current Velocity for profile plot only";
            // 
            // txtStopTime
            // 
            this.txtStopTime.Location = new System.Drawing.Point(216, 32);
            this.txtStopTime.Name = "txtStopTime";
            this.txtStopTime.Size = new System.Drawing.Size(80, 20);
            this.txtStopTime.TabIndex = 34;
            this.txtStopTime.Text = "50.0";
            this.txtStopTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(12, 32);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(111, 23);
            this.label28.TabIndex = 33;
            this.label28.Text = "Wave Profile (sec)";
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new System.Drawing.Point(128, 32);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Size = new System.Drawing.Size(80, 20);
            this.txtStartTime.TabIndex = 31;
            this.txtStartTime.Text = "0.0";
            this.txtStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(128, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 18);
            this.label26.TabIndex = 30;
            this.label26.Text = "Start Time";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCompute
            // 
            this.btnCompute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompute.Location = new System.Drawing.Point(14, 90);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new System.Drawing.Size(231, 24);
            this.btnCompute.TabIndex = 28;
            this.btnCompute.Text = "Compute\\Plot Wave Profile at Origin*";
            this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
            // 
            // tabVelocity
            // 
            this.tabVelocity.Controls.Add(this.label15);
            this.tabVelocity.Controls.Add(this.label13);
            this.tabVelocity.Controls.Add(this.txtTVel);
            this.tabVelocity.Controls.Add(this.txtYVel);
            this.tabVelocity.Controls.Add(this.label29);
            this.tabVelocity.Controls.Add(this.txtXVel);
            this.tabVelocity.Controls.Add(this.label30);
            this.tabVelocity.Controls.Add(this.btnVel);
            this.tabVelocity.Location = new System.Drawing.Point(4, 22);
            this.tabVelocity.Name = "tabVelocity";
            this.tabVelocity.Size = new System.Drawing.Size(414, 227);
            this.tabVelocity.TabIndex = 5;
            this.tabVelocity.Text = "Velocity";
            this.tabVelocity.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(322, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 18);
            this.label15.TabIndex = 91;
            this.label15.Text = "Y Coordinate";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(207, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 18);
            this.label13.TabIndex = 90;
            this.label13.Text = "X Coorindate";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTVel
            // 
            this.txtTVel.Location = new System.Drawing.Point(207, 91);
            this.txtTVel.Name = "txtTVel";
            this.txtTVel.Size = new System.Drawing.Size(80, 20);
            this.txtTVel.TabIndex = 89;
            this.txtTVel.Text = "0.0";
            this.txtTVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtYVel
            // 
            this.txtYVel.Location = new System.Drawing.Point(322, 52);
            this.txtYVel.Name = "txtYVel";
            this.txtYVel.Size = new System.Drawing.Size(80, 20);
            this.txtYVel.TabIndex = 87;
            this.txtYVel.Text = "0.0";
            this.txtYVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(16, 52);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(111, 23);
            this.label29.TabIndex = 86;
            this.label29.Text = "Location of Interest";
            // 
            // txtXVel
            // 
            this.txtXVel.Location = new System.Drawing.Point(207, 52);
            this.txtXVel.Name = "txtXVel";
            this.txtXVel.Size = new System.Drawing.Size(80, 20);
            this.txtXVel.TabIndex = 85;
            this.txtXVel.Text = "0.0";
            this.txtXVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(16, 91);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(141, 18);
            this.label30.TabIndex = 84;
            this.label30.Text = "Time of Interest  (sec)";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnVel
            // 
            this.btnVel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVel.Location = new System.Drawing.Point(18, 127);
            this.btnVel.Name = "btnVel";
            this.btnVel.Size = new System.Drawing.Size(382, 23);
            this.btnVel.TabIndex = 83;
            this.btnVel.Text = "Plot Velocity Profile";
            this.btnVel.Click += new System.EventHandler(this.btnVel_Click);
            // 
            // pnlName
            // 
            this.pnlName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlName.Location = new System.Drawing.Point(0, 0);
            this.pnlName.Name = "pnlName";
            this.pnlName.Size = new System.Drawing.Size(422, 40);
            this.pnlName.TabIndex = 23;
            // 
            // btnStat
            // 
            this.btnStat.Location = new System.Drawing.Point(251, 90);
            this.btnStat.Name = "btnStat";
            this.btnStat.Size = new System.Drawing.Size(155, 24);
            this.btnStat.TabIndex = 86;
            this.btnStat.Text = "Statistics";
            this.btnStat.UseVisualStyleBackColor = true;
            this.btnStat.Click += new System.EventHandler(this.btnStat_Click);
            // 
            // FrmDbWaveRegular
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(422, 370);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlName);
            this.Name = "FrmDbWaveRegular";
            this.Text = "Regular Wave Data";
            this.Load += new System.EventHandler(this.FrmDbWaveRegular_Load);
            this.Controls.SetChildIndex(this.pnlName, 0);
            this.Controls.SetChildIndex(this.cmbNames, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.btnQuery, 0);
            this.Controls.SetChildIndex(this.pnlDbButtons, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.tabBasic.PerformLayout();
            this.tabType.ResumeLayout(false);
            this.pnlStretch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxIteration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOrderSF)).EndInit();
            this.tabDir.ResumeLayout(false);
            this.grpAngle.ResumeLayout(false);
            this.grpAngle.PerformLayout();
            this.grpVector.ResumeLayout(false);
            this.grpVector.PerformLayout();
            this.tabSpecial.ResumeLayout(false);
            this.tabSpecial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreeSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIterations)).EndInit();
            this.tabProfile.ResumeLayout(false);
            this.tabProfile.PerformLayout();
            this.tabVelocity.ResumeLayout(false);
            this.tabVelocity.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void FrmDbWaveRegular_Load(object sender, System.EventArgs e)
		{
			// Runs first, so every unit label shows the current length unit before the direction
			// and type panels are arranged.
			RenewUnitLabels();

			// The angle view is the starting mode. SetDirection then derives the angle from the
			// stored vector components.
			cmbDirection.SelectedIndex = 1;
			// Assigning SelectedIndex already raises SelectedIndexChanged when the index changes
			// from its initial -1. This explicit call also covers the case where the index was
			// already 1.
			SetDirection();
			// For Airy this returns early, skipping SetStretchTypeVisibility, so the next line
			// runs that step directly.
			SetWaveTypeVisibility();
			// Makes sure the iteration box's visibility matches the stretch type for every wave
			// type, including Airy.
			SetStretchTypeVisibility();
		}

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		public override void RenewUnitLabels()
		{
			// Unit comes from the base form; the same unit string is reused for every length label
			// so all of them change together.
			string ul = Unit.GetLengthUnit();

			lblCrest.Text = ul;
			lblCutoffA.Text = ul;
			lblCutoffB.Text = ul;
			lblDepth.Text = ul; 
			lblHeight.Text = ul;
            // The crest and trough elevation column header carries the unit in parentheses, for
            // example "Elevation (Ft)".
            lblCrestElev.Text = "Elevation (" + ul + ")"; 
            // Velocity is shown as length unit per second, matching the conversion applied to the
            // current velocity in SetToScreen.
            lblCurVel.Text = ul + "/sec";
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		public override bool ConvertToDB()
		{
			// Copies the screen into the stored record before it is saved by the base form.
			DbWaveData entity;

			// A null DB makes this return false without touching the screen.
			entity = (DbWaveData)DB;
			if(entity == null) return false;

			// The entity takes the form's current name before its WaveData is filled, so a renamed
			// record is saved under the new name.
			entity.Name = EntityName;			
			// The result is SetFromScreen's: false after a parse failure, which has already shown
			// its own message.
			return SetFromScreen(entity.WaveData);
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		protected override bool SetFromScreen(object obj)
		{
			// The cast sits outside the try block, so an object that is not a WaveData throws to
			// the caller instead of showing the Bad Data message.
			WaveData waveData = (WaveData)obj;

			try
			{
				// Only a missing name is filled in, so copies made in IsDataChanged keep the
				// stored record's name.
				if(waveData.Name == null) waveData.Name = this.EntityName;

				// The cutoffs, height, depth and crest distance are lengths, so they are converted
				// from display units to database units; the period is parsed as a plain number of
				// seconds.
				waveData.CutoffA = Unit.ToDbLength(txtCutoffA.Text);
				waveData.CutoffB = Unit.ToDbLength(txtCutoffB.Text);
				waveData.Height = Unit.ToDbLength(txtHeight.Text);
				waveData.Depth = Unit.ToDbLength(txtDepth.Text);
				waveData.Period = FrmDb.ToDouble(txtPeriod.Text);
				// The "Distance Between Crest and Origin" box is stored as WaveStart, which the
				// profile and velocity routines use as the wave's starting offset.
				waveData.WaveStart = Unit.ToDbLength(txtCrest.Text);
				// The screen index is mapped through WaveData, so the stored WaveType code is not
				// the combo box index.
				waveData.WaveType = WaveData.GetWaveTypeFrmScreen(cmbWaveType.SelectedIndex);

				// The spin box's decimal value is truncated to int; its 1 to 15 range keeps Norder
				// within those limits.
				waveData.Norder = (int)nudOrderSF.Value;
				// Index 0, or no selection (-1), both store false.
				waveData.Stretch = (cmbStretch.SelectedIndex==1);
				// Kmax is stored whatever stretch type is chosen.
				waveData.Kmax = (int)this.nudMaxIteration.Value;
				// The combo box index is stored directly, so the item order in cmbStretchType
				// defines the Nutoff codes.
				waveData.Nutoff = cmbStretchType.SelectedIndex;

				// In angle mode the vector is rebuilt from the angle alone and Z is forced to
				// zero.
				if(cmbDirection.SelectedIndex==0)
				{
					// In vector mode the three components are stored exactly as typed, with no
					// scaling.
					waveData.XDirection = FrmDb.ToDouble(txtXComp.Text);
					waveData.YDirection = FrmDb.ToDouble(txtYComp.Text);
					waveData.ZDirection = FrmDb.ToDouble(txtZComp.Text);
				}
				else
				{
					// The angle text, in degrees, is turned into X and Y components by
					// MathUtil.Get2DVector.
					Double2D v2 = MathUtil.Get2DVector(FrmDb.ToDouble(this.txtAngle.Text));

					waveData.XDirection = v2.X;
					waveData.YDirection = v2.Y;
					waveData.ZDirection = 0;
				}

				// Tolerance and Iterations drive the wave length computation in both SWVLGH and
				// SFMAIN1.
				waveData.Tolerance = FrmDb.ToDouble(this.txtTolerance.Text);
				waveData.Iterations = (int)this.nudIterations.Value;

				// Nthts also sets the sizes of the THETA and ETA buffers in every computation that
				// follows.
				waveData.Nthts = (int)this.nudFreeSurface.Value;

				//data is ok
				return true;
			}
			catch(Exception ex)
			{
				// Any parse failure aborts the whole read. Fields assigned before the failure stay
				// changed on the target object.
				MessageBox.Show("Skip bad input data: " + ex.ToString(), "Bad Data");
			}
			// Reached only through the catch, after the message has been shown.
			return false;
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		public override void ConvertFromDB()
		{
			// Fills the screen from the stored record when the base form loads or switches
			// records.
			DbWaveData entity;

			entity = (DbWaveData)DB;
			// A null DB leaves the screen unchanged.
			if(entity == null) return;

			// EntityName follows the stored entity, so a later ConvertToDB keeps the same name
			// unless the user renames it.
			EntityName = entity.Name;
			
			// The values come from the entity's WaveData, the same object ConvertToDB writes into.
			SetToScreen(entity.WaveData);
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		protected override void SetToScreen(object obj)
		{
			// The cast has no guard, so any other type throws.
			WaveData waveData = (WaveData)obj;

			// Base entity fields are restored before the form fields are filled.
			DbEntity.Restore((CapView.Objects.Entity)waveData);

			// Every stored length is converted to display units before it is formatted; the period
			// is shown unconverted.
			txtCutoffA.Text = FrmDb.ToDisplayString(Unit.FromDbLength(waveData.CutoffA));
			txtCutoffB.Text = FrmDb.ToDisplayString(Unit.FromDbLength(waveData.CutoffB));
			txtHeight.Text = FrmDb.ToDisplayString(Unit.FromDbLength(waveData.Height));
			txtDepth.Text = FrmDb.ToDisplayString(Unit.FromDbLength(waveData.Depth));
			txtCrest.Text = FrmDb.ToDisplayString(Unit.FromDbLength(waveData.WaveStart));
			// Period is in seconds in both places, so no conversion is needed.
			txtPeriod.Text = FrmDb.ToDisplayString(waveData.Period);
			{
				// The reverse of GetWaveTypeFrmScreen. Setting the index raises
				// cmbWaveType_SelectedIndexChanged, which reapplies the stretch rules for the new
				// type.
				cmbWaveType.SelectedIndex = waveData.GetWaveTypeIndexToScreen();
				// Norder is capped at the spin box maximum of 15, because assigning a larger Value
				// would throw. Kmax and the other counts are not capped.
				nudOrderSF.Value = waveData.Norder<=nudOrderSF.Maximum? waveData.Norder: 
					nudOrderSF.Maximum;
				// A stored Stretch of true selects "Stretched" (index 1).
				cmbStretch.SelectedIndex = waveData.Stretch? 1: 0;
				// Kmax is assigned directly to the spin box value.
				this.nudMaxIteration.Value = waveData.Kmax;
				// Setting this index raises cmbStretchType_SelectedIndexChanged and updates the
				// iteration box visibility.
				this.cmbStretchType.SelectedIndex = waveData.Nutoff;
			}

			// The vector boxes always show the stored components, whichever direction mode is
			// active, so switching modes starts from the stored vector.
			txtXComp.Text = FrmDb.ToDisplayString(waveData.XDirection);
			txtYComp.Text = FrmDb.ToDisplayString(waveData.YDirection);
			txtZComp.Text = FrmDb.ToDisplayString(waveData.ZDirection);
			{
				// The angle box shows the angle of the X and Y components; Z is ignored.
				double angle = this.GetAngleValue(new Double3D(waveData.XDirection, 
					waveData.YDirection, waveData.ZDirection));
				txtAngle.Text = FrmDb.ToDisplayString(angle);
			}

			// Tolerance is shown as a plain number; Iterations and Nthts go straight into their
			// spin boxes.
			this.txtTolerance.Text = FrmDb.ToDisplayString(waveData.Tolerance);
			this.nudIterations.Value = waveData.Iterations;
			this.nudFreeSurface.Value = waveData.Nthts;

			// The current box is overwritten on every load with the load case's maximum current in
			// the wave's X-Y direction, converted to display units. Anything typed there earlier
			// is lost.
			txtCurVel.Text = FrmDb.ToDisplayString(Unit.FromDbLength
				(DbScreen.LoadCaseEditMacro.GetMaxCurrentVelocityInWaveDirection
				(waveData.XDirection, waveData.YDirection)));

            // Sets the DrWaveData drawing warning flag each time a record is shown.
            DrWaveData.SetWarningForDrawingFlag(true);
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void SetAngleValue()
		{
			// Recomputes the angle from the text in the X and Y boxes; Double3D takes the three
			// strings directly.
			double angle = this.GetAngleValue(new Double3D(txtXComp.Text,
				this.txtYComp.Text, txtZComp.Text));
			// The angle box receives the formatted degrees.
			txtAngle.Text = FrmDb.ToDisplayString(angle);
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private double GetAngleValue(Double3D vector)
		{
			// Only the X and Y parts are used, so a Z component does not affect the angle shown.
			return MathUtil.GetAngleInDeg(vector.X, vector.Y);
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void SetAngleVector()
		{
			// Rebuilds the three vector boxes from the angle box whenever the vector mode is
			// chosen.
			double angle = FrmDb.ToDouble(txtAngle.Text);
			Double2D v2 = MathUtil.Get2DVector(angle);

			// Components typed earlier are replaced by the ones derived from the angle, and Z is
			// reset to "0.0".
			this.txtXComp.Text = FrmDb.ToDisplayString(v2.X);
			this.txtYComp.Text = FrmDb.ToDisplayString(v2.Y);
			this.txtZComp.Text = "0.0";
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		public override bool IsDataChanged(bool showDifference)
		{
			// Compares the screen with the stored record without changing the record.
			DbWaveData entity;
			entity = (DbWaveData)DB;
			// With no record this reports no change.
			if(entity == null) return false;

			WaveData waveData1 = entity.WaveData;
			// The stored record is copied and the screen values are applied to the copy, so
			// checking for changes never modifies the stored record.
			WaveData waveData2 = new WaveData(waveData1);
			// The result of SetFromScreen is not checked. A parse failure shows its message, and
			// the partly filled copy is still compared.
			SetFromScreen(waveData2);
			// Any difference found by WaveData.EqualD counts as a change.
			return !waveData2.EqualD(waveData1);
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void cmbDirection_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Each mode switch converts the values between the angle and vector forms before the
			// matching group is shown.
			SetDirection();
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void SetDirection()
		{
			// Index 0 (vector mode) fills the vector boxes from the angle; index 1 (angle mode)
			// fills the angle box from the vector boxes.
			if(cmbDirection.SelectedIndex==0)
			{
				SetAngleVector();
			}
			else
			{
				SetAngleValue();
			}

			// The conversion runs before the group swap, so the newly shown group already holds
			// matching values.
			SetDirectionVisibility();
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void SetDirectionVisibility()
		{
			// The two group boxes overlap on the page, so exactly one of them is visible at a
			// time.
			if(cmbDirection.SelectedIndex==0)
			{
				this.grpAngle.Visible = false;
				this.grpVector.Visible = true;
			}
			else
			{
				this.grpAngle.Visible = true;
				this.grpVector.Visible = false;
			}
		}

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void cmbWaveType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing the type can force the stretch choice, so every type change goes through
			// SetWaveTypeVisibility.
			SetWaveTypeVisibility();
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void SetWaveTypeVisibility()
		{
			// Hidden first, so that Airy, which returns early, leaves the stream function order
			// controls hidden.
			this.lblOrder.Visible = false;
			this.nudOrderSF.Visible = false;

			// Airy is the only type for which stretching can be chosen. The other types force
			// "Stretched" and disable the choice.
			if(cmbWaveType.SelectedIndex==0)
			{
				// For Airy, whatever stretch choice is shown stays selected, and the stretch type
				// visibility is not refreshed here.
				cmbStretch.Enabled = true;
				return;
			}
			else if(cmbWaveType.SelectedIndex==2)
			{
				// Index 2 is the stream function, the only type whose order box is shown.
				this.lblOrder.Visible = true;
				this.nudOrderSF.Visible = true;
			}
			else
			{
				this.lblOrder.Visible = false;
				this.nudOrderSF.Visible = false;
			}

			// For Stokes and the stream function, the combo box is set to "Stretched", so
			// SetFromScreen stores Stretch as true for them.
			cmbStretch.SelectedIndex = 1;
			cmbStretch.Enabled = false;

			// Refreshes the iteration box after the stretch choice is forced.
			SetStretchTypeVisibility();
		}

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void cmbStretchType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Each change of the convergence option refreshes the iteration box.
			SetStretchTypeVisibility();
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void SetStretchTypeVisibility()
		{
			// Both branches make the iteration box visible.
			if(cmbStretchType.SelectedIndex==0)
			{
				this.nudMaxIteration.Visible = true;
				return;
			}
			else
			{
				this.nudMaxIteration.Visible = true;
			}
		}

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Passes the click to the base form's name query handler.
			NameQuery_Click(sender, e);
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void btnCompute_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Plots the surface elevation time history only. The crest type 0 has no effect
				// because the velocity plot is off.
				ComputeWaveProfParam(
					true, 
					false, 
					0);
			} 
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Skip bad input data: " + ex.ToString(), "Bad Data");
			}
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void btnPlotCrestVE_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Crest type 1 samples the velocity profile downward from the computed crest
				// elevation at time zero; no elevation time plot is drawn.
				ComputeWaveProfParam(
					false, 
					true, 
					1);
			} 
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Skip bad input data: " + ex.ToString(), "Bad Data");
			}
		}

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void btnTroughVE_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Crest type 0 samples downward from the computed trough elevation at half a
				// period.
				ComputeWaveProfParam(
					false, 
					true, 
					0);
			} 
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Skip bad input data: " + ex.ToString(), "Bad Data");
			}
		}

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private static bool CheckParameters(double height, double period)
		{
			// Values below 1e-07, zero and negative ones included, are rejected. Height is checked
			// first, so at most one message appears.
			if(height<1e-07)
			{
				MessageBox.Show("Wave Height must be greater than zero.", "Data Error");
				return false;
			}
			if(period<1e-07)
			{
				MessageBox.Show("Wave Period must be greater than zero.", "Data Error");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Return the wave profile velocity (first 3) and acceleration (last 3)
		/// based on the given time and location (radius = 0 for now)
		/// </summary>
		//=============================================================================
		public static SortedList GetWaveVelocityProfile(
			DrWaveData waveData, 
			double time, 
			Double2D location, 
			ArrayList zCoors,
			bool setLimit,
			bool useWyy, 
			double wyy)
		{
			// Uses the load case water data from DbScreen for the water level, gravity, depth and
			// mud line.
			return GetWaveVelocityProfile(DbScreen.LoadCaseWaterData, waveData, time,
				location, zCoors, setLimit, useWyy, wyy);
		}

		
		/// <summary>
		/// Return the wave profile velocity (first 3) and acceleration (last 3)
		/// based on the given time and location (radius = 0 for now)
		/// </summary>
		//=============================================================================
		public static SortedList GetWaveVelocityProfile(
			DfWaterData waterData, 
			DrWaveData waveData, 
			double time, 
			Double2D location, 
			ArrayList zCoors,
			bool setLimit
			, bool useWyy, 
			double wyy)
		{
			// All elevations in the returned profile are absolute z values measured against this
			// full water surface elevation.
			double wlev = waterData.GetWaterSurfaceFullElevation();
			double g = waterData.GetGravity();
			// The depth comes from waveData.GetDepth with this water data.
			double wdepth = waveData.GetDepth(waterData);
			// A zero or negative depth on the record means "use the load case water data"; the
			// resolved depth is written back into waveData, so the caller's object is changed by
			// this call.
			if(waveData.Depth<=0) waveData.Depth = wdepth;

			// The solver writes the wave number, celerity and length through these refs; Tc is
			// also filled but is not read afterward.
			double Tc, WaveNumber, WaveCelerity, WaveLength;
			Tc=WaveNumber=WaveCelerity=WaveLength=0;

			// Sized Norder+2 and Nthts to match what the wave solver fills; Norder and Nthts come
			// from the spin boxes, so changing their limits changes these buffer sizes.
			double[] X = new double[waveData.Norder+2];
			double[] THETA = new double[waveData.Nthts];
			double[] ETA = new double[waveData.Nthts];
			// Fixed-size solver work arrays of five entries each.
			double[] UVD = new double[5];
			double[] UFX = new double[5];

			// The solver fills UVD, UFX, X, THETA and ETA and the wave number, celerity and
			// length; every WAVEUV call below depends on those values, so nothing may be sampled
			// before this succeeds.
			if(!waveData.SetWaveProperties(UVD, UFX, 
				ref WaveNumber, ref WaveCelerity, ref WaveLength,
				wlev, wdepth, X, THETA, ETA, g, ref Tc))
			{
				MessageBox.Show("Wave Solution does not converge. Please use realistic a wave period and height.");
				return null;
			}

			// Plan position of the sample point; only the z entry changes from sample to sample.
			double[] loc = new double[3];
			loc[0] = location.X;
			loc[1] = location.Y;
			loc[2] = 0;//will be updated below

			// Surface elevation at this time and plan location, in absolute z: wlev plus the
			// wave's rise above mean water level. Points above it are given zero kinematics.
			double surfacez = wlev + waveData.GetWaveSurfaceAboveMWL(UVD, WaveNumber,
				WaveCelerity, wdepth,  X, THETA, ETA, time, loc);

			// The vs and ds buffers are reused for every WAVEUV call. Each result is wrapped in a
			// new Double6D straight after the call.
			double[] vs = new double[3];
			double[] ds = new double[3];
			double[] direction = new double[3];

			// Unlike ComputeWaveProfile, this follows the record's own direction vector.
			direction[0] = waveData.XDirection;
			direction[1] = waveData.YDirection;
			direction[2] = waveData.ZDirection;

			// Both method codes are passed as 0 to WAVEUV.
			int MWT	= 0;// method for surface equation; 	
			int MWL	= 0;// method for phase angle ; 

			double Waveperiod=waveData.Period;

			// Now lets consider the current
			double Period = Waveperiod;
			// vel2kWWC is a fixed factor of 1.0, and MVANISHD and MWITR stay 0 unless a current is
			// present.
			double vel2kWWC = 1.0;
			int MVANISHD = 0;
			int MWITR = 0;
			double velWWC = 0;
			
			System.Collections.ArrayList velWWC_A = null;
			System.Collections.ArrayList velWWC_Bj = null;

			double wboundary = velWWC;
			// A positive current switches on the wave-current options and stretches the apparent
			// period by (1 + U/C). Example: T=10 s, U=2, C=40 gives Period = 10*1.05 = 10.5 s. A
			// zero or negative current leaves Period equal to the wave period.
			if(waveData.CurrentVelocity>0) 
			{
				// A positive current is passed to WAVEUV as one entry: level 0.0 with velocity
				// along the local X axis.
				MVANISHD = 1;
				MWITR	 = 1;// flag for iteration ; 
				velWWC_A = new System.Collections.ArrayList();
				velWWC_Bj = new System.Collections.ArrayList();
				velWWC_A.Add(0.0);
				velWWC_Bj.Add(new Double3D(waveData.CurrentVelocity, 0, 0));
				Period = System.Math.Abs(Waveperiod * (1+waveData.CurrentVelocity/WaveCelerity));
			}

			// The boundary value is celerity times the apparent period, which is one wavelength
			// when there is no current. It is computed after the current adjustment so that it
			// uses the stretched period.
			velWWC = 
				wboundary = WaveCelerity*Period;

			// The lower cutoff is passed to every WAVEUV call in this method.
			double WCutoffB = waveData.CutoffB;
			// A zero lower cutoff means the mud line at wlev - Depth. This relies on Depth having
			// already been filled in from the water data above.
			if(WCutoffB==0)
			{
				WCutoffB = wlev - waveData.Depth;
			}

			SortedList profile = new SortedList();
			// A null zCoors makes the method choose its own elevations from above the crest down
			// to the mud line; otherwise only the given elevations are sampled.
			if(zCoors==null)
			{
				// The top sample starts at one wave height above mean water level, lowered to
				// CutoffA above mean water level when a positive CutoffA is set.
				double zcoor = wlev + waveData.Height;//cutoff A

				// CutoffA is measured above mean water level, so it is shifted by wlev before it
				// is compared with zcoor.
				double cutoffAElev = waveData.CutoffA;
				if(cutoffAElev>0)
				{
					cutoffAElev += wlev;
					if(zcoor>cutoffAElev)
						zcoor = cutoffAElev;
				}
	
				// The top point is added only when it lies above the point just over the surface;
				// otherwise the SortedList would receive two keys that are close together or
				// identical.
				if(zcoor>surfacez+0.01)
				{
					// The top key carries zero kinematics.
					profile.Add(zcoor, new Double6D());
				}
				// A point 0.01 above the surface marks the zero-kinematics edge just over the
				// crest. If it equals a key already added, SortedList.Add throws.
				zcoor = surfacez+0.01;
				profile.Add(zcoor, new Double6D());

				zcoor = surfacez;//zcoor will be further below ML from the surfacez as needed.
				// The mud line comes from the water data argument and ends the downward sampling.
				double mulinez = waterData.MudLineZElev;
				// The step starts at H/20 and grows by 20% each pass, so sampling is dense near
				// the surface and sparse near the bottom. Example: for H=20 the steps are 1, 1.2,
				// 1.44 and so on.
				double dz=waveData.Height/20;
				// The loop ends only after the mud line has been clamped in and sampled.
				bool next = true;
				while(next)
				{
					// The last sample is clamped to the mud line and ends the loop, so the bottom
					// is always included. A zero height gives dz=0, and because dz only grows by
					// multiplication, the loop would never move downward.
					if(zcoor<=mulinez)
					{
						zcoor = mulinez;
						next = false;
					}
					// Reached only when the surface is below the mud line; in that case the point
					// is stored with zero kinematics.
					if(zcoor>surfacez)
					{
						profile.Add(zcoor, new Double6D());
					}
					else
					{
						loc[2] = zcoor;
						// WAVEUV writes the velocity into vs and the acceleration into ds for this
						// elevation and time.
						RegularWaveUtil.WAVEUV(loc, 
							time, 
							vs, ds, 
							waveData.WaveType, 
							WCutoffB, 
							MWT, MWL,
							Waveperiod, 
							WaveNumber, 
							waveData.WaveStart, direction, 
							waveData.Height, wlev, waveData.Depth, 
							waveData.Stretch? 1: 0, 
							Period, vel2kWWC, MVANISHD, MWITR, wboundary, velWWC_A, velWWC_Bj,
							WaveCelerity, UFX, waveData.Norder, waveData.Nthts, X, THETA, ETA, useWyy, wyy);

						profile.Add(zcoor, new Double6D(vs, ds));
					}

					// Example for H=20 and surfacez=5: z goes 5, 4, 2.8, 1.36, -0.368 and so on,
					// until it reaches the mud line.
					zcoor -= dz;
					dz *= 1.2;
				}
			}
			else
			{
				// The given elevations are used as they are; SortedList orders them by z whatever
				// order they came in.
				foreach(double z in zCoors)
				{
					// With setLimit, points above the instantaneous surface get zero kinematics
					// and the solver is not called. Without it, every point is evaluated.
					// Duplicate z values make SortedList.Add throw.
					if(setLimit && z>surfacez)
					{
						// The Double6D() constructor gives zero kinematics for this point.
						profile.Add(z, new Double6D());
						continue;
					}
					else
					{
						loc[2] = z;
						RegularWaveUtil.WAVEUV(loc, 
							time, 
							vs, ds, 
							waveData.WaveType, 
							WCutoffB, 
							MWT, MWL,
							Waveperiod, 
							WaveNumber, 
							waveData.WaveStart, direction, 
							waveData.Height, wlev, waveData.Depth, 
							waveData.Stretch? 1: 0, 
							Period, vel2kWWC, MVANISHD, MWITR, wboundary, velWWC_A, velWWC_Bj,
							WaveCelerity, UFX, waveData.Norder, waveData.Nthts, X, THETA, ETA, useWyy, wyy);

						profile.Add(z, new Double6D(vs, ds));
					}
				}
			}
			
			// The keys ascend, so index 0 is the lowest elevation, usually the mud line.
			return profile;
		}

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private bool ComputeWaveProfParam(
			bool plotWaveProfile, 
			bool plotVelocityProfile,
			int crestType)
		{
			// A DrWaveData is used because ComputeWaveProfile and the other routines need its
			// CurrentVelocity and helper methods.
			DrWaveData waveData = new DrWaveData();
			// A parse failure has already shown its message, and nothing is plotted.
			if(!SetFromScreen(waveData)) return false;

			// The current velocity is read from the profile tab and used only for these plots;
			// SetFromScreen does not store it.
			waveData.CurrentVelocity = Unit.ToDbLength(txtCurVel.Text);

			// double.Parse throws on bad text here; each button handler catches the exception and
			// reports it.
			double t1 = double.Parse(this.txtStartTime.Text);
			// Stop time and step are read in seconds and are not unit-converted.
			double t2 = double.Parse(this.txtStopTime.Text);
			double tStep = double.Parse(this.txtTimeStep.Text);

			double cWaveProf = 0;
			double tWaveProf = 0;

			// The flags choose between the elevation time plot and the velocity profile plot, and
			// crestType chooses crest or trough.
			bool status = 
				ComputeWaveProfile(waveData, plotWaveProfile, plotVelocityProfile, 
				crestType, this.Unit, t1, t2, tStep, ref cWaveProf, ref tWaveProf);

			// The crest and trough boxes are written even when the computation failed, in which
			// case they show the initial sentinel or zero.
			txtCrestElev.Text = ObjectUtil.ToDisplayString(Unit.FromDbLength(cWaveProf));
			txtTroughElev.Text = ObjectUtil.ToDisplayString(Unit.FromDbLength(tWaveProf));

			// Each button handler ignores this result; any failure has already been reported by a
			// message.
			return status;
		}
	

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		public static bool ComputeWaveProfile(
			DrWaveData waveData, 
			bool plotWaveProfile, 
			bool plotVelocityProfile,
			int crestType,
			UnitSystem Unit,
			double waveprofstart,
			double waveprofstop,
			double waveproftstep, 
			ref double cWaveProf, 
			ref double tWaveProf)
		{
			// A height or period below 1e-07 stops the method before any solver call.
			if(!CheckParameters(waveData.Height, waveData.Period)) return false;

			// Number of samples in the time window, including both ends. Example: 0 to 50 s in
			// steps of 0.2 s gives 250 + 1 = 251 points. A zero step divides by zero, and a stop
			// time before the start time makes the count zero or negative.
			int noOfPoints = (int)((waveprofstop - waveprofstart) / waveproftstep) + 1;

			// Water level and gravity come from the load case water data, not from an argument.
			double wlev = DbScreen.LoadCaseWaterData.GetWaterSurfaceFullElevation();
			double g = DbScreen.LoadCaseWaterData.GetGravity();

			double WaveNumber, WaveCelerity, WaveLength;
			WaveNumber=WaveCelerity=WaveLength=0;

			// A non-positive depth falls back to still water level minus the mud line. The check
			// below catches a mud line that sits at or above the water surface.
			if(waveData.Depth<=0) 
				waveData.Depth = wlev - DbScreen.LoadCaseWaterData.MudLineZElev;

			// A depth that is still zero or negative after the fallback is rejected with a
			// message.
			if(waveData.Depth<=0)
			{
				MessageBox.Show("Water depth cannot be negative.", "Data Error");
				return false;
			}

			// Sentinels, so the profile routines can raise the crest value and lower the trough
			// value as they scan the samples.
			cWaveProf = -1e+10;
			tWaveProf = 1e+10;

			// Time stamps and surface elevations for each sample, filled by GetWaveProfile in
			// database units.
			double[] x = new double[noOfPoints];
			double[,] y = new double[noOfPoints, 1];

			// Buffer sizes follow Norder and Nthts, as in GetWaveVelocityProfile.
			double[] X = new double[waveData.Norder+2];
			double[] THETA = new double[waveData.Nthts];
			double[] ETA = new double[waveData.Nthts];
			double[] UVD = new double[5];

			// On failure the crest and trough keep their sentinel values, and ComputeWaveProfParam
			// writes them to the screen.
			if(!GetWaveProfile(g, wlev, noOfPoints, 
				waveData, waveprofstart, waveprofstop, waveproftstep, 
				ref WaveNumber, ref WaveCelerity, ref WaveLength,
				ref cWaveProf, ref tWaveProf, X, THETA, ETA, UVD, x, y))
			{
				MessageBox.Show("Wave Solution does not converge. Please use a realistic wave height and period.", "Data Error");
				return false;
			}

			// At least three points are required before a time plot is drawn. The elevations are
			// converted to display units in place, after crest and trough have already been taken
			// in database units.
			if(plotWaveProfile && noOfPoints>2)
			{
				// The title shows the wave type, the height in display units and the period in
				// seconds.
				string title = waveData.GetWaveTypeTitle() + " - H=";
				title += ObjectUtil.To5Chars(Unit.FromDbLength(waveData.Height)) 
					+ " " + Unit.GetLengthUnit() + ", T=";
				title += waveData.Period.ToString() + " Sec";

				string xlabel = "Time";
				string xunit = "Sec";
				string ylabel = "Water Surface Elevation at Origin";
				string yunit = Unit.GetLengthUnit();
				string windowTitle = ProjectUtil.GetProjectTitle();

				for(int i=0; i<noOfPoints; i++)
				{
					// Converts each surface elevation to display units for the plot axis.
					y[i,0] = Unit.FromDbLength(y[i,0]);
				}
				
				// Time goes on the horizontal axis and surface elevation at the origin on the
				// vertical one.
				FrmShowPlots plot = new FrmShowCapView2DPlots(x, y, null, title,
					xlabel, ylabel, xunit, yunit, windowTitle);

				plot.ShowFirst();
			}

			if(plotVelocityProfile)
			{
				// The profile is taken at plan position (0, 0), with z set below to the crest or
				// trough elevation.
				double[] loc = new double[3] {0, 0, 0};
				double[] velo = new double[3];
				double[] acc = new double[3];
				double[] direction = new double[3] {1, 0, 0};

				int MWT	= 0;// method for surface equation; 	
				int MWL	= 0;// method for phase angle ; 
				double waveStart = 0;

				double tOfInterest=0;
				
				// Type 0 (trough) samples at half a period and type 1 (crest) at time zero. The
				// sampling is always at the origin, along +X, with the wave starting at zero,
				// regardless of the direction on screen.
				if(crestType==0)
				{
					// Example: T=10 s gives a trough time of 5 s; the crest keeps time 0.
					tOfInterest = waveData.Period/2;
				}

				double Waveperiod=waveData.Period;

				// Now lets consider the current
				double Period = Waveperiod;
				double vel2kWWC = 1.0;
				int MVANISHD = 0;
				int MWITR = 0;
				double velWWC = 0;
			
				System.Collections.ArrayList velWWC_A = null;
				System.Collections.ArrayList velWWC_Bj = null;

				double wboundary = velWWC;
				if(waveData.CurrentVelocity>0) 
				{
					MVANISHD = 1;
					MWITR	 = 1;// flag for iteration ; 
					velWWC_A = new System.Collections.ArrayList();
					velWWC_Bj = new System.Collections.ArrayList();
					velWWC_A.Add(0.0);
					velWWC_Bj.Add(new Double3D(waveData.CurrentVelocity, 0, 0));
					// The same apparent period stretch as in GetWaveVelocityProfile: T times (1 +
					// U/C).
					Period = System.Math.Abs(Waveperiod * (1+waveData.CurrentVelocity/WaveCelerity));
				}

				// wboundary is celerity times the apparent period, which is one wavelength when
				// there is no current.
				velWWC = 
					wboundary = WaveCelerity*Period;

				// now reduce one height and sample the velocity until
				// minus one height to see the profile of particle velocity
				ArrayList vs = new ArrayList();
				ArrayList zs = new ArrayList();
				
				if(crestType==1)
				{
					// The crest elevation comes from GetWaveProfile's scan over the time window.
					loc[2] = cWaveProf;
				}
				else
				{
					loc[2] = tWaveProf;
				}


				// The starting elevation is the computed crest or trough, capped at CutoffA above
				// mean water level when a positive CutoffA is set.
				double zval = waveData.CutoffA;	
				if(zval>0)
				{
					zval += wlev;
					if(loc[2]>zval)
						loc[2] = zval;
				}

				// In these lists vs holds elevations and zs holds velocities, despite the names.
				// The two top points carry zero velocity to draw the edge above the surface.
				vs.Add(loc[2] + waveData.Height);//only get to 1.0 height above MWL
				// The first point is one wave height above the starting elevation, and the second
				// is just 0.01 above it; both have zero velocity.
				zs.Add(0.0);
				vs.Add(loc[2] + 0.01);//only get to 1.0 height above MWL
				zs.Add(0.0);

				// The downward sampling stops at the load case mud line.
				double mulinez = DbScreen.LoadCaseWaterData.MudLineZElev;						
				// As in GetWaveVelocityProfile, the step starts at H/20 and grows by 20% each
				// pass.
				double dz = waveData.Height/20;

				double WCutoffB = waveData.CutoffB;
				if(WCutoffB==0) 
				{
					WCutoffB = wlev - waveData.Depth;
				}

				bool next = true;
				while(next)
				{
					// The last sample is clamped to the mud line and ends the loop.
					if(loc[2]<=mulinez)
					{
						loc[2] = mulinez;
						next = false;
					}

					// UVD is passed where the other caller passes UFX.
					RegularWaveUtil.WAVEUV(loc, 
						tOfInterest, 
						velo, acc, 
						waveData.WaveType, 
						WCutoffB,
						MWT, MWL,
						Waveperiod, 
						WaveNumber, 
						waveStart, direction, 
						waveData.Height, wlev, waveData.Depth, 
						waveData.Stretch? 1: 0, 
						Period, vel2kWWC, MVANISHD, MWITR, wboundary,velWWC_A, velWWC_Bj,
						WaveCelerity, UVD, waveData.Norder, waveData.Nthts, X, THETA, ETA, 
						true, 0);
					
					// Only the x velocity is plotted. The plot shows absolute values, so the
					// direction of flow is lost.
					vs.Add(loc[2]);
					// Only the X velocity is kept; acc is filled by the call but is not used.
					zs.Add(velo[0]);//just take x velocity

					// Example for H=20: samples at the start elevation, then 1, 2.2, 3.64 and so
					// on below it.
					loc[2] -= dz;
					dz *= 1.2;
				}

				// The title adds the crest or trough label to the wave type, height and period.
				string title = waveData.GetWaveTypeTitle() + " - H=";
				title += ObjectUtil.To5Chars(Unit.FromDbLength(waveData.Height)) 
					+ " " + Unit.GetLengthUnit() + ", T=";
				title += waveData.Period.ToString() + " Sec";

				if(crestType==1)
				{
					title += " at Wave Crest";
				}
				else
				{
					title += " at Wave Trough";
				}
				string ylabel, yunit, xlabel, xunit, windowTitle;
			
				xlabel = "Maximum Water Particle Velocity";
				xunit = Unit.GetLengthUnit() + "/sec";
				ylabel = "Elevation";
				yunit = Unit.GetLengthUnit();
				windowTitle = ProjectUtil.GetProjectTitle();

				// zs holds the velocities and vs the elevations, so the count covers the two zero
				// points above the surface plus every sampled elevation.
				int pointNo = zs.Count;
				double[] yy = new double[pointNo];
				double[,] xx = new double[pointNo, 1];
				for(int i=0; i<pointNo; i++)
				{
					// xx receives the elevations in display units.
					xx[i,0] = Unit.FromDbLength((double)vs[i]);
					// The velocity is converted with the length factor because it is measured in
					// length per second.
					yy[i] = System.Math.Abs(Unit.FromDbLength((double)zs[i]));
				}
				
				// The velocity array yy goes on the horizontal axis and the elevations on the
				// vertical one.
				FrmShowPlots plot = new FrmShowCapView2DPlots(yy, xx, null, title,
					xlabel, ylabel, xunit, yunit, windowTitle);

				plot.ShowFirst();
			}
			return true;
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		public static bool GetWaveProfile(
			double gravity, double wlev, int nofPoints, 
			DrWaveData waveData,
			double waveprofstart, 
			double waveprofstop, 
			double waveproftstep,
			ref double waveNumber, ref double waveCelerity, ref double waveLength, 
			ref double cWaveProf, ref double tWaveProf,
			double[] X, double[] THETA, double[] ETA, double[] UVD,
			double[] x, double[,] y)
		{
			// Stays false unless a solver reports convergence.
			bool status = false;

			// WaveStart, the tolerance and the iteration limit come from the record, which was
			// filled from the screen.
			double waveStart = waveData.WaveStart;
			double tol = waveData.Tolerance;
			int iter = waveData.Iterations;

			// WaveType holds the code stored by GetWaveTypeFrmScreen, not the combo box index.
			int WaveType = waveData.WaveType;

			// Wave type 5 takes the stream function route; types 1 and 2 take the Airy and Stokes
			// routes below. This must stay consistent with WaveData.GetWaveTypeFrmScreen.
			if(WaveType==5)
			{			
				double eta0=0, eta1=0;
				
				// tol is passed by ref, so the solver can update it.
				status = StreamFunction.SFMAIN1(ref tol, iter,
					waveData.Kmax, waveData.Norder,
					waveData.Nutoff, waveData.Height, waveData.Period, 
					gravity, waveData.Depth, 
					ref waveNumber, 
					ref waveCelerity, 
					ref waveLength, 
					waveData.Nthts, ref eta0, ref eta1,
					X, THETA, ETA, waveData.CurrentVelocity, true);

				// The profile is filled only when the stream function converged. On failure the
				// crest and trough keep their sentinels and the caller shows an error.
				if(status)
				{
					// The stream function profile follows the record's direction vector, while the
					// Airy and Stokes profiles below do not take a direction.
					StreamFunction.Profile(
						new double[3] {waveData.XDirection, waveData.YDirection, waveData.ZDirection}, 
						wlev, waveStart, 
						waveNumber, waveData.Nthts, waveCelerity,
						waveData.Depth, X, waveprofstart, waveproftstep, 
						nofPoints, THETA, ETA, ref cWaveProf, ref tWaveProf,
						x, y);
				}
			}
			else
			{
				// The Stokes coefficients that SWVLGH fills in UFX are local; they are read only
				// by Stoke5Profile.
				double[] UFX = new double[5];
				double eta1=0;

				// SWVLGH fills the wave number, UFX, length, celerity and UVD. UVD belongs to the
				// caller, so ComputeWaveProfile can pass it on to WAVEUV afterward.
				status = RegularWaveUtil.SWVLGH(ref tol, iter, WaveType, 
					waveData.Height, waveData.Period, waveData.Depth,
					gravity, Math.PI, ref waveNumber, 
					UFX, ref waveLength, ref waveCelerity, UVD, ref eta1);

				// The message names feet and prints raw database values, unlike the properties
				// dialog.
				if (!status)
				{
					MessageBox.Show("Calculation for wave properties does not converge..\r\nPlease verify these parameters:\r\n" +
						"   Wave Period = " + waveData.Period.ToString() + 
						"\r\n   Wave Height = " + ObjectUtil.ToDisplayStringShort(
						waveData.Height) + " Ft"+
						"\r\n   Water Depth = " + ObjectUtil.ToDisplayStringShort(
						waveData.Depth) + " Ft" +
						"\r\n   Tolerance =" + tol.ToString() +
						"\r\n   # of Iterations = " + iter.ToString(),
						"Data Error");
				}

				// Used as the omega argument to the profile routines. Example: T=10, k=0.05 gives
				// 2*pi/0.5 ≈ 12.57.
				double omg = 2*Math.PI/(waveData.Period * waveNumber);

				// Code 1 (Airy) uses the linear profile and code 2 uses the Stokes fifth-order
				// profile; any other code leaves x and y untouched.
				if(WaveType==1)
				{
					// The profile routines are called even after a non-converged SWVLGH. The false
					// status is still returned, and the caller then shows a second message.
					RegularWaveUtil.Profile(wlev, waveStart, waveData.Height, 
						waveprofstart, waveproftstep, 
						nofPoints, waveNumber, omg, ref cWaveProf, 
						ref tWaveProf, x, y);
				}
				else if(WaveType==2)
				{
					//STOKES 5th ORDER 
					RegularWaveUtil.Stoke5Profile(UFX, wlev, waveStart,
						waveprofstart, waveproftstep, 
						nofPoints, waveNumber, omg, ref cWaveProf, 
						ref tWaveProf, x, y);
				}
			}
			// Returns the solver status only; the profile output can be partly or fully filled
			// either way.
			return status;
		}
		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			// Reads the screen into a fresh record, so the stored record is not touched.
			DrWaveData screenData = new DrWaveData();
			if(!SetFromScreen(screenData)) return;

			double period = screenData.Period;
			double height = screenData.Height;
			// A rejected height or period stops the computation after a message.
			if(!CheckParameters(height, period)) return;

			double wlev = DbScreen.LoadCaseWaterData.GetWaterSurfaceFullElevation();
			double cf=0, L=0, ea=0;
			// GetDepth decides the depth from the screen value and the load case water data.
			double waveDepth = screenData.GetDepth(DbScreen.LoadCaseWaterData);
			if(waveDepth<=0)
			{
				MessageBox.Show("Water depth cannot be negative.", "Data Error");
				return;
			}

			// Tolerance, iteration limit and type code all come from the screen.
			double tol = screenData.Tolerance;
			int iter = screenData.Iterations;
			int WaveType = screenData.WaveType;

			double g = DbScreen.LoadCaseWaterData.GetGravity();
			// Starts with a space so it can be appended directly after each length value.
			string ulTitle = " " + Unit.GetLengthUnit();
			string message = null;

			// The branch is chosen by the combo box index rather than WaveType, so index 2 must
			// stay the stream function entry.
			if(cmbWaveType.SelectedIndex==2) //stream function
			{			
				// The buffers are sized Norder+2 and Nthts, as in the other stream function calls.
				double et0=0, et1=0;
				double[] X = new double[screenData.Norder+2];
				double[] THETA = new double[screenData.Nthts];
				double[] ETA = new double[screenData.Nthts];

				// Here the outputs are named cf, ea and L and are reported as wave number,
				// celerity and length.
				bool status = StreamFunction.SFMAIN1(ref tol, iter,
					screenData.Kmax, screenData.Norder,
					screenData.Nutoff, height, period, 
					g, waveDepth, 
					ref cf, 
					ref ea, 
					ref L, 
					screenData.Nthts, ref et0, ref et1,
					X, THETA, ETA, screenData.CurrentVelocity, true);

				// A non-converged stream function shows only this message; no properties are
				// shown.
				if(!status)
				{
					MessageBox.Show("Calculation for stream function wave properties does not converge.", 
						"Data Error");
					return;
				}
				// Lengths and celerity are converted to display units; the period and the wave
				// number are shown as computed.
				message = "Wave Height = " + ObjectUtil.ToDisplayString(Unit.FromDbLength(height)) + ulTitle +
					"\r\nWave Period = " + ObjectUtil.ToDisplayString(period) + " sec"+
					"\r\nWater Depth = " + ObjectUtil.ToDisplayString(Unit.FromDbLength(waveDepth)) + ulTitle +
					"\r\nWave Celerity = " + ObjectUtil.ToDisplayString(Unit.FromDbLength(ea)) + ulTitle + "/sec" +
					"\r\nWave Length = " + ObjectUtil.ToDisplayString(Unit.FromDbLength(L)) + ulTitle +
					"\r\nWave Number = " + ObjectUtil.ToDisplayString(cf);
			}
			else
			{
				// For Airy and Stokes the dialog is built whether or not SWVLGH converged.
				double[] UFX = new double[5];
				double[] UVD = new double[5];
				double et1=0;
				// The argument order differs from GetWaveProfile: UVD and UFX swap places, and L
				// and ea come in a different order.
				bool status = RegularWaveUtil.SWVLGH(ref tol, iter, WaveType, 
					height, period,
					waveDepth,
					g, Math.PI,
					ref cf, UVD, ref L, ref ea, UFX, ref et1);

				// When the solver does not converge, the warning is shown and the dialog that
				// follows still reports whatever values came back.
				if (!status)
				{
					MessageBox.Show("Calculation for wave properties does not converge..\r\nPlease verify these parameters:\r\n" +
						"   Wave Period = " + period.ToString() + 
						"\r\n   Wave Height = " + ObjectUtil.ToDisplayStringShort(
						Unit.FromDbLength(height)) + Unit.GetLengthUnit() +
						"\r\n   Water Depth = " + ObjectUtil.ToDisplayStringShort(
						Unit.FromDbLength(waveDepth)) + Unit.GetLengthUnit() +
						"\r\n   Tolerance =" + tol.ToString() +
						"\r\n   # of Iterations = " + iter.ToString(),
						"Data Error");
				}
				// Same layout as the stream function message.
				message = "Wave Height = " + ObjectUtil.ToDisplayString(Unit.FromDbLength(height)) + ulTitle +
					"\r\nWave Period = " + ObjectUtil.ToDisplayString(period) + " sec"+
					"\r\nWater Depth = " + ObjectUtil.ToDisplayString(Unit.FromDbLength(waveDepth)) + ulTitle +
					"\r\nWave Celerity = " + ObjectUtil.ToDisplayString(Unit.FromDbLength(ea)) + ulTitle + "/sec" +
					"\r\nWave Length = " + ObjectUtil.ToDisplayString(Unit.FromDbLength(L)) + ulTitle +
					"\r\nWave Number = " + ObjectUtil.ToDisplayString(cf);
			}

			// The dialog caption is the wave type currently shown in the combo box.
			MessageBox.Show(message, cmbWaveType.Text);
		}

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		protected override void btnDelete_Click(object sender, System.EventArgs e)
		{
			// The check uses the form's current EntityName, so it follows any renaming done on the
			// screen.
			string name = EntityName;

			// The record named "Default" is the fallback wave record and is not allowed to be
			// deleted.
			if("Default".Equals(name))
			{
				MessageBox.Show("Cannot delete wave record 'Default' which is reserved for the default wave properites.");
				return;
			}

			// Any other name goes through the base form's delete handling.
			base.btnDelete_Click (sender, e);
		}

        /// <summary>
        /// Plots Vx, Vy and Vz against elevation at the chosen plan location and time.
        /// </summary>
        private void btnVel_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the screen into a fresh record, so the stored record stays unchanged.
                DrWaveData waveData = new DrWaveData();
                if (!SetFromScreen(waveData)) return;

                Double2D loc = new Double2D();
                // The plan coordinates are converted from display units to database units, the
                // same units as the profile elevations.
                loc.X = Unit.ToDbLength(txtXVel.Text);
                loc.Y = Unit.ToDbLength(txtYVel.Text);
                // Bad text in the time box makes double.Parse throw, and the catch below reports
                // it.
                ComputerWaveVelocity(waveData, double.Parse(txtTVel.Text),
                    loc);

            }
            catch (System.Exception ex)
            {
                // Any exception from parsing, the solver or plotting ends up in this message.
                System.Windows.Forms.MessageBox.Show("Skip bad input data: " + ex.ToString(), "Bad Data");
            }
        }
        //=============================================================================
        //=============================================================================
        //=============================================================================
        //=============================================================================
        private void ComputerWaveVelocity(
            DrWaveData waveData,
            double time,
            Double2D location)
        {
            // Zero wyy with useWyy set, and setLimit, so points above the surface plot as zero. A
            // null profile means the solver failed and a message was already shown.
            SortedList profile = GetWaveVelocityProfile(waveData, time, location, null, true, true, 0);
            // A failed solution returns null, and this method then stops without a plot.
            int n = (profile == null) ? 0 : profile.Count;
            if (n == 0) return;

            // Set title
            string title = waveData.GetWaveTypeTitle() + " - H=";
            title += ObjectUtil.To5Chars(Unit.FromDbLength(waveData.Height))
                + " " + Unit.GetLengthUnit() + ", T=" + waveData.Period.ToString() + " Sec";
            title += " at Time = " + time.ToString() + " sec.";

            // Set titles
            string ylabel, yunit, xlabel, xunit, windowTitle;

            ylabel = "Water Particle Velocity";
            yunit = Unit.GetLengthUnit() + "/sec";
            xlabel = "Z Elevation";
            xunit = Unit.GetLengthUnit();
            windowTitle = ProjectUtil.GetProjectTitle();

            // Get the dependent and independent values
            double[,] vels = new double[n, 3];
            // The elevations are converted to display units for the vertical axis.
            double[] zs = new double[n];
            // Lengths are converted with a multiplier here, instead of one FromDbLength call per
            // value.
            double xmul = Unit.GetLengthMultiplier();

            // One plot series per velocity component, in X, Y, Z order.
            string[] names = new string[3] { "Vx", "Vy", "Vz" };

            for (int i = 0; i < n; i++)
            {
                // SortedList keys ascend, so the plot runs from the mud line upward.
                double z = (double)profile.GetKey(i);
                // Looks the entry up by its key; GetByIndex(i) would return the same entry.
                Double6D velo = (Double6D)profile[z];

                // Elevation in display units for each sample.
                zs[i] = Unit.FromDbLength(z);
                // The length multiplier is applied to the velocity values in place; the profile is
                // not used again afterward.
                velo.Multiply(xmul);// Only for internal unit to be converted to US unit.

                // Only the first three entries, the velocities, are plotted; the accelerations are
                // left out.
                SetFirst3(vels, i, velo);
            }
            // Elevation goes on the horizontal axis and the three velocity components on the
            // vertical one.
            FrmShowPlots plot = new FrmShowCapView2DPlots(zs, vels, names, title,
                xlabel, ylabel, xunit, yunit, windowTitle);
            // The plot window is shown with this form as its owner.
            plot.ShowFirst(this);
        }
        //=============================================================================
        //=============================================================================
        //=============================================================================
        //=============================================================================
        private void SetFirst3(double[,] vels, int i, Double6D d)
        {
            // Copies the first three Data entries, the velocity components, into row i of the plot
            // matrix.
            vels[i, 0] = d.Data[0];
            vels[i, 1] = d.Data[1];
            vels[i, 2] = d.Data[2];
        }

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private bool ComputeWaveProfParam(DrWaveData waveData)
		{
			// Bad time text makes double.Parse throw; btnStat_Click catches the exception and
			// reports it.
			double t1 = double.Parse(this.txtStartTime.Text);
			double t2 = double.Parse(this.txtStopTime.Text);
			double tStep = double.Parse(this.txtTimeStep.Text);

			double cWaveProf = 0;
			double tWaveProf = 0;

			// Same point count rule as ComputeWaveProfile, but here the height and period have
			// already been checked by the caller.
			int noOfPoints = (int)((t2 - t1) / tStep) + 1;

			double wlev = DbScreen.LoadCaseWaterData.GetWaterSurfaceFullElevation();
			double g = DbScreen.LoadCaseWaterData.GetGravity();

			double WaveNumber, WaveCelerity, WaveLength;
			WaveNumber=WaveCelerity=WaveLength=0;

			// The depth fallback is repeated here; btnStat_Click has already applied and checked
			// it.
			if(waveData.Depth<=0) 
				waveData.Depth = wlev - DbScreen.LoadCaseWaterData.MudLineZElev;

			// Starting sentinels that the profile routine raises and lowers as it scans the
			// samples.
			cWaveProf = -1e+10;
			tWaveProf = 1e+10;

			// Stored in fields so that btnStat_Click can read times and elevations after this
			// returns. The y values are converted to display units, so the statistics come out in
			// display units.
			xData = new double[noOfPoints];
			yData = new double[noOfPoints, 1];

			double[] X = new double[waveData.Norder+2];
			double[] THETA = new double[waveData.Nthts];
			double[] ETA = new double[waveData.Nthts];
			double[] UVD = new double[5];

			// Writes straight into the xData and yData fields, so a failed run leaves the new,
			// partly filled arrays behind.
			if(!GetWaveProfile(g, wlev, noOfPoints, 
				waveData, t1, t2, tStep, 
				ref WaveNumber, ref WaveCelerity, ref WaveLength,
				ref cWaveProf, ref tWaveProf, X, THETA, ETA, UVD, xData, yData))
			{
				MessageBox.Show("Wave Solution does not converge. Please use a realistic wave height and period.", "Data Error");
				return false;
			}

			// Crest and trough are shown only after success, and in display units.
			txtCrestElev.Text = ObjectUtil.ToDisplayString(Unit.FromDbLength(cWaveProf));
			txtTroughElev.Text = ObjectUtil.ToDisplayString(Unit.FromDbLength(tWaveProf));

			for(int i=0; i<noOfPoints; i++)
			{
				// Converted after the crest and trough values were taken, so those stay in
				// database units until they are displayed.
				yData[i,0] = Unit.FromDbLength(yData[i,0]);
			}
				
			return true;
		}
        /// <summary>
        /// Sample times from the most recent successful profile run, read by btnStat_Click.
        /// </summary>
        double[] xData = null;
        /// <summary>
        /// Surface elevations in display units, one column, matching xData row for row.
        /// </summary>
        double[,] yData = null;

		//=============================================================================
		//=============================================================================
		//=============================================================================
		//=============================================================================
		private void btnStat_Click(object sender, System.EventArgs e)
		{
			// Reads the screen into a fresh record that is used only for these statistics.
			DrWaveData waveData = new DrWaveData();
			if(!SetFromScreen(waveData)) return;

			// A rejected height or period stops here, before any solver call.
			if(!CheckParameters(waveData.Height, waveData.Period)) return;
			// A non-positive depth falls back to still water level minus the mud line. The check
			// below catches a mud line that sits at or above the water surface.
			if(waveData.Depth<=0) 
				waveData.Depth = DbScreen.LoadCaseWaterData.GetWaterSurfaceFullElevation() - 
					DbScreen.LoadCaseWaterData.MudLineZElev;
			if(waveData.Depth<=0) 
			{
				MessageBox.Show("Water depth cannot be negative.", "Data Error");
				return;
			}

			// The current velocity from the Profile tab is included, as in the profile plots.
			waveData.CurrentVelocity = Unit.ToDbLength(txtCurVel.Text);

			try
			{
				// Fills xData and yData and updates the crest and trough boxes; on failure its own
				// message has been shown.
				if(ComputeWaveProfParam(waveData))
				{
					// Number of columns in yData; it is always 1 here.
					int yDim = yData.Length/xData.Length;

					// Computes the statistics table on the display-unit elevations, one column per
					// data column.
					double[,] results = MathUtil.GetStatistics(yData, yDim);

					// Unit suffix for the elevation lines of the report.
					string unitx = "(" + Unit.GetLengthUnit() + ")";

					string title = "Water Surface Statistics ";
					// Rows 1, 3, 10 and 11 of the results are used as sample indices into xData,
					// and the other rows are used as values.
					int imax = (int)results[1,0];
					int imin = (int)results[3,0];
					int iSI = (int)results[10,0];
					int iSeI = (int)results[11,0];

					// Times come from xData through the index rows, and elevation values are read
					// straight from the results. Example: crest-to-trough sample indices 10 and 35
					// with a 0.2 s step give 25 × 0.2 = 5 s, shown next to T/2 for comparison.
					string message = "Measured Data Start Time = " + 
						this.txtStartTime.Text + ",  Stop Time = " + 
						this.txtStopTime.Text + 

						"\r\n\r\nMeasured Hmax " + unitx + " = " + 
						ObjectUtil.ToDisplayString(results[4,0]) + " (H=" + 
						Unit.FromDbLength(waveData.Height).ToString() + ")" +
						"\r\nTime Distance between Crest and Trough for Measured Hmax (sec)  = " + 
						ObjectUtil.ToDisplayString(xData[iSeI]-xData[iSI]) + " (T/2=" + 
						ObjectUtil.ToDisplayString(waveData.Period/2) + ")" +
						"\r\nEnvelope Times for Measured Hmax (sec)  = (" + 
						ObjectUtil.ToDisplayString(xData[iSI]) + ", " + 
						ObjectUtil.ToDisplayString(xData[iSeI]) + ")" +

						"\r\n\r\nWave Highest Crest Elevation " + unitx + " = " + 
						ObjectUtil.ToDisplayString(results[0,0]) + 
						"\r\nTime for Highest Crest (sec)  = " + 
						ObjectUtil.ToDisplayString(xData[imax]) + 
						"\r\nWave Lowest Trough Elevation " + unitx + " = " + 
						ObjectUtil.ToDisplayString(results[2,0]) + 
						"\r\nTime for Lowest Measured Trought (sec)  = " + 
						ObjectUtil.ToDisplayString(xData[imin]) +
						"\r\n\r\nWater Surface Mean of Given Data = " + unitx + " = " + 
						ObjectUtil.ToDisplayString(results[5,0]) +
						"\r\nWater Surface STD of Given Data = " + unitx + " = " + 
						ObjectUtil.ToDisplayString(results[6,0]) +
						"\r\nWater Surface Skewness of Given Data = " + 
						ObjectUtil.ToDisplayString(results[7,0]) +
						"\r\nWater Surface Kurtosis(w/-3) of Given Data = " + 
						ObjectUtil.ToDisplayString(results[8,0]);

					// Shown without an owner and modeless, so several statistics windows can stay
					// open together.
					Form frm = new FrmTextBoxMessageOnly(message,
						title, new System.Drawing.Size(500, 300));
					frm.Show();
				}

			} 
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Skip bad input data: " + ex.ToString(), "Bad Data");
			}
		}
	}
}
