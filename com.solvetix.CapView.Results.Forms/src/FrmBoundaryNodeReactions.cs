/*
 * Computes boundary reactions at chosen nodes over a range of load steps and shows them as a
 * table. On load, RefreshData sets the units, the load case and the step bounds, and
 * SetQualifiedNodes fills SelectedNodeNames. The Table button runs toTable, which calls
 * processData; that builds the x axis in SetXData and the reactions in SetYData through GetForces
 * and DbScreen.GetBrNodeForces, then hands both arrays to FrmViewTable. SelectedNodeNames,
 * startsn, endsn, xData, yData and MemberWithData are shared state, and each is only valid after
 * the step that fills it. With chkDebug checked, GetForces also shows two tables of per-member
 * forces.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using Results = com.solvetix.CapView.Results;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The x axis helpers, force multipliers and unit and load case tracking used here are
	/// inherited and not defined in this class.
	/// </summary>
	public class FrmBoundaryNodeReactions : FrmResultingForces
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblLengthUnits;
		private System.Windows.Forms.GroupBox grpDeckDispl;
		private System.Windows.Forms.ComboBox cmbDeckNode;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.RadioButton radZ2;
		private System.Windows.Forms.RadioButton radY2;
		private System.Windows.Forms.RadioButton radX2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radTime;
		private System.Windows.Forms.RadioButton radDeckDisp;
		private System.Windows.Forms.RadioButton radLoadStep2;
		private System.Windows.Forms.NumericUpDown nudLastLoadStep;
		private System.Windows.Forms.Label lblLastLoadStep;
		private System.Windows.Forms.TextBox txtMaximum;
		private System.Windows.Forms.NumericUpDown nudFirstLoadStep;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lbFirstlLoadStep;
		private System.Windows.Forms.TextBox txtNoOfMembers;
		private System.Windows.Forms.Button btnShow;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Label lblLcName;
		private System.Windows.Forms.ComboBox cmbReselect;
		private System.Windows.Forms.Button btnReselect;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkDebug;
		private System.Windows.Forms.Label label8;

		/// <summary>
		/// xData holds one x value per load step from startsn to endsn. yData has one row per such
		/// step and six columns per node.
		/// </summary>
		protected float[] xData;
		protected float[,] yData;

		int noOfSteps;
		/// <summary>
		/// The field initializer reads the submodel once at construction. RefreshData replaces it
		/// when the load case changes, and SetQualifiedNodes uses it to skip nodes that are not
		/// valid in it.
		/// </summary>
		xSubModel SubModel = DbScreen.LoadCaseEditMacro.GetSubModel();
		/// <summary>
		/// The order of this list sets the column order of yData and of the table headers.
		/// SetQualifiedNodes either clears and refills it or replaces it with a new list.
		/// </summary>
		ArrayList SelectedNodeNames = new ArrayList();

		/// <summary>
		/// These stay -1 until processData copies the spin box values, and SetYData and GetForces
		/// read them afterwards.
		/// </summary>
		int startsn = -1;
		int endsn = -1;

		SortedList node2Members = new SortedList();
		/// <summary>
		/// This holds the member names that have saved force data. GetForces fills it, and toTable
		/// lists it in the table subtitle.
		/// </summary>
		ArrayList MemberWithData = new ArrayList();
		
		public FrmBoundaryNodeReactions(Form parent): base(parent)
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.btnRefresh = new System.Windows.Forms.Button();
			this.lblLcName = new System.Windows.Forms.Label();
			this.grpDeckDispl = new System.Windows.Forms.GroupBox();
			this.cmbDeckNode = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.radZ2 = new System.Windows.Forms.RadioButton();
			this.radY2 = new System.Windows.Forms.RadioButton();
			this.radX2 = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radTime = new System.Windows.Forms.RadioButton();
			this.radDeckDisp = new System.Windows.Forms.RadioButton();
			this.radLoadStep2 = new System.Windows.Forms.RadioButton();
			this.nudLastLoadStep = new System.Windows.Forms.NumericUpDown();
			this.lblLastLoadStep = new System.Windows.Forms.Label();
			this.txtMaximum = new System.Windows.Forms.TextBox();
			this.nudFirstLoadStep = new System.Windows.Forms.NumericUpDown();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.lbFirstlLoadStep = new System.Windows.Forms.Label();
			this.lblLengthUnits = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtNoOfMembers = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.btnShow = new System.Windows.Forms.Button();
			this.cmbReselect = new System.Windows.Forms.ComboBox();
			this.btnReselect = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.chkDebug = new System.Windows.Forms.CheckBox();
			this.grpDeckDispl.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).BeginInit();
			this.SuspendLayout();
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(10, 8);
			this.btnRefresh.Margin = new System.Windows.Forms.Padding(2);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(114, 22);
			this.btnRefresh.TabIndex = 42;
			this.btnRefresh.Text = "Refresh LC Name:";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// lblLcName
			// 
			this.lblLcName.Location = new System.Drawing.Point(128, 8);
			this.lblLcName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLcName.Name = "lblLcName";
			this.lblLcName.Size = new System.Drawing.Size(217, 22);
			this.lblLcName.TabIndex = 41;
			this.lblLcName.Text = "LC Name";
			this.lblLcName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpDeckDispl
			// 
			this.grpDeckDispl.Controls.Add(this.cmbDeckNode);
			this.grpDeckDispl.Controls.Add(this.label11);
			this.grpDeckDispl.Controls.Add(this.label12);
			this.grpDeckDispl.Controls.Add(this.radZ2);
			this.grpDeckDispl.Controls.Add(this.radY2);
			this.grpDeckDispl.Controls.Add(this.radX2);
			this.grpDeckDispl.Location = new System.Drawing.Point(8, 220);
			this.grpDeckDispl.Margin = new System.Windows.Forms.Padding(2);
			this.grpDeckDispl.Name = "grpDeckDispl";
			this.grpDeckDispl.Padding = new System.Windows.Forms.Padding(2);
			this.grpDeckDispl.Size = new System.Drawing.Size(338, 46);
			this.grpDeckDispl.TabIndex = 33;
			this.grpDeckDispl.TabStop = false;
			this.grpDeckDispl.Visible = false;
			// 
			// cmbDeckNode
			// 
			this.cmbDeckNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbDeckNode.Location = new System.Drawing.Point(77, 15);
			this.cmbDeckNode.Margin = new System.Windows.Forms.Padding(2);
			this.cmbDeckNode.MaxDropDownItems = 30;
			this.cmbDeckNode.Name = "cmbDeckNode";
			this.cmbDeckNode.Size = new System.Drawing.Size(102, 21);
			this.cmbDeckNode.Sorted = true;
			this.cmbDeckNode.TabIndex = 28;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(177, 15);
			this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(42, 22);
			this.label11.TabIndex = 26;
			this.label11.Text = "Dir:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(6, 14);
			this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(66, 22);
			this.label12.TabIndex = 25;
			this.label12.Text = "Deck Node:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radZ2
			// 
			this.radZ2.Location = new System.Drawing.Point(302, 15);
			this.radZ2.Margin = new System.Windows.Forms.Padding(2);
			this.radZ2.Name = "radZ2";
			this.radZ2.Size = new System.Drawing.Size(29, 23);
			this.radZ2.TabIndex = 24;
			this.radZ2.Text = "Z";
			// 
			// radY2
			// 
			this.radY2.Location = new System.Drawing.Point(264, 15);
			this.radY2.Margin = new System.Windows.Forms.Padding(2);
			this.radY2.Name = "radY2";
			this.radY2.Size = new System.Drawing.Size(28, 23);
			this.radY2.TabIndex = 23;
			this.radY2.Text = "Y";
			// 
			// radX2
			// 
			this.radX2.Checked = true;
			this.radX2.Location = new System.Drawing.Point(223, 15);
			this.radX2.Margin = new System.Windows.Forms.Padding(2);
			this.radX2.Name = "radX2";
			this.radX2.Size = new System.Drawing.Size(28, 23);
			this.radX2.TabIndex = 22;
			this.radX2.TabStop = true;
			this.radX2.Text = "X";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radTime);
			this.groupBox1.Controls.Add(this.radDeckDisp);
			this.groupBox1.Controls.Add(this.radLoadStep2);
			this.groupBox1.Location = new System.Drawing.Point(8, 160);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new System.Drawing.Size(338, 53);
			this.groupBox1.TabIndex = 32;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "As a function of:";
			// 
			// radTime
			// 
			this.radTime.Location = new System.Drawing.Point(115, 23);
			this.radTime.Margin = new System.Windows.Forms.Padding(2);
			this.radTime.Name = "radTime";
			this.radTime.Size = new System.Drawing.Size(75, 16);
			this.radTime.TabIndex = 2;
			this.radTime.Text = "Time";
			// 
			// radDeckDisp
			// 
			this.radDeckDisp.Location = new System.Drawing.Point(201, 23);
			this.radDeckDisp.Margin = new System.Windows.Forms.Padding(2);
			this.radDeckDisp.Name = "radDeckDisp";
			this.radDeckDisp.Size = new System.Drawing.Size(130, 16);
			this.radDeckDisp.TabIndex = 1;
			this.radDeckDisp.Text = "Deck Displacement";
			this.radDeckDisp.CheckedChanged += new System.EventHandler(this.radDeckDisp_CheckedChanged);
			// 
			// radLoadStep2
			// 
			this.radLoadStep2.Checked = true;
			this.radLoadStep2.Location = new System.Drawing.Point(28, 23);
			this.radLoadStep2.Margin = new System.Windows.Forms.Padding(2);
			this.radLoadStep2.Name = "radLoadStep2";
			this.radLoadStep2.Size = new System.Drawing.Size(75, 16);
			this.radLoadStep2.TabIndex = 0;
			this.radLoadStep2.TabStop = true;
			this.radLoadStep2.Text = "Load Step";
			// 
			// nudLastLoadStep
			// 
			this.nudLastLoadStep.Location = new System.Drawing.Point(274, 136);
			this.nudLastLoadStep.Margin = new System.Windows.Forms.Padding(2);
			this.nudLastLoadStep.Name = "nudLastLoadStep";
			this.nudLastLoadStep.Size = new System.Drawing.Size(72, 20);
			this.nudLastLoadStep.TabIndex = 30;
			this.nudLastLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudLastLoadStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// lblLastLoadStep
			// 
			this.lblLastLoadStep.Location = new System.Drawing.Point(180, 136);
			this.lblLastLoadStep.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLastLoadStep.Name = "lblLastLoadStep";
			this.lblLastLoadStep.Size = new System.Drawing.Size(89, 21);
			this.lblLastLoadStep.TabIndex = 29;
			this.lblLastLoadStep.Text = "Last Load Step";
			// 
			// txtMaximum
			// 
			this.txtMaximum.Location = new System.Drawing.Point(266, 106);
			this.txtMaximum.Margin = new System.Windows.Forms.Padding(2);
			this.txtMaximum.Name = "txtMaximum";
			this.txtMaximum.ReadOnly = true;
			this.txtMaximum.Size = new System.Drawing.Size(73, 20);
			this.txtMaximum.TabIndex = 28;
			this.txtMaximum.Text = "0";
			this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nudFirstLoadStep
			// 
			this.nudFirstLoadStep.Location = new System.Drawing.Point(100, 136);
			this.nudFirstLoadStep.Margin = new System.Windows.Forms.Padding(2);
			this.nudFirstLoadStep.Name = "nudFirstLoadStep";
			this.nudFirstLoadStep.Size = new System.Drawing.Size(72, 20);
			this.nudFirstLoadStep.TabIndex = 27;
			this.nudFirstLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(10, 350);
			this.btnSave.Margin = new System.Windows.Forms.Padding(2);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(163, 24);
			this.btnSave.TabIndex = 26;
			this.btnSave.Text = "&Table";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(182, 350);
			this.btnClose.Margin = new System.Windows.Forms.Padding(2);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(164, 24);
			this.btnClose.TabIndex = 24;
			this.btnClose.Text = "&Done";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click1);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(144, 102);
			this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(108, 21);
			this.label13.TabIndex = 23;
			this.label13.Text = "Maximum Load Step:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbFirstlLoadStep
			// 
			this.lbFirstlLoadStep.Location = new System.Drawing.Point(12, 136);
			this.lbFirstlLoadStep.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lbFirstlLoadStep.Name = "lbFirstlLoadStep";
			this.lbFirstlLoadStep.Size = new System.Drawing.Size(87, 21);
			this.lbFirstlLoadStep.TabIndex = 22;
			this.lbFirstlLoadStep.Text = "First Load Step";
			// 
			// lblLengthUnits
			// 
			this.lblLengthUnits.Location = new System.Drawing.Point(100, 106);
			this.lblLengthUnits.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblLengthUnits.Name = "lblLengthUnits";
			this.lblLengthUnits.Size = new System.Drawing.Size(29, 15);
			this.lblLengthUnits.TabIndex = 1;
			this.lblLengthUnits.Text = "Ft";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 106);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Length Units:";
			// 
			// txtNoOfMembers
			// 
			this.txtNoOfMembers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNoOfMembers.Location = new System.Drawing.Point(191, 75);
			this.txtNoOfMembers.Margin = new System.Windows.Forms.Padding(2);
			this.txtNoOfMembers.Name = "txtNoOfMembers";
			this.txtNoOfMembers.ReadOnly = true;
			this.txtNoOfMembers.Size = new System.Drawing.Size(72, 20);
			this.txtNoOfMembers.TabIndex = 47;
			this.txtNoOfMembers.Text = "0";
			this.txtNoOfMembers.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.Location = new System.Drawing.Point(11, 72);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(176, 22);
			this.label8.TabIndex = 46;
			this.label8.Text = "Number of Valid Selected Nodes";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnShow
			// 
			this.btnShow.Location = new System.Drawing.Point(268, 72);
			this.btnShow.Margin = new System.Windows.Forms.Padding(2);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(70, 24);
			this.btnShow.TabIndex = 48;
			this.btnShow.Text = "Show";
			this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
			// 
			// cmbReselect
			// 
			this.cmbReselect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbReselect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReselect.Items.AddRange(new object[] {
            "Current Selected Nodes",
            "Nodes with All 6 DOFs Fixed",
            "Nodes with 3 Translational DOFs Fixed",
            "Nodes with any DOF Free"});
			this.cmbReselect.Location = new System.Drawing.Point(93, 41);
			this.cmbReselect.Margin = new System.Windows.Forms.Padding(2);
			this.cmbReselect.MaxDropDownItems = 30;
			this.cmbReselect.Name = "cmbReselect";
			this.cmbReselect.Size = new System.Drawing.Size(251, 21);
			this.cmbReselect.TabIndex = 54;
			// 
			// btnReselect
			// 
			this.btnReselect.Location = new System.Drawing.Point(10, 38);
			this.btnReselect.Margin = new System.Windows.Forms.Padding(2);
			this.btnReselect.Name = "btnReselect";
			this.btnReselect.Size = new System.Drawing.Size(72, 24);
			this.btnReselect.TabIndex = 53;
			this.btnReselect.Text = "Reselect";
			this.btnReselect.Click += new System.EventHandler(this.btnReselect_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(11, 271);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(328, 44);
			this.label2.TabIndex = 55;
			this.label2.Text = "*Note: Boundary reactions are calculated as resulting forces from all connected ge" +
    "neric members and some other types of elements. Gravity and external loads are n" +
    "ot included.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkDebug
			// 
			this.chkDebug.AutoSize = true;
			this.chkDebug.Location = new System.Drawing.Point(16, 324);
			this.chkDebug.Name = "chkDebug";
			this.chkDebug.Size = new System.Drawing.Size(123, 17);
			this.chkDebug.TabIndex = 56;
			this.chkDebug.Text = "Print Member Forces";
			this.chkDebug.UseVisualStyleBackColor = true;
			// 
			// FrmBoundaryNodeReactions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(354, 385);
			this.Controls.Add(this.chkDebug);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbReselect);
			this.Controls.Add(this.btnReselect);
			this.Controls.Add(this.btnShow);
			this.Controls.Add(this.txtNoOfMembers);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.lblLcName);
			this.Controls.Add(this.grpDeckDispl);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.nudLastLoadStep);
			this.Controls.Add(this.lblLastLoadStep);
			this.Controls.Add(this.txtMaximum);
			this.Controls.Add(this.nudFirstLoadStep);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.lbFirstlLoadStep);
			this.Controls.Add(this.lblLengthUnits);
			this.Controls.Add(this.label1);
			this.Name = "FrmBoundaryNodeReactions";
			this.Text = "Boundary Reactions of Selected Nodes";
			this.Load += new System.EventHandler(this.FrmBoundaryNodeReactions_Load);
			this.grpDeckDispl.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// The Done button is also the form's CancelButton, so Escape reaches this handler too,
		/// which then calls the inherited close handler.
		/// </summary>
		private void btnClose_Click1(object sender, System.EventArgs e) {
			btnClose_Click(sender, e);
		}

		/// <summary>
		/// Returns false only when the user cancels a per-node prompt. Every other path updates the
		/// count box and returns true.
		/// </summary>
		private bool SetQualifiedNodes() {
			// Index 0, or -1 before any choice is made, means the current selection. Other indexes
			// are passed straight through as the fixity filter, so the order of the cmbReselect
			// items must match what GetNodesWithGivenBoundaryCondition expects.
			if (cmbReselect.SelectedIndex <= 0) {
				SelectedNodeNames.Clear();
				// Nodes that are not valid in SubModel are dropped silently, without a prompt.
				foreach (DrNode n in DbScreen.Node.GetSelectedList()) {
					if (SubModel.IsValidNode(n.Name)) {
						bool doInclude = true;
						// A node with no fixed translation or rotation DOF is not a support, so
						// the user is asked per node. Cancel throws away the whole selection and
						// returns false, so the count box keeps its old value.
						if (n.DofT.IsAllFalse() && n.DofR.IsAllFalse()) {
							DialogResult dr = MessageUtil.ConfirmationCancel("Node " + n.Name + " is not a boundary node. Do you want to include this node for the calculation of boundary reactions?\r\n");
							if (dr.Equals(DialogResult.Yes)) {
								doInclude = true;
							} else if (dr.Equals(DialogResult.No)) {
								doInclude = false;
							} else {
								SelectedNodeNames.Clear();
								return false;
							}
						}

						if (doInclude) {
							SelectedNodeNames.Add(n.Name);
						}
					}
				}
			} else {
				// The filtered branch asks no questions and shows nothing about nodes that fail
				// the filter.
				SelectedNodeNames = DbScreen.Node.GetNodesWithGivenBoundaryCondition(cmbReselect.SelectedIndex);
			}
			txtNoOfMembers.Text = SelectedNodeNames.Count.ToString();
			return true;
		}

		private bool processData() {
			// The pst file check in IsDataGood runs as part of this, before any node or step is
			// read.
			if (!IsDataGoodAfterReinitialize()) {
				return false;
			}
			if (SelectedNodeNames.Count == 0) {
				MessageBox.Show("Select a node first.");
				return false;
			}
			bool isGood = true;
			// The decimal spin values are cast to int. Both start from the NumericUpDown default
			// of zero decimal places, so they hold whole numbers.
			startsn = (int)nudFirstLoadStep.Value;
			endsn = (int)nudLastLoadStep.Value;
			// There is no check that first <= last. A reversed range gives zero or negative sizes
			// and fails inside SetXData or SetYData, where the catch turns it into a message.
			noOfSteps = endsn - startsn + 1;
			try {
				SetXData();
				SetYData();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Unable to process the result");
				isGood = false;
			}

			return isGood;
		}

		/// <summary>
		/// The deck node name and deck direction are passed every time, but they only matter when
		/// the x type is 2 (deck displacement).
		/// </summary>
		private void SetXData() {
			int xType = GetXType();
			int checkDeckDof = getCheckDeckDof();
			xData = GetXData(xType, startsn, endsn, cmbDeckNode.Text, checkDeckDof);
		}

		/// <summary>
		/// Splits members into those whose group saves results and those without usable data.
		/// Contains checks keep each name once, and the method returns only the names that have
		/// data.
		/// </summary>
		private ArrayList GetMembersWithData(ArrayList selectedMembersAll) {
			ArrayList selectedMembers_NoData = new ArrayList();
			ArrayList selectedMembers_WithData = new ArrayList();
			foreach (Entity e in selectedMembersAll) {
				// The group is looked up by the name derived from the member name. A member with
				// no matching group is counted as having no data.
				String gn = GroupBase.GetGroupNameWithDash(e.Name);
				if (DbStatic.Group.Get(gn)) {
					// Only groups saving results (SaveResults == 1) have force data. The other
					// members are listed in the message and left out of the sums.
					if (((MemberGroup)(DrGroup)DbStatic.Group.ODr).SaveResults == 1) {
						if (!selectedMembers_WithData.Contains(e.Name)) {
							selectedMembers_WithData.Add(e.Name);
						}
					} else {
						if (!selectedMembers_NoData.Contains(e.Name)) {
							selectedMembers_NoData.Add(e.Name);
						}
					}
				} else {
					if (!selectedMembers_NoData.Contains(e.Name)) {
						selectedMembers_NoData.Add(e.Name);
					}
				}
			}
			// msg starts as null so that a null check after both tests tells whether either
			// message was added. String += on null yields just the added text.
			string msg = null;
			if (selectedMembers_NoData.Count > 0) {
				msg += "Because group force data are not saved, the results do not include the forces from the following members: " + StringUtil.GetNameListString(selectedMembers_NoData, ", ") + ".\r\n";
			}
			if (selectedMembers_WithData.Count == 0) {
				msg += "No qaulified members are found for the calculation of the boundary reactions.";
			}
			if (msg != null) {
				MessageBox.Show(msg);
			}
			return selectedMembers_WithData;
		}

		/// <summary>
		/// Copies the raw reactions from GetForces into yData, scaling each column to display
		/// units.
		/// </summary>
		private void SetYData() {
			float[,] result = GetForces();

			// When no forces come back, the caught exception stops toTable before it builds a
			// table.
			if (result == null) throw new Exception("No force data are found for the selected nodes and load steps.");

			// This is the same count as noOfSteps in processData, recomputed from startsn and
			// endsn set there. SetYData must therefore run after processData assigns them.
			int no_sn = endsn - startsn + 1;
			int no_nd = SelectedNodeNames.Count * 6;
			// Rows are load steps from startsn to endsn, and columns are six per node in
			// SelectedNodeNames order. For example, 2 nodes over steps 3..5 give a 3 x 12 array.
			yData = new float[no_sn, no_nd];
			int c = 0;
			foreach(String nodeName in SelectedNodeNames){
				for (int dof = 1; dof <= 6; dof++) {
					// Each of the six dofs has its own multiplier, so force and moment columns
					// convert separately.
					float mutiplier = (float)(GetForceMultiplier(dof));
					for (int r = 0; r < no_sn; r++) {
						// This assumes GetForces returns at least no_sn rows and the same column
						// order as the loop here, node by node with dof 1..6. Reordering either
						// side misaligns the columns and the names2 headers built in toTable.
						yData[r, c] = result[r, c] * mutiplier;
					}
					c++;
				}
			}
		}

		/// <summary>
		/// The four collections start empty and are read after the call, so the code expects
		/// GetBrNodeForces to fill them. The returned array is passed back unchanged.
		/// </summary>
		private float[,] GetForces() {
			
			ArrayList latestMemberForcesWithinRange = new ArrayList();
			ArrayList latestMemberForces_NoData = new ArrayList();
			SortedList latestMemberAllForces = new SortedList();
			SortedList memberGlobalForces = new SortedList();

			float[,] result = DbScreen.GetBrNodeForces(SelectedNodeNames, startsn, endsn
				, chkDebug.Checked
				, latestMemberForcesWithinRange
				, latestMemberForces_NoData
				, latestMemberAllForces
				, memberGlobalForces
				, DbScreen.LoadCaseEditMacro
				);


			foreach (string nodeName in SelectedNodeNames) {
				// This only warns and does not exclude the node. Its reaction is still the sum of
				// the other connected element forces.
				if (DbQuadElem.isNodeUsedBy(nodeName) != null) {
					MessageBox.Show("Node " + nodeName + " is connected a plate element. The results for this node may not be accurate.\r\n");
				}

				// This reassignment runs once per node but always over the same list, so
				// MemberWithData ends as the last result. Each pass can also show the same message
				// box again.
				MemberWithData = GetMembersWithData(latestMemberForcesWithinRange);
			}

			// The debug output opens two extra tables before the reaction table, one with local
			// forces and one with global forces per member.
			if (chkDebug.Checked) {
				string subTitle = "//Member Local Forces";
				int no = latestMemberAllForces.Count;

				string[] names0 = new string[6];
				// The unit strings end in ")" so that they close the parenthesis opened in the
				// first label of each group. An example is "Fx(" followed by the force unit and
				// ")".
				string forceUnit = Unit.GetForceUnit() + ")";
				string momentUnit = Unit.GetMomentUnit() + ")";
				names0[0] = "Axail_Force(" + forceUnit;
				names0[1] = "Shear2";
				names0[2] = "Shear3";
				names0[3] = "Torsion(" + momentUnit;
				names0[4] = "Moment22";
				names0[5] = "Moment33";

				// The same names1 and data arrays are reused for the global table. They are sized
				// from latestMemberAllForces, so memberGlobalForces must not hold more keys than
				// that.
				string[] names1 = new string[no];
				string[,] data = new string[no, 6];
				int i = 0;
				// These multipliers come from Unit and are applied here to the debug values. The
				// reaction columns instead use the per-dof GetForceMultiplier.
				float forceMuilplier = (float)Unit.GetForceMultiplier();
				float momentMuilplier = (float)Unit.GetMomentMultiplier();
				foreach (string memberName in latestMemberAllForces.GetKeyList()) {
					Double6D forceDatum = (Double6D)latestMemberAllForces[memberName];

					names1[i] = memberName;
					// Columns 0..2 are forces and 3..5 are moments, so each group gets its own
					// unit multiplier.
					for (int c = 0; c < 3; c++) {
						data[i, c] = (forceDatum.Data[c] * forceMuilplier).ToString();
					}
					for (int c = 3; c < 6; c++) {
						data[i, c] = (forceDatum.Data[c] * momentMuilplier).ToString();
					}

					i++;
				}
				string name2title = "//MemberName-LS#";
				FrmViewTable frm0 = new FrmViewTable(names1, data, name2title, names0, subTitle);
				frm0.ToTable();

				subTitle = "//Member global forces in kip and ft";
				names0[0] = "Fx(" + forceUnit;
				names0[1] = "Fy";
				names0[2] = "Fz";
				names0[3] = "Mx(" + momentUnit;
				names0[4] = "My";
				names0[5] = "Mz";
				i = 0;
				// Keys come from a SortedList, so rows appear in sorted member-name order and not
				// in the order of the local table.
				foreach (string memberName in memberGlobalForces.GetKeyList()) {
					Double6D forceDatum = (Double6D)memberGlobalForces[memberName];

					names1[i] = memberName;
					for (int c = 0; c < 3; c++) {
						data[i, c] = (forceDatum.Data[c] * forceMuilplier).ToString();
					}
					for (int c = 3; c < 6; c++) {
						data[i, c] = (forceDatum.Data[c] * momentMuilplier).ToString();
					}

					i++;
				}
				name2title = "//MemberName-LS#";
				FrmViewTable frm1 = new FrmViewTable(names1, data, name2title, names0, subTitle);
				frm1.ToTable();

			}

			return result;
		}


		/// <summary>
		/// Deck DOF 1, 2 and 3 correspond to X, Y and Z. X is the default when neither Y nor Z is
		/// checked.
		/// </summary>
		private int getCheckDeckDof() {
			int checkDeckDof = 1;

			if (this.radY2.Checked) {
				checkDeckDof = 2;
			} else if (this.radZ2.Checked) {
				checkDeckDof = 3;
			}

			return checkDeckDof;
		}



		/// <summary>
		/// 0 is load step, 1 is time and 2 is deck displacement. These codes go to GetXData,
		/// GetXLabel, GetXUnit and GetXHeader.
		/// </summary>
		private int GetXType() {
			int result = 0;

			if (radTime.Checked) {
				result = 1;
			} else if (radDeckDisp.Checked) {
				result = 2;
			}

			return result;
		}

		/// <summary>
		/// The deck node and direction controls are shown only while the deck displacement axis is
		/// chosen.
		/// </summary>
		private void radDeckDisp_CheckedChanged(object sender, System.EventArgs e) {
			if (radDeckDisp.Checked) {
				grpDeckDispl.Visible = true;
			} else {
				grpDeckDispl.Visible = false;
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e) {
			toTable();
		}

		/// <summary>
		/// processData must succeed before xData, yData and MemberWithData are read here. On
		/// failure it has already shown a message, so this returns silently.
		/// </summary>
		private void toTable() {

			if (!processData()) {
				return;
			}

			int xType = GetXType();
			string xLabel = GetXLabel(xType, cmbDeckNode.Text, getCheckDeckDof());
			string xUnit = GetXUnit(xType);

			string subTitle;
			subTitle = "//Boundary Reactions " + Unit.GetCurrentUnits()
				+ " for Nodes " + StringUtil.GetNameListString(SelectedNodeNames, ", ")
				+ " from Members " + StringUtil.GetNameListString(MemberWithData, ", ");
	
			// There are six column names per node, in the same node and dof order as yData.
			string[] names2= new string[SelectedNodeNames.Count * 6];
			// The headers pair each node name with a global dof label.
			int i = 0;
			foreach (string nodeName in SelectedNodeNames) {
				for (int dof = 1; dof <= 6; dof++) {
					names2[i] = nodeName + "-" + FrmResultsBase.Get6GlobalDofLabel(dof);
					i++;
				}
			}

			// The x column header depends on the axis type. For deck displacement it also takes
			// the deck node name.
			string xtitle = "//" + GetXHeader(xType, cmbDeckNode.Text);
			FrmViewTable frm = new FrmViewTable(xData, yData, xtitle, names2, subTitle, "");
			frm.ToTable();

		}


		/// <summary>
		/// The pst check runs only after the base checks pass, so a base failure returns false
		/// without running it.
		/// </summary>
		protected override bool IsDataGood() {
			if (base.IsDataGood()) {
				// guaranteed that a pst file exists, but not guarantees that it is generated at the current load case status.
				if (!LoadCaseUtil.CanProcessPstFile())
					return false;

				return true;
			}

			return false;
		}

		/// <summary>
		/// Unit changes and load case changes are tracked separately. A unit change only updates
		/// the length label, while a load case change also resets the step range. Passing always as
		/// true forces both updates.
		/// </summary>
		public override void RefreshData(bool always) {
			bool needToChange = always;
			if (IsUnitChanged()) {
				RenewUnit();
				needToChange = true;
			}
			if (needToChange) {
				lblLengthUnits.Text = Unit.GetLengthUnit();
			}

			needToChange = always;
			if (IsLoadCaseChanged()) {
				RenewLoadCaseName();
				SubModel = DbScreen.LoadCaseEditMacro.GetSubModel();
				needToChange = true;
			}
			// do changes in both intial load and LoadCase changed.
			if (needToChange) {
				lblLcName.Text = CurrentLoadCaseName;
				NeedToReprocess();
				// For example, with MaxLoadStep 20 and a last step of 0, the condition below sets
				// both spin boxes to 20, giving a one-row table for step 20.
				txtMaximum.Text = MaxLoadStep.ToString();

				nudFirstLoadStep.Maximum = MaxLoadStep;
				nudLastLoadStep.Maximum = MaxLoadStep;
				// When the last step is out of range, or still 0 with results available, both
				// bounds jump to the final step. The default range then covers a single step.
				if (nudLastLoadStep.Value > MaxLoadStep || nudLastLoadStep.Value == 0 && MaxLoadStep > 0) {
					nudLastLoadStep.Value = MaxLoadStep;
					nudFirstLoadStep.Value = MaxLoadStep;
				}
			}

		}

		/// <summary>
		/// RefreshData runs first so that SubModel and the step bounds are current before any nodes
		/// are chosen.
		/// </summary>
		private void FrmBoundaryNodeReactions_Load(object sender, System.EventArgs e) {
			RefreshData(true);

			// This runs while cmbReselect.SelectedIndex is still -1, so the initial list comes
			// from the current selection even though the combo is then set to the last item.
			SetQualifiedNodes();
			// The deck node list is filled once here and is not rebuilt when the load case
			// changes.
			cmbDeckNode.Items.AddRange(DbScreen.Node.GetEntityNames());

			// Setting Text instead of Value leaves Value unchanged until the control validates.
			this.nudLastLoadStep.Text = MaxLoadStep.ToString();
			cmbReselect.SelectedIndex = cmbReselect.Items.Count - 1;
		}

		private void btnRefresh_Click(object sender, System.EventArgs e) {
			RefreshData(true);
		}

		/// <summary>
		/// Lists the nodes currently held in SelectedNodeNames, which may differ from the viewport
		/// selection after a filtered reselect.
		/// </summary>
		private void btnShow_Click(object sender, System.EventArgs e) {
			MessageBox.Show(StringUtil.GetNameListString(SelectedNodeNames, ", "), "Selected Nodes");
		}

		/// <summary>
		/// This rebuilds SelectedNodeNames from the option chosen in cmbReselect. The combo's own
		/// change does nothing until this button is pressed.
		/// </summary>
		private void btnReselect_Click(object sender, System.EventArgs e) {
			SetQualifiedNodes();
		}
	}
}
