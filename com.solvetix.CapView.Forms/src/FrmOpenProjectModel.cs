/*
 * A dialog that lets the user choose a CAP project model folder by typing it, picking it from a
 * list, browsing for it, or clicking a button for a model found in a chosen parent folder. A
 * folder counts as a model when it holds a cap.mdb file or a capDB subfolder. Changing the project
 * folder moves the second combo to its parent folder, and that folder's model subfolders are shown
 * as buttons in a group box. Opening a valid folder sets DialogResult to OK and closes the form,
 * so the caller reads ProjectFolderName afterwards.
 */
namespace com.solvetix.CapView.Forms
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;
	using System.ComponentModel;
	using com.solvetix.CapView.Util;
	using com.solvetix.UtilG;

	public class FrmOpenProjectModel : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Shared by every browse handler, so each handler sets SelectedPath before calling
		/// ShowDialog.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog fbdGetLocation;
		private System.Windows.Forms.Label lblProjectFolder;
		/// <summary>
		/// Its text is the dialog's result, exposed through ProjectFolderName.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbProjectFolder;
        private System.Windows.Forms.Panel pnlOthers;
        private System.Windows.Forms.GroupBox grpOtherModels;
        private System.Windows.Forms.Button bnOtherF;
        /// <summary>
        /// Parent folder whose model subfolders become buttons; btn_Click also joins its current
        /// text with a button's label.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOtherFolder;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmOpenProjectModel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblProjectFolder = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fbdGetLocation = new System.Windows.Forms.FolderBrowserDialog();
            this.cmbProjectFolder = new System.Windows.Forms.ComboBox();
            this.pnlOthers = new System.Windows.Forms.Panel();
            this.grpOtherModels = new System.Windows.Forms.GroupBox();
            this.cmbOtherFolder = new System.Windows.Forms.ComboBox();
            this.bnOtherF = new System.Windows.Forms.Button();
            this.pnlOthers.SuspendLayout();
            this.grpOtherModels.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(186, 8);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(83, 23);
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblProjectFolder
            // 
            this.lblProjectFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjectFolder.Location = new System.Drawing.Point(16, 8);
            this.lblProjectFolder.Name = "lblProjectFolder";
            this.lblProjectFolder.Size = new System.Drawing.Size(157, 23);
            this.lblProjectFolder.TabIndex = 1;
            this.lblProjectFolder.Text = "Project Model Folder:";
            this.lblProjectFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(283, 8);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(91, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "&Open";
            this.btnApply.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(395, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbProjectFolder
            // 
            this.cmbProjectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbProjectFolder.Location = new System.Drawing.Point(16, 37);
            this.cmbProjectFolder.Name = "cmbProjectFolder";
            this.cmbProjectFolder.Size = new System.Drawing.Size(692, 21);
            this.cmbProjectFolder.TabIndex = 8;
            this.cmbProjectFolder.Text = "C:\\";
            this.cmbProjectFolder.SelectedIndexChanged += new System.EventHandler(this.cmbProjectFolder_SelectedIndexChanged);
            // 
            // pnlOthers
            // 
            this.pnlOthers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOthers.AutoScroll = true;
            this.pnlOthers.Controls.Add(this.grpOtherModels);
            this.pnlOthers.Location = new System.Drawing.Point(10, 65);
            this.pnlOthers.Name = "pnlOthers";
            this.pnlOthers.Size = new System.Drawing.Size(698, 261);
            this.pnlOthers.TabIndex = 20;
            // 
            // grpOtherModels
            // 
            this.grpOtherModels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOtherModels.Controls.Add(this.cmbOtherFolder);
            this.grpOtherModels.Controls.Add(this.bnOtherF);
            this.grpOtherModels.Location = new System.Drawing.Point(2, 3);
            this.grpOtherModels.Name = "grpOtherModels";
            this.grpOtherModels.Size = new System.Drawing.Size(693, 217);
            this.grpOtherModels.TabIndex = 12;
            this.grpOtherModels.TabStop = false;
            this.grpOtherModels.Text = "Other available project models in the specified folder below (Click to open)";
            // 
            // cmbOtherFolder
            // 
            this.cmbOtherFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOtherFolder.Location = new System.Drawing.Point(86, 21);
            this.cmbOtherFolder.Name = "cmbOtherFolder";
            this.cmbOtherFolder.Size = new System.Drawing.Size(600, 21);
            this.cmbOtherFolder.TabIndex = 9;
            this.cmbOtherFolder.Text = "C:\\";
            this.cmbOtherFolder.SelectedIndexChanged += new System.EventHandler(this.cmbOtherFolder_SelectedIndexChanged);
            // 
            // bnOtherF
            // 
            this.bnOtherF.Location = new System.Drawing.Point(6, 19);
            this.bnOtherF.Name = "bnOtherF";
            this.bnOtherF.Size = new System.Drawing.Size(72, 23);
            this.bnOtherF.TabIndex = 10;
            this.bnOtherF.Text = "Browse";
            this.bnOtherF.Click += new System.EventHandler(this.bnOtherF_Click);
            // 
            // FrmOpenProjectModel
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(718, 341);
            this.Controls.Add(this.pnlOthers);
            this.Controls.Add(this.cmbProjectFolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblProjectFolder);
            this.Controls.Add(this.btnBrowse);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 150);
            this.Name = "FrmOpenProjectModel";
            this.Text = "Select Project Model";
            this.Load += new System.EventHandler(this.FrmOpenProjectModel_Load);
            this.Resize += new System.EventHandler(this.FrmOpenProjectModel_Resize);
            this.pnlOthers.ResumeLayout(false);
            this.grpOtherModels.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Repeats the folder browser until the user cancels, picks a valid model, or answers No to
		/// the retry prompt. The other-folder combo is first set to the parent of the current
		/// project text. On No, the last chosen folder is treated as a parent folder and its models
		/// are listed instead.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			do 
			{
				fbdGetLocation.SelectedPath = UtilG.FileUtil.GetValidFolder(cmbProjectFolder.Text);
				if (fbdGetLocation.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				else 
				{
					cmbOtherFolder.Text = UtilG.FileUtil.GetParentDirectory(cmbProjectFolder.Text);
					if (CanOpenProject(fbdGetLocation.SelectedPath, false))
					{
						cmbProjectFolder.Text = fbdGetLocation.SelectedPath;
						Open(cmbProjectFolder.Text);
						return;
					}
				}

				result = UtilG.MessageUtil.Confirmation(fbdGetLocation.SelectedPath + " is not a valid CAP model folder. Do you want to select one again?");
			}while (result.Equals(DialogResult.Yes));

            cmbOtherFolder.Text = fbdGetLocation.SelectedPath;
            SetOtherModels(fbdGetLocation.SelectedPath);
		}
		
		/// <summary>
		/// Only copies the chosen path into the project combo; it neither checks the folder nor
		/// opens it.
		/// </summary>
		private void Browse(string startingFolder)
		{
			fbdGetLocation.SelectedPath = UtilG.FileUtil.GetValidFolder(startingFolder);
			
			if (fbdGetLocation.ShowDialog() == DialogResult.OK)
			{
				cmbProjectFolder.Text = fbdGetLocation.SelectedPath;
			}
		}

		public string ProjectFolderName
		{
			get{return cmbProjectFolder.Text;}
			set
			{
				cmbProjectFolder.Text = value;
			}
		}

		private void ofdGetLocation_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Open(ProjectFolderName);
		}

		/// <summary>
		/// The form stays open on either failure: a missing folder shows "does not exist", and an
		/// existing folder without a model marker gets CanOpenProject's warning.
		/// </summary>
		private void Open(string projectFolderName)
		{
			if (Directory.Exists(projectFolderName) == false)
			{
				MessageBox.Show("Folder, " + projectFolderName + ", does not exist.", "Data Error");
			}
			else
			{
				if (CanOpenProject(projectFolderName, true))
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}

		}
		/// <summary>
		/// Either marker is enough. For example, "C:\Models\A" passes if "C:\Models\A\cap.mdb"
		/// exists, even without a capDB folder. The paths are built with a backslash separator, and
		/// warning only controls whether a message box is shown.
		/// </summary>
		public static bool CanOpenProject(string projectFolderName, bool warning)
		{
            if (File.Exists(projectFolderName + "\\cap.mdb") == false &&
                Directory.Exists(projectFolderName + "\\capDB") == false)
			{
				if (warning)
				{
					MessageBox.Show("The specified folder is not a valid CAP model folder.", "Data Error");
				}
				return false;
			}
			return true;
		}
		/// <summary>
		/// Unlike btnBrowse_Click, this loop shows a plain message after each invalid pick and
		/// retries without asking. It only ends on cancel or a valid model.
		/// </summary>
		private void btnBrsOpn_Click(object sender, System.EventArgs e)
		{
			while (true)
			{
				fbdGetLocation.SelectedPath = UtilG.FileUtil.GetValidFolder(cmbProjectFolder.Text);
				if (fbdGetLocation.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				else if (CanOpenProject(fbdGetLocation.SelectedPath, false))
				{
					cmbProjectFolder.Text = fbdGetLocation.SelectedPath;
					Open(ProjectFolderName);
					break;
				}
				else 
				{
					MessageBox.Show(fbdGetLocation.SelectedPath + " is not a valid CAP model folder. Please select another one.");
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Putting the stored location first makes index 0 keep it selected. Setting SelectedIndex
		/// then fires the change handlers, which fill in the parent folder and build the model
		/// buttons. Parent folders are added without duplicates, the stored location's parent
		/// first.
		/// </summary>
		private void FrmOpenProjectModel_Load(object sender, System.EventArgs e)
		{
			ProjectFolderName = UtilG.GS.GetString(CapPropList.PROJECT_LOCATION);
			ArrayList list = new ArrayList();
			if(ProjectFolderName != null && ProjectFolderName.Length > 0)
			{
				cmbProjectFolder.Items.Add(ProjectFolderName);
				list.Add(UtilG.FileUtil.GetParentDirectory(ProjectFolderName));
			}
			ArrayList recentProjects = ProjectUtil.GetRecentProjects();
			cmbProjectFolder.Items.AddRange(recentProjects.ToArray());
			if(cmbProjectFolder.Items.Count > 0)
			{
				cmbProjectFolder.SelectedIndex = 0;
			}

			foreach(object obj in recentProjects)
			{
				string parentDir = UtilG.FileUtil.GetParentDirectory(obj.ToString());
				if(list.Contains(parentDir) == false)
				{
					list.Add(parentDir);
				}
			}
			cmbOtherFolder.Items.AddRange(list.ToArray());
			if(cmbOtherFolder.Items.Count > 0)
			{
				cmbOtherFolder.SelectedIndex = 0;
			}

			// Widens the form so the project path fits, but never shrinks it.
			int w = MessageUtil.MinimumDialogueWidth(ProjectFolderName);
			if(this.Size.Width < w)
			{
				this.Size = new Size(w, Size.Height);
			}
        }

		/// <summary>
		/// Setting cmbOtherFolder.Text here is followed by an explicit SetOtherModels call, so the
		/// buttons are rebuilt from the new parent.
		/// </summary>
		private void cmbProjectFolder_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			cmbOtherFolder.Text = UtilG.FileUtil.GetParentDirectory(cmbProjectFolder.Text);

            SetOtherModels();
		}

		private void SetOtherModels()
		{
			string folderName = cmbOtherFolder.Text;
            SetOtherModels(folderName);
		}
		private void SetOtherModels(string projectParentFolder)
		{
            ArrayList modelFolders = ProjectUtil.GetAllProjectFolderNamesFrom(projectParentFolder);
            createLoadCases(modelFolders.ToArray());
		}

		/// <summary>
		/// Buttons are collected first and removed afterwards, so the Controls collection is not
		/// changed while it is being looked through. The "btn" prefix matches only generated
		/// buttons, leaving bnOtherF and the combo in place.
		/// </summary>
		private void createLoadCases(object[] otherModels)
		{
			// Remove existing model buttons, keeping the other controls in their order.
			ArrayList removed = new ArrayList();
			foreach(Control control in grpOtherModels.Controls)
			{
				if(control is Button && control.Name.StartsWith("btn"))
				{
					removed.Add(control);
				}
			}
			foreach(Control control in removed)
			{
				grpOtherModels.Controls.Remove(control);
				control.Click -= new EventHandler(btn_Click);
				control.Dispose();
			}

			// With no models the group keeps its previous height.
			int no = otherModels == null ? 0 : otherModels.Length;
			if(no == 0)
			{
				return;
			}
			AnchorStyles aPos = AnchorStyles.Top | AnchorStyles.Left;
			AnchorStyles anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// Two columns: for a 693-pixel group, the left button is 346 wide at x=7, and the
			// right one is 321 wide at x=361, ending at 682.
			Size size1 = new Size(grpOtherModels.Size.Width/2, 26);
			Size size2 = new Size((grpOtherModels.Size.Width - 50)/2, 26);

			int TOP = 50;
			int LEFT0 = 7;
			int left = LEFT0;
			int col = 0;
			
			for (int i = 0; i < no; i++) 
			{
				Button btnCase = new Button();
				btnCase.Location = new Point(left, TOP);
				if(col == 0)
				{
					btnCase.Anchor = aPos;
					btnCase.Size = size1;
				}
				else
				{
					btnCase.Anchor = anchor;
					btnCase.Size = size2;
				}
				left += size1.Width+8;
				btnCase.Name = "btn" + i.ToString();
				btnCase.TabIndex = i;
				btnCase.Text = UtilG.FileUtil.GetLastPortionName(otherModels[i].ToString());
				btnCase.Click += new EventHandler(btn_Click);
				this.grpOtherModels.Controls.Add(btnCase);

				col ++;
				if(col == 2 )
				{
					TOP += 30;
					left = LEFT0;
					col = 0;
				}
			}
			// Trace for 5 models: rows sit at 50, 80 and 110, the last row is half full, so TOP
			// becomes 140 and then 150 for the group height.
			if(col == 1)
			{
				TOP += 30;
			}
			TOP += 10;
			grpOtherModels.Size = new Size(grpOtherModels.Size.Width, TOP);
		}

		/// <summary>
		/// The label holds only the folder's last name part, so the full path is rebuilt from the
		/// other-folder combo's text at click time.
		/// </summary>
		private void btn_Click(object sender, System.EventArgs e)
		{
			string file = ((Button)sender).Text;
			string parentDir = cmbOtherFolder.Text;
			ProjectFolderName =  UtilG.FileUtil.GetFullName(parentDir, file);
			Open(ProjectFolderName);
		}

		private void cmbOtherFolder_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetOtherModels();
        }

        /// <summary>
        /// A picked folder that is itself a model opens at once. Otherwise it is treated as a
        /// parent folder and its models are listed.
        /// </summary>
        private void bnOtherF_Click(object sender, System.EventArgs e)
        {
            
            fbdGetLocation.SelectedPath = UtilG.FileUtil.GetValidFolder(cmbOtherFolder.Text);
            if (fbdGetLocation.ShowDialog() == DialogResult.OK)
            {

                if (CanOpenProject(fbdGetLocation.SelectedPath, false))
                {
                    cmbProjectFolder.Text = fbdGetLocation.SelectedPath;
                    Open(ProjectFolderName);
                }
                else
                {
                    cmbOtherFolder.Text = fbdGetLocation.SelectedPath;

                    SetOtherModels();
                }
            }

        }

        /// <summary>
        /// The group box stretches with the form, so the buttons are rebuilt to size them from its
        /// new width.
        /// </summary>
        private void FrmOpenProjectModel_Resize(object sender, System.EventArgs e)
        {
            SetOtherModels();
        }
    }
}
