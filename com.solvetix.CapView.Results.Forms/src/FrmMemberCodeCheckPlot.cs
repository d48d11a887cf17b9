/*
 * Plots, tabulates and reports utilization ratios (UR) over a range of load steps for a typed list
 * of members, brace joint ends or joints, and the mode is fixed at construction by JointIRCC. Load
 * reads the code-check configuration, sets the allowed load step range and fills the deck node
 * list. Plot and Table both call processData, which fills yData from result files cached on
 * DbScreen and xData from GetXData, and then pass both arrays to a plot or table window. yData is
 * read again only when the list, step range, mode, load case, unit or member end has changed since
 * the last read. The short and detailed reports compute member results through PerformCodeCheck or
 * read AISC text files, then warn about names that produced no rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Summary description for FrmMemberCodeCheckPlot.
	/// </summary>
	public class FrmMemberCodeCheckPlot : FrmLoadStepBase
	{

		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.Container components = null;
		
		private System.Windows.Forms.Label lbFirstlLoadStep;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtMaximum;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnApply;
		/// <summary>
		/// Holds the parent given to the constructor. It stays null with the default constructor,
		/// so Load will not close the form and CheckAndShow shows it with no owner.
		/// </summary>
		private System.Windows.Forms.Form frmCapView;
		private System.Windows.Forms.Label lblList;
		private System.Windows.Forms.Button btnSave;
		/// <summary>
		/// These are protected so that subclasses overriding the Plot and Table handlers can read
		/// the chosen step range.
		/// </summary>
		protected System.Windows.Forms.NumericUpDown nudFirstLoadStep;
		protected System.Windows.Forms.NumericUpDown nudLastLoadStep;
		private System.Windows.Forms.Label lblLastLoadStep;
		private System.Windows.Forms.RadioButton radLoadStep2;
		private System.Windows.Forms.RadioButton radDeckDisp;
        protected System.Windows.Forms.GroupBox grpDeckDispl;
        protected System.Windows.Forms.GroupBox grpXFuntion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton radZ2;
		private System.Windows.Forms.RadioButton radY2;
		private System.Windows.Forms.RadioButton radX2;
		private System.Windows.Forms.RadioButton radTime;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.ComboBox cmbDeckNode;
		private System.Windows.Forms.Label lblEnd;
		private System.Windows.Forms.ComboBox cmbEnd;
		protected System.Windows.Forms.TextBox txtList;
		private System.Windows.Forms.Button btnDetailedR;
		private System.Windows.Forms.Button btnShortR;
		private System.Windows.Forms.Label lblLoadDescription;

        /// <summary>
        /// Starting at -1, which differs from the index 0 that Load selects, makes the first
        /// SetYData call always read the files.
        /// </summary>
        private int endPrevious = -1;  //forces plot
        //Has to check what member end is selected if it does not change then there 
        //no need to re-read the data
        private int JointIRCC = 0;
        //Use 0 for the member code check and 1 for brace joint code check
        //-1 for joint code check.
        private FileCodeCheckConfiguration ConfFile;
        /// <summary>
        /// Created in Load and used only by GetJointIRList, so the joint reports depend on Load
        /// having finished.
        /// </summary>
        private PerformCodeCheck PerformCC;
        /// <summary>
        /// Converted from the configuration's joint code in Load. It is passed to the joint report
        /// builders and to ProcessSelectedMembers.
        /// </summary>
        private int JointCodeCheckCode;

        /// <summary>
        /// These arrays together define the plot data
        /// </summary>
		private float[] xData;
		/// <summary>
		/// Rows are load steps counted from startsn and columns follow the order of the name list.
		/// For example, steps 3 to 7 for two members give a 5 x 2 array.
		/// </summary>
		private float[,] yData;

        /// <summary>
        /// Leaves frmCapView null and JointIRCC at 0, so the form runs in member mode with an empty
        /// list.
        /// </summary>
        public FrmMemberCodeCheckPlot()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// This method is called by CapView.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="jointIRCC"></param>
        public FrmMemberCodeCheckPlot(System.Windows.Forms.Form parent,
            int jointIRCC) : base(parent)
        {
            // The controls exist only after InitializeComponent, so it must run before txtList is
            // filled.
            InitializeComponent();
            frmCapView = parent;
            JointIRCC = jointIRCC;
            // Modes 0 (member) and 1 (brace joint) start from the selected member list. Every
            // other value, including -1, starts from the selected node list.
            if(JointIRCC == 0 || JointIRCC == 1)
            {
                txtList.Text = DbScreen.GenericMember.GetSelectedListName();
            }
            else
            {
                txtList.Text = DbScreen.Node.GetSelectedListName();
            }

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here, and only on an explicit Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.cmbEnd = new System.Windows.Forms.ComboBox();
			this.lblEnd = new System.Windows.Forms.Label();
			this.btnDetailedR = new System.Windows.Forms.Button();
			this.btnShortR = new System.Windows.Forms.Button();
			this.lblLoadDescription = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).BeginInit();
			this.grpXFuntion.SuspendLayout();
			this.grpDeckDispl.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbFirstlLoadStep
			// 
			this.lbFirstlLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbFirstlLoadStep.Location = new System.Drawing.Point(8, 85);
			this.lbFirstlLoadStep.Name = "lbFirstlLoadStep";
			this.lbFirstlLoadStep.Size = new System.Drawing.Size(107, 23);
			this.lbFirstlLoadStep.TabIndex = 1;
			this.lbFirstlLoadStep.Text = "First CC Load Step:";
			this.lbFirstlLoadStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblList
			// 
			this.lblList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblList.Location = new System.Drawing.Point(8, 8);
			this.lblList.Name = "lblList";
			this.lblList.Size = new System.Drawing.Size(88, 23);
			this.lblList.TabIndex = 2;
			this.lblList.Text = "Member List:";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(8, 149);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(108, 23);
			this.label4.TabIndex = 3;
			this.label4.Text = "Max. CC Load Step:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(24, 465);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(236, 25);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "&Done";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click1);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.Location = new System.Drawing.Point(24, 433);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(110, 25);
			this.btnApply.TabIndex = 5;
			this.btnApply.Text = "&Plot";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.Location = new System.Drawing.Point(152, 433);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(108, 25);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "&Table";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtList
			// 
			this.txtList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtList.Location = new System.Drawing.Point(85, 8);
			this.txtList.Multiline = true;
			this.txtList.Name = "txtList";
			this.txtList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtList.Size = new System.Drawing.Size(195, 61);
			this.txtList.TabIndex = 9;
			// 
			// nudFirstLoadStep
			// 
			this.nudFirstLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.nudFirstLoadStep.Location = new System.Drawing.Point(122, 85);
			this.nudFirstLoadStep.Name = "nudFirstLoadStep";
			this.nudFirstLoadStep.Size = new System.Drawing.Size(158, 20);
			this.nudFirstLoadStep.TabIndex = 10;
			this.nudFirstLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMaximum
			// 
			this.txtMaximum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtMaximum.Location = new System.Drawing.Point(122, 149);
			this.txtMaximum.Name = "txtMaximum";
			this.txtMaximum.ReadOnly = true;
			this.txtMaximum.Size = new System.Drawing.Size(142, 20);
			this.txtMaximum.TabIndex = 11;
			this.txtMaximum.Text = "0";
			this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nudLastLoadStep
			// 
			this.nudLastLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.nudLastLoadStep.Location = new System.Drawing.Point(122, 117);
			this.nudLastLoadStep.Name = "nudLastLoadStep";
			this.nudLastLoadStep.Size = new System.Drawing.Size(158, 20);
			this.nudLastLoadStep.TabIndex = 14;
			this.nudLastLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLastLoadStep
			// 
			this.lblLastLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblLastLoadStep.Location = new System.Drawing.Point(9, 117);
			this.lblLastLoadStep.Name = "lblLastLoadStep";
			this.lblLastLoadStep.Size = new System.Drawing.Size(107, 23);
			this.lblLastLoadStep.TabIndex = 13;
			this.lblLastLoadStep.Text = "Last CC Load Step:";
			this.lblLastLoadStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpXFuntion
			// 
			this.grpXFuntion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.grpXFuntion.Controls.Add(this.radTime);
			this.grpXFuntion.Controls.Add(this.radDeckDisp);
			this.grpXFuntion.Controls.Add(this.radLoadStep2);
			this.grpXFuntion.Location = new System.Drawing.Point(8, 281);
			this.grpXFuntion.Name = "grpXFuntion";
			this.grpXFuntion.Size = new System.Drawing.Size(267, 57);
			this.grpXFuntion.TabIndex = 20;
			this.grpXFuntion.TabStop = false;
			this.grpXFuntion.Text = "As a function of:";
			// 
			// radTime
			// 
			this.radTime.Location = new System.Drawing.Point(85, 24);
			this.radTime.Name = "radTime";
			this.radTime.Size = new System.Drawing.Size(48, 16);
			this.radTime.TabIndex = 2;
			this.radTime.Text = "Time";
			// 
			// radDeckDisp
			// 
			this.radDeckDisp.Location = new System.Drawing.Point(143, 24);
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
			this.grpDeckDispl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.grpDeckDispl.Controls.Add(this.cmbDeckNode);
			this.grpDeckDispl.Controls.Add(this.label2);
			this.grpDeckDispl.Controls.Add(this.label1);
			this.grpDeckDispl.Controls.Add(this.radZ2);
			this.grpDeckDispl.Controls.Add(this.radY2);
			this.grpDeckDispl.Controls.Add(this.radX2);
			this.grpDeckDispl.Location = new System.Drawing.Point(8, 338);
			this.grpDeckDispl.Name = "grpDeckDispl";
			this.grpDeckDispl.Size = new System.Drawing.Size(267, 79);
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
			this.cmbDeckNode.Size = new System.Drawing.Size(155, 21);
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
			this.radZ2.Location = new System.Drawing.Point(207, 48);
			this.radZ2.Name = "radZ2";
			this.radZ2.Size = new System.Drawing.Size(33, 24);
			this.radZ2.TabIndex = 24;
			this.radZ2.Text = "Z";
			// 
			// radY2
			// 
			this.radY2.Location = new System.Drawing.Point(152, 48);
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
			this.btnSelect.Location = new System.Drawing.Point(9, 32);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(64, 23);
			this.btnSelect.TabIndex = 22;
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// cmbEnd
			// 
			this.cmbEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEnd.Items.AddRange(new object[] {
														"I End",
														"J End"});
			this.cmbEnd.Location = new System.Drawing.Point(144, 241);
			this.cmbEnd.MaxDropDownItems = 30;
			this.cmbEnd.Name = "cmbEnd";
			this.cmbEnd.Size = new System.Drawing.Size(128, 21);
			this.cmbEnd.Sorted = true;
			this.cmbEnd.TabIndex = 30;
			// 
			// lblEnd
			// 
			this.lblEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblEnd.Location = new System.Drawing.Point(16, 241);
			this.lblEnd.Name = "lblEnd";
			this.lblEnd.Size = new System.Drawing.Size(96, 23);
			this.lblEnd.TabIndex = 29;
			this.lblEnd.Text = "Member End";
			this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDetailedR
			// 
			this.btnDetailedR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDetailedR.Location = new System.Drawing.Point(12, 202);
			this.btnDetailedR.Name = "btnDetailedR";
			this.btnDetailedR.Size = new System.Drawing.Size(120, 25);
			this.btnDetailedR.TabIndex = 32;
			this.btnDetailedR.Text = "Detailed Report";
			this.btnDetailedR.Click += new System.EventHandler(this.btnDetailedR_Click);
			// 
			// btnShortR
			// 
			this.btnShortR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnShortR.Location = new System.Drawing.Point(144, 202);
			this.btnShortR.Name = "btnShortR";
			this.btnShortR.Size = new System.Drawing.Size(127, 25);
			this.btnShortR.TabIndex = 31;
			this.btnShortR.Text = "Short Report";
			this.btnShortR.Click += new System.EventHandler(this.btnShortR_Click);
			// 
			// lblLoadDescription
			// 
			this.lblLoadDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblLoadDescription.Location = new System.Drawing.Point(8, 174);
			this.lblLoadDescription.Name = "lblLoadDescription";
			this.lblLoadDescription.Size = new System.Drawing.Size(277, 22);
			this.lblLoadDescription.TabIndex = 33;
			this.lblLoadDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmMemberCodeCheckPlot
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(289, 503);
			this.Controls.Add(this.lblLoadDescription);
			this.Controls.Add(this.btnDetailedR);
			this.Controls.Add(this.btnShortR);
			this.Controls.Add(this.cmbEnd);
			this.Controls.Add(this.lblEnd);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.grpDeckDispl);
			this.Controls.Add(this.grpXFuntion);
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
			this.Name = "FrmMemberCodeCheckPlot";
			this.Text = "Member UR Plot";
			this.Load += new System.EventHandler(this.FrmMemberCodeCheck_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).EndInit();
			this.grpXFuntion.ResumeLayout(false);
			this.grpDeckDispl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Use to simplify subclass
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click1(object sender, System.EventArgs e)
        {
            // Forwards to the inherited btnClose_Click, so subclasses share the close behaviour.
            btnClose_Click(sender, e);
        }

		/// <summary>
		/// Fills yData first and then xData. Any exception is shown to the user and makes the
		/// result false, so callers skip the plot or table. The arrays may then hold partly updated
		/// data.
		/// </summary>
		private bool processData(string[] members, int startsn, int endsn)
		{
            bool ret = true;
            try
            {
                // This call may return without reading anything when nothing has changed since the
                // previous call.
                SetYData(members, startsn, endsn);
                SetXData(startsn, endsn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Unable to process the result");
                ret = false;
            }
            return ret;
		
		}

        /// <summary>
        /// Subclass needs to override this method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">empty</param>
        protected virtual void btnApply_Click(object sender, System.EventArgs e)
        {
			// The casts drop any fraction. With integer limits and the default increment the
			// values are whole step numbers.
			int startsn = (int)nudFirstLoadStep.Value;
			int endsn	= (int)nudLastLoadStep.Value;
			// Returns the names parsed from the list text. Null or empty stops the plot before any
			// file is read.
			string[] memberNames = GetList(txtList.Text);
			if( memberNames == null || memberNames.Length == 0)
			{
				MessageBox.Show ("Error! No member names are provided.");
				return;
			}
			if (processData(memberNames, startsn, endsn))
			{	
				// The x axis type is 0 for load step, 1 for time and 2 for deck displacement. Only
				// type 2 uses the deck node and direction.
				int xType = GetXType();
				string xLabel = GetXLabel(xType, cmbDeckNode.Text, getCheckDeckDof());
				string xUnit  = GetXUnit(xType);
                string yLabel = "UR Ratio";
                string yUnit = null;
                string projectTitle = LoadCaseUtil.GetProjectTitle();
                // memberNames serve as the series names, matching the column order of yData.
                FrmShowCapViewLSPlots frmPlot = new FrmShowCapViewLSPlots(GetLoadStepArray(0), xData, yData, memberNames, getTitle(),
					xLabel, yLabel, xUnit, yUnit, projectTitle);
				frmPlot.ShowFirst(this);
                // The window is added to DbScreen.PlotList after it has been shown.
                DbScreen.PlotList.Add(frmPlot);
			}
            
		
		}

        private string getTitle()
        {
            // In brace mode the title names the end. Because cmbEnd is sorted, index 0 is "I End".
            if(JointIRCC == 1)
            {
                if(cmbEnd.SelectedIndex == 0)
                    return "Joint UR Plot for Brace I End";
                else
                    return "Joint UR Plot for Brace J End";
            }
            else if(JointIRCC == -1)
            {
                return "Joint UR Plot";
            }
            else
            {
                return "Member UR Plot";
            }
        }

		/// <summary>
		/// Maps the X, Y and Z radio buttons to 1, 2 and 3. X is checked by default, so the result
		/// is 1 unless Y or Z is chosen.
		/// </summary>
		private int getCheckDeckDof()
		{
			int ret = 1;
			if( radY2.Checked)
				ret = 2;
			else if ( radZ2.Checked)
				ret = 3;
			return ret;
		}


		protected int getCheckDof()
		{
			return cmbEnd.SelectedIndex;
		}

		private void FrmMemberCodeCheck_Load(object sender, System.EventArgs e)
		{
			// Returns before ConfFile and PerformCC are created. The form closes only when it has
			// a parent.
			if( LoadCaseUtil.CanProcessPstFile() == false)
			{
				if(frmCapView != null)  this.Close();
				return;
			}

			string lcName = LoadCaseUtil.GetLoadCaseFullName();
            // The configuration must be read before PerformCC is built from it and before the step
            // limits are taken from it.
            ConfFile = new FileCodeCheckConfiguration(lcName);
            ConfFile.Read();
            JointCodeCheckCode = CodeCheckUtil.JointCodeCheckCode(ConfFile.GetJointCodeCheckCode());
            PerformCC = new PerformCodeCheck(lcName, ConfFile);


            // In brace mode the report buttons are hidden, and their handlers also return at once
            // for this mode.
            if (JointIRCC == 1)
            {
                this.Text = "Brace Joint UR Plot";
                btnShortR.Visible = false;
                btnDetailedR.Visible = false;
            }
            else if (JointIRCC == -1)
            {
                this.Text = "Joint UR Plot";
                lblList.Text = "Joint List:";
                this.lblEnd.Visible = false;
                this.cmbEnd.Visible = false;
            }

            // MaxLoadStep is inherited and gives the number of analysis steps.
            int maxLoad = this.MaxLoadStep;

            // When an RSM force file exists, two extra steps are offered. For example, MaxLoadStep
            // 50 gives maxLoad 52 and the note "51=Gravity+RSA, 52=Gravity-RSA".
            if (LoadCaseUtil.RsmForceFileExist(LoadCaseUtil.GetLoadCaseFullName()))
            {
                maxLoad = maxLoad + 2;
                lblLoadDescription.Text = "Note: Load Step " + (MaxLoadStep + 1).ToString()
                    + "=Gravity+RSA, " + (MaxLoadStep + 2).ToString()
                    + "=Gravity-RSA";
            }

			// The configuration supplies the code-check step limits, with maxLoad passed in as the
			// upper bound it may use.
			int maxCc = ConfFile.GetLastLoadStep(maxLoad);
			int minCc = ConfFile.GetFirstLoadStep();
			txtMaximum.Text	 = maxCc.ToString();

			// Both pickers share the same limits, and txtMaximum shows the upper one.
			nudFirstLoadStep.Maximum = maxCc;
			nudLastLoadStep.Maximum = maxCc;
			nudFirstLoadStep.Minimum = minCc;
			nudLastLoadStep.Minimum = minCc;
			// Initially the range covers everything from minCc to maxCc.
			nudFirstLoadStep.Text = minCc.ToString();
			nudLastLoadStep.Text = maxCc.ToString();

			// Offers every node name as a deck node. The combo is sorted, so the order may differ
			// from the database order.
			cmbDeckNode.Items.AddRange(DbScreen.Node.GetEntityNames());
			cmbEnd.SelectedIndex = 0;	
		}


        /// <summary>
        /// This has no argument.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected virtual void btnSave_Click(object sender, System.EventArgs e)
		{
			// Follows the same path as Plot, but shows the data as a table with one column per
			// list entry.
			int startsn = (int)nudFirstLoadStep.Value;
			int endsn	= (int)nudLastLoadStep.Value;
			string[] memberNames = GetList(txtList.Text);
			if( memberNames == null || memberNames.Length == 0)
			{
				MessageBox.Show ("Error! No member names are provided.");
				return;
			}

			if (processData(memberNames, startsn, endsn))
			{	
				int xType = GetXType();
                string title = getTitle();
				string xLabel = GetXHeader(xType, cmbDeckNode.Text);
				string[] tableLabel = new string[memberNames.Length];
                // Member modes label each column with the name plus its end, such as "M12-I".
                // Joint mode labels columns as "Joint " plus the node name.
                if(JointIRCC == 0 || JointIRCC == 1)
                {
                    string endLetter = null;

                    if (cmbEnd.SelectedIndex == 0)
                        endLetter = "-I";
                    else
                        endLetter = "-J";

                    for (int i = 0; i < memberNames.Length; i++)
                        tableLabel[i] = memberNames[i] + endLetter;
                }
                else
                {
                    for (int i = 0; i < memberNames.Length; i++)
                        tableLabel[i] = "Joint " + memberNames[i];
                }

                // xData supplies the row header values and yData supplies the cells.
                FrmViewTable dispTable = new FrmViewTable(xData, yData, xLabel, tableLabel,
					title,"");
				dispTable.ShowTable(this);
			}
		}

		/// <summary>
		/// Returns the x axis code: 0 (load step, the default), 1 for time and 2 for deck
		/// displacement.
		/// </summary>
		private int GetXType()
		{
			int ret = 0;
			if(radTime.Checked)
				ret = 1;
			else if(radDeckDisp.Checked)
				ret = 2;
			return ret;
		}
       
		private void SetXData(int startsn, int endsn)
		{
			// xData is rebuilt on every call, unlike yData. The load step list for the range is
			// then cleared and refilled.
			xData = GetXData(GetXType(), startsn, endsn, 
				cmbDeckNode.Text, getCheckDeckDof());
            ClearAddLoadStepArray2List(startsn, endsn);
		}

        private void SetYData(string[] members, int startsn, int endsn)
        {
            // A null list leaves yData unchanged.
            if(members != null)
            {
                // Skips the read when nothing that affects yData has changed. For example,
                // switching only the x axis to Time and pressing Plot again reuses yData and
                // recomputes only xData.
                if(  NoDataParametersChange(
                    txtList.Text, endsn, startsn, JointIRCC,
                    CurrentLoadCaseName, Unit.GetName())
                    && endPrevious == cmbEnd.SelectedIndex)
                    return;

                // Chooses the reader by mode: 1 for brace joints, -1 for joints, and anything else
                // for members.
                if(JointIRCC == 1)
                {
                    SetYDataForBraceJointIR(members, startsn, endsn);
                }
                else if(JointIRCC == -1)
                {
                    SetYDataForJointIR(members, startsn, endsn);
                }
                else
                {
                    SetYDataForMemberIR(members, startsn, endsn);
                }

                // The parameters are recorded only after a read that did not throw, so a failed
                // read is attempted again on the next call.
                SetDataParameters(txtList.Text, endsn, startsn, 
                    JointIRCC, CurrentLoadCaseName,
                    Unit.GetName());
 
                // The member end is stored apart from the parameters because the cache check
                // compares it on its own.
                endPrevious = cmbEnd.SelectedIndex;
            }
        }

        /// <summary>
        /// Fills one column per joint by mapping every brace-end ID of that joint to the joint's
        /// column. If the control parameters cannot be read, yData keeps its zeros.
        /// </summary>
        private void SetYDataForJointIR(string[] nodes, int startsn, int endsn)
        {
            int nMem = nodes.Length;
            // Number of rows, inclusive of both ends. For example, steps 3 to 7 give 5.
            int nls = endsn - startsn + 1;
            yData = new float[nls, nMem];
            var lcName = LoadCaseUtil.GetLoadCaseFullName();
            // The reader is created once and kept on DbScreen so later calls reuse it.
            if (DbScreen.JointIrBinary == null)
            {
                DbScreen.JointIrBinary = new FileMaxJointIrBinary(lcName);
            }
            var bParameters = DbScreen.JointIrBinary.ReadControlParameters();
            SortedList memBraceId2Index = new SortedList();
            if (bParameters)
            {
                for (int i = 0; i < nMem; i++)
                {
                    var lstBraceID = DbGenericMember.GetMemberConvertedNumbers(
                        JointCodeCheckUtil.GetJoint(nodes[i]).GetBraceOnlyEndNames());

                    for (int j = 0; j < lstBraceID.Count; j++)
                    {
                        // SortedList.Add throws on a key already present. A brace shared by two
                        // listed joints therefore raises an error, which processData reports.
                        memBraceId2Index.Add(lstBraceID[j], i);
                    }
                }
                DbScreen.JointIrBinary.ReadAndSet(lcName,
                   startsn, endsn, memBraceId2Index,
                   yData
                   );
            }
        }

        /// <summary>
        /// Maps each member ID (converted to its J-end ID when the J end is chosen) to its column
        /// and lets ReadAndSet fill yData. Members whose IDs the file does not report are then
        /// listed in a warning.
        /// </summary>
        private void SetYDataForBraceJointIR(string[] members, int startsn, int endsn)
        {
            int nMem = members.Length;
            int nls = endsn - startsn + 1;
            yData = new float[nls, nMem];
            var lcName = LoadCaseUtil.GetLoadCaseFullName();
            if (DbScreen.JointIrBinary == null)
            {
                DbScreen.JointIrBinary = new FileMaxJointIrBinary(lcName);
            }
            var bParameters = DbScreen.JointIrBinary.ReadControlParameters();
            SortedList memId2Index = new SortedList();
            ArrayList memberIDsFoundInBinaryFile = null;

            if (bParameters)
            {
                var lstMemberID = DbGenericMember.GetMemberNumbers(members);
                if (cmbEnd.SelectedIndex != 0)
                {
                    lstMemberID = FileMaxJointIrBinary.Convert2JEndMemberId(lstMemberID);
                }
                for (int i = 0; i < lstMemberID.Count; i++)
                {
                    memId2Index.Add(lstMemberID[i], i);
                }
                // ReadAndSet returns the IDs it found in the file, and these are used for the
                // warning below.
                memberIDsFoundInBinaryFile = 
                    DbScreen.JointIrBinary.ReadAndSet(lcName,
                    startsn, endsn, memId2Index,
                    yData
                    );
            }
            else
            {
                // An empty found list makes every requested member appear in the warning when the
                // file's parameters cannot be read.
                memberIDsFoundInBinaryFile = new ArrayList();
            }
            //JtIrBinary file does not have all the IDs.
            //This happens when the brace is not quliefied.
            //Get IDs that does not appear this file
            var membersNotFoundInBinaryFile = new ArrayList();
            // Walks the map in sorted key order and collects entries whose ID was not reported as
            // found.
            for (int i = 0; i < memId2Index.Count; i++)
            {
                int idx = (int)memId2Index.GetKey(i);
                if (!memberIDsFoundInBinaryFile.Contains(idx))
                {
                    membersNotFoundInBinaryFile.Add(members[i]);
                }
            }
            // Chooses singular or plural wording depending on how many members are listed.
            if (membersNotFoundInBinaryFile.Count > 0)
            {
                string msg = null;
                if (membersNotFoundInBinaryFile.Count == 1)
                {
                    msg = "Member " + VectorUtil.ToDisplayString(membersNotFoundInBinaryFile)
                        + " is not a qualified brace and no joint code checks are performed for this member.";
                }
                else
                {
                    msg = "Members " + VectorUtil.ToDisplayString(membersNotFoundInBinaryFile)
                        + " are not qualified braces and no joint code checks are performed for these members.";
                }
                MessageBox.Show(msg, "Warning");
            }
        }

        /// <summary>
        /// Builds yData as the cell-by-cell maximum of up to four result files: the main member
        /// file, ASCE10, AISC and AISC 9. A file whose parameters cannot be read adds nothing. For
        /// example, 0.80 from the main file and 0.95 from the AISC file give 0.95.
        /// </summary>
        private void SetYDataForMemberIR(string[] members, int startsn, int endsn)
        {
            int nls = endsn - startsn + 1;
            var lcName = LoadCaseUtil.GetLoadCaseFullName();
            if (DbScreen.MemberIrBinary == null)
            {
                DbScreen.MemberIrBinary = new FileMaxIrBinary(lcName);
            }
            var bParameters = DbScreen.MemberIrBinary.ReadControlParameters();
            var memIDList = DbGenericMember.GetMemberNumbers(members);
            var nMem2 = memIDList.Count;

            // The column count comes from the resolved ID list rather than from members.Length.
            yData = new float[nls, nMem2];
            ArrayList memberIDsFoundInBinaryFile = new ArrayList();

            if (bParameters)
            {

                memberIDsFoundInBinaryFile = DbScreen.MemberIrBinary.ReadAndSet(lcName,
                   startsn, endsn, memIDList, cmbEnd.SelectedIndex == 0,
                   yData
                   );
            }

            // Each extra reader is built once with its own file names and then kept on DbScreen.
            if(DbScreen.ASCE10IrBinary == null)
            {
                DbScreen.ASCE10IrBinary = new FileMaxIrBinary(lcName,
                    "ASCE10CodeCheck.mem.irb",
                    "ASCE10CodeCheck.mem.irc");
            }
            var bASCE10Parameters = DbScreen.ASCE10IrBinary.ReadControlParameters();
            var memberIDsFoundInASCE10Index = new ArrayList();
            if (bASCE10Parameters)
            {
                // Reading into a separate array lets the loop below keep the larger value in each
                // cell.
                var temp = new float[nls, nMem2];
                memberIDsFoundInASCE10Index = DbScreen.ASCE10IrBinary.ReadAndSet(lcName,
                   startsn, endsn, memIDList, cmbEnd.SelectedIndex == 0,
                   temp
                   );
                for (int i = 0; i < nls; i++)
                {
                    for (int j = 0; j < nMem2; j++)
                    {
                        if (yData[i, j] < temp[i, j])
                           yData[i, j] = temp[i,j]; 
                    }
                }
            }
            if (DbScreen.AiscIrBinary == null)
            {
                DbScreen.AiscIrBinary = new FileMaxIrBinary(lcName,
                    "AiscCodeCheck.mem.irb",
                    "AiscCodeCheck.mem.irc");
            }
            var bAiscParameters = DbScreen.AiscIrBinary.ReadControlParameters();
            // The variable is reset here and from now on holds the IDs found in the AISC file. The
            // warning check below reads its contents at that point.
            memberIDsFoundInASCE10Index = new ArrayList();
            if (bAiscParameters)
            {
                var temp = new float[nls, nMem2];
                memberIDsFoundInASCE10Index = DbScreen.AiscIrBinary.ReadAndSet(lcName,
                   startsn, endsn, memIDList, cmbEnd.SelectedIndex == 0,
                   temp
                   );
                for (int i = 0; i < nls; i++)
                {
                    for (int j = 0; j < nMem2; j++)
                    {
                        if (yData[i, j] < temp[i, j])
                            yData[i, j] = temp[i, j];
                    }
                }
            }
            if (DbScreen.Aisc9IrBinary == null)
            {
                DbScreen.Aisc9IrBinary = new FileMaxIrBinary(lcName,
                    "Aisc9CodeCheck.mem.irb",
                    "Aisc9CodeCheck.mem.irc");
            }
            var bAisc9Parameters = DbScreen.Aisc9IrBinary.ReadControlParameters();
            var memberIDsFoundInAisc9Index = new ArrayList();
            if (bAisc9Parameters)
            {
                var temp = new float[nls, nMem2];
                memberIDsFoundInAisc9Index = DbScreen.Aisc9IrBinary.ReadAndSet(lcName,
                   startsn, endsn, memIDList, cmbEnd.SelectedIndex == 0,
                   temp
                   );
                for (int i = 0; i < nls; i++)
                {
                    for (int j = 0; j < nMem2; j++)
                    {
                        if (yData[i, j] < temp[i, j])
                            yData[i, j] = temp[i, j];
                    }
                }
            }

            //Give user some information. Two binary files
            //may not have the same set of members. Joint code check may
            //not be performed on a member end, This may not generate an error.
            //But it has to be reported to user.
            var membersNotFoundInBinaryFile = new ArrayList();
            // A member is reported when its ID appears neither in memberIDsFoundInBinaryFile nor
            // in the current contents of memberIDsFoundInASCE10Index.
            for (int i = 0; i < memIDList.Count; i++)
            {
                int idx = (int)memIDList[i];
                if (!memberIDsFoundInBinaryFile.Contains(idx)
                    && !memberIDsFoundInASCE10Index.Contains(idx))
                {
                    membersNotFoundInBinaryFile.Add(members[i]);
                }
            }
            if (membersNotFoundInBinaryFile.Count > 0)
            {
                string msg = null;
                if (membersNotFoundInBinaryFile.Count == 1)
                {
                    msg = "No code check data are found for member "
                        + VectorUtil.ToDisplayString(membersNotFoundInBinaryFile) + ".";
                }
                else
                {
                    msg = "No code check data are found for members " + VectorUtil.ToDisplayString(membersNotFoundInBinaryFile) + ".";
                }
                MessageBox.Show(msg, "Warning");
            }

        }

        /// <summary>
        /// The deck node and direction group is visible only while deck displacement is the chosen
        /// x axis.
        /// </summary>
        private void radDeckDisp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radDeckDisp.Checked)
				grpDeckDispl.Visible = true;
			else
				grpDeckDispl.Visible = false;
		}

		/// <summary>
		/// Opens a modal picker seeded with the current list. A null result leaves the text
		/// unchanged.
		/// </summary>
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			FrmSelectMember frm = new FrmSelectMember(this.txtList.Text);
			frm.ShowDialog();
			if(frm.MemberListString != null) 
				this.txtList.Text = frm.MemberListString;
		}

		/// <summary>
		/// Runs on SelectedValueChanged. Text that is not a known node is reported and cleared.
		/// </summary>
		private void cmbDeckNode_Validating(object sender, System.EventArgs e)
		{
			if(!DbScreen.Node.Contains(cmbDeckNode.Text))
			{
				MessageBox.Show(cmbDeckNode.Text+"is not a valid node.", 
					"Invalid Data");
				cmbDeckNode.Text = null;	
			}		
		}

		/// <summary>
		/// Shows the form only when a load case is selected and the list is not empty. Otherwise it
		/// explains why and returns Cancel.
		/// </summary>
		public override DialogResult CheckAndShow()
		{
			DialogResult ret = DialogResult.Cancel;
			if( !this.isLoadCaseSelected() ) return ret;	
			if(txtList.Text == null || txtList.Text.Length == 0)
			{
                if (JointIRCC == 0 || JointIRCC == 1)
                {
                    MessageBox.Show("No members are selected. "
                    + "Please use the <Shift> Left Mouse button to select member.",
                    "Action Order Error!");
                }
                else
                {
                    MessageBox.Show("No joints are selected. "
                        + "Please use the <Shift> Left Mouse button to select a joint node.",
                    "Action Order Error!");
                }
                return ret;
			}
			return ret = this.ShowDialog(frmCapView);
		}

		/// <summary>
		/// Exceptions from the report are shown through MessageUtil.BadData instead of propagating.
		/// </summary>
		private void btnShortR_Click(object sender, System.EventArgs e)
		{

            try
            {
                ProcessShortReport();
            }
            catch (Exception ex)
            {
                MessageUtil.BadData(ex.Message);
            }
		}

        /// <summary>
        /// To oblige the VB6 style code.
        /// </summary>
        private void ProcessShortReport()
        {
            // Brace joint mode has no short report.
            if (JointIRCC == 1)
            {
                return;
            }

            if (JointIRCC == -1)
            {
                // GetJointIRList warns about unqualified nodes before returning results for the
                // rest.
                var joints = GetJointIRList();
                var chordList = JointShortReportObject.GetJointIRMaxList(joints, JointCodeCheckCode);
                 FrmViewTable frmTable = new FrmViewTable(chordList,
                    new string[] { "Joint", "Max. Um/UR", "Chord", "Step", "Brace", "Eq. Type", "Case" },
                    "CAP Max Joint Um/IR Short Report for load steps between "
                    + nudFirstLoadStep.Value.ToString()
                    + " and " + nudLastLoadStep.Value.ToString());
                frmTable.ShowTable(this);
                return;
            }

			string lcName = LoadCaseUtil.GetLoadCaseFullName();
			string[] memberNames = GetList(txtList.Text);
			if( memberNames == null || memberNames.Length == 0)
			{
				MessageBox.Show ("Error! No member names are provided.");
				return;
			}

			int startsn = (int)nudFirstLoadStep.Value;
			int endsn = (int)nudLastLoadStep.Value;
			// Only qualified members are passed to PerformCodeCheck. The remaining names are
			// looked up in the AISC files below.
			ArrayList qualifiedMembers = PerformCodeCheck.GetQualifiedMembers(memberNames);
			ArrayList irList = GetMemberIRList(lcName, startsn, endsn, qualifiedMembers);
            if(irList.Count > 0)
            {
                // Builds one row per member-end from the detailed rows.
                ArrayList list = MemberShortReportObject.GetMemberIRMaxList(irList.ToArray(), 13);
                FrmViewTable frmTable = new FrmViewTable(list,
                    new string[] { "Member-End", "Max_Um/UR", "Step_No", "Cntrl_Eq", "Case" },
                    "CAP Max Member UR Report for load steps between "
                    + nudFirstLoadStep.Value.ToString()
                    + " and " + nudLastLoadStep.Value.ToString());
                frmTable.ShowTable(this);
            }
            // names tracks members not yet covered by any report. Entries are removed as each
            // source finds them, and whatever is left is reported as not qualified.
            var names = this.ToArrayList(memberNames);
            RemoveNamesThatExistIn(names, qualifiedMembers);
            //AISC Spec report:
            var aiscQList = GetMemberAiscIrShortList(lcName, 
                "AiscCodeCheckMemIrShort.txt", 
                startsn, endsn, 
                memberNames);
            // Each MaxIrLoc becomes a five-element row, and its member is crossed off names.
            if (aiscQList.Count > 0)
            {
                //converting list to 5-elements presentation
                ArrayList list = new ArrayList();
                foreach (MaxIrLoc irLoc in aiscQList)
                {

                    list.Add(irLoc.ToShortReportArray());
                    //remove name
                    if (names.Contains(irLoc.MemberName))
                    {
                        names.Remove(irLoc.MemberName);
                    }
                }
                FrmViewTable frmTableAisc = new FrmViewTable(
                    list,
                    new string[] { "Member_Name", "Max_Um/UR", "Step_No", "Cntrl_Eq", "Loc_Ratio" },
                    "CAP Max Member UR (AISC 2010) Report for load steps between "
                    + nudFirstLoadStep.Value.ToString()
                    + " and " + nudLastLoadStep.Value.ToString());
                frmTableAisc.ShowTable(this);
            }

            // Same as the AISC 2010 block, but for the AISC 1989 short file.
            var aisc9QList = GetMemberAiscIrShortList(lcName, 
                "Aisc9CodeCheckMemIrShort.txt", 
                startsn, endsn, 
                memberNames);
            if (aisc9QList.Count > 0)
            {
                //converting list to 5-elements presentation
                ArrayList list = new ArrayList();
                foreach (MaxIrLoc irLoc in aisc9QList)
                {

                    list.Add(irLoc.ToShortReportArray());
                    //remove name
                    if (names.Contains(irLoc.MemberName))
                    {
                        names.Remove(irLoc.MemberName);
                    }
                }
                FrmViewTable frmTableAisc = new FrmViewTable(
                    list,
                    new string[] { "Member_Name", "Max_Um/UR", "Step_No", "Cntrl_Eq", "Loc_Ratio" },
                    "CAP Max Member Um/UR (AISC 1989) Report for load steps between "
                    + nudFirstLoadStep.Value.ToString()
                    + " and " + nudLastLoadStep.Value.ToString());
                frmTableAisc.ShowTable(this);
            }
            // For example, two leftover names A and B give "Members (A,B) are not qualified…",
            // while one name A gives "Member A is not qualified…".
            if(names.Count > 0)
            {
                string msg = " not qualified for member code checks and their results will not be shown.";
                if (names.Count > 1)
                {
                    msg = "Members (" + StringUtil.GetNameListString(names, ",") + ")"
                        + " are" + msg;
                }
                else
                {
                    msg = "Member " + names[0]?.ToString()
                        + " is" + msg;
                }

                MessageBox.Show(msg, "Warning");
            }
        }

        /// <summary>
        /// Returns an array to make caller's code simpler
        /// </summary>
        /// <param name="names"></param>
        /// <returns></returns>
        public ArrayList ToArrayList(string[] names)
        {
            // Copies in order and keeps duplicates.
            ArrayList al = new ArrayList();
            foreach(string name in names)
            {
                al.Add(name);
            }
            return al;
        }

        /// <summary>
        /// Remove all names that exist in members
        /// </summary>
        /// <param name="names"></param>
        /// <param name="members"></param>
        public void RemoveNamesThatExistIn(ArrayList names, ArrayList members)
        {
            // ArrayList.Remove removes only the first match, so a name typed twice leaves one copy
            // behind.
            foreach(DrGenericMember member in members)
            {
                if (names.Contains(member.Name))
                {
                    names.Remove(member.Name);
                }
            }
        }

        /// <summary>
        /// Returns an ArrayList of draw-ready members
        /// whose sections suit the applicable type.
        /// </summary>
        /// <param name="applicableType"></param>
        /// <param name="memberNames"></param>
        /// <returns></returns>
        public ArrayList GetQualifiedAiscMembers(int applicableType, string[] memberNames)
        {
            // Keeps only the members that GetMemberWithAiscSectionTypes accepts, in input order.
            ArrayList ret = new ArrayList();
            foreach (string memberName in memberNames)
            {
                DrGenericMember mem = GetMemberWithAiscSectionTypes(
                    applicableType, memberName);
                if (mem != null)
                {
                    ret.Add(mem);
                }
            }
            return ret;
        }
        /// <summary>
        /// Loads the named member and returns DbScreen.GenericMember.GenMember when it passes the
        /// check, otherwise null. For applicableType 0 or 1 the member must be selected, have
        /// SecType 1, and have an AISC project section whose type is one of the three listed
        /// values. Any other applicableType accepts SecType 0.
        /// </summary>
        public static DrGenericMember GetMemberWithAiscSectionTypes(int applicableType, string memberName)
        {
            if (DbScreen.GenericMember.Get(memberName))
            {
                //  check and add AISC section types to the drawing member

                DrGenericMember genericMember = DbScreen.GenericMember.GenMember;
                if ((applicableType == 0)
                    || (applicableType == 1))
                {
                    if (genericMember.QuerySelected)
                    {
                        if (genericMember.SecType == 1) // AISC section type
                        {
                            if (DbScreen.AiscProject.Get(genericMember.SecName))
                            {
                                int[] temp = new int[3] { 1, 16, 4 };
                                foreach (int sectionType in temp)
                                {
                                    if (DbScreen.AiscProject.SecAISC1.SecType == sectionType)
                                    {
                                        return genericMember;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (genericMember.SecType == 0) // CAP section
                    {
                        return genericMember;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// The file is looked up in the load case folder, lcName + "\" + fileName.
        /// </summary>
        private ArrayList GetMemberAiscIrList(string lcName, string fileName,
            int startsn, int endsn, string[] memberNames)
        {
            //Indirect reference
            ReadAsciiFlexibleFormat aiscIr = new ReadAsciiFlexibleFormat(lcName
                + "\\" + fileName);
            return GetMemberAiscIrList(aiscIr, startsn, endsn, memberNames);
        }
        /// <summary>
        /// The first line is skipped and the second is stored as element 0, whose first token the
        /// detailed report reads as the number of UR columns. The rows that follow need at least
        /// five tokens, a name in the list and a step inside the range. Any exception ends the read
        /// and returns what has been collected, and the file is always closed.
        /// </summary>
        private ArrayList GetMemberAiscIrList(ReadAsciiFlexibleFormat readAiscIR,
            int startsn, int endsn, string[] memberNames)
        {
            var maxIrList = new ArrayList();
            if (!readAiscIR.OpenFile())
            {
                // A file that cannot be opened gives an empty list, so the caller's Count > 1 test
                // skips the table.
                return maxIrList;
            }
            //convert to names members to the index array
            SortedList memberDictionary = new SortedList();
            foreach (string name in memberNames)
            {
                memberDictionary.Add(name, null);
            }
            try
            {
                string[] tokens = readAiscIR.GetNextLineDataInArray();
                if (tokens == null)
                {
                    return maxIrList;
                }

                //blank line?
                tokens = readAiscIR.GetNextLineDataInArray();
                if (tokens == null)
                {
                    return maxIrList;
                }

                //max IR list
                maxIrList.Add(tokens);

                for (tokens = readAiscIR.GetNextLineDataInArray(); tokens != null;
                    tokens = readAiscIR.GetNextLineDataInArray())
                {
                    if (tokens.Length >= 5)
                    {
                        double step;
                        // A row is dropped only when its step parses and lies outside the range.
                        // For example, step 12 with range 3 to 7 is dropped, and a step that does
                        // not parse is kept.
                        if (double.TryParse(tokens[1], out step) && (step < startsn || step > endsn))
                        {
                            continue;
                        }
                        string name = tokens[0];
                        if (memberDictionary.Contains(name))
                        {
                            maxIrList.Add(tokens);
                        }
                    }
                }
            }
            catch { }
            finally
            {
                readAiscIR.CloseFile();
            }
            return maxIrList;
        }

        private IList GetMemberAiscIrShortList(string lcName,string fileName,
            int startsn, int endsn, string[] memberNames)
        {
            ReadAsciiFlexibleFormat readAiscIR = new ReadAsciiFlexibleFormat(lcName
              + "\\" + fileName);
            return GetMemberAiscIrShortList(readAiscIR,   
                startsn, endsn, 
                memberNames);
        }
            /// <summary>
            /// Keeps, for each listed member, the row with the largest value in tokens[3] within
            /// the step range. The results are returned in sorted name order. A bad number ends the
            /// read and keeps what has been gathered so far.
            /// </summary>
            private IList GetMemberAiscIrShortList(ReadAsciiFlexibleFormat readAiscIR,
               int startsn, int endsn, string[] memberNames)
        {
            var ret = new SortedList();

            if (!readAiscIR.OpenFile())
            {
                return ret.GetValueList();
            }

            //convert to names members to the index array
            SortedList memberDictionary = new SortedList();
            foreach (string name in memberNames)
            {
                memberDictionary.Add(name, null);
            }

            try
            {
                for (string[] tokens = readAiscIR.GetNextLineDataInArray(); tokens != null;
                    tokens = readAiscIR.GetNextLineDataInArray())
                {
                    if (tokens.Length < 5)
                    {
                        continue;
                    }
                    double step;
                    if (double.TryParse(tokens[1], out step) && (step < startsn || step > endsn))
                    {
                        continue;
                    }
                    string name = tokens[0];
                    if (memberDictionary.Contains(name))
                    {
                        // The SortedList indexer returns null for a name not yet seen, which
                        // starts a new entry.
                        MaxIrLoc exMax = (MaxIrLoc)ret[name];
                        if (exMax == null)
                            ret.Add(name, new MaxIrLoc(tokens[0], tokens[1], tokens[2], tokens[3], tokens[4]));
                        else if (double.Parse(tokens[3]) > exMax.IR)
                        {
                            exMax.Set(tokens[0], tokens[1], tokens[2], tokens[3], tokens[4]);
                        }
                    }
                }
            }
            catch { }
            finally
            {
                readAiscIR.CloseFile();
            }
            return ret.GetValueList();
        }

        /// <summary>
        /// This function does not know the type of the results.
        /// The session must be initialized.
        /// </summary>
        /// <param name="lcName"></param>
        /// <param name="startsn"></param>
        /// <param name="endsn"></param>
        /// <param name="members"></param>
        /// <returns></returns>
        private ArrayList GetMemberIRList(string lcName, int startsn, int endsn,
            ArrayList members)
        {
            // Reads a fresh configuration for the given load case instead of using ConfFile.
            FileCodeCheckConfiguration conf = new FileCodeCheckConfiguration(lcName);
            conf.Read();
			PerformCodeCheck perform = new PerformCodeCheck(lcName, conf);
            // Passes MaxLoadStep as the base step count and the joint code read in Load.
            ArrayList irList = perform.ProcessSelectedMembers(members, 
                startsn, endsn, this.MaxLoadStep, JointCodeCheckCode);
            return irList;
        }

        /// <summary>
        /// Returns the names that have no matching member.
        /// </summary>
        /// <param name="names"></param>
        /// <param name="members"></param>
        /// <returns></returns>
        private string MissingMemberNames(string[] names, ArrayList members)
        {
            // Returns the display string of the input names that no member in the list matches.
            // Duplicates each need their own match.
            ArrayList remaining = new ArrayList();
            foreach (string name in names)
            {
                remaining.Add(name);
            }
            foreach (DrGenericMember mem in members)
            {
                if (remaining.Contains(mem.Name))
                {
                    remaining.Remove(mem.Name);
                }
            }
            return VectorUtil.ToDisplayString(remaining);		    
        }

        /// <summary>
        /// Returns the names that have no matching joint.
        /// </summary>
        /// <param name="names"></param>
        /// <param name="joints"></param>
        /// <returns></returns>
        private string MissingJointNames(string[] names, ArrayList joints)
        {
            // Works the same way as MissingMemberNames, but matches on the joints' NodeName.
            ArrayList remaining = new ArrayList();
            foreach (string name in names)
            {
                remaining.Add(name);
            }
            foreach (CodeCheckJoint mem in joints)
            {
                if (remaining.Contains(mem.NodeName))
                {
                    remaining.Remove(mem.NodeName);
                }
            }
            return VectorUtil.ToDisplayString(remaining);
        }

        /// <summary>
        /// Works from the current list and step range. Comparing the counts decides the wording: 3
        /// names and 2 joints give "Node X is…", while 3 names and 1 joint give "Nodes (…) are…".
        /// </summary>
        private ArrayList GetJointIRList()
        {
            
            var names = GetList(txtList.Text);
            int startsn = (int)nudFirstLoadStep.Value;
            int endsn = (int)nudLastLoadStep.Value;
            var joints = JointCodeCheckUtil.GetQualifiedJoints(names);
            if (names.Length > joints.Count)
            {
                var msg = " not qualified for joint code checks and their results will not be shown.";
                if (names.Length > joints.Count + 1)
                {
                    msg = "Nodes (" + MissingJointNames(names, joints) + ")"
                        + " are" + msg;
                }
                else
                {
                    msg = "Node " + MissingJointNames(names, joints)
                        + " is" + msg;
                }
                MessageBox.Show(msg, "Warning");
            }
            // PerformCC comes from Load, so this needs a form that loaded successfully.
            return PerformCC.ProcessSelectedJoints(joints, startsn, endsn, MaxLoadStep);
  
        }

		private void btnDetailedR_Click(object sender, System.EventArgs e)
		{
            // Brace joint mode has no detailed report.
            if (JointIRCC == 1)
            {
                return;
            }

            if (JointIRCC == -1)
            {
                var list = GetJointIRList();
                // The five fixed headers are followed by the UR labels for the configured joint
                // code.
                FrmViewTable frmTable = new FrmViewTable(list,
                    StringUtil.Concat(new string[] { "Joint", "Chord", "Step", "Brace", "Case" },
                    CodeCheckUtil.JointIrLabels(JointCodeCheckCode)),
                    "CAP Joint UR Detailed Report for load steps from " 
                    + nudFirstLoadStep.Value.ToString()
                    + " and " + nudLastLoadStep.Value.ToString()
					+ LoadCaseUtil.GetLoadCaseNameForReport());
                frmTable.ShowTable(this);
                return;
            }

            var memberNames = GetList(txtList.Text);
            if (memberNames == null || memberNames.Length == 0)
            {
                MessageBox.Show("Error! No member names are provided.");
                return;
            }

            int startsn = (int)nudFirstLoadStep.Value;
            int endsn = (int)nudLastLoadStep.Value;
            var qualifiedMembers = PerformCodeCheck.GetQualifiedMembers(memberNames);
            var lcName = LoadCaseUtil.GetLoadCaseFullName();
            ArrayList irList = GetMemberIRList(lcName, startsn, endsn, qualifiedMembers);
            if (irList.Count > 0)
            {
                FrmViewTable frmTable = new FrmViewTable(irList,
                    new string[] { "Member", "Step", "End", "Case"
					, "UR1(3.3.1-4)", "UR2(3.3.1-5)", "UR3(Shear)", "UR4(Torsion)"
					, "URH1(3.2.5-1)", "URH2(3.3.3-1)", "URH3(3.3.4-1)", "URH4(3.3.4-2)", "URH5(3.3.4-3)"},
                    "CAP Member UR Detailed Report for load steps from "
                    + nudFirstLoadStep.Value.ToString()
                    + " and " + nudLastLoadStep.Value.ToString()
                    + LoadCaseUtil.GetLoadCaseNameForReport());
                frmTable.ShowTable(this);
            }

            // names is reduced by the qualified members and then by the members found in each AISC
            // file. What remains is reported below.
            var names = ToArrayList(memberNames);
            RemoveNamesThatExistIn(names, qualifiedMembers);
            var aiscList = GetMemberAiscIrList(lcName, 
                "AiscCodeCheckMemIr.txt", 
                startsn, endsn, 
                memberNames);
            // Element 0 is the header line, so a real row exists only when Count > 1.
            if ( aiscList.Count > 1)
            {
                string[] tokens = (string[])aiscList[0];
                // per is the number of UR columns. The table adds member name, step and control
                // equation, so per 4 gives 7 headers: Member_Name, Step_No, UR1 to UR4, Cntrl_Eq.
                int per = int.Parse(tokens[0]);
                int tn = per + 3;
                string[] tableName = new string[tn];
                tableName[0] = "Member_Name";
                tableName[1] = "Step_No";
                for(int i = 0; i < per; i++)
                {
                    tableName[2 + i] = "UR" + (i + 1).ToString();
                }
                tableName[tn - 1] = "Cntrl_Eq";
                ArrayList temp = new ArrayList();

                tokens = null;
                // Starts at 1 to skip the header line. Each token array is copied into an
                // ArrayList row for FrmViewTable.
                for (int i = 1; i < aiscList.Count; i++)
                {
                    tokens = (string[])aiscList[i];
                    ArrayList al = new ArrayList();
                    for (int j = 0; j < tokens.Length; j++)
                    {
                        al.Add(tokens[j]);
                    }
                    temp.Add(al);
                    //remove name
                    if (names.Contains(tokens[0]))
                    {
                        names.Remove(tokens[0]);
                    }
                }
                FrmViewTable frmTableAisc = new FrmViewTable(
                    temp,
                    tableName,
                    "CAP Max Member Um/UR (AISC 2010) Report for load steps between "
                    + nudFirstLoadStep.Value.ToString()
                    + " and " + nudLastLoadStep.Value.ToString());
                frmTableAisc.ShowTable(this);
            }

            // Same as the AISC 2010 block, but for the AISC 1989 detailed file.
            var aisc9List = GetMemberAiscIrList(lcName,
                "Aisc9CodeCheckMemIr.txt",
                startsn, endsn,
                memberNames);
            if (aisc9List.Count > 1)
            {
                string[] tokens = (string[])aisc9List[0];
                int per = int.Parse(tokens[0]);
                int tn = per + 3;
                string[] tableName = new string[tn];
                tableName[0] = "Member_Name";
                tableName[1] = "Step_No";
                for (int i = 0; i < per; i++)
                {
                    tableName[2 + i] = "UR" + (i + 1).ToString();
                }
                tableName[tn - 1] = "Cntrl_Eq";
                ArrayList temp = new ArrayList();

                tokens = null;
                for (int i = 1; i < aisc9List.Count; i++)
                {
                    tokens = (string[])aisc9List[i];
                    ArrayList al = new ArrayList();
                    for (int j = 0; j < tokens.Length; j++)
                    {
                        al.Add(tokens[j]);
                    }
                    temp.Add(al);
                    //remove name
                    if (names.Contains(tokens[0]))
                    {
                        names.Remove(tokens[0]);
                    }
                }
                FrmViewTable frmTableAisc = new FrmViewTable(
                    temp,
                    tableName,
                    "CAP Max Member Um/UR (AISC 1989) Report for load steps between "
                    + nudFirstLoadStep.Value.ToString()
                    + " and " + nudLastLoadStep.Value.ToString());
                frmTableAisc.ShowTable(this);
            }
            // Names still present were not found by any source and are reported, worded for one or
            // for several names.
            if (names.Count > 0)
            {
                string msg = " not qualified for member code checks and their results will not be shown.";
                if (names.Count > 1)
                {
                    msg = "Members (" + StringUtil.GetNameListString(names, ",") + ")"
                        + " are" + msg;
                }
                else
                {
                    msg = "Member " + names[0]?.ToString()
                        + " is" + msg;
                }

                MessageBox.Show(msg, "Warning");
            }
        }

    }

}
