/*
 * Plots or tabulates forces for a list of cable members over a range of load steps. The user picks
 * the members, the first and last step, the forces (total tension, horizontal, vertical) and the x
 * quantity: load step, time, or one deck node's displacement in X, Y or Z. Plot and Table run the
 * same checks and set the post elements for the current load case. They then build the shared x
 * data once through processData, then refill yData for each checked force just before opening that
 * force's plot or table window. RefreshData keeps both step spinners capped at the current maximum
 * load step.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The step spinners, member list box, the x-function and deck displacement groups, and the
	/// Plot and Table handlers are protected, so a derived form can reuse or override them.
	/// </summary>
	public class FrmCableForces : FrmLoadStepBase
	{
		#region Fields
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtMaximum;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnSave;
		// Required designer variable.
		protected System.ComponentModel.Container components = null;
		/// <summary>
		/// Set only by the parent constructor and used as the owner in CheckAndShow; with the
		/// parameterless constructor it stays null.
		/// </summary>
		private Form frmCapView;
		private Label lbFirstlLoadStep;
		protected NumericUpDown nudFirstLoadStep;
		protected NumericUpDown nudLastLoadStep;
		private Label lblLastLoadStep;
		private GroupBox grpPlotted;
		private RadioButton radLoadStep2;
		private RadioButton radDeckDisp;
		protected GroupBox grpDeckDispl;
		protected GroupBox grpXFuntion;
		private Label label1;
		private Label label2;
		private RadioButton radZ2;
		private RadioButton radY2;
		private RadioButton radX2;
		private RadioButton radTime;
		private Button btnSelect;
		private ComboBox cmbDeckNode;
		private Label lblList;
		private CheckBox chkT;
		private CheckBox chkFV;
		private CheckBox chkFH;
		protected TextBox txtList;
		/// <summary>
		/// One x value per load step in the chosen range, replaced by SetXData on every Plot or
		/// Table click.
		/// </summary>
		private float[] xData;
		/// <summary>
		/// Rows are load steps and columns are members, in the order of the parsed member list;
		/// SetYData assigns a new array for each force.
		/// </summary>
		private float[,] yData;
		#endregion Fields
		#region Constructors and Desstructor

		/// <summary>
		/// Leaves frmCapView null and the member list empty.
		/// </summary>
		public FrmCableForces() : base()
		{
			InitializeComponent();
		}

		public FrmCableForces(Form parent) : base(parent)
		{
			InitializeComponent();
			frmCapView = parent;
			// The list starts from the cable element selection name, so CheckAndShow can open the
			// dialog without a prior Select.
			txtList.Text = DbScreen.CableElem.GetSelectedListName();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion Constructors and Desstructor

		#region Private
		private void InitializeComponent()
		{
			this.lbFirstlLoadStep = new System.Windows.Forms.Label();
			this.lblList = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.txtList = new System.Windows.Forms.TextBox();
			this.nudFirstLoadStep = new System.Windows.Forms.NumericUpDown();
			this.txtMaximum = new System.Windows.Forms.TextBox();
			this.nudLastLoadStep = new System.Windows.Forms.NumericUpDown();
			this.lblLastLoadStep = new System.Windows.Forms.Label();
			this.grpPlotted = new System.Windows.Forms.GroupBox();
			this.chkT = new System.Windows.Forms.CheckBox();
			this.chkFV = new System.Windows.Forms.CheckBox();
			this.chkFH = new System.Windows.Forms.CheckBox();
			this.grpXFuntion = new System.Windows.Forms.GroupBox();
			this.radTime = new System.Windows.Forms.RadioButton();
			this.radDeckDisp = new System.Windows.Forms.RadioButton();
			this.radLoadStep2 = new System.Windows.Forms.RadioButton();
			this.grpDeckDispl = new System.Windows.Forms.GroupBox();
			this.cmbDeckNode = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.radZ2 = new System.Windows.Forms.RadioButton();
			this.radY2 = new System.Windows.Forms.RadioButton();
			this.radX2 = new System.Windows.Forms.RadioButton();
			this.btnSelect = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).BeginInit();
			this.grpPlotted.SuspendLayout();
			this.grpXFuntion.SuspendLayout();
			this.grpDeckDispl.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbFirstlLoadStep
			// 
			this.lbFirstlLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbFirstlLoadStep.Location = new System.Drawing.Point(8, 43);
			this.lbFirstlLoadStep.Name = "lbFirstlLoadStep";
			this.lbFirstlLoadStep.Size = new System.Drawing.Size(103, 23);
			this.lbFirstlLoadStep.TabIndex = 1;
			this.lbFirstlLoadStep.Text = "First Load Step:";
			this.lbFirstlLoadStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblList
			// 
			this.lblList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblList.Location = new System.Drawing.Point(8, 8);
			this.lblList.Name = "lblList";
			this.lblList.Size = new System.Drawing.Size(89, 23);
			this.lblList.TabIndex = 2;
			this.lblList.Text = "Member List:";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(8, 105);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 23);
			this.label4.TabIndex = 3;
			this.label4.Text = "Maximum Load Step:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(8, 449);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(272, 25);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "&Done";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click1);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.Location = new System.Drawing.Point(8, 417);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(136, 25);
			this.btnApply.TabIndex = 5;
			this.btnApply.Text = "&Plot";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(149, 417);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(131, 25);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "&Table";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtList
			// 
			this.txtList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtList.Location = new System.Drawing.Point(93, 8);
			this.txtList.Multiline = true;
			this.txtList.Name = "txtList";
			this.txtList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtList.Size = new System.Drawing.Size(188, 19);
			this.txtList.TabIndex = 9;
			// 
			// nudFirstLoadStep
			// 
			this.nudFirstLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.nudFirstLoadStep.Location = new System.Drawing.Point(125, 43);
			this.nudFirstLoadStep.Name = "nudFirstLoadStep";
			this.nudFirstLoadStep.Size = new System.Drawing.Size(132, 20);
			this.nudFirstLoadStep.TabIndex = 10;
			this.nudFirstLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMaximum
			// 
			this.txtMaximum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtMaximum.Location = new System.Drawing.Point(125, 107);
			this.txtMaximum.Name = "txtMaximum";
			this.txtMaximum.ReadOnly = true;
			this.txtMaximum.Size = new System.Drawing.Size(116, 20);
			this.txtMaximum.TabIndex = 11;
			this.txtMaximum.Text = "0";
			this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nudLastLoadStep
			// 
			this.nudLastLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.nudLastLoadStep.Location = new System.Drawing.Point(125, 75);
			this.nudLastLoadStep.Name = "nudLastLoadStep";
			this.nudLastLoadStep.Size = new System.Drawing.Size(132, 20);
			this.nudLastLoadStep.TabIndex = 14;
			this.nudLastLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLastLoadStep
			// 
			this.lblLastLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblLastLoadStep.Location = new System.Drawing.Point(9, 75);
			this.lblLastLoadStep.Name = "lblLastLoadStep";
			this.lblLastLoadStep.Size = new System.Drawing.Size(103, 23);
			this.lblLastLoadStep.TabIndex = 13;
			this.lblLastLoadStep.Text = "Last Load Step:";
			this.lblLastLoadStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpPlotted
			// 
			this.grpPlotted.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpPlotted.Controls.Add(this.chkT);
			this.grpPlotted.Controls.Add(this.chkFV);
			this.grpPlotted.Controls.Add(this.chkFH);
			this.grpPlotted.Location = new System.Drawing.Point(8, 139);
			this.grpPlotted.Name = "grpPlotted";
			this.grpPlotted.Size = new System.Drawing.Size(273, 123);
			this.grpPlotted.TabIndex = 19;
			this.grpPlotted.TabStop = false;
			this.grpPlotted.Text = "Selected Forces";
			// 
			// chkT
			// 
			this.chkT.AutoSize = true;
			this.chkT.Checked = true;
			this.chkT.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkT.Location = new System.Drawing.Point(37, 30);
			this.chkT.Name = "chkT";
			this.chkT.Size = new System.Drawing.Size(91, 17);
			this.chkT.TabIndex = 25;
			this.chkT.Text = "Total Tension";
			this.chkT.UseVisualStyleBackColor = true;
			// 
			// chkFV
			// 
			this.chkFV.AutoSize = true;
			this.chkFV.Location = new System.Drawing.Point(37, 92);
			this.chkFV.Name = "chkFV";
			this.chkFV.Size = new System.Drawing.Size(91, 17);
			this.chkFV.TabIndex = 24;
			this.chkFV.Text = "Vertical Force";
			this.chkFV.UseVisualStyleBackColor = true;
			// 
			// chkFH
			// 
			this.chkFH.AutoSize = true;
			this.chkFH.Location = new System.Drawing.Point(36, 61);
			this.chkFH.Name = "chkFH";
			this.chkFH.Size = new System.Drawing.Size(103, 17);
			this.chkFH.TabIndex = 23;
			this.chkFH.Text = "Horizontal Force";
			this.chkFH.UseVisualStyleBackColor = true;
			// 
			// grpXFuntion
			// 
			this.grpXFuntion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpXFuntion.Controls.Add(this.radTime);
			this.grpXFuntion.Controls.Add(this.radDeckDisp);
			this.grpXFuntion.Controls.Add(this.radLoadStep2);
			this.grpXFuntion.Location = new System.Drawing.Point(8, 273);
			this.grpXFuntion.Name = "grpXFuntion";
			this.grpXFuntion.Size = new System.Drawing.Size(274, 56);
			this.grpXFuntion.TabIndex = 20;
			this.grpXFuntion.TabStop = false;
			this.grpXFuntion.Text = "As a function of:";
			// 
			// radTime
			// 
			this.radTime.Location = new System.Drawing.Point(88, 24);
			this.radTime.Name = "radTime";
			this.radTime.Size = new System.Drawing.Size(48, 16);
			this.radTime.TabIndex = 2;
			this.radTime.Text = "Time";
			// 
			// radDeckDisp
			// 
			this.radDeckDisp.Location = new System.Drawing.Point(146, 24);
			this.radDeckDisp.Name = "radDeckDisp";
			this.radDeckDisp.Size = new System.Drawing.Size(120, 16);
			this.radDeckDisp.TabIndex = 1;
			this.radDeckDisp.Text = "Deck Displacement";
			this.radDeckDisp.CheckedChanged += new System.EventHandler(this.radDeckDisp_CheckedChanged);
			// 
			// radLoadStep2
			// 
			this.radLoadStep2.Checked = true;
			this.radLoadStep2.Location = new System.Drawing.Point(8, 24);
			this.radLoadStep2.Name = "radLoadStep2";
			this.radLoadStep2.Size = new System.Drawing.Size(80, 16);
			this.radLoadStep2.TabIndex = 0;
			this.radLoadStep2.TabStop = true;
			this.radLoadStep2.Text = "Load Step";
			// 
			// grpDeckDispl
			// 
			this.grpDeckDispl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpDeckDispl.Controls.Add(this.cmbDeckNode);
			this.grpDeckDispl.Controls.Add(this.label2);
			this.grpDeckDispl.Controls.Add(this.label1);
			this.grpDeckDispl.Controls.Add(this.radZ2);
			this.grpDeckDispl.Controls.Add(this.radY2);
			this.grpDeckDispl.Controls.Add(this.radX2);
			this.grpDeckDispl.Location = new System.Drawing.Point(8, 329);
			this.grpDeckDispl.Name = "grpDeckDispl";
			this.grpDeckDispl.Size = new System.Drawing.Size(273, 80);
			this.grpDeckDispl.TabIndex = 21;
			this.grpDeckDispl.TabStop = false;
			this.grpDeckDispl.Visible = false;
			// 
			// cmbDeckNode
			// 
			this.cmbDeckNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbDeckNode.Location = new System.Drawing.Point(96, 16);
			this.cmbDeckNode.MaxDropDownItems = 30;
			this.cmbDeckNode.Name = "cmbDeckNode";
			this.cmbDeckNode.Size = new System.Drawing.Size(161, 21);
			this.cmbDeckNode.Sorted = true;
			this.cmbDeckNode.TabIndex = 28;
			this.cmbDeckNode.SelectedValueChanged += new System.EventHandler(this.cmbDeckNode_Validating);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 26;
			this.label2.Text = "Direction:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 23);
			this.label1.TabIndex = 25;
			this.label1.Text = "Deck Node:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radZ2
			// 
			this.radZ2.Location = new System.Drawing.Point(211, 48);
			this.radZ2.Name = "radZ2";
			this.radZ2.Size = new System.Drawing.Size(32, 24);
			this.radZ2.TabIndex = 24;
			this.radZ2.Text = "Z";
			// 
			// radY2
			// 
			this.radY2.Location = new System.Drawing.Point(155, 48);
			this.radY2.Name = "radY2";
			this.radY2.Size = new System.Drawing.Size(32, 24);
			this.radY2.TabIndex = 23;
			this.radY2.Text = "Y";
			// 
			// radX2
			// 
			this.radX2.Checked = true;
			this.radX2.Location = new System.Drawing.Point(96, 48);
			this.radX2.Name = "radX2";
			this.radX2.Size = new System.Drawing.Size(31, 24);
			this.radX2.TabIndex = 22;
			this.radX2.TabStop = true;
			this.radX2.Text = "X";
			// 
			// btnSelect
			// 
			this.btnSelect.Location = new System.Drawing.Point(8, 32);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(69, 23);
			this.btnSelect.TabIndex = 22;
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// FrmCableForces
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(290, 487);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.grpDeckDispl);
			this.Controls.Add(this.grpXFuntion);
			this.Controls.Add(this.grpPlotted);
			this.Controls.Add(this.nudLastLoadStep);
			this.Controls.Add(this.lblLastLoadStep);
			this.Controls.Add(this.txtMaximum);
			this.Controls.Add(this.txtList);
			this.Controls.Add(this.nudFirstLoadStep);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblList);
			this.Controls.Add(this.lbFirstlLoadStep);
			this.Name = "FrmCableForces";
			this.Text = "Cable Element Force Plot";
			this.Load += new System.EventHandler(this.FrmCableForces_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).EndInit();
			this.grpPlotted.ResumeLayout(false);
			this.grpPlotted.PerformLayout();
			this.grpXFuntion.ResumeLayout(false);
			this.grpDeckDispl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Done is also the Accept and Cancel button, so Enter and Escape go through the base close
		/// handler as well.
		/// </summary>
		private void btnClose_Click1(object sender, EventArgs e)
		{
			btnClose_Click(sender, e);
		}

		/// <summary>
		/// members is not used here; only the load step range and x data are checked and built.
		/// </summary>
		private bool processData(string[] members, int startsn, int endsn)
		{
			if (!AreLoadStepsGood(startsn, endsn))
			{
				return false;
			}

			bool done = true;
			try
			{
				// Errors from building x data, such as an unknown deck node, are shown to the user
				// and turn into a false return instead of escaping.
				SetXData(startsn, endsn);
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, "Unable to process the result");
				done = false;
			}

			return done;
		}

		/// <summary>
		/// Code 1 gives horizontal and 2 gives vertical; 3 or any other code falls through to total
		/// tension.
		/// </summary>
		private string GetForceLabel(int dofCode)
		{
			if (dofCode == 1)
			{
				return "Horizontal Force";
			}
			else if (dofCode == 2)
			{
				return "Vertical Force";
			}
			return "Total Tension";
		}

		/// <summary>
		/// Order matters: reinitialize check, post elements for the load case, version check,
		/// steps, members, x data, then one y build and window per force; a failure at any point
		/// stops before any window opens.
		/// </summary>
		protected virtual void btnApply_Click(object sender, System.EventArgs e)
		{
			if (!IsDataGoodAfterReinitialize())
			{
				return;
			}
			var name = LoadCaseUtil.GetLoadCaseFullName();
			// The post elements must be set for the current load case before VersionNumber is
			// checked and before any force is read.
			SeaPostFiles.SetPostElementsFor(name);
			// Version-0 post files can only supply total tension, so horizontal and vertical
			// requests are stopped before any data is read.
			if (SeaPostFiles.VersionNumber == 0)
			{
				if (chkFH.Checked || chkFV.Checked)
				{
					MessageBox.Show("To process Horziontal or Vertical Forces, please perform SeaStar V4.295 or a later version.");
					return;
				}
			}

			// Spinner values are decimals; RefreshData caps both at MaxLoadStep, and
			// AreLoadStepsGood in processData judges the range.
			int startsn = (int)nudFirstLoadStep.Value;
			int endsn = (int)nudLastLoadStep.Value;

			// A null or empty parsed list stops here, before any step check or read.
			string[] members = GetList(txtList.Text);
			if (members == null || members.Length == 0)
			{
				MessageBox.Show("Error! No member names are provided.");
				return;
			}

			// The x data and load step list are built once and shared by every force plot in the
			// loop below, while y data is rebuilt for each force.
			if (!processData(members, startsn, endsn))
			{
				return;
			}
			var arr = getDofCodes();
			// Each checked force opens its own plot window; codes come in the order tension 3,
			// horizontal 1, vertical 2.
			foreach (int dofCode in arr)
			{
				SetYData(members, startsn, endsn, dofCode);

				int xType = GetXType();
				var xLabel = GetXLabel(xType, cmbDeckNode.Text, getCheckDeckDof());
				var xUnit = GetXUnit(xType);
				var yLabel = GetForceLabel(dofCode);
				// The same argument 1 goes to GetForceMultiplier in SetYData, so the unit label
				// matches the scaled values.
				var yUnit = GetForceUnit(1);
				var projName = LoadCaseUtil.GetProjectTitle();
				// GetLoadStepArray reads the list rebuilt by SetXData for this same range.
				FrmShowCapViewLSPlots plotForm = new FrmShowCapViewLSPlots(GetLoadStepArray(0), xData, yData, members,
				getTitle(dofCode), xLabel, yLabel, xUnit, yUnit, projName);
				plotForm.ShowFirst(this);
				// Each plot window is kept in DbScreen.PlotList after it is shown.
				DbScreen.PlotList.Add(plotForm);
			}
		}

		/// <summary>
		/// Same code mapping as GetForceLabel; codes other than 1 and 2 give the total title.
		/// </summary>
		private String getTitle(int dofCode)
		{
			if (dofCode == 1)
			{
				return "Cable Horizontal Forces";
			}
			else if (dofCode == 2)
			{
				return "Cable Vertical Forces";
			}
			return "Cable Total Froces";
		}
		/// <summary>
		/// Direction 1, 2 or 3 for X, Y or Z; X is the default.
		/// </summary>
		private int getCheckDeckDof()
		{
			int dof = 1;
			if (radY2.Checked)
			{
				dof = 2;
			}
			else if (radZ2.Checked)
			{
				dof = 3;
			}
			return dof;
		}

		/// <summary>
		/// Bit flags: tension 1, horizontal 2, vertical 4; tension plus vertical gives 5.
		/// </summary>
		protected int getCheckDofsCode()
		{
			int code = 0;
			if (chkT.Checked)
			{
				code = code + 1;
			}
			if (chkFH.Checked)
			{
				code = code + 2;
			}
			if (chkFV.Checked)
			{
				code = code + 4;
			}
			return code;
		}

		/// <summary>
		/// Codes here are direction codes (3 total, 1 horizontal, 2 vertical), not the bit flags
		/// built by getCheckDofsCode.
		/// </summary>
		protected ArrayList getDofCodes()
		{
			ArrayList arr = new ArrayList();
			if (chkT.Checked)
			{
				arr.Add(3);
			}
			if (chkFH.Checked)
			{
				arr.Add(1);
			}
			if (chkFV.Checked)
			{
				arr.Add(2);
			}
			return arr;
		}

		private void FrmCableForces_Load(object sender, EventArgs e)
		{
			RefreshData(true);
			// The node list is filled only once, on load, so it does not follow later model
			// changes.
			cmbDeckNode.Items.AddRange(DbScreen.Node.GetEntityNames());
		}

		/// <summary>
		/// The always flag forces a refresh even when neither the units nor the load case have
		/// changed.
		/// </summary>
		public override void RefreshData(bool always)
		{
			var refreshing = always;
			if (IsUnitChanged())
			{
				RenewUnit();
				refreshing = true;
			}
			if (IsLoadCaseChanged())
			{
				RenewLoadCaseName();
				refreshing = true;
			}

			if (refreshing)
			{
				NeedToReprocess();
				Text = "Cable Force (" + CurrentLoadCaseName + ")";
				txtMaximum.Text = MaxLoadStep.ToString();
				nudFirstLoadStep.Maximum = MaxLoadStep;
				nudLastLoadStep.Maximum = MaxLoadStep;
				// Both step limits are capped at the new maximum, and the last step is reset to
				// it.
				nudLastLoadStep.Text = MaxLoadStep.ToString();
			}
		}
		/// <summary>
		/// Runs the same checks and x data build as Plot, but opens one FrmViewTable per force
		/// instead of a plot window.
		/// </summary>
		protected virtual void btnSave_Click(object sender, System.EventArgs e)
		{
			if (!IsDataGoodAfterReinitialize())
			{
				return;
			}
			var name = LoadCaseUtil.GetLoadCaseFullName();
			SeaPostFiles.SetPostElementsFor(name);
			if (SeaPostFiles.VersionNumber == 0)
			{
				if (chkFH.Checked || chkFV.Checked)
				{
					MessageBox.Show("To process Horziontal or Vertical Forces, please perform SeaStar V4.295 or a later version.");
					return;
				}
			}

			int startsn = (int)nudFirstLoadStep.Value;
			int endsn = (int)nudLastLoadStep.Value;

			string[] members = GetList(txtList.Text);
			if (members == null || members.Length == 0)
			{
				MessageBox.Show("Error! No member names are provided.");
				return;
			}
			if (!processData(members, startsn, endsn))
			{
				return;
			}
			var arr = getDofCodes();
			foreach (int dofCode in arr)
			{
				SetYData(members, startsn, endsn, dofCode);
				int xType = GetXType();

				string title = getTitle(dofCode);
				// For code 1 this gives the horizontal title, then the force unit in parentheses,
				// then the project and load case names.
				title = title + " (" + GetForceUnit(1) + ")" + ProjectAndLoadCaseNames();
				var xHeader = GetXHeader(xType, cmbDeckNode.Text);
				FrmViewTable frm = new FrmViewTable(xData, yData, xHeader, members, title, "");
				frm.ShowTable(this);
			}

		}
		/// <summary>
		/// 0 is load step, 1 is time, 2 is deck displacement; load step is the fallback when
		/// neither other button is checked.
		/// </summary>
		private int GetXType()
		{
			int xType = 0;
			if (radTime.Checked)
			{
				xType = 1;
			}
			else if (radDeckDisp.Checked)
			{
				xType = 2;
			}

			return xType;
		}

		private void SetXData(int startsn, int endsn /*in*/)
		{

			// The deck node text and direction are passed for every x type; a node name cleared by
			// cmbDeckNode_Validating reaches GetXData as it now stands.
			xData = GetXData(GetXType(), startsn, endsn, cmbDeckNode.Text, getCheckDeckDof());

			// The load step list is rebuilt from the same range so that it lines up with xData row
			// by row.
			ClearAddLoadStepArray2List(startsn, endsn);
		}


		private void SetYData(String[] members, int startsn, int endsn, int dirCode)
		{
			if (members != null)
			{
				int memberCount = members.Length;
				// The range is inclusive, so steps 5 to 5 give one row.
				int stepCount = endsn - startsn + 1;
				// One row per load step and one column per member; 11 rows for steps 10 through
				// 20.
				yData = new float[stepCount, memberCount];

				float[] xValues = new float[stepCount];
				float[] forces = new float[stepCount];
				float[] verticalForces = new float[stepCount];
				var dofcode = dirCode;
				// Total tension (code 3) has no read code of its own here: the first read uses
				// code 1, and the vertical part (code 2) is read afterwards and combined with it.
				if (dirCode == 3)
				{
					dofcode = 1;
				}

				// The status window advances once per member and is closed after the last one.
				FrmStatusReport rep = new FrmStatusReport("Reading member forces ... ", memberCount);
				for (int i = 0; i < memberCount; i++)
				{
					string id = members[i];
					// The three buffers are reused for every member; numForces is the count this
					// read reports, and only its sign is tested below.
					int numForces = SeaPostUtil.GetForces(xValues, forces, id, dofcode, startsn, endsn);
					if (SeaPostFiles.VersionNumber > 0 && dirCode == 3)
					{
						// This second read fills verticalForces with the code-2 values. Its count
						// replaces the first count, so the no-results check below reflects this read.
						numForces = SeaPostUtil.GetForces(xValues, verticalForces, id, 2, startsn, endsn);
						for (int k = 0; k < stepCount; k++)
						{
							// Resultant of the two component series returned by the two reads; for
							// example 3 and 4 give 5. Only done when the post file version is
							// above zero, so version-0 files keep the single read made with code
							// 1.
							forces[k] = (float)System.Math.Sqrt(forces[k] * forces[k] + verticalForces[k] * verticalForces[k]);
						}
					}

					if (numForces <= 0)
					{
						ShowNoResults(members[i]);
					}
					else
					{
						// The multiplier is fetched per member but only when the member has
						// results.
						float m = (float)GetForceMultiplier(1);
						for (int j = 0; j < stepCount; j++)
						{
							// Only forces is plotted; xValues and verticalForces are scratch buffers for
							// the reads. A member with no results keeps a column of zeros.
							yData[j, i] = forces[j] * m;
						}
					}
					rep.Next();
				}
				rep.Exit();

			}
		}


		/// <summary>
		/// The deck node and direction controls show only while Deck Displacement is the chosen x
		/// function.
		/// </summary>
		private void radDeckDisp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radDeckDisp.Checked)
			{
				grpDeckDispl.Visible = true;
			}
			else
			{
				grpDeckDispl.Visible = false;
			}
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// The selection dialog starts from the current list text and is modal, so
			// MemberListString is read after it closes.
			FrmSelectMember frm = new FrmSelectMember(txtList.Text);
			frm.ShowDialog(this);
			// A null list string leaves the current list unchanged.
			if (frm.MemberListString != null)
			{
				txtList.Text = frm.MemberListString;
			}
		}

		/// <summary>
		/// Wired to SelectedValueChanged, so it runs whenever the chosen value changes.
		/// </summary>
		private void cmbDeckNode_Validating(object sender, System.EventArgs e)
		{
			// Node Name
			if (!DbScreen.Node.Contains(cmbDeckNode.Text))
			{
				MessageBox.Show(cmbDeckNode.Text + "is not a valid node.", "Invalid Data");
				// An unknown name is cleared so that a later x data build does not use it.
				cmbDeckNode.Text = null;
			}
		}
		#endregion Private

		#region Public
		/// <summary>
		/// The dialog opens only when a load case is selected and the member list is not empty;
		/// otherwise Cancel is returned.
		/// </summary>
		public override System.Windows.Forms.DialogResult CheckAndShow()
		{
			// With no load case selected, Cancel is returned without a message from this method;
			// with an empty list, a message is shown and Cancel is returned.
			if (isLoadCaseSelected())
			{
				if (txtList.Text == null || txtList.Text.Length == 0)
				{
					MessageBox.Show("No members are selected. Please use the <Shift> Left Mouse button to select member.", "Action Order Error!");
				}
				else
				{
					return this.ShowDialog(this.frmCapView);
				}
			}
			return DialogResult.Cancel;
		}

		#endregion Public

	}
}
