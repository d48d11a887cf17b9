/*
 * Lists the *.gen files of the analysis group folder as radio buttons and lets the user create,
 * copy, delete or edit them, then remember one with Done. The constructor fixes GroupFolder before
 * Load, and every handler works from that folder. Each handler reads the current pick from
 * GroupRads with getSelectedName, changes files on disk, then rebuilds GroupRads with
 * createGroupList so the buttons match the folder again. Create and Copy then look up the new
 * file's button by name and fall back to the first button.
 */
namespace com.solvetix.CapView.Forms
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using com.solvetix.CapView.DB.Forms;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Util;
	using com.solvetix.UtilG;

	/// <summary>
	/// Dialog for managing the *.gen load case generation files in the analysis group folder:
	/// create, copy, edit, delete, and pick one.
	/// </summary>
	public class FrmMulitpleLoadCaseGeneration : FrmAnalysisGroup
	{
		/// <summary>
		/// Holds the buttons of the latest listing. It is replaced on every rebuild, so a handler
		/// must not keep an older array after a file operation.
		/// </summary>
		private System.Windows.Forms.RadioButton[] GroupRads;
        private string ProjectLocation = UtilG.GS.GetString(CapPropList.PROJECT_LOCATION);

		/// <summary>
		/// Static, so the last case picked with Done carries over to the next instance of this
		/// dialog, where Load selects it again.
		/// </summary>
		private static string selectedCaseName;
        private IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblNewLoadCase;
        private System.Windows.Forms.TextBox txtNewLoadCase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnEditLoadCase;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlLoadCases;
        private System.Windows.Forms.GroupBox grpLoadCases;

		public FrmMulitpleLoadCaseGeneration()
		{
			InitializeComponent();

			// The folder is created here so the first listing in Load never runs against a missing
			// folder.
			GroupFolder = CapView.Util.ProjectUtil.GetAnalysisGroupFolderName();
			if(!Directory.Exists(GroupFolder)) 
			{
				Directory.CreateDirectory(GroupFolder);
			}

		}

		private void FrmMulitpleLoadCaseGeneration_Load(object sender, System.EventArgs e)
		{
			// The list is built before SelectCase runs, so the stored name is matched against the
			// buttons of the current listing. If the name no longer exists in the folder, nothing
			// here forces a selection.
			GroupRads = createGroupList();
			SelectCase(FrmMulitpleLoadCaseGeneration.selectedCaseName, GroupRads);
		}
		protected RadioButton[] createGroupList()
		{
			// Only files matching *.gen are shown. Other files in the same folder are ignored.
			string[] names = UtilG.FileUtil.GetFileNamesFromDirectoryCreatedIfNotExist(GroupFolder, "*.gen");
			return CreateRadioButtons(names, grpLoadCases, pnlLoadCases);
		}


		private void btnCreate_Click(object sender, System.EventArgs e)
		{
			// The ".gen" extension is appended to the typed name, as the label next to the text
			// box shows.
			string groupFullFile = getGroupFullName(txtNewLoadCase.Text, ".gen");
			bool created = CreateNewLoadCaseGenerationData(groupFullFile);

			if(created)
			{
				GroupRads = createGroupList();

				// The lookup uses only the last portion of the full path, which is how the new
				// file appears in the rebuilt list.
				string theLast = UtilG.FileUtil.GetLastPortionName(groupFullFile);
				RadioButton rb = Select(GroupRads, theLast);
				// If the new file's button cannot be found in the rebuilt list, the first entry is
				// checked so some case stays selected.
				if(rb == null && GroupRads != null && GroupRads.Length > 0)
				{
					GroupRads[0].Checked = true;
                }
			}
		}

		private bool CreateNewLoadCaseGenerationData(string newGroupFullFile)
		{
			// The folder is checked again because it may have been removed after the constructor
			// created it. Without this, Write could fail on a missing folder.
			if ( GroupFolder != null && Directory.Exists(GroupFolder) == false)
			{
				Directory.CreateDirectory(GroupFolder);
			}
		

			// An existing file is never overwritten. An empty path or an existing name is refused
			// with the same message and nothing is written.
			if(newGroupFullFile != null && newGroupFullFile.Length > 0 && File.Exists(newGroupFullFile) == false)
			{
				// A freshly constructed DfLoadCaseGeneration is written, so the new file holds
				// whatever that object starts with. It is edited later through Edit.
				DfLoadCaseGeneration loadCaseGeneration = new DfLoadCaseGeneration();
				loadCaseGeneration.Write(newGroupFullFile);

				return true;
			}
			else
			{
                MessageBox.Show("Please use a valid name.", "Data Error");

                return false;
			}
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// btnSelect is also the form's CancelButton, so pressing Esc stores the current
			// selection here too.
			FrmMulitpleLoadCaseGeneration.selectedCaseName = getSelectedName(GroupRads);
			Close();
		}


		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// A null name means no button is checked. That also covers an empty folder, where no
			// buttons exist.
			string groupToDelete = getSelectedName(GroupRads);

			if(groupToDelete != null)
			{
				// Only an explicit No aborts the delete.
				if(MessageBox.Show("Delete the load case generation data, " + groupToDelete + "?", "Confirmation", MessageBoxButtons.YesNo).Equals(DialogResult.No))
				{
					return;
				}

				try
				{
					// The full path here comes from ProjectUtil, while Copy and Edit join
					// GroupFolder and the name with FileUtil.
					File.Delete( ProjectUtil.GetAnalysisGroupFullName(groupToDelete) );

					// The list is rebuilt only after a successful delete. On failure the old
					// buttons stay as they were.
					GroupRads = createGroupList();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "Cannot Delete File");
				}
			}
			else
			{
                MessageBox.Show("Need to select a load case.", "No Data Selection");
			}
		}

        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            string selectedName = getSelectedName(GroupRads);

            if (selectedName != null)
            {
                // The source is the selected file. The target name comes from the text box, so
                // Copy needs both a selection and a typed name.
                string sourceFullFile = UtilG.FileUtil.GetFullName(GroupFolder, selectedName);

                string newName = getGroupFullName(txtNewLoadCase.Text, ".gen");
                // File.Copy is called without overwrite, so a new name that already exists makes
                // it throw.
                try
                {
                    File.Copy(sourceFullFile, newName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Cannot Copy File");
                    // Returning here leaves the list unrebuilt, since nothing changed on disk.
                    return;
                }

                // The list is rebuilt before the lookup so the copy's button exists. The copy is
                // then checked, or the first entry if the copy cannot be found.
                GroupRads = createGroupList();
                string theLast = UtilG.FileUtil.GetLastPortionName(newName);
                RadioButton rb = Select(GroupRads, theLast);
                if (rb != null)
                {
                    rb.Checked = true;
                }
                else if(GroupRads != null && GroupRads.Length > 0)
                {
                    GroupRads[0].Checked = true;
                }
            }
        }

		private void btnEditLoadCase_Click(object sender, System.EventArgs e)
		{
			string loadCaseGenerationName = getSelectedName(GroupRads);

			if(loadCaseGenerationName != null)
			{
				// The path is built from GroupFolder at click time, not stored with the button.
				string groupFullFile = UtilG.FileUtil.GetFullName(GroupFolder, loadCaseGenerationName);

				// If the file was removed outside this dialog since the list was built, Edit does
				// nothing.
				if(File.Exists(groupFullFile))
				{
					// The editor receives the full file path of the selected generation file.
					new FrmLoadCasesGeneration(groupFullFile).ShowAt(this);
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is null unless the designer added components to it, so the check prevents
			// disposing a missing container.
			if(disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblNewLoadCase = new System.Windows.Forms.Label();
            this.txtNewLoadCase = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnEditLoadCase = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlLoadCases = new System.Windows.Forms.Panel();
            this.grpLoadCases = new System.Windows.Forms.GroupBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlLoadCases.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.lblNewLoadCase);
            this.groupBox2.Controls.Add(this.txtNewLoadCase);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnCreate);
            this.groupBox2.Controls.Add(this.btnCopy);
            this.groupBox2.Location = new System.Drawing.Point(8, 262);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(287, 67);
            this.groupBox2.TabIndex = 48;
            this.groupBox2.TabStop = false;
            // 
            // lblNewLoadCase
            // 
            this.lblNewLoadCase.Location = new System.Drawing.Point(13, 14);
            this.lblNewLoadCase.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNewLoadCase.Name = "lblNewLoadCase";
            this.lblNewLoadCase.Size = new System.Drawing.Size(122, 22);
            this.lblNewLoadCase.TabIndex = 31;
            this.lblNewLoadCase.Text = "New Data Name:";
            // 
            // txtNewLoadCase
            // 
            this.txtNewLoadCase.Location = new System.Drawing.Point(14, 39);
            this.txtNewLoadCase.Margin = new System.Windows.Forms.Padding(2);
            this.txtNewLoadCase.Name = "txtNewLoadCase";
            this.txtNewLoadCase.Size = new System.Drawing.Size(213, 20);
            this.txtNewLoadCase.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(230, 35);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 22);
            this.label1.TabIndex = 32;
            this.label1.Text = ".gen";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(148, 11);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(2);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(56, 22);
            this.btnCreate.TabIndex = 37;
            this.btnCreate.Text = "Create";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(218, 12);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(2);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(56, 22);
            this.btnCopy.TabIndex = 33;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnEditLoadCase
            // 
            this.btnEditLoadCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditLoadCase.Location = new System.Drawing.Point(16, 236);
            this.btnEditLoadCase.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditLoadCase.Name = "btnEditLoadCase";
            this.btnEditLoadCase.Size = new System.Drawing.Size(56, 22);
            this.btnEditLoadCase.TabIndex = 47;
            this.btnEditLoadCase.Text = "Edit";
            this.btnEditLoadCase.Click += new System.EventHandler(this.btnEditLoadCase_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(86, 236);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(56, 22);
            this.btnDelete.TabIndex = 45;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSelect.Location = new System.Drawing.Point(97, 341);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(105, 22);
            this.btnSelect.TabIndex = 43;
            this.btnSelect.Text = "Done";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlLoadCases);
            this.groupBox1.Location = new System.Drawing.Point(9, 10);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(282, 214);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select data file to edit";
            // 
            // pnlLoadCases
            // 
            this.pnlLoadCases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLoadCases.AutoScroll = true;
            this.pnlLoadCases.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlLoadCases.Controls.Add(this.grpLoadCases);
            this.pnlLoadCases.Location = new System.Drawing.Point(4, 17);
            this.pnlLoadCases.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLoadCases.Name = "pnlLoadCases";
            this.pnlLoadCases.Size = new System.Drawing.Size(266, 193);
            this.pnlLoadCases.TabIndex = 13;
            // 
            // grpLoadCases
            // 
            this.grpLoadCases.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLoadCases.Location = new System.Drawing.Point(5, 3);
            this.grpLoadCases.Margin = new System.Windows.Forms.Padding(2);
            this.grpLoadCases.Name = "grpLoadCases";
            this.grpLoadCases.Padding = new System.Windows.Forms.Padding(2);
            this.grpLoadCases.Size = new System.Drawing.Size(242, 195);
            this.grpLoadCases.TabIndex = 12;
            this.grpLoadCases.TabStop = false;
            // 
            // FrmMulitpleLoadCaseGeneration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnSelect;
            this.ClientSize = new System.Drawing.Size(298, 373);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnEditLoadCase);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmMulitpleLoadCaseGeneration";
            this.Text = "Generation of Load Cases ";
            this.Load += new System.EventHandler(this.FrmMulitpleLoadCaseGeneration_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.pnlLoadCases.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion



	}
}
