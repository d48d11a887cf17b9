/*
 * Plots and tabulates an approximate beam-column interaction for one selected member over a range
 * of load steps. On load or refresh, isOneBeamColumnSelected and CheckElement check the selection
 * and load the member's strength record. For beam column, tapered and pile types they also load
 * component surfaces and forces. The Plot and Table buttons both call processData, which runs
 * SetData to fill shared per-step arrays of axial force and the chosen moment, either as strength
 * ratios or in base units, and skips the rebuild when nothing has changed. ComputeEnvelopes then
 * adds code-check curves, and the radio option index 0..9 drives labels, end choice and every
 * branch.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	public class FrmBeamColumnInteraction : FrmLoadStepBase
	{
		private System.ComponentModel.Container components;

		private System.Windows.Forms.Label lblList;
		private System.Windows.Forms.TextBox txtMemberName;
		/// <summary>
		/// Holds the last load step of the range as an int. RefreshData caps its Maximum at
		/// MaxLoadStep, and SetData reads it as endsn.
		/// </summary>
		protected System.Windows.Forms.NumericUpDown nudLastLoadStep;
		private System.Windows.Forms.Label lblLastLoadStep;
		private System.Windows.Forms.TextBox txtMaximum;
		/// <summary>
		/// Holds the first load step of the range. SetData maps array index 0 to this step, so
		/// index i always means step startsn + i.
		/// </summary>
		protected System.Windows.Forms.NumericUpDown nudFirstLoadStep;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lbFirstlLoadStep;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.RadioButton radMyi;
		private System.Windows.Forms.RadioButton radMzi;
		private System.Windows.Forms.RadioButton radMzj;
		private System.Windows.Forms.RadioButton radMyj;
		private Form frmCapView;
		/// <summary>
		/// True when component data is used for the current run. CheckElement sets it from the two
		/// reads, and SetData narrows it again on each rebuild, depending on whether the stored
		/// component lists reach the requested last step.
		/// </summary>
		private bool bcExist;
		/// <summary>
		/// Keeps the raw result of CheckElement's component reads. SetData can then recompute
		/// bcExist for each new step range without reading the data again.
		/// </summary>
		private bool bcRead;
		private System.Windows.Forms.RadioButton radMi;
		private System.Windows.Forms.RadioButton radMj;
		private System.Windows.Forms.RadioButton radAllj;
		private System.Windows.Forms.RadioButton radAlli;
		private System.Windows.Forms.RadioButton radMxj;
		private System.Windows.Forms.RadioButton radMxi;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkAPI;
		private System.Windows.Forms.GroupBox grpAPI;
		private System.Windows.Forms.TextBox txtPhic;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtPhib;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkISO;
		private System.Windows.Forms.GroupBox grpISO;
		private System.Windows.Forms.TextBox txtGRb;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtGRc;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtCm;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cmbOption;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.ComboBox cmbLocalUnit;
		private System.Windows.Forms.Button btnTable;

		/// <summary>
		/// Strength record of the selected member, loaded in CheckElement. It supplies the yield
		/// and ultimate forces, the surface points and the moment-capacity equality check.
		/// </summary>
		private MemberStrength memStrength = new MemberStrength();
		private BcInteractionSurfaces bcIS = new BcInteractionSurfaces();
		/// <summary>
		/// Per-step component force lists, indexed by absolute load step. RefreshData resets it to
		/// null on reprocess, and CheckElement rebuilds it only after the surface read succeeds.
		/// </summary>
		private BcComponentForces bcForces;

		/// <summary>
		/// X-axis values per step, filled by SetData. In ratio mode each value is the selected
		/// moment over its ultimate strength. In direct mode it is the raw moment or resultant in
		/// base units.
		/// </summary>
		private float[] momentRatio;
		private float[] momenty;
		private float[] momentz;
		/// <summary>
		/// Y-axis values per step: axial force over ultimate axial strength in ratio mode, or the
		/// raw axial force in direct mode.
		/// </summary>
		private float[] axialRatio;
		/// <summary>
		/// Raw per-step totals in base units. They are always scaled by the display multipliers
		/// when the table is built, whatever the plot option.
		/// </summary>
		private float[] axialF;
		private float[] torsion;
		/// <summary>
		/// Component 1 arrays, allocated only when bcExist is true for the run. After SetData,
		/// c1Moment holds the value for the chosen option, not the raw Y moment.
		/// </summary>
		private float[] c1Moment;	private float[] c1Momentz;
		private float[] c1AxialF;	private float[] c1Torsion;

		/// <summary>
		/// Component 2 counterparts of the arrays above, with the same allocation rule and the same
		/// reuse of c2Moment.
		/// </summary>
		private float[] c2Moment;	private float[] c2Momentz;
		private float[] c2AxialF;	private float[] c2Torsion;
		/// <summary>
		/// Yield and ultimate strengths for the selected end, set in SetData. They are the divisors
		/// in ratio mode and the source of the strength table and envelope scales.
		/// </summary>
		private Double4D yieldFoces, ultimateFoces;

		/// <summary>
		/// Display unit system. The constructor copies the program's current unit into it, and the
		/// unit combo changes its Current. Its name is part of SetData's change check.
		/// </summary>
		private UnitSystem LocalUnit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		/// <summary>
		/// Replaced by CheckElement whenever a member passes the type check. Every force read uses
		/// its ObjectNumber and Name.
		/// </summary>
		private DrGenericMember SelectedMember = new DrGenericMember();
		/// <summary>
		/// Group of the selected member. Its SequenceNumber is the sn passed to every strength and
		/// force read.
		/// </summary>
		private DrGroup SelectedMemberGroup = new DrGroup();

		/// <summary>
		/// Extra group element type that CheckElement accepts. Members of such groups pass the
		/// check but never get component data.
		/// </summary>
		private const int enveloperLoadCase = 11;
		/// <summary>
		/// Starts at -1, which differs from the index 0 set on load, so the first
		/// NoDataParametersChange call always reports a change and SetData rebuilds.
		/// </summary>
		private int lastIrOption = -1;

		public FrmBeamColumnInteraction(Form parent): base (parent)
		{
			InitializeComponent();
			// Starts the form in the same units as the rest of the program. The unit combo can
			// then change them for this form only.
			LocalUnit.Current = Unit.Current;
			frmCapView = parent;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.lblList = new System.Windows.Forms.Label();
			this.txtMemberName = new System.Windows.Forms.TextBox();
			this.nudLastLoadStep = new System.Windows.Forms.NumericUpDown();
			this.lblLastLoadStep = new System.Windows.Forms.Label();
			this.txtMaximum = new System.Windows.Forms.TextBox();
			this.nudFirstLoadStep = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.lbFirstlLoadStep = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.radAllj = new System.Windows.Forms.RadioButton();
			this.radAlli = new System.Windows.Forms.RadioButton();
			this.radMxj = new System.Windows.Forms.RadioButton();
			this.radMxi = new System.Windows.Forms.RadioButton();
			this.radMj = new System.Windows.Forms.RadioButton();
			this.radMi = new System.Windows.Forms.RadioButton();
			this.radMzj = new System.Windows.Forms.RadioButton();
			this.radMyj = new System.Windows.Forms.RadioButton();
			this.radMzi = new System.Windows.Forms.RadioButton();
			this.radMyi = new System.Windows.Forms.RadioButton();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnTable = new System.Windows.Forms.Button();
			this.chkAPI = new System.Windows.Forms.CheckBox();
			this.grpAPI = new System.Windows.Forms.GroupBox();
			this.txtPhib = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPhic = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.chkISO = new System.Windows.Forms.CheckBox();
			this.grpISO = new System.Windows.Forms.GroupBox();
			this.txtGRb = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtGRc = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtCm = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbOption = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.cmbLocalUnit = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.grpAPI.SuspendLayout();
			this.grpISO.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblList
			// 
			this.lblList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblList.Location = new System.Drawing.Point(16, 7);
			this.lblList.Name = "lblList";
			this.lblList.Size = new System.Drawing.Size(270, 23);
			this.lblList.TabIndex = 3;
			this.lblList.Text = "Member:";
			// 
			// txtMemberName
			// 
			this.txtMemberName.Location = new System.Drawing.Point(96, 7);
			this.txtMemberName.Name = "txtMemberName";
			this.txtMemberName.ReadOnly = true;
			this.txtMemberName.Size = new System.Drawing.Size(137, 20);
			this.txtMemberName.TabIndex = 4;
			// 
			// nudLastLoadStep
			// 
			this.nudLastLoadStep.Location = new System.Drawing.Point(206, 62);
			this.nudLastLoadStep.Name = "nudLastLoadStep";
			this.nudLastLoadStep.Size = new System.Drawing.Size(107, 20);
			this.nudLastLoadStep.TabIndex = 20;
			this.nudLastLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLastLoadStep
			// 
			this.lblLastLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLastLoadStep.Location = new System.Drawing.Point(206, 36);
			this.lblLastLoadStep.Name = "lblLastLoadStep";
			this.lblLastLoadStep.Size = new System.Drawing.Size(96, 23);
			this.lblLastLoadStep.TabIndex = 19;
			this.lblLastLoadStep.Text = "Last Load Step";
			this.lblLastLoadStep.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtMaximum
			// 
			this.txtMaximum.Location = new System.Drawing.Point(356, 61);
			this.txtMaximum.Name = "txtMaximum";
			this.txtMaximum.ReadOnly = true;
			this.txtMaximum.Size = new System.Drawing.Size(114, 20);
			this.txtMaximum.TabIndex = 18;
			this.txtMaximum.Text = "0";
			this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nudFirstLoadStep
			// 
			this.nudFirstLoadStep.Location = new System.Drawing.Point(33, 62);
			this.nudFirstLoadStep.Name = "nudFirstLoadStep";
			this.nudFirstLoadStep.Size = new System.Drawing.Size(123, 20);
			this.nudFirstLoadStep.TabIndex = 17;
			this.nudFirstLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Location = new System.Drawing.Point(356, 35);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(103, 23);
			this.label4.TabIndex = 16;
			this.label4.Text = "Maximum Load Step";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbFirstlLoadStep
			// 
			this.lbFirstlLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbFirstlLoadStep.Location = new System.Drawing.Point(33, 36);
			this.lbFirstlLoadStep.Name = "lbFirstlLoadStep";
			this.lbFirstlLoadStep.Size = new System.Drawing.Size(112, 23);
			this.lbFirstlLoadStep.TabIndex = 15;
			this.lbFirstlLoadStep.Text = "First Load Step";
			this.lbFirstlLoadStep.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.radAllj);
			this.groupBox1.Controls.Add(this.radAlli);
			this.groupBox1.Controls.Add(this.radMxj);
			this.groupBox1.Controls.Add(this.radMxi);
			this.groupBox1.Controls.Add(this.radMj);
			this.groupBox1.Controls.Add(this.radMi);
			this.groupBox1.Controls.Add(this.radMzj);
			this.groupBox1.Controls.Add(this.radMyj);
			this.groupBox1.Controls.Add(this.radMzi);
			this.groupBox1.Controls.Add(this.radMyi);
			this.groupBox1.Location = new System.Drawing.Point(8, 92);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(495, 88);
			this.groupBox1.TabIndex = 21;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Axial Force vs. Selected Moment Plot";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(21, 53);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 21);
			this.label2.TabIndex = 18;
			this.label2.Text = "J End";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(21, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 21);
			this.label1.TabIndex = 17;
			this.label1.Text = "I End";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radAllj
			// 
			this.radAllj.Location = new System.Drawing.Point(367, 53);
			this.radAllj.Name = "radAllj";
			this.radAllj.Size = new System.Drawing.Size(90, 23);
			this.radAllj.TabIndex = 9;
			this.radAllj.Text = "M|T+22+33|j";
			this.radAllj.Visible = false;
			// 
			// radAlli
			// 
			this.radAlli.Location = new System.Drawing.Point(367, 24);
			this.radAlli.Name = "radAlli";
			this.radAlli.Size = new System.Drawing.Size(90, 24);
			this.radAlli.TabIndex = 8;
			this.radAlli.Text = "M|T+22+33|i";
			this.radAlli.Visible = false;
			// 
			// radMxj
			// 
			this.radMxj.Location = new System.Drawing.Point(93, 53);
			this.radMxj.Name = "radMxj";
			this.radMxj.Size = new System.Drawing.Size(48, 23);
			this.radMxj.TabIndex = 7;
			this.radMxj.Text = "Tj";
			// 
			// radMxi
			// 
			this.radMxi.Location = new System.Drawing.Point(96, 24);
			this.radMxi.Name = "radMxi";
			this.radMxi.Size = new System.Drawing.Size(48, 24);
			this.radMxi.TabIndex = 6;
			this.radMxi.Text = "Ti";
			// 
			// radMj
			// 
			this.radMj.Location = new System.Drawing.Point(275, 53);
			this.radMj.Name = "radMj";
			this.radMj.Size = new System.Drawing.Size(75, 23);
			this.radMj.TabIndex = 5;
			this.radMj.Text = "M|22+33|j";
			// 
			// radMi
			// 
			this.radMi.Location = new System.Drawing.Point(276, 24);
			this.radMi.Name = "radMi";
			this.radMi.Size = new System.Drawing.Size(77, 24);
			this.radMi.TabIndex = 4;
			this.radMi.Text = "M|22+33|i";
			// 
			// radMzj
			// 
			this.radMzj.Location = new System.Drawing.Point(203, 53);
			this.radMzj.Name = "radMzj";
			this.radMzj.Size = new System.Drawing.Size(58, 23);
			this.radMzj.TabIndex = 3;
			this.radMzj.Text = "M33j";
			// 
			// radMyj
			// 
			this.radMyj.Location = new System.Drawing.Point(146, 53);
			this.radMyj.Name = "radMyj";
			this.radMyj.Size = new System.Drawing.Size(51, 23);
			this.radMyj.TabIndex = 2;
			this.radMyj.Text = "M22j";
			// 
			// radMzi
			// 
			this.radMzi.Location = new System.Drawing.Point(204, 24);
			this.radMzi.Name = "radMzi";
			this.radMzi.Size = new System.Drawing.Size(61, 24);
			this.radMzi.TabIndex = 1;
			this.radMzi.Text = "M33i";
			// 
			// radMyi
			// 
			this.radMyi.Checked = true;
			this.radMyi.Location = new System.Drawing.Point(147, 24);
			this.radMyi.Name = "radMyi";
			this.radMyi.Size = new System.Drawing.Size(59, 24);
			this.radMyi.TabIndex = 0;
			this.radMyi.TabStop = true;
			this.radMyi.Text = "M22i";
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.Location = new System.Drawing.Point(95, 405);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(141, 25);
			this.btnApply.TabIndex = 23;
			this.btnApply.Text = "&Plot";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(267, 405);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(131, 25);
			this.btnClose.TabIndex = 22;
			this.btnClose.Text = "&Done";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click1);
			// 
			// btnTable
			// 
			this.btnTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTable.Location = new System.Drawing.Point(342, 436);
			this.btnTable.Name = "btnTable";
			this.btnTable.Size = new System.Drawing.Size(146, 25);
			this.btnTable.TabIndex = 24;
			this.btnTable.Text = "&Table";
			this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
			// 
			// chkAPI
			// 
			this.chkAPI.AutoSize = true;
			this.chkAPI.Checked = true;
			this.chkAPI.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAPI.Location = new System.Drawing.Point(20, 191);
			this.chkAPI.Name = "chkAPI";
			this.chkAPI.Size = new System.Drawing.Size(204, 17);
			this.chkAPI.TabIndex = 25;
			this.chkAPI.Text = "Plot API LRFD Eqs. D.3.2-1 && D.3.2-2";
			this.chkAPI.UseVisualStyleBackColor = true;
			this.chkAPI.CheckedChanged += new System.EventHandler(this.chkAPI_CheckedChanged);
			// 
			// grpAPI
			// 
			this.grpAPI.Controls.Add(this.txtPhib);
			this.grpAPI.Controls.Add(this.label5);
			this.grpAPI.Controls.Add(this.txtPhic);
			this.grpAPI.Controls.Add(this.label3);
			this.grpAPI.Location = new System.Drawing.Point(8, 215);
			this.grpAPI.Name = "grpAPI";
			this.grpAPI.Size = new System.Drawing.Size(495, 53);
			this.grpAPI.TabIndex = 26;
			this.grpAPI.TabStop = false;
			this.grpAPI.Text = "API Curve Control Data";
			// 
			// txtPhib
			// 
			this.txtPhib.Location = new System.Drawing.Point(366, 23);
			this.txtPhib.Name = "txtPhib";
			this.txtPhib.Size = new System.Drawing.Size(83, 20);
			this.txtPhib.TabIndex = 3;
			this.txtPhib.Text = "1.0";
			this.txtPhib.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(245, 23);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(58, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "Phib (0.95)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPhic
			// 
			this.txtPhic.Location = new System.Drawing.Point(128, 23);
			this.txtPhic.Name = "txtPhic";
			this.txtPhic.Size = new System.Drawing.Size(84, 20);
			this.txtPhic.TabIndex = 1;
			this.txtPhic.Text = "1.0";
			this.txtPhic.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(14, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Phic (0.85)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkISO
			// 
			this.chkISO.AutoSize = true;
			this.chkISO.Checked = true;
			this.chkISO.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkISO.Location = new System.Drawing.Point(18, 282);
			this.chkISO.Name = "chkISO";
			this.chkISO.Size = new System.Drawing.Size(219, 17);
			this.chkISO.TabIndex = 27;
			this.chkISO.Text = "Plot ISO 19902:2007 Eq. 13.3-3 && 13.3-4";
			this.chkISO.UseVisualStyleBackColor = true;
			this.chkISO.CheckedChanged += new System.EventHandler(this.chkISO_CheckedChanged);
			// 
			// grpISO
			// 
			this.grpISO.Controls.Add(this.txtGRb);
			this.grpISO.Controls.Add(this.label6);
			this.grpISO.Controls.Add(this.txtGRc);
			this.grpISO.Controls.Add(this.label7);
			this.grpISO.Location = new System.Drawing.Point(8, 306);
			this.grpISO.Name = "grpISO";
			this.grpISO.Size = new System.Drawing.Size(496, 53);
			this.grpISO.TabIndex = 28;
			this.grpISO.TabStop = false;
			this.grpISO.Text = "ISO Curve Control Data";
			// 
			// txtGRb
			// 
			this.txtGRb.Location = new System.Drawing.Point(366, 19);
			this.txtGRb.Name = "txtGRb";
			this.txtGRb.Size = new System.Drawing.Size(83, 20);
			this.txtGRb.TabIndex = 3;
			this.txtGRb.Text = "1.0";
			this.txtGRb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(245, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "GammaR,b (1.05)";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtGRc
			// 
			this.txtGRc.Location = new System.Drawing.Point(128, 23);
			this.txtGRc.Name = "txtGRc";
			this.txtGRc.Size = new System.Drawing.Size(84, 20);
			this.txtGRc.TabIndex = 1;
			this.txtGRc.Text = "1.0";
			this.txtGRc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(14, 23);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(90, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "GammaR,c (1.18)";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCm
			// 
			this.txtCm.Location = new System.Drawing.Point(404, 7);
			this.txtCm.Name = "txtCm";
			this.txtCm.Size = new System.Drawing.Size(83, 20);
			this.txtCm.TabIndex = 30;
			this.txtCm.Text = "0.85";
			this.txtCm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(264, 10);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(111, 13);
			this.label8.TabIndex = 29;
			this.label8.Text = "Cm (e.g., 0.85, B or C)";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbOption
			// 
			this.cmbOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOption.FormattingEnabled = true;
			this.cmbOption.Items.AddRange(new object[] {
            "Interaction Ratio",
            "Force/Moment Direct Interaction"});
			this.cmbOption.Location = new System.Drawing.Point(89, 367);
			this.cmbOption.Name = "cmbOption";
			this.cmbOption.Size = new System.Drawing.Size(210, 21);
			this.cmbOption.TabIndex = 31;
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label9.Location = new System.Drawing.Point(12, 365);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(59, 21);
			this.label9.TabIndex = 32;
			this.label9.Text = "Plot Option";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUnit
			// 
			this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblUnit.Location = new System.Drawing.Point(314, 367);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(27, 20);
			this.lblUnit.TabIndex = 33;
			this.lblUnit.Text = "Unit:";
			this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbLocalUnit
			// 
			this.cmbLocalUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLocalUnit.FormattingEnabled = true;
			this.cmbLocalUnit.Location = new System.Drawing.Point(356, 367);
			this.cmbLocalUnit.Name = "cmbLocalUnit";
			this.cmbLocalUnit.Size = new System.Drawing.Size(148, 21);
			this.cmbLocalUnit.TabIndex = 54;
			this.cmbLocalUnit.SelectedIndexChanged += new System.EventHandler(this.cmbLocalUnit_SelectedIndexChanged);
			// 
			// FrmBeamColumnInteraction
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(499, 439);
			this.Controls.Add(this.cmbLocalUnit);
			this.Controls.Add(this.lblUnit);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cmbOption);
			this.Controls.Add(this.txtCm);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.grpISO);
			this.Controls.Add(this.chkISO);
			this.Controls.Add(this.grpAPI);
			this.Controls.Add(this.chkAPI);
			this.Controls.Add(this.btnTable);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.nudLastLoadStep);
			this.Controls.Add(this.lblLastLoadStep);
			this.Controls.Add(this.txtMaximum);
			this.Controls.Add(this.txtMemberName);
			this.Controls.Add(this.nudFirstLoadStep);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lbFirstlLoadStep);
			this.Controls.Add(this.lblList);
			this.Name = "FrmBeamColumnInteraction";
			this.Text = "Beam Column Interaction (Approximate)";
			this.Load += new System.EventHandler(this.FrmBeamColumnInteraction_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.grpAPI.ResumeLayout(false);
			this.grpAPI.PerformLayout();
			this.grpISO.ResumeLayout(false);
			this.grpISO.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void btnClose_Click1(object sender, System.EventArgs e)
		{
			// Forwards the Done click to btnClose_Click, so Done and the Escape key (CancelButton)
			// share one close path.
			btnClose_Click(sender, e);
		}

		/// <summary>
		/// Shows the form only when exactly one valid beam column is selected. Otherwise it closes,
		/// and the check has already shown the error.
		/// </summary>
		public override void ShowAt()
		{
			// Called before showing because the check also loads the strength record and component
			// data that the buttons need.
			if (isOneBeamColumnSelected()) {
				ShowAt(this);
			} else {
				Close();
			}
		}

		/// <summary>
		/// Accepts only a single selected member that lies in the current submodel. It uses the
		/// last selected element first and falls back to the generic-member selection.
		/// </summary>
		protected bool isOneBeamColumnSelected()
		{
			// Asks for the single last-selected element first. If there is none, it falls back to
			// the whole generic-member selection, which may hold several members and is rejected
			// below.
			ArrayList list = DbScreen.GetLastSelectedElements(1);
			if (list.Count == 0) list = DbScreen.GenericMember.GetSelectedList();
			if (list.Count == 0) {
				MessageBox.Show("No beam column is selected.", "Error!");
				return false;
			}
			
			int esize = list.Count;
			// Counts above one are rejected, so exactly one member reaches CheckElement.
			if (esize != 1) {
				MessageBox.Show("Select only one beam column element at a time.", "Error!");
				return false;
			}
			DrGenericMember[] members = new DrGenericMember[1];
			for (int i = 0; i < esize; i++) {
				// The cast throws InvalidCastException if the list entry is not a DrGenericMember.
				members[0] =(DrGenericMember) list[0];
			}
			if (!DbScreen.LoadCaseEditMacro.GetSubModel().IsValidMember(members[0].Name)) {
				MessageBox.Show("The selected member is not included in the submodel "+this.Name+".");
				return false;
			}

			// Returns the element check result. On success, that call has also loaded the member's
			// strength data as a side effect.
			return CheckElement(members[0]);
		}

		/// <summary>
		/// Lets other code switch the form to a given member. Because SetData compares the member
		/// name, the next Plot or Table click rebuilds the arrays for the new member.
		/// </summary>
		public void Display(DrGenericMember member)
		{
			if (CheckElement(member)) {
				SetMemberNameAndOthers(member);
				Refresh();
			}
		}

		/// <summary>
		/// Accepts beam columns, tapered beam columns, piles, or a group whose type equals the
		/// enveloper code (11). It fails if no strength record is saved. Component surfaces and
		/// forces are read only for the first three types. bcExist is true only when both reads
		/// succeed.
		/// </summary>
		protected bool CheckElement(DrGenericMember member)
		{
			// A member with no group is rejected like a member of the wrong type.
			DrGroup group = DbGroup.GetGroup(member.Name);
			if (group == null || (group.ElementType != ElementTypeE.BEAM_COLUMN && group.ElementType != enveloperLoadCase &&
				group.ElementType != ElementTypeE.TAPERED_BEAM_COLUMN && group.ElementType != ElementTypeE.PILE)) {
					MessageBox.Show("Selected member "+member.Name+" need to be a Beam Column.", "Error!");
					return false;
			}
			
			// These two are replaced before the strength read below, so they change even when that
			// read then fails.
			SelectedMember = member;
			SelectedMemberGroup = group;
			int objnum = member.ObjectNumber;
			int sn = group.SequenceNumber;
			
			// The true length is placed on memStrength before the record is read.
			memStrength.MemberLength = member.GetMemberTrueLength();
			// A return of 0 from GetMember means no strength record, which ends the check with
			// false.
			if (memStrength.GetMember(sn, objnum) == 0) {
				MessageBox.Show("Strength properties for selected member were not saved.", "Error!");
				return false;
			}

			// Reset for each member, so component data from an earlier member is never kept for a
			// new one or for an enveloper-type group.
			bcExist = false;
			if (group.ElementType == ElementTypeE.BEAM_COLUMN || 
				group.ElementType == ElementTypeE.TAPERED_BEAM_COLUMN ||
				group.ElementType == ElementTypeE.PILE) {
				bcExist = bcIS.Read(sn, objnum);

				if (bcExist) {
					// A new force object is created only after the surface read succeeds. bcExist
					// therefore needs both reads to succeed.
					bcForces = new BcComponentForces();
					bcExist = bcForces.Read(sn, objnum);
				}
			}
			bcRead = bcExist;
			return true;
		}


		/// <summary>
		/// Maps the option index to the x-axis label. Ratio labels divide by the ultimate value,
		/// marked by the u suffix. Direct labels append the moment unit, which torsion also uses.
		/// An index outside 0..9 gives an empty label.
		/// </summary>
		private string GetXLabel(int select, bool irOption)
		{
			string label = "";

			if (irOption) {
				switch(select){
					case 0:
						label = "Ti/Tiu";
						break;
					case 1:
						label = "M22i/M22iu";
						break;
					case 2:
						label = "M33i/M33iu";
						break;
					case 3:
						label = "Mi/Miu";
						break;
					case 4:
						label = "TMi/TMiu";
						break;
					case 5:
						label = "Tj/Tju";
						break;
					case 6:
						label = "M22j/M22ju";
						break;
					case 7:
						label = "M33j/M33ju";
						break;
					case 8:
						label = "Mj/Mju";
						break;
					case 9:
						label = "TMj/TMju";
						break;
				}
			}else {
				string unit = "(" + LocalUnit.GetMomentUnit() + ")";
				switch(select){
					case 0:
						label = "Ti" + unit;
						break;
					case 1:
						label = "M22i" + unit;
						break;
					case 2:
						label = "M33i" + unit;
						break;
					case 3:
						label = "Mi" + unit;
						break;
					case 4:
						label = "TMi" + unit;
						break;
					case 5:
						label = "Tj" + unit;
						break;
					case 6:
						label = "M22j" + unit;
						break;
					case 7:
						label = "M33j" + unit;
						break;
					case 8:
						label = "Mj" + unit;
						break;
					case 9:
						label = "TMj" + unit;
						break;
				}
			}
			return label;
		}

		private string GetYLabel(int select, bool irOption)
		{
			string label = "";

			if (irOption) {
				if (select < 5) {
					label = "F1i/F1iu";
				} else {
					label = "F1j/F1ju";
				}
			} else {
				string unit = "(" + LocalUnit.GetForceUnit() + ")";
				if (select < 5) {
					label = "F1i" + unit;
				} else {
					label = "F1j" + unit;
				}
			}
			return label;
		}

		/// <summary>
		/// Shows the step table first, then the strength table, then the envelope table for every
		/// option except torsion. When component data exists, four extra columns are added, so the
		/// column count goes from 6 to 10.
		/// </summary>
		private void btnTable_Click(object sender, System.EventArgs e)
		{
			if (!IsDataGoodAfterReinitialize()) return;

			// The spinner values are truncated to int step numbers. processData turns any
			// exception from SetData into a message box and a false result.
			int startsn = (int)nudFirstLoadStep.Value;
			int endsn = (int)nudLastLoadStep.Value;
			if (!processData(startsn, endsn)) return;

			int select = getSelection();
			if (!IsValidOption(select)) return;

			// Index 0 is the "Interaction Ratio" entry. Any other index, including -1, means
			// direct force/moment mode.
			bool irOption = cmbOption.SelectedIndex == 0;
			
			// These multipliers convert base units to the chosen display units. Unlike in
			// btnApply_Click, they apply in both plot modes.
			double muForce = LocalUnit.GetMomentMultiplier();
			double ouForce = LocalUnit.GetForceMultiplier();

			string xLabel = GetXLabel(select, irOption);
			string yLabel = GetYLabel(select, irOption);
			int objnum = SelectedMember.ObjectNumber;
			int sn = SelectedMemberGroup.SequenceNumber;
			string memberName = MemberUtil.GetMemberName4C(SelectedMember.Name);
			string text = "Approximate BC Interaction of " + SelectedMember.Name + 
				" - " + yLabel + " vs " + xLabel +
				ProjectAndLoadCaseNames();

			// Step count is inclusive: steps 3..7 give 5 rows. loadSteps only receives output from
			// the reads below.
			int size = endsn - startsn + 1;
			float[] loadSteps = new float[size];

			bool isIEnd = IsIEndSelected(select);
			string lcName = LoadCaseUtil.GetLoadCaseFullName();
			// Re-reads torsion and moments only if SetData left them null. Because SetData
			// allocates these arrays, these branches run only when the arrays have not been
			// filled.
			if (torsion == null) {
				torsion = new float[size];
				if (isIEnd) {
					ToSeaStar.GetMemForces(lcName, loadSteps, torsion, sn, 0, objnum, memberName, 4, startsn, endsn);
				}else {
					ToSeaStar.GetMemForces(lcName, loadSteps, torsion, sn, 0, objnum, memberName, 10, startsn, endsn);
				}
			}

			if (momentz == null) {
				momentz = new float[size];
				if (isIEnd) {
					// momenty is passed as the output array here, so these reads use the array
					// SetData already allocated.
					ToSeaStar.GetMemForces(lcName, loadSteps, momenty, sn, 0, objnum, memberName, 5, startsn, endsn);
					ToSeaStar.GetMemForces(lcName, loadSteps, momentz, sn, 0, objnum, memberName, 6, startsn, endsn);
				}else {
					ToSeaStar.GetMemForces(lcName, loadSteps, momenty, sn, 0, objnum, memberName, 11, startsn, endsn);
					ToSeaStar.GetMemForces(lcName, loadSteps, momentz, sn, 0, objnum, memberName, 12, startsn, endsn);
				}
			}
			
			// Six base columns: axial ratio, moment ratio, axial force, torsion, M22 and M33.
			// Component data adds four.
			int colsize = 6;
			if (bcExist) colsize += 4;
			float forceUnitM = (float)ouForce;
			float momentUnitM = (float)muForce;
			float[] loadSteps1 = new float[size];
			float[,] rows = new float[size, colsize];
			for (int i = 0; i < size; i++) {
				// Row keys are absolute step numbers. For example, startsn = 3 gives 3, 4, 5 and
				// so on.
				loadSteps1[i] = i + startsn;
				// In direct mode the axial and moment columns are scaled into display units here.
				// SetData leaves them in base units in that mode.
				if (irOption) {
					rows[i, 0] = axialRatio[i];
					rows[i, 1] = momentRatio[i];
				}else {
					rows[i, 0] = axialRatio[i] * forceUnitM;
					rows[i, 1] = momentRatio[i] * momentUnitM;
				}
				// The raw force columns are always scaled to display units, so they read the same
				// in both plot modes.
				rows[i, 2] = (float)(axialF[i] * ouForce);
				rows[i, 3] = (float)(torsion[i] * muForce);
				rows[i, 4] = (float)(momenty[i] * muForce);
				rows[i, 5] = (float)(momentz[i] * muForce);
				if (bcExist) {
					// Component columns are copied as SetData left them, with no unit multiplier
					// applied.
					rows[i, 6] = c1AxialF[i];
					rows[i, 7] = c1Moment[i];
					rows[i, 8] = c2AxialF[i];
					rows[i, 9] = c2Moment[i];
				}
			}

			string unit = "(" + LocalUnit.GetForceUnit() + ")";
			string unit1 = "(" + LocalUnit.GetMomentUnit() + ")";
			string[] colLabels = null;
			if (bcExist) {
				// The component columns reuse the axis labels, with (1) or (2) appended, so they
				// line up with the first two columns.
				colLabels = new string[]{yLabel, xLabel, "AxialF" + unit, "Torsion" + unit1, "Momenty" + unit1, "Momentz" + unit1,
					yLabel + "(1)", xLabel + "(1)", yLabel + "(2)", xLabel + "(2)" };
			}else {
					string[] colLabels0 = {yLabel, xLabel, "AxialF" + unit, "Torsion" + unit1, "Momenty" + unit1, "Momentz" + unit1};
					colLabels = colLabels0;
				}

			new FrmViewTable(loadSteps1, rows, "Load Step", colLabels, text, "").ShowTable(this);

			string[] rowLabels = null;
			// The Yield and Ultimate rows always appear. The two component rows are added only
			// when bcExist is true.
			int size1 = 2;
			if (bcExist) size1 = 4;
			rowLabels = new string[size1];
			rowLabels[0] = "Yield";
			rowLabels[1] = "Ultimate";
			string[,] stp = new string[size1,4];

			// A, the axial value, takes the force multiplier. B, C and D take the moment
			// multiplier.
			stp[0, 0] = ObjectUtil.ToDisplayStringShort(yieldFoces.A*ouForce);
			stp[0, 1] = ObjectUtil.ToDisplayStringShort(yieldFoces.B*muForce);
			stp[0, 2] = ObjectUtil.ToDisplayStringShort(yieldFoces.C*muForce);
			stp[0, 3] = ObjectUtil.ToDisplayStringShort(yieldFoces.D*muForce);

			stp[1, 0] = ObjectUtil.ToDisplayStringShort(ultimateFoces.A*ouForce);
			stp[1, 1] = ObjectUtil.ToDisplayStringShort(ultimateFoces.B*muForce);
			stp[1, 2] = ObjectUtil.ToDisplayStringShort(ultimateFoces.C*muForce);
			stp[1, 3] = ObjectUtil.ToDisplayStringShort(ultimateFoces.D*muForce);
	
			string[] colLabels1 = new string[]{"P", "T", "M22", "M33"};
			if (bcExist) {
				rowLabels[2] = "Component1";
				rowLabels[3] = "Component2";
				// Component strengths are taken from the same end as the plotted option.
				if (isIEnd) {
					stp[2, 0] = ObjectUtil.ToDisplayStringShort(bcIS.C1I.AxialForce*ouForce);
					stp[2, 1] = ObjectUtil.ToDisplayStringShort(bcIS.C1I.Torsion*muForce);
					stp[2, 2] = ObjectUtil.ToDisplayStringShort(bcIS.C1I.MomentY*muForce);
					stp[2, 3] = ObjectUtil.ToDisplayStringShort(bcIS.C1I.MomentZ*muForce);

					stp[3, 0] = ObjectUtil.ToDisplayStringShort(bcIS.C2I.AxialForce*ouForce);
					stp[3, 1] = ObjectUtil.ToDisplayStringShort(bcIS.C2I.Torsion*muForce);
					stp[3, 2] = ObjectUtil.ToDisplayStringShort(bcIS.C2I.MomentY*muForce);
					stp[3, 3] = ObjectUtil.ToDisplayStringShort(bcIS.C2I.MomentZ*muForce);
				} else {
					stp[2, 0] = ObjectUtil.ToDisplayStringShort(bcIS.C1J.AxialForce*ouForce);
					stp[2, 1] = ObjectUtil.ToDisplayStringShort(bcIS.C1J.Torsion*muForce);
					stp[2, 2] = ObjectUtil.ToDisplayStringShort(bcIS.C1J.MomentY*muForce);
					stp[2, 3] = ObjectUtil.ToDisplayStringShort(bcIS.C1J.MomentZ*muForce);

					stp[3, 0] = ObjectUtil.ToDisplayStringShort(bcIS.C2J.AxialForce*ouForce);
					stp[3, 1] = ObjectUtil.ToDisplayStringShort(bcIS.C2J.Torsion*muForce);
					stp[3, 2] = ObjectUtil.ToDisplayStringShort(bcIS.C2J.MomentY*muForce);
					stp[3, 3] = ObjectUtil.ToDisplayStringShort(bcIS.C2J.MomentZ*muForce);
				}
			}

			text = SelectedMember.Name + " Beam column Interaction Envelope Data (" 
				+ LocalUnit.GetCurrentUnits() + ")" + ProjectAndLoadCaseNames();
			new FrmViewTable(rowLabels, stp, "Strength", colLabels1, text).ShowTable(this);

			// Torsion options have no envelope, so the first two tables are all that is shown for
			// them.
			if (select == 0 || select == 5) {
				return;
			}
			ArrayList names0 = new ArrayList();
			ArrayList xDataArray = new ArrayList();
			ArrayList yDataArray = new ArrayList();

			// isRatio is false here, so the envelope table is always in display units, even when
			// the plot option is ratio mode.
			ComputeEnvelopes(select, names0, xDataArray, yDataArray, false);
			// ComputeEnvelopes returns before adding anything when the Phi, Cm or GammaR inputs
			// fail to parse. Both lists are then empty, and this third table is skipped.
			if (xDataArray.Count == 0) return;

			string title = SelectedMember.Name + 
				" Axial Compression Force Limits (" + LocalUnit.GetForceUnit() + ") vs Moments (" 
				+ LocalUnit.GetMomentUnit() + ")"
				+ ProjectAndLoadCaseNames();
			// Column 0 of the envelope table is the shared x array. Each of the following curves
			// becomes one column of absolute values.
			double[] axialf0 = (double[])xDataArray[0];
			int count = yDataArray.Count;
			int size0 = axialf0.Length;
			double[] axialf = new double[size0];
			for (int i = 0; i < size0; i++) {
				axialf[i] = axialf0[i];
			}
			// One row per envelope point and one column per curve. Each column holds the axial
			// limits of one named curve.
			double[,] moment1 = new double[size0, count];
			string tag0 = "Moment(" + LocalUnit.GetMomentUnit() + ")";
			string[] tags0 = new string[count];
			for (int i = 0; i < count; i++) {
				tags0[i] = (string)names0[i];
				double[] moment0 = (double[])yDataArray[i];
				for (int j = 0; j < size0; j++) {
					// Math.Abs removes the J-end sign flip, so both ends show positive limits in
					// the table.
					moment1[j, i] = Math.Abs(moment0[j]);
				}
			}
			new FrmViewTable(axialf, moment1, tag0, tags0, title).ShowTable(this);

		}

		/// <summary>
		/// Options 4 and 9 (torsion plus both moments) have no surface. Options 3 and 8 (the
		/// resultant moment) need equal M22 and M33 capacities, because the resultant uses a single
		/// capacity.
		/// </summary>
		private bool IsValidOption(int select)
		{
			if (select == 4 || select == 9) {
				MessageBox.Show("No interaction surface plot can be made for this option.");
				return false;
			}else if (select == 3 || select == 8) {
				if (!memStrength.AreMomentYAndMomentZTheSame()) {
					MessageBox.Show("Cannot process the results for this option with different moment capacities in two local axes.");
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Builds the member's path of moment against axial force and overlays the strength
		/// surface. Envelope curves are added for every option except torsion (0/5). When component
		/// data exists, separate plots are made for the total and for each component.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if (!IsDataGoodAfterReinitialize()) return;
			
			int startsn = (int)nudFirstLoadStep.Value;
			int endsn = (int)nudLastLoadStep.Value;

			if (!processData(startsn, endsn)) return;
			
			int select = getSelection();
			if (!IsValidOption(select)) return;

			bool irOption = cmbOption.SelectedIndex == 0;

			string xLabel = GetXLabel(select, irOption);
			string yLabel = GetYLabel(select, irOption);

			// In ratio mode both multipliers stay 1, so the ratios are plotted without scaling.
			double muForce = 1;
			double ouForce = 1;
			if (!irOption) {
				muForce = LocalUnit.GetMomentMultiplier();
				ouForce = LocalUnit.GetForceMultiplier();
			}

			// Left empty because direct-mode labels already carry their units and ratio labels
			// have none.
			string xUnit = "";
			string yUnit = "";
			string mTitle = "Interaction - " + xLabel + " vs " + yLabel;
		

			// The size comes from the arrays SetData filled, which matches the current spinner
			// range after a successful rebuild.
			int size = momentRatio.Length;


			// Single-column 2-D copy of the axial values, used by the PlotOut overload for the
			// component plots.
			float[,] xArray = new float[size, 1];
			double[] moment = new double[size], axialf = new double[size];
			float muForce0 = (float)muForce;
			float ouForce0 = (float)ouForce;
			for (int i = 0; i < size; i++) {
				// In ratio mode ouForce0 is 1, so the stored ratios pass through unchanged. In
				// direct mode base units become display units.
				xArray[i, 0] = axialRatio[i] * ouForce0;
				axialf[i] = axialRatio[i] * ouForce0;
				moment[i] = momentRatio[i] * muForce0;
			}

			// Surface points carry the axial value in X and the moment in Y. They are scaled the
			// same way as the member path and passed as PlotOut's last two arguments.
			ArrayList xy0 = memStrength.GetInteractionSurfacesData(select, false, irOption);
			int isize = xy0.Count;
			double[] axialF = new double[isize], bMoment = new double[isize];

			for (int i = 0; i < isize; i++) {
				Double2D pt = (Double2D)xy0[i];
				axialF[i] = pt.X * ouForce;
				bMoment[i] = pt.Y * muForce;
			}
				
			ArrayList xDataArray = new ArrayList(), yDataArray = new ArrayList();

			// The member path is the first curve, and names0 starts with the member name, so every
			// later name stays at the same index as its data.
			xDataArray.Add(moment);
			yDataArray.Add(axialf);
			Image[] images = null;

			ArrayList names0 = new ArrayList();
			names0.Add(SelectedMember.Name);

			if (select != 0 && select != 5){
				// Envelope units follow the plot mode here, unlike the table, which always uses
				// display units.
				if (irOption) {
					ComputeEnvelopes(select, names0, xDataArray, yDataArray, true);
				}else {
					ComputeEnvelopes(select, names0, xDataArray, yDataArray, false);
				}
			}

			PlotOut po = new PlotOut(xDataArray, yDataArray, names0, 
				"Approximate " + mTitle, xLabel, yLabel, xUnit, yUnit, 
				LoadCaseUtil.GetProjectTitle(), bMoment, axialF);
			po.Draw();
			// Without component data, this single plot is the only image shown.
			images = new Image[]{po.Image};

			if (bcExist) {
				string[] names = {SelectedMember.Name};
				// The total plot for the component set is built from the float arrays and has no
				// envelope curves.
				PlotOut po1 = new PlotOut(momentRatio, xArray, 
					names, "Approximate " + mTitle, xLabel, yLabel, xUnit, yUnit, 
					LoadCaseUtil.GetProjectTitle(), bMoment, axialF);

				// xArray is reused here for component 1 after po1 has been built from it. PlotOut
				// copies the values when it is built and po1 draws itself when its Image is read.
				float[,] xArray1 = new float[size, 1];
				for (int i = 0; i < size; i++) {
					xArray[i, 0] = c1AxialF[i] * ouForce0;
					xArray1[i, 0] = c2AxialF[i] * ouForce0;
				}
				// This reuses isize from the whole-member surface. It assumes the component
				// surface list has at least as many points.
				ArrayList xy00 = memStrength.GetInteractionSurfacesData(select, true, irOption);
				for (int i = 0; i < isize; i++) {
					Double2D pt = (Double2D)xy00[i];
					axialF[i] = pt.X * ouForce;
					bMoment[i] = pt.Y * muForce;
				}

				// c1Moment holds the chosen-option value computed in SetData, and xArray holds the
				// component 1 axial values filled above.
				PlotOut po2 = new PlotOut(c1Moment, xArray, 
					names, mTitle + " (Comp. 1)", xLabel, yLabel, xUnit, yUnit, 
					LoadCaseUtil.GetProjectTitle(), bMoment, axialF);
				po2.Draw();
			
				PlotOut po3 = new PlotOut(c2Moment, xArray1, 
					names, mTitle + " (Comp. 2)", xLabel, yLabel, xUnit, yUnit, 
					LoadCaseUtil.GetProjectTitle(), bMoment, axialF);
				po3.Draw();
				// With component data, the total and two component plots are the ones shown.
				images = new Image[]{po1.Image, po2.Image, po3.Image};
			}
			new FrmShowCapViewPlots(images).ShowFirst(this);

		}

		/// <summary>
		/// Adds the code-check envelope curves to the plot lists. Every curve shares one x array of
		/// 99 points, spanning -0.99..0.99 of the ultimate moment for the chosen axis. The
		/// analysis-set curve is dropped when IBUK is 3 or 4, and the Marshall strut curve is
		/// always added. The API and ISO curves are added only when their boxes are checked.
		/// </summary>
		private void ComputeEnvelopes(int select,ArrayList names0, ArrayList xDataArray, ArrayList yDataArray, bool isRatio)
		{
			bool apiOption = chkAPI.Checked;
			bool isoOption = chkISO.Checked; 
			bool bIsAnalysisSetChecked = true;
			MStructDeductionPars pars = DbScreen.LoadCaseEditMacro.GetDeductionPars(DbScreen.LoadCaseWaterData, DbScreen.LoadCaseWaveData);
			// IBUK values 3 and 4 also change the API and ISO curve names at the end of this
			// method.
			if (pars.IBUK == 3 || pars.IBUK == 4) {
				bIsAnalysisSetChecked = false;
			}

			GenericMaterial material = SelectedMember.GetMaterial();
			double youngM = material.YoungsModulus;
			// The effective length is K times the unbraced length about y. Options 2 and 7 switch
			// it to z just below.
			double kl = SelectedMember.GetKy() * SelectedMember.GetUnbracedLengthY();
			SecTube sectube = SelectedMember.GetEquivalentTube();
			double ultF = ultimateFoces.A;
			double upF = ultimateFoces.C;
			// The M33 options (2 and 7) switch both the moment capacity and the effective length
			// to the z axis. Every other option uses the y-axis values.
			if (select == 2 || select == 7) {
				upF = ultimateFoces.D;
				kl = SelectedMember.GetKz() * SelectedMember.GetUnbracedLengthZ();
			}
			double radG = sectube.Tube1.GetRadiusOfGyration(); 
			// Slenderness ratio. For example, kl = 10 and a radius of gyration of 0.25 in the same
			// units give 40.
			double kLr = kl / radG;
			double lambdac = CivilEngUtil.GetLambdaApiLRFDEqD2d2d2c(kLr, material.YieldStress, youngM);
			double fcn = CivilEngUtil.GetFcnApiLRFDEqD2d2d2(lambdac, material.YieldStress);
			// Diameter-to-thickness ratio. For example, D = 1.0 and t = 0.025 give 40.
			double dbyt = (sectube.Tube1.OutsideDiameter/sectube.Tube1.WallThickness);
			double sectionMod = sectube.Tube1.GetSectionModulus();
			double fbn = CivilEngUtil.GetFbnApiLRFDEqD2d3d2(material.YieldStress, sectube.Tube1.GetSectionPlasticityModulus(), sectionMod, dbyt, youngM);
			// A non-positive fbn is only warned about. The curves are still computed with that
			// value.
			if (apiOption && fbn <= 0) {
				MessageBox.Show("Warning! Member D/t exceeds 300, beyond the limit of API RP 2A LRFD 1997 Eq. 2.3-2.");
			}

			double area = sectube.Tube1.GetAreaNet(); 
			double fae = CivilEngUtil.GetEulerBucklingStress(kLr, youngM);
			double feb = CivilEngUtil.GetEulerBucklingStress(kLr, youngM);

			double phic, phib;
			// TryParse uses the current culture's number format. On failure no curve is added,
			// because the lists are filled only at the end.
			if (!double.TryParse(txtPhic.Text, out phic) || !double.TryParse(txtPhib.Text, out phib)) {
				MessageUtil.BadData("The input value of Phic or Phib is invalid.");
				return;
			}
			// The text goes through GetCmFromDisplay, so besides numbers it can yield the special
			// values -1 and -2 handled below.
			double cm = DbGenericMember.GetCmFromDisplay(txtCm.Text);
			// -1 is the value that triggers an automatic Cm. Cm is derived from the ratio of the
			// end moments at the last load step as 0.6 - 0.4*beta, clamped to 0.4..0.85. For
			// example, beta = 0.5 gives 0.4, and beta = -1 gives 1.0, which is clamped to 0.85.
			if (cm == -1) {
				// Only the last step of the range is read, so the automatic Cm depends on the last
				// spinner value, not on the whole range.
				int _endsn = (int)nudLastLoadStep.Value;

				float[] xd = new float[1];
				float[] m22i = new float[1], m33i = new float[1], m22j = new float[1], m33j = new float[1];
				string lcName = LoadCaseUtil.GetLoadCaseFullName();
				int objnum = SelectedMember.ObjectNumber;
				int sn = SelectedMemberGroup.SequenceNumber;
				string memberName = MemberUtil.GetMemberName4C(SelectedMember.Name);

				// Each read fills one value for that single step. Codes 5, 6, 11 and 12 are the I-
				// and J-end M22 and M33 items, as in SetData.
				ToSeaStar.GetMemForces(lcName, xd, m22i, sn, 0, objnum, memberName, 5, _endsn, _endsn);
				ToSeaStar.GetMemForces(lcName, xd, m33i, sn, 0, objnum, memberName, 6, _endsn, _endsn);
				ToSeaStar.GetMemForces(lcName, xd, m22j, sn, 0, objnum, memberName, 11, _endsn, _endsn);
				ToSeaStar.GetMemForces(lcName, xd, m33j, sn, 0, objnum, memberName, 12, _endsn, _endsn);
				double beta = CivilEngUtil.GetMiOMj(m22i[0], m33i[0], m22j[0], m33j[0]);
				cm = 0.6 - 0.4 * beta;
				if (cm < 0.4) {
					cm = 0.4;
				}else if (cm > 0.85) {
					cm = 0.85;
				}
				MessageBox.Show("For type A, Cm is set to " + cm + " based on the end moments at the last load step."); 
			}
			// -2 is the one negative Cm value that passes through to the capacity equations.
			if (cm < 0 && cm != -2) {
				MessageUtil.BadData("The input value of Cm is invalid.");
				return;
			}

			double fxc = CivilEngUtil.GetFxc(dbyt, material.YieldStress);

			// API LRFD Equation D.3.2-3
			double fcp = ultF/area; 
			// Cap applied to the API curve at every point in the loop.
			double fcn1 = phic * fxc;

			// ISO 19902:2007
			double fey = MemberCapacityUtil.GetISOfxe(youngM, dbyt);
			// The ISO yield stress is derived from the elastic stress fey, and pcrISO scales it by
			// a factor from lambdac squared.
			double fyc = MemberCapacityUtil.GetISOfyc(material.YieldStress, fey);
			double pcrISO = MemberCapacityUtil.GetPcrISO(lambdac*lambdac) * fyc; // This Pcr uses lambdac, and not lambdacPrime

			double fbnISO = CivilEngUtil.GetFbnIso19902Eq13d2d13(material.YieldStress, sectube.Tube1.GetSectionPlasticityModulus(), 
				sectionMod, dbyt, youngM);
			// check dbyt against 120 and issue message if exceed
			if (isoOption && fbnISO <= 0) {
				MessageBox.Show("Warning! Member D/t exceeds 120, beyond the limit of ISO 19902 Eq. 13.2-13.");
			}
			double gmR_c, gmR_b;
			if (!double.TryParse(txtGRc.Text, out gmR_c) || !double.TryParse(txtGRb.Text, out gmR_b)) {
				MessageUtil.BadData("The input value of GammaR,c or GammaR,b is invalid.");
				return;
			}
			
			MatMarshallStrut marshallStrut = DbGenericMember.GetMarshallStrutDefaultProperties(SelectedMember, material, pars);
			// wpy sets mz, the constant limit of the analysis-set curve.
			double wpy = DbGenericMember.GetLocalForceFixedMoment(SelectedMember, material, pars);
			
			double fXMI = MemberCapacityUtil.GetXMILimit(sectube.Tube1, material.YieldStress);

			// If the member's soft KL is zero or negative, gradGG falls back to 1. This keeps the
			// division by zero out of feb1. feb1 is then never below the strut critical stress
			// FCR.
			double gradGG = SelectedMember.GetSoftKL() / SelectedMember.GetMemberTrueLength();
			if (gradGG <= 0) gradGG = 1;
			double feb1 = CivilEngUtil.GetEulerBucklingStress(0.5 * kLr / gradGG , youngM)*0.25;
			if (feb1 < marshallStrut.FCR) {
				feb1 = marshallStrut.FCR;
			}

			// mz does not depend on the loop point, so the analysis-set curve is a flat line.
			double mz = MemberCapacityUtil.FLIMT(Math.Abs(wpy), fXMI, feb1, marshallStrut.FCR);

			bool isIEnd = IsIEndSelected(select);
			// J-end curves are mirrored through the sign, so they land in the same quadrant as the
			// negated I-end data plotted with them.
			double isIEndSign = -1;
			if (isIEnd) {
				isIEndSign = 1;
			}
			// mz is a stress. It is divided by fcp (ultimate axial force / area) to give a ratio,
			// or multiplied by area to give a force.
			if (isRatio) {
				mz /= fcp;
			}else {
				mz *= area;
			}

			// ouForce takes the moment multiplier and muForce takes the force multiplier. data0
			// holds moments and the other arrays hold forces.
			double ouForce = 1;
			double muForce = 1;
			if (!isRatio) {
				ouForce = LocalUnit.GetMomentMultiplier();
				muForce = LocalUnit.GetForceMultiplier();
			}

			double u1 = 0;
			double m = 0;
			double p = 0;
			// 99 points from -0.99 to 0.99 give an interval of 1.98 / 98, about 0.0202. The middle
			// point, i = 49, lands near zero.
			int size = 99;
			double[] data0 = new double[size];
			double[] data1 = new double[size];
			double[] data2 = new double[size];
			double[] data3 = new double[size];
			double[] data4 = new double[size];
			double fromR = -0.99;
			double toR = 0.99;
			double axialR = fromR;
			double interval = (toR - fromR) / (size - 1);
			for (int i = 0; i < size; i++) {
				// The moment at each point is the ratio times the ultimate moment for the axis. In
				// ratio mode x is the ratio itself.
				m = axialR * upF; 
				if (isRatio) {
					data0[i] = axialR;
				}else {
					data0[i] = m * ouForce;
				}
				// The moment is turned into a bending stress through the section modulus, because
				// the capacity equations work in stresses. u1 stays 0, so the second bending
				// component is always zero.
				p = m / sectionMod; 
				// Sign and unit scaling are applied per point, but the value is the same at every
				// point.
				data4[i] = isIEndSign * mz * muForce;

				// FLIMT takes the absolute moment, so this curve is symmetric about zero moment.
				double mod = MemberCapacityUtil.FLIMT(Math.Abs(m), fXMI, feb1, marshallStrut.FCR);//for ISO
				if (isRatio) {
					data1[i] = isIEndSign*mod/fcp;
				}else {
					data1[i] = isIEndSign*mod * area * muForce;
				}
                
				if (apiOption) {
					double axialp1, axialp2;
					// Both API equations receive the same cm for the two bending terms, and u1 is
					// zero, as noted above.
					axialp1 = MemberCapacityUtil.GetAxialCompressionCapacityApiLRFDEqD3d2d1(p,
						u1, fcn, fbn, fae, feb, phic, phib, cm, cm);
					axialp2 = MemberCapacityUtil.GetAxialCompressionCapacityApiLRFDEqD3d2d2(p,
						u1, fcn, fbn, phic, phib);
					// The API curve takes the lowest of Eq. D.3.2-1, Eq. D.3.2-2 and phic*Fxc.
					if (axialp1 > axialp2) axialp1 = axialp2;
					if (axialp1 > fcn1) axialp1 = fcn1;
					if (isRatio) {
						data2[i] = isIEndSign*axialp1/ fcp;
					}else {
						data2[i] = isIEndSign*axialp1 * area * muForce;
					}
				}
				if (isoOption) {
					double fc1 = MemberCapacityUtil.GetAxialCompressionCapacityISO19902Eq13d3d3(p, u1, pcrISO, fbnISO, gmR_c, gmR_b,
						cm, cm, fae, feb);
					double fc2 = MemberCapacityUtil.GetAxialCompressionCapacityISO19902Eq13d3d4(fyc,
						p, u1, material.YieldStress, fbnISO, gmR_c, gmR_b);
					// The ISO curve takes the lower of Eq. 13.3-3 and Eq. 13.3-4.
					if (fc2 < fc1) fc1 = fc2;
					if (isRatio) {
						data3[i] = isIEndSign*fc1 / fcp;
					}else{
						data3[i] = isIEndSign*fc1 * area * muForce;
					}
				}

				// The ratio is accumulated by repeated addition, so the last point equals 0.99
				// only within floating-point rounding.
				axialR += interval;
			}

			// The order of the names must match the order in xDataArray and yDataArray.
			// btnTable_Click reads the curves by position.
			if (bIsAnalysisSetChecked) {
				names0.Add("(Analysis Set)");
				xDataArray.Add(data0);
				yDataArray.Add(data4);
			}
			// Added after the optional analysis-set curve, so its index in the lists is 1 or 2
			// depending on IBUK.
			names0.Add("(OTC 2908 MS)");
			xDataArray.Add(data0);
			yDataArray.Add(data1);

			if (apiOption) {
				// The API curve gets the alternative name for IBUK 4, and the ISO curve gets it
				// for IBUK 3.
				if (pars.IBUK == 4) {
					names0.Add("(API LRFD/SeaStar)");
				}else {
					names0.Add("(API LRFD)");
				}
				xDataArray.Add(data0);
				yDataArray.Add(data2);
			}
			if (isoOption) {
				if (pars.IBUK == 3) {
					names0.Add("(ISO 19902/SeaStar)");
				}else {
					names0.Add("(ISO 19902)");
				}
				xDataArray.Add(data0);
				yDataArray.Add(data3);
			}
		}

		/// <summary>
		/// Only exceptions are caught here. When SetData finds no results, it shows its own message
		/// and returns normally, so this still reports true.
		/// </summary>
		private bool processData(int startsn, int endsn)
		{
			bool isGoodData = true;
			try {
				SetData(startsn, endsn);
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, "Unable to process the result");
				isGoodData = false;
			}
			return isGoodData;
		}

		/// <summary>
		/// Fills the per-step arrays for the selected member and end, covering steps startsn..endsn
		/// inclusive, so size = endsn - startsn + 1 (steps 3..7 give 5 entries). It returns early
		/// without touching any array when member, steps, selection, load case, unit name and plot
		/// option all match the last run. Callers then reuse the arrays from that run.
		/// </summary>
		private void SetData(int startsn, int endsn)
		{
			// Inclusive count: steps 3..7 give 5. The value sizes every array allocated below.
			int size = endsn - startsn + 1;
			int select = getSelection();

			// The unit name is part of the check because direct-mode values and labels depend on
			// it.
			if (NoDataParametersChange(SelectedMember.Name, endsn, startsn, select, CurrentLoadCaseName, LocalUnit.GetName(), cmbOption.SelectedIndex)) {
				return;
			}

			bool irOption = cmbOption.SelectedIndex == 0;
			int objnum = SelectedMember.ObjectNumber;
			int sn = SelectedMemberGroup.SequenceNumber;
			string memberName = MemberUtil.GetMemberName4C(SelectedMember.Name);

			bool isIEnd = IsIEndSelected(select);

			// The strengths are chosen for the end the option refers to. The ratio divisors and
			// ComputeEnvelopes use them.
			yieldFoces = memStrength.GetYieldForces(isIEnd);
			ultimateFoces = memStrength.GetUltimateForces(isIEnd);
			// Arrays are reallocated on each rebuild, so a shorter range never leaves stale
			// entries at the end.
			axialF = new float[size];
			torsion = new float[size];
			momenty = new float[size];
			momentz = new float[size];
			momentRatio = new float[size];
			axialRatio = new float[size];

			// Offset 6 shifts the load-case item codes from I-end to J-end items.
			int off0 = 6;
			if (isIEnd) {
				off0 = 0;
			}
			// Component forces are used only when the stored list holds an entry at index endsn.
			// Otherwise every total comes from the load-case results, and component data is
			// left out of this run's tables and plots.
			bcExist = bcRead && bcForces.AxialForces.Count > endsn;
			if (bcExist) {
				c1AxialF = new float[size];
				c1Torsion = new float[size];
				c1Moment = new float[size];
				c1Momentz = new float[size];
				c2Torsion = new float[size];
				c2AxialF = new float[size];
				c2Moment = new float[size];
				c2Momentz = new float[size];

				// The torsion list can be shorter than the others. Steps past its end leave
				// torsion and the component torsions at zero.
				int torsSize = bcForces.Torsions.Count;
				for (int i = 0; i < size; i++) {
					// j is the absolute step, used as the index into the stored lists. i is the
					// position in this run's arrays.
					int j = i + startsn;
					Double6D v1 = (Double6D)bcForces.AxialForces[j];
					Double6D v2 = (Double6D)bcForces.YMoments[j];
					Double6D v3 = (Double6D)bcForces.ZMoments[j];
					Double6D v4 = null;
					if (torsSize > j) v4 = (Double6D)bcForces.Torsions[j];
					// I-end values are stored with the opposite sign, so they are negated. Slots 0
					// and 1 are components 1 and 2, and slot 2 is added only into the total. The J
					// end reads slots 3, 4 and 5 without negation.
					if (isIEnd) {
						c1AxialF[i] = (float)-v1.Data[0];
						c2AxialF[i] = (float)-v1.Data[1];
						axialF[i] = (float)(-v1.Data[0] - v1.Data[1] - v1.Data[2]);

						c1Moment[i] = (float)-v2.Data[0];
						c2Moment[i] = (float)-v2.Data[1];
						momenty[i] = (float)(-v2.Data[0] - v2.Data[1] - v2.Data[2]);

						c1Momentz[i] = (float)-v3.Data[0];
						c2Momentz[i] = (float)-v3.Data[1];
						momentz[i] = (float)(-v3.Data[0] - v3.Data[1] - v3.Data[2]);
						if (v4 != null) {
							c1Torsion[i] = (float)-v4.Data[0];
							c2Torsion[i] = (float)-v4.Data[1];
							torsion[i] = (float)(-v4.Data[0] - v4.Data[1] - v4.Data[2]);
						}
					}else {
						c1AxialF[i] = (float)v1.Data[3];
						c2AxialF[i] = (float)v1.Data[4];
						axialF[i] = (float)(v1.Data[3] + v1.Data[4] + v1.Data[5]);

						c1Moment[i] = (float)v2.Data[3];
						c2Moment[i] = (float)v2.Data[4];
						momenty[i] = (float)(v2.Data[3] + v2.Data[4] + v2.Data[5]);

						c1Momentz[i] = (float)v3.Data[3];
						c2Momentz[i] = (float)v3.Data[4];
						momentz[i] = (float)(v3.Data[3] + v3.Data[4] + v3.Data[5]);
						if (v4 != null) {
							c1Torsion[i] = (float)v4.Data[3];
							c2Torsion[i] = (float)v4.Data[4];
							torsion[i] = (float)(v4.Data[3] + v4.Data[4] + v4.Data[5]);
						}
					}

					// With interaction ratios chosen, component axial forces are divided by their
					// own component strength. That makes them ratios in this mode, matching the
					// totals.
					if (irOption) {
						if (isIEnd) {
							c1AxialF[i] = (float)(c1AxialF[i] / bcIS.C1I.AxialForce);
							c2AxialF[i] = (float)(c2AxialF[i] / bcIS.C2I.AxialForce);
						}else {
							c1AxialF[i] = (float)(c1AxialF[i] / bcIS.C1J.AxialForce);
							c2AxialF[i] = (float)(c2AxialF[i] / bcIS.C2J.AxialForce);
						}
					}
					// These divisors default to 1, so in direct mode the component values pass
					// through unchanged.
					double muForceM = 1, muForceZ = 1, c1MuForceM = 1, c1MuForceZ = 1, muForceT = 1, c1MuForceT = 1;
					if (irOption) {
						if (isIEnd) {
							// The muForce values take component 1 capacities, and the c1MuForce
							// values take component 2's.
							muForceM = bcIS.C1I.MomentY;
							muForceZ = bcIS.C1I.MomentZ;
							c1MuForceM = bcIS.C2I.MomentY;
							c1MuForceZ = bcIS.C2I.MomentZ;
							muForceT = bcIS.C1I.Torsion;
							c1MuForceT = bcIS.C2I.Torsion;
						}else {
							muForceM = bcIS.C1J.MomentY;
							muForceZ = bcIS.C1J.MomentZ;
							c1MuForceM = bcIS.C2J.MomentY;
							c1MuForceZ = bcIS.C2J.MomentZ;
							muForceT = bcIS.C1J.Torsion;
							c1MuForceT = bcIS.C2J.Torsion;
						}
						
					}
					// c1Moment is reused here: on entry it holds the component Y moment, and on
					// exit it holds the value for the chosen moment option. The 4/9 branch indexes
					// torsion by j (the absolute step), not by i.
					if (select == 0 || select == 5) {
						c1Moment[i] = (float)(c1Torsion[i]/muForceT);
						c2Moment[i] = (float)(c2Torsion[i]/c1MuForceT);
					}else if (select == 1 || select == 6) {
						c1Moment[i] = (float)(c1Moment[i]/muForceM);
						c2Moment[i] = (float)(c2Moment[i]/c1MuForceM);
					}else if (select == 2 || select == 7) {
						c1Moment[i] = (float)(c1Momentz[i]/muForceZ);
						c2Moment[i] = (float)(c2Momentz[i]/c1MuForceZ);
					}else if (select == 3 || select == 8) {
						// For example, a Y moment of 30 and a Z moment of 40, each against a
						// capacity of 100, give sqrt(0.09 + 0.16) = 0.5.
						c1Moment[i] = SqrtOfSumOfSquare(c1Moment[i], muForceM, c1Momentz[i], muForceZ);
						c2Moment[i] = SqrtOfSumOfSquare(c2Moment[i], c1MuForceM, c2Momentz[i], c1MuForceZ);
					}else if (select == 4 || select == 9) {
						c1Moment[i] = SqrtOfSumOfSquare(c1Moment[i], muForceM, c1Momentz[i], muForceZ, c1Torsion[j], muForceT);
						c2Moment[i] = SqrtOfSumOfSquare(c2Moment[i], c1MuForceM, c2Momentz[i], c1MuForceZ, c2Torsion[j], c1MuForceT);
					}

				}
			}else {	
				// Without component data, the totals are read straight from the load-case results
				// for the step range.
				float[] xd = new float[size];
				string lcName = LoadCaseUtil.GetLoadCaseFullName();
				// Item codes 1, 4, 5 and 6 are axial, torsion, M22 and M33. An offset of 6 moves
				// them to the J end (7, 10, 11, 12). Only the axial read is checked for a missing
				// result. When that read returns nothing, the method returns before
				// SetDataParameters, so the next call reprocesses.
				if (ToSeaStar.GetMemForces(lcName, xd, axialF, sn, 0, objnum, memberName, off0+1, startsn, endsn) <= 0) {
					ShowNoResults(memberName);
					return;
				}
				// These three reads are not checked. They fill what they can into the arrays
				// allocated above.
				ToSeaStar.GetMemForces(lcName, xd, torsion, sn, 0, objnum, memberName, off0+4, startsn, endsn);
				ToSeaStar.GetMemForces(lcName, xd, momenty, sn, 0, objnum, memberName, off0+5, startsn, endsn);
				ToSeaStar.GetMemForces(lcName, xd, momentz, sn, 0, objnum, memberName, off0+6, startsn, endsn);
			}
			// In ratio mode, each force is divided by the ultimate strength for this end: A is
			// axial, B torsion, C M22 and D M33. Resultants combine the ratios, not the raw
			// moments. For example, M22/C = 0.3 and M33/D = 0.4 give 0.5. In direct mode the raw
			// vector magnitude is kept, and unit scaling is applied later by the caller.
			for (int i = 0; i < size; i++) {
				if (irOption) {
					axialRatio[i] = (float)(axialF[i] / ultimateFoces.A);
					if (select == 0 || select == 5) {
						momentRatio[i] = (float)(torsion[i] / ultimateFoces.B);
					}else if (select == 1 || select == 6) {
						momentRatio[i] = (float)(momenty[i] / ultimateFoces.C);
					}else if (select == 2 || select == 7) {
						momentRatio[i] = (float)(momentz[i] / ultimateFoces.D);
					}else if (select == 3 || select == 8) {
						momentRatio[i] = SqrtOfSumOfSquare(momenty[i], ultimateFoces.C, momentz[i], ultimateFoces.D);
					}else {
						momentRatio[i] = SqrtOfSumOfSquare(momenty[i], ultimateFoces.C, momentz[i], ultimateFoces.D, torsion[i], ultimateFoces.B);
					}
				} else {
					// Direct mode keeps base units. btnApply_Click and btnTable_Click apply the
					// display multipliers.
					axialRatio[i] = axialF[i];
					if (select == 0 || select == 5) {
						momentRatio[i] = torsion[i];
					}else if (select == 1 || select == 6) {
						momentRatio[i] = momenty[i];
					}else if (select == 2 || select == 7) {
						momentRatio[i] = momentz[i];
					}else if (select == 3 || select == 8) {
						// Resultant of raw moments. For example, 3 and 4 give 5.
						momentRatio[i] = (float)Math.Sqrt(momenty[i]*momenty[i] + momentz[i]*momentz[i]);
					}else {
						momentRatio[i] = (float)Math.Sqrt(torsion[i]*torsion[i] + momenty[i]*momenty[i] + momentz[i]*momentz[i]);
					}
				}
			}

			// Records the inputs of this run so that a repeat with the same settings skips the
			// rebuild.
			SetDataParameters(SelectedMember.Name, endsn, startsn, select, CurrentLoadCaseName, LocalUnit.GetName(), cmbOption.SelectedIndex);
	
		}

		/// <summary>
		/// Stores the plot option alongside the base parameters, so that switching between ratio
		/// and direct mode forces SetData to rebuild.
		/// </summary>
		private void SetDataParameters(string memberList, int endsn, int startsn, int dof, string lcName, string unitName, int irOption)
		{
			// Saved before the base parameters, so the two checks in NoDataParametersChange always
			// see the same run.
			lastIrOption = irOption;
			SetDataParameters(memberList, endsn, startsn, dof, lcName, unitName);
		}

		/// <summary>
		/// The plot option is compared first. A mode switch reports a change before the base
		/// comparison of member, steps, option, load case and unit runs.
		/// </summary>
		protected bool NoDataParametersChange(string memberList, int endsn, int startsn, int dof, string lcName, string unitName, int irOption)
		{
			if (lastIrOption != irOption) {
				return false;
			}
			return NoDataParametersChange(memberList, endsn, startsn, dof, lcName, unitName);
		}

		/// <summary>
		/// Converts a ratio back to a force. For example, 0.4 with an ultimate axial strength of
		/// 5000 gives 2000.
		/// </summary>
		private double RatioToAxialForce(double axialRatio)
		{
			return axialRatio * ultimateFoces.A;
		}

		/// <summary>
		/// The resultant options fall back to the M22 capacity C. IsValidOption makes this valid
		/// for them only when the M22 and M33 capacities match.
		/// </summary>
		private double RatioToMoment(double momentRatio, int select)
		{
			if (select == 0 || select == 5) {
				return momentRatio * ultimateFoces.B;
			}else if (select == 1 || select == 6) {
				return momentRatio * ultimateFoces.C;
			}else if (select == 2 || select == 7) {
				return momentRatio * ultimateFoces.D;
			}else if (select == 3) {
				return momentRatio * ultimateFoces.C;
			}
			// Options 4, 8 and 9 also reach this line and use the M22 capacity C.
			return momentRatio * ultimateFoces.C;
		}


		
		/// <summary>
		/// Resultant of two capacity ratios. A zero capacity gives infinity or NaN rather than an
		/// exception, because the division is done in double.
		/// </summary>
		private float SqrtOfSumOfSquare(float my, double uy, float mz, double uz)
		{

			double dy = my / uy;
			double dz = mz / uz;
			
			return (float)Math.Sqrt(dy*dy+dz*dz);
		}

		/// <summary>
		/// Three-term version that adds torsion. For example, ratios of 0.3, 0.4 and 1.2 give
		/// sqrt(0.09 + 0.16 + 1.44) = 1.3.
		/// </summary>
		private float SqrtOfSumOfSquare(float my, double uy, float mz, double uz, float t, double tu)
		{

			double dy = my / uy;
			double dz = mz / uz;
			double dt = t / tu;
			
			return (float)Math.Sqrt(dy*dy+dz*dz+dt*dt);
		}

		/// <summary>
		/// Double-input version, used for the whole-member resultants with the ultimate strengths
		/// as divisors.
		/// </summary>
		private float SqrtOfSumOfSquare(double my, double uy, double mz, double uz)
		{

			double dy = my / uy;
			double dz = mz / uz;
			
			return (float)Math.Sqrt(dy*dy+dz*dz);
		}

		private bool IsIEndSelected(int select)
		{
			if (select < 5) return true;
			return false;
		}

		/// <summary>
		/// Option indexes follow the order T, M22, M33, resultant and all for each end. The labels,
		/// SetData and ComputeEnvelopes all depend on this order.
		/// </summary>
		private int getSelection()
		{
			int select = 0;

			if (radMxi.Checked) {
				select = 0;
			}else if (radMyi.Checked) {
				select = 1;
			}else if (radMzi.Checked) {
				select = 2;
			}else if (radMi.Checked) {
				select = 3;
			}else if (radAlli.Checked) {
				select = 4;
			}else if (radMxj.Checked) {
				select = 5;
			}else if (radMyj.Checked) {
				select = 6;
			}else if (radMzj.Checked) {
				select = 7;
			}else if (radMj.Checked) {
				select = 8;
			}else if (radAllj.Checked) {
				select = 9;
			}else {
				// Falls back to I-end torsion when no radio button is checked.
				select = 0;
			}

			return select;

		}

		private void FrmBeamColumnInteraction_Load(object sender, System.EventArgs e)
		{
			cmbLocalUnit.Items.AddRange(UnitSystem.Names);
			// This relies on UnitSystem.Names being in the same order as the Current index, so the
			// combo shows the unit chosen in the constructor.
			cmbLocalUnit.SelectedIndex = LocalUnit.Current;
			// Ratio mode is set before the first refresh, so any later read of SelectedIndex sees
			// a valid choice.
			cmbOption.SelectedIndex = 0;

			// With true, the refresh always revalidates the selection and fills the step limits.
			// It closes the form if the selection is not usable.
			RefreshData(true);
		}

		/// <summary>
		/// When local Cm is set, the larger of the y and z type values is shown. Otherwise 0.85 is
		/// used, or the analysis Cm when IBUK is 3 or 4.
		/// </summary>
		private void SetMemberNameAndOthers(DrGenericMember selectedMember)
		{
			txtMemberName.Text = selectedMember.Name;
			
			// The member is cast to GenericMember to read IsLocalCm. The larger of the y and z Cm
			// values is shown.
			if (((GenericMember)selectedMember).IsLocalCm)  {
				double cm, cm1;
				cm = selectedMember.GetCmyTypeValue();
				cm1 = selectedMember.GetCmzTypeValue();
				if (cm < cm1) cm = cm1;
				// Turned back into the display form that GetCmFromDisplay reads in
				// ComputeEnvelopes.
				txtCm.Text = DrGenericMember.GetCmForDisplay(cm).ToString();
			}else{
				double cm = 0.85;
				
				MStructDeductionPars pars = DbScreen.LoadCaseEditMacro.GetDeductionPars(DbScreen.LoadCaseWaterData, DbScreen.LoadCaseWaveData);
				if (pars.IBUK == 3 || pars.IBUK == 4) {
					// Reads the analysis Cm only for IBUK 3 or 4, the same condition that drops
					// the analysis-set curve.
					cm = pars.Cm;
				}
				txtCm.Text = cm.ToString();
			}
		}

		/// <summary>
		/// The unit-change result is overwritten by 'always' right after it is set, so only a
		/// load-case change or 'always' can cause a reprocess. Reprocessing drops the component
		/// data, which CheckElement then reads again.
		/// </summary>
		public override void RefreshData(bool always)
		{
			bool reProcess = always;

			if (IsUnitChanged()) {
				RenewUnit();
				reProcess = true;
			}

			reProcess = always;
			if (IsLoadCaseChanged()) {
				RenewLoadCaseName();
				reProcess = true;
			}

 			if (reProcess) {
				// Clearing the component fields here means the isOneBeamColumnSelected call below
				// reloads them through CheckElement.
				NeedToReprocess();
				bcForces = null;
				bcExist = bcRead = false;
				
				// Close does not return from this method, so the lines after it still run and use
				// whatever SelectedMember holds.
				if (!isOneBeamColumnSelected()) {
					Close();
				}

				SetMemberNameAndOthers(SelectedMember);

				Text = "Beam Column Interaction (" + CurrentLoadCaseName + ")";
				// Both spinners are capped at the maximum step, and the last step is reset to it,
				// so the default range ends at the final step.
				txtMaximum.Text = MaxLoadStep.ToString();
				nudFirstLoadStep.Maximum = MaxLoadStep;
				nudLastLoadStep.Maximum = MaxLoadStep;
				nudLastLoadStep.Text = MaxLoadStep.ToString();
			}
		}

		private void chkAPI_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only enables or disables the input group. ComputeEnvelopes decides on the API curve
			// from chkAPI.Checked.
			if (chkAPI.Checked) {
				grpAPI.Enabled = true;
			}else {
				grpAPI.Enabled = false;
			}
		}

		private void chkISO_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same rule for the ISO inputs: the ISO curve depends on chkISO.Checked, not on the
			// group's Enabled state.
			if (chkISO.Checked) {
				grpISO.Enabled = true;
			}else {
				grpISO.Enabled = false;
			}
		}

		private void cmbLocalUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only the local unit changes here. Its new name differs from the one SetData
			// recorded, so the next Plot or Table click rebuilds the arrays.
			LocalUnit.Current = cmbLocalUnit.SelectedIndex;
		}

	}
}
