/*
 * Lists time history record files from three library folders and lets the user plot, edit, copy
 * and delete them. Records in the project library appear as radio buttons. Records in the user and
 * program libraries appear in two combo boxes. A fourth source is any file picked with Browse.
 * Load must first set the three folder paths, built from base locations and LibraryName, because
 * every handler joins one of them with a record name and ExtensionName to reach a file. Changes to
 * the project library rebuild the radio list through createCases, and changes to the user library
 * refill its combo box.
 */
namespace com.solvetix.CapView.Util
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.ComponentModel;
    using System.Windows.Forms;
	using com.solvetix.UtilG;


	/// <summary>
	/// Manages the time history records of the project, user and program libraries.
	/// </summary>
	public class FrmTimeRecordManagement : FrmCapBase
    {
		#region CLASS-VARIABLES
		//----------------------------------------------------------------------
		private RadioButton[] caseRads;
		private Button btnDone;
		private GroupBox groupBox1;
		private Label label2;
		private Label label5;
		private GroupBox groupBox2;
		private Label label6;
		private GroupBox groupBox3;
		private Label label7;
		private Button btnDeleteProj;
		private ComboBox cmbUser;
		private Button btnUserEdit;
		private Button btnPlotUser;
		private Button btnCopyUser;
		private Button btnSaveProj;
		private TextBox txtNewName;
		private Button btnCopyProgram;
		private Button btnViewProgram;
		private Button btnPlotProgram;
		private ComboBox cmbProgram;
		private Button btnUserDelete;
		private Button btnCopy;
		private Button btnEdit;
		private Button btnPlot;
		private Button btnEditProj;
		private Button btnPlotProj;
		private Button btnCopyProj;
		private Button btnBrowse;
		private Panel pnlCases;
		private GroupBox grpCases;
		private Label label3;
		private OpenFileDialog ofdFileSelection;
		private TextBox txtRecordFileName;
		private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// These three paths are null until FrmTimeRecordManagement_Load sets them, so no handler
		/// that uses them can work before the form has loaded.
		/// </summary>
		private string projectLocation;
		private string programLocation;
		private string userLocation;
		/// <summary>
		/// Static, so the last chosen position is shared by every instance of this form and is
		/// restored when the list is rebuilt or the form is reopened.
		/// </summary>
		private static int previousSelectedIndex;
		/// <summary>
		/// Static, so the Browse dialog opens in the last folder used, across every instance of
		/// this form, until the process ends.
		/// </summary>
		private static string InitLocation = null;
		#endregion

#region COSTRUCTORS
//----------------------------------------------------------------------
public FrmTimeRecordManagement() : base()
{
    // Only builds the controls and wires the handlers. The record lists are filled later, in the
    // Load handler, once the library paths are known.
    InitializeComponent();
}
#endregion

#region OVERRIDE
//----------------------------------------------------------------------
protected override void Dispose(bool disposing)
{
    if (disposing)
    {
        // components owns toolTip1, which was created with this.components, so disposing it here
        // also releases the tooltip.
        if (components != null) 
        {
            components.Dispose();
        }
    }
    base.Dispose(disposing);
}
#endregion

#region METHODS
//----------------------------------------------------------------------
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.btnDone = new System.Windows.Forms.Button();
            this.pnlCases = new System.Windows.Forms.Panel();
            this.grpCases = new System.Windows.Forms.GroupBox();
            this.btnDeleteProj = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnUserDelete = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCopyUser = new System.Windows.Forms.Button();
            this.btnUserEdit = new System.Windows.Forms.Button();
            this.btnPlotUser = new System.Windows.Forms.Button();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.btnSaveProj = new System.Windows.Forms.Button();
            this.txtNewName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCopyProgram = new System.Windows.Forms.Button();
            this.btnViewProgram = new System.Windows.Forms.Button();
            this.btnPlotProgram = new System.Windows.Forms.Button();
            this.cmbProgram = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtRecordFileName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnPlot = new System.Windows.Forms.Button();
            this.btnEditProj = new System.Windows.Forms.Button();
            this.btnPlotProj = new System.Windows.Forms.Button();
            this.btnCopyProj = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.ofdFileSelection = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlCases.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDone
            // 
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(8, 536);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(384, 23);
            this.btnDone.TabIndex = 8;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // pnlCases
            // 
            this.pnlCases.AutoScroll = true;
            this.pnlCases.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlCases.Controls.Add(this.grpCases);
            this.pnlCases.Location = new System.Drawing.Point(8, 32);
            this.pnlCases.Name = "pnlCases";
            this.pnlCases.Size = new System.Drawing.Size(377, 133);
            this.pnlCases.TabIndex = 31;
            // 
            // grpCases
            // 
            this.grpCases.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpCases.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpCases.Location = new System.Drawing.Point(8, 0);
            this.grpCases.Name = "grpCases";
            this.grpCases.Size = new System.Drawing.Size(343, 96);
            this.grpCases.TabIndex = 12;
            this.grpCases.TabStop = false;
            // 
            // btnDeleteProj
            // 
            this.btnDeleteProj.Location = new System.Drawing.Point(184, 176);
            this.btnDeleteProj.Name = "btnDeleteProj";
            this.btnDeleteProj.Size = new System.Drawing.Size(45, 23);
            this.btnDeleteProj.TabIndex = 33;
            this.btnDeleteProj.Text = "Delete";
            this.toolTip1.SetToolTip(this.btnDeleteProj, "Delete Selected");
            this.btnDeleteProj.Click += new System.EventHandler(this.btnDeleteProj_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnUserDelete);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnCopyUser);
            this.groupBox1.Controls.Add(this.btnUserEdit);
            this.groupBox1.Controls.Add(this.btnPlotUser);
            this.groupBox1.Controls.Add(this.cmbUser);
            this.groupBox1.Location = new System.Drawing.Point(8, 248);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(384, 88);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Get Record in User Library to Project";
            // 
            // btnUserDelete
            // 
            this.btnUserDelete.Location = new System.Drawing.Point(288, 56);
            this.btnUserDelete.Name = "btnUserDelete";
            this.btnUserDelete.Size = new System.Drawing.Size(70, 23);
            this.btnUserDelete.TabIndex = 46;
            this.btnUserDelete.Text = "Delete";
            this.btnUserDelete.Click += new System.EventHandler(this.btnUserDelete_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 23);
            this.label5.TabIndex = 45;
            this.label5.Text = "Record Name";
            // 
            // btnCopyUser
            // 
            this.btnCopyUser.Location = new System.Drawing.Point(48, 56);
            this.btnCopyUser.Name = "btnCopyUser";
            this.btnCopyUser.Size = new System.Drawing.Size(70, 23);
            this.btnCopyUser.TabIndex = 44;
            this.btnCopyUser.Text = "Copy";
            this.toolTip1.SetToolTip(this.btnCopyUser, "To Project Library");
            this.btnCopyUser.Click += new System.EventHandler(this.btnCopyUser_Click);
            // 
            // btnUserEdit
            // 
            this.btnUserEdit.Location = new System.Drawing.Point(208, 56);
            this.btnUserEdit.Name = "btnUserEdit";
            this.btnUserEdit.Size = new System.Drawing.Size(70, 23);
            this.btnUserEdit.TabIndex = 43;
            this.btnUserEdit.Text = "Edit";
            this.btnUserEdit.Click += new System.EventHandler(this.btnUserEdit_Click);
            // 
            // btnPlotUser
            // 
            this.btnPlotUser.Location = new System.Drawing.Point(128, 56);
            this.btnPlotUser.Name = "btnPlotUser";
            this.btnPlotUser.Size = new System.Drawing.Size(70, 23);
            this.btnPlotUser.TabIndex = 42;
            this.btnPlotUser.Text = "Plot";
            this.btnPlotUser.Click += new System.EventHandler(this.btnPlotUser_Click);
            // 
            // cmbUser
            // 
            this.cmbUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cmbUser.Location = new System.Drawing.Point(112, 24);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(256, 21);
            this.cmbUser.TabIndex = 36;
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // btnSaveProj
            // 
            this.btnSaveProj.Location = new System.Drawing.Point(240, 176);
            this.btnSaveProj.Name = "btnSaveProj";
            this.btnSaveProj.Size = new System.Drawing.Size(128, 23);
            this.btnSaveProj.TabIndex = 43;
            this.btnSaveProj.Text = "Save to User Library";
            this.btnSaveProj.Click += new System.EventHandler(this.btnSaveProj_Click);
            // 
            // txtNewName
            // 
            this.txtNewName.Location = new System.Drawing.Point(128, 216);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.Size = new System.Drawing.Size(257, 20);
            this.txtNewName.TabIndex = 45;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 23);
            this.label2.TabIndex = 44;
            this.label2.Text = "New Record Name";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.btnCopyProgram);
            this.groupBox2.Controls.Add(this.btnViewProgram);
            this.groupBox2.Controls.Add(this.btnPlotProgram);
            this.groupBox2.Controls.Add(this.cmbProgram);
            this.groupBox2.Location = new System.Drawing.Point(8, 344);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(384, 88);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Get Record in Program Library to Project";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 23);
            this.label6.TabIndex = 45;
            this.label6.Text = "Record Name";
            // 
            // btnCopyProgram
            // 
            this.btnCopyProgram.Location = new System.Drawing.Point(120, 56);
            this.btnCopyProgram.Name = "btnCopyProgram";
            this.btnCopyProgram.Size = new System.Drawing.Size(70, 23);
            this.btnCopyProgram.TabIndex = 44;
            this.btnCopyProgram.Text = "Copy";
            this.toolTip1.SetToolTip(this.btnCopyProgram, "To Project Library");
            this.btnCopyProgram.Click += new System.EventHandler(this.btnCopyProgram_Click);
            // 
            // btnViewProgram
            // 
            this.btnViewProgram.Location = new System.Drawing.Point(280, 56);
            this.btnViewProgram.Name = "btnViewProgram";
            this.btnViewProgram.Size = new System.Drawing.Size(70, 23);
            this.btnViewProgram.TabIndex = 43;
            this.btnViewProgram.Text = "View";
            this.btnViewProgram.Click += new System.EventHandler(this.btnViewProgram_Click);
            // 
            // btnPlotProgram
            // 
            this.btnPlotProgram.Location = new System.Drawing.Point(200, 56);
            this.btnPlotProgram.Name = "btnPlotProgram";
            this.btnPlotProgram.Size = new System.Drawing.Size(70, 23);
            this.btnPlotProgram.TabIndex = 42;
            this.btnPlotProgram.Text = "Plot";
            this.btnPlotProgram.Click += new System.EventHandler(this.btnPlotProgram_Click);
            // 
            // cmbProgram
            // 
            this.cmbProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cmbProgram.Location = new System.Drawing.Point(120, 24);
            this.cmbProgram.Name = "cmbProgram";
            this.cmbProgram.Size = new System.Drawing.Size(257, 21);
            this.cmbProgram.TabIndex = 36;
            this.cmbProgram.SelectedIndexChanged += new System.EventHandler(this.cmbProgram_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnBrowse);
            this.groupBox3.Controls.Add(this.txtRecordFileName);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.btnCopy);
            this.groupBox3.Controls.Add(this.btnEdit);
            this.groupBox3.Controls.Add(this.btnPlot);
            this.groupBox3.Location = new System.Drawing.Point(8, 440);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(384, 88);
            this.groupBox3.TabIndex = 51;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Get Record to Project Library";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(40, 56);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(70, 23);
            this.btnBrowse.TabIndex = 47;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtRecordFileName
            // 
            this.txtRecordFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtRecordFileName.Location = new System.Drawing.Point(120, 24);
            this.txtRecordFileName.Name = "txtRecordFileName";
            this.txtRecordFileName.Size = new System.Drawing.Size(248, 20);
            this.txtRecordFileName.TabIndex = 46;
            this.txtRecordFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 23);
            this.label7.TabIndex = 45;
            this.label7.Text = "Record File Name";
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(120, 56);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(70, 23);
            this.btnCopy.TabIndex = 44;
            this.btnCopy.Text = "Add";
            this.toolTip1.SetToolTip(this.btnCopy, "To Project Library");
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(280, 56);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(70, 23);
            this.btnEdit.TabIndex = 43;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnPlot
            // 
            this.btnPlot.Location = new System.Drawing.Point(200, 56);
            this.btnPlot.Name = "btnPlot";
            this.btnPlot.Size = new System.Drawing.Size(70, 23);
            this.btnPlot.TabIndex = 42;
            this.btnPlot.Text = "Plot";
            this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
            // 
            // btnEditProj
            // 
            this.btnEditProj.Location = new System.Drawing.Point(72, 176);
            this.btnEditProj.Name = "btnEditProj";
            this.btnEditProj.Size = new System.Drawing.Size(45, 23);
            this.btnEditProj.TabIndex = 53;
            this.btnEditProj.Text = "Edit";
            this.toolTip1.SetToolTip(this.btnEditProj, "Edit Selected");
            this.btnEditProj.Click += new System.EventHandler(this.btnEditProj_Click);
            // 
            // btnPlotProj
            // 
            this.btnPlotProj.Location = new System.Drawing.Point(16, 176);
            this.btnPlotProj.Name = "btnPlotProj";
            this.btnPlotProj.Size = new System.Drawing.Size(45, 23);
            this.btnPlotProj.TabIndex = 52;
            this.btnPlotProj.Text = "Plot";
            this.toolTip1.SetToolTip(this.btnPlotProj, "Plot Selected");
            this.btnPlotProj.Click += new System.EventHandler(this.btnPlotProj_Click);
            // 
            // btnCopyProj
            // 
            this.btnCopyProj.Location = new System.Drawing.Point(128, 176);
            this.btnCopyProj.Name = "btnCopyProj";
            this.btnCopyProj.Size = new System.Drawing.Size(45, 23);
            this.btnCopyProj.TabIndex = 54;
            this.btnCopyProj.Text = "Copy";
            this.toolTip1.SetToolTip(this.btnCopyProj, "To a New Record");
            this.btnCopyProj.Click += new System.EventHandler(this.btnCopyProj_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(256, 16);
            this.label3.TabIndex = 33;
            this.label3.Text = "Records in Project Library to Use";
            // 
            // FrmTimeRecordManagement
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(410, 570);
            this.Controls.Add(this.btnCopyProj);
            this.Controls.Add(this.btnEditProj);
            this.Controls.Add(this.btnPlotProj);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.txtNewName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSaveProj);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDeleteProj);
            this.Controls.Add(this.pnlCases);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.label3);
            this.Name = "FrmTimeRecordManagement";
            this.Text = "Time Record Management";
            this.Load += new System.EventHandler(this.FrmTimeRecordManagement_Load);
            this.pnlCases.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
            // btnDone is also the form's CancelButton, so pressing Escape ends up here too.
            this.Close();
		}

		/// <summary>
		/// The same value is the search filter passed to FileUtil.GetFirstNames and the suffix
		/// appended to record names to build file paths, so an override must serve both uses.
		/// </summary>
		protected virtual string ExtensionName()
		{
			//use the wild card to retrieve all files
			return "*";
		}

		/// <summary>
		/// This folder name is joined to the project, program and user base locations, so all three
		/// libraries share one layout.
		/// </summary>
		protected virtual string LibraryName()
		{
			// Subclasses override this to pick the library folder. The base form returns ".".
			return ".";
		}

		/// <summary>
		/// Rebuilds the project library radio list from the files on disk. caseRads[i] matches
		/// caseNames[i], and getSelectedIndex depends on that order.
		/// </summary>
		private void createCases()
		{
			//get all the record files
			//	and add a radio button for each one of them
			string[] caseNames = FileUtil.GetFirstNames(projectLocation, ExtensionName());

			// A null result from FileUtil.GetFirstNames counts as no records.
			int nCaseFiles = (caseNames == null) ? 0 : caseNames.Length;
			// remove old cases
			this.grpCases.Controls.Clear();
			// allocate space
			this.caseRads = new RadioButton[nCaseFiles];

			// With no records, caseRads stays an empty array and the group box keeps its previous
			// height.
			if(nCaseFiles > 0)
			{
				Size sz = new Size();
				int i;
				string name;
				int curY = 0;
				const int increment = 20;
				int height = 18;
				// Leaves 30 px of the group box width as margin. At the designer width of 343,
				// each row is 313 px wide.
				int width = this.grpCases.Size.Width - 30;
				sz.Width = width;
				sz.Height = height;

				// Rows start 15 px down and step 20 px. With 3 records they sit at y = 15, 35 and
				// 55, curY ends at 75, and the box height becomes 85.
				curY += 15;
				for (i = 0; i < nCaseFiles; i++)
				{
					this.caseRads[i] = new RadioButton();
					this.caseRads[i].Location = new Point(5, curY);
					curY += increment;
					this.caseRads[i].Name = "checkBox" + i;
					this.caseRads[i].TabIndex = i;
					this.caseRads[i].Size = sz;
					name = caseNames[i];
					// The label is the record name itself, and getSelectedCaseName reads it back
					// to build file paths, so it must not be reworded.
					this.caseRads[i].Text = name;
					this.grpCases.Controls.Add(this.caseRads[i]);
				}

				// The group box grows to fit all rows so the panel's AutoScroll can scroll through
				// them.
				this.grpCases.Size = new Size(this.grpCases.Size.Width, curY + 10);
                // The file count may have shrunk since the index was stored, so it is only applied
                // when it falls within the new list.
                if (previousSelectedIndex < nCaseFiles && previousSelectedIndex >= 0)
                {
                    this.caseRads[previousSelectedIndex].Checked = true;
                }
			}
		}

		private void FrmTimeRecordManagement_Load( object sender, System.EventArgs e )
		{
			// All three locations must be set before createCases and the populate methods read
			// them.
			projectLocation = FileUtil.GetFullName(GS.GetString(CapPropList.PROJECT_LOCATION), LibraryName());
			programLocation = FileUtil.GetFullName(ProgramUtil.ProgramPath, LibraryName());
			userLocation = FileUtil.GetFullName(ProgramUtil.ApplicationDataFolder, LibraryName());
			// Built before the folder checks below, so on a run where the project folder does not
			// exist yet, the list shows whatever FileUtil.GetFirstNames returns for a missing
			// path.
			createCases();
			
			// Only the project and user folders are created. The program library is only read
			// from.
			if(!Directory.Exists(projectLocation)) Directory.CreateDirectory(projectLocation);
			if(!Directory.Exists(userLocation))Directory.CreateDirectory(userLocation);

			populateUserCaseNames();
			// Filled last. When both libraries have records, this call's selection event leaves
			// txtNewName holding the first program record's name.
			populateProgramCaseNames();
		}

		private void populateProgramCaseNames()
		{
			string[] names = FileUtil.GetFirstNames(programLocation, ExtensionName());
			cmbProgram.Items.Clear();
			if(names != null && names.Length > 0)
			{
				cmbProgram.Items.AddRange(names);
				// Setting the index raises cmbProgram_SelectedIndexChanged, which copies this
				// first name into txtNewName.
				cmbProgram.SelectedIndex = 0;
			}
		}

		private void populateUserCaseNames()
		{
			string[] names = FileUtil.GetFirstNames(userLocation, ExtensionName());
			cmbUser.Items.Clear();
			if(names != null && names.Length > 0)
			{
				cmbUser.Items.AddRange(names);
				// Setting the index raises cmbUser_SelectedIndexChanged, which copies this first
				// name into txtNewName.
				cmbUser.SelectedIndex = 0;
			}else
			{
				// Clears any text left over when the user library has no records.
				cmbUser.Text = null;
			}
		}

		/// <summary>
		/// Radio buttons in one group box exclude each other, so at most one is checked. The result
		/// is its index, or -1 when none is checked or no list has been built.
		/// </summary>
		private int getSelectedIndex()
		{
			int selectedIndex = -1;
			int n = (this.caseRads == null) ? 0 : this.caseRads.Length;
			for(int i = 0; i < n; i++) 
			{
				if (this.caseRads[i].Checked)
				{
					selectedIndex = i;
					break;
				}
			}
			return selectedIndex;
		}

		private string getSelectedCaseName()
		{
			int currentIndex = getSelectedIndex();
			// Remembers the selection by position, not by name, so any action that rebuilds the
			// list re-checks whatever record now sits at that position.
			previousSelectedIndex = currentIndex;
			// An index of -1 gives null, which IsSelectionOK then reports as "Select a record
			// first."
			if (currentIndex >= 0)
				return this.caseRads[currentIndex].Text;

			return null;
		}

		private void btnDeleteProj_Click( object sender, System.EventArgs e )
		{
			string selectedName = getSelectedCaseName();
			// The stored index survives the rebuild. Deleting the 2nd of 3 records checks the
			// record that was 3rd. Deleting the 3rd of 3 leaves index 2 outside the new count of
			// 2, so nothing is checked.
			if(Delete(projectLocation, selectedName)) createCases();
		}

		private bool Delete(string path, string selectedName)
		{
			// Delete asks for confirmation and returns true only after a successful delete, so
			// callers rebuild their list only then.
			if(!IsSelectionOK(selectedName)) return false;
			if (MessageBox.Show("Delete the time history record, " + selectedName + "?",
				"Confirmation", MessageBoxButtons.YesNo).Equals(DialogResult.No))
			{
				return false;
			}

			try
			{
				// The file is found by joining the library folder with the record name and
				// ExtensionName, the same path GetFullFileName builds.
				File.Delete(FileUtil.GetFullName(path, selectedName + ExtensionName()));
				return true;
			}
			catch(Exception exception)
			{
				// A failed delete is reported and returns false, so the list stays as it was.
				MessageBox.Show(exception.Message, "Cannot Delete File");
			}
			return false;
		}

		private void btnEditProj_Click( object sender, System.EventArgs e )
		{
			string selectedName = getSelectedCaseName();
			EditFile(selectedName, projectLocation);
		}

		/// <summary>
		/// Opens the record through ProjectUtil.EditFile. It returns false only when no record is
		/// selected, and no caller uses the result.
		/// </summary>
		private bool EditFile(string selectedName, string path)
		{
			if(!IsSelectionOK(selectedName)) return false;

			ProjectUtil.EditFile(FileUtil.GetFullName(path, selectedName + ExtensionName()));
			
			return true;
		}

		private bool IsSelectionOK(string selectedName)
		{
			// A name that is only whitespace counts as no selection.
			if (selectedName == null || selectedName.Trim().Length == 0)
			{
				MessageBox.Show("Select a record first.", "Information");
				return false;
			}

			return true;
		}

		private void btnPlotProj_Click( object sender, System.EventArgs e )
		{
			string selectedName = getSelectedCaseName();
			Plot(projectLocation, selectedName);
		}

		/// <summary>
		/// Checks the selection and turns the library folder and record name into a full path for
		/// the virtual Plot(string) overload.
		/// </summary>
		private void Plot(string sourcePath, string recordName)
		{
			if(!IsSelectionOK(recordName)) return;
			string plotFileName = GetFullFileName(sourcePath, recordName);
		    Plot(plotFileName);
		}

		private string  GetFullFileName(string sourcePath, string recordName)
		{
			return FileUtil.GetFullName(sourcePath, recordName + ExtensionName());
		}

		/// <summary>
		/// The base form does nothing here. Subclasses supply the actual plotting for a full file
		/// path.
		/// </summary>
		protected virtual void Plot(string sourceFile)
		{
		}

		private void btnCopyProj_Click( object sender, System.EventArgs e )
		{
			string selectedName = getSelectedCaseName();
			// Copies within the project library under the name typed in txtNewName, then rebuilds
			// the list so the copy appears.
			if(Copy(selectedName, projectLocation, projectLocation)) createCases();
		}

		/// <summary>
		/// Applies the same whitespace rule as IsSelectionOK, but to the target name rather than
		/// the source.
		/// </summary>
		private bool IsNewRecordNameOK(string newRecordName)
		{
			//check new name
			if(newRecordName == null || newRecordName.Trim().Length == 0)
			{
				MessageBox.Show("Specif new record name first.", "Valiad Data Required");
				return false;
			}
			return true;
		}

		private bool FileNotExist(string destinationFile, string recordName)
		{
			// Shows a message and returns false when the destination already exists, so Copy never
			// replaces an existing record.
			if(File.Exists(destinationFile))
			{
				MessageBox.Show(recordName + " already exists.", "Information");
				return false;
			}
			return true;
		}

		/// <summary>
		/// The source must be selected, the new name must not be blank, and the destination must
		/// not already exist. Only then is the file copied.
		/// </summary>
		private bool Copy(string recordName, string sourcePath, string destinationPath)
		{
			if(!IsSelectionOK(recordName)) return false;
			// The new name is always read from txtNewName, whichever library the source comes
			// from.
			string newRecordName = txtNewName.Text;
			if(!IsNewRecordNameOK(newRecordName)) return false;
			string destinationFile = FileUtil.GetFullName(destinationPath, newRecordName + ExtensionName());
			if(!FileNotExist(destinationFile, newRecordName)) return false;
		
			File.Copy(FileUtil.GetFullName(sourcePath, recordName + ExtensionName()), destinationFile);
			return true;
		}

		private void btnSaveProj_Click( object sender, System.EventArgs e )
		{
			string selectedName = getSelectedCaseName();
			// Copies the checked project record into the user library under the name in
			// txtNewName.
			if(Copy(selectedName, projectLocation, userLocation)) 
			{
				// Refilling selects the first user record, which also overwrites txtNewName with
				// that record's name.
				populateUserCaseNames();
				cmbUser.SelectedValue = selectedName;
			}
		}

		private void cmbUser_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// Picking a library record fills the new name with the same name, so a copy keeps it
			// unless the user edits the box.
			txtNewName.Text = (cmbUser.SelectedItem == null) ? null : cmbUser.SelectedItem.ToString();
		}

		private void cmbProgram_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// Works like the user combo handler: picking a program record proposes its own name
			// for the copy.
			txtNewName.Text = (cmbProgram.SelectedItem == null) ? null : cmbProgram.SelectedItem.ToString();
		}

		private void btnUserDelete_Click( object sender, System.EventArgs e )
		{
			string selectedName = (cmbUser.SelectedItem == null) ? null : cmbUser.SelectedItem.ToString();
			// After a delete, the combo box is refilled and reselects its first record, or is left
			// empty.
			if(Delete(userLocation, selectedName)) populateUserCaseNames();
		}

		private void btnCopyUser_Click( object sender, System.EventArgs e )
		{
			string selectedName = (cmbUser.SelectedItem == null) ? null : cmbUser.SelectedItem.ToString();
			// Because picking a record fills txtNewName with the same name, this copy is refused
			// as existing only if the project library already holds that name.
			if(Copy(selectedName, userLocation, projectLocation)) createCases();
		}

		private void btnCopyProgram_Click(object sender, System.EventArgs e)
		{
			string selectedName = (cmbProgram.SelectedItem == null) ? null : cmbProgram.SelectedItem.ToString();
			// Copies from the program library into the project library under the name in
			// txtNewName, then rebuilds the radio list.
			if(Copy(selectedName, programLocation, projectLocation)) createCases();
		}

		private void btnPlotUser_Click( object sender, System.EventArgs e )
		{
			string selectedName = (cmbUser.SelectedItem == null) ? null : cmbUser.SelectedItem.ToString();
			// Uses the same path building as the project Plot button, only with the user library
			// folder.
			Plot(userLocation, selectedName);
		}

		private void btnPlotProgram_Click( object sender, System.EventArgs e )
		{
			string selectedName = (cmbProgram.SelectedItem == null) ? null : cmbProgram.SelectedItem.ToString();
			Plot(programLocation, selectedName);
		}

		private void btnUserEdit_Click( object sender, System.EventArgs e )
		{
			string selectedName = (cmbUser.SelectedItem == null) ? null : cmbUser.SelectedItem.ToString();

			EditFile(selectedName, userLocation);
		}

		private void btnViewProgram_Click( object sender, System.EventArgs e )
		{
			string selectedName = (cmbProgram.SelectedItem == null) ? null : cmbProgram.SelectedItem.ToString();

			// View opens the program library file through the same ProjectUtil.EditFile call that
			// the Edit buttons use.
			EditFile(selectedName, programLocation);
		}

		private void btnBrowse_Click( object sender, System.EventArgs e )
		{
			// The first Browse in the process opens in the configured project location. Later ones
			// reuse the shared folder.
			if(InitLocation != null)
			{
				this.ofdFileSelection.InitialDirectory = InitLocation;
			}
			else
			{
				this.ofdFileSelection.InitialDirectory = GS.GetString(CapPropList.PROJECT_LOCATION);
			}

			if(this.ofdFileSelection.ShowDialog() == DialogResult.OK)
			{
				this.txtRecordFileName.Text = this.ofdFileSelection.FileName;
				// Proposes a record name derived from the chosen path by FileUtil.GetFirstName.
				// The user can change it before pressing Add.
				this.txtNewName.Text = GetRecordFirstName();
				// Remembers the chosen file's folder for the next Browse.
				InitLocation = FileUtil.GetValidFolder(this.ofdFileSelection.FileName);
			}
		}

		private string GetRecordFirstName()
		{
			return FileUtil.GetFirstName(this.txtRecordFileName.Text);
		}

		private void btnCopy_Click( object sender, System.EventArgs e )
		{
			// The path is taken from the text box when the button is clicked and checked again
			// here, because the user may have edited it after browsing.
			if(!IsRecordFileOK()) return;
			string newRecordName = txtNewName.Text;
			if(!IsNewRecordNameOK(newRecordName))return;
			string destinationFile = FileUtil.GetFullName(projectLocation, newRecordName + ExtensionName());

			if(!FileNotExist(destinationFile, newRecordName))return;
		
			// The new file is named from txtNewName, not from the source file name.
			File.Copy(this.txtRecordFileName.Text, destinationFile);
			createCases();
		}

		private void btnPlot_Click( object sender, System.EventArgs e )
		{
			// Passes the full path straight to the virtual Plot, bypassing the library-folder path
			// building.
			if(IsRecordFileOK()) Plot(this.txtRecordFileName.Text);
		}

		private bool IsRecordFileOK()
		{
			// Shared by Add, Plot and Edit in the file group. It rejects an empty path, then a
			// path that no longer exists.
			if(this.txtRecordFileName.Text == null || this.txtRecordFileName.Text.Length == 0)
			{
				MessageBox.Show("Select a record file first.", "No File Selected");
				return false;
			}

			if(!File.Exists(this.txtRecordFileName.Text))
			{
				MessageBox.Show("File," + this.txtRecordFileName.Text + ", does not exist.", "File Not Exist");
				return false;
			}	

			return true;
		}

		private void btnEdit_Click( object sender, System.EventArgs e )
		{
			if(!IsRecordFileOK()) return ;

			// Opens the picked file where it is, not a copy in the project library.
			ProjectUtil.EditFile(this.txtRecordFileName.Text);
		}

#endregion
		//----------------------------------------------------------------------
    }
}
