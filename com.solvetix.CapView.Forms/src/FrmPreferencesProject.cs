/*
 * Lets the user view and edit one preference at a time at three levels: a read-only program
 * default, a user value and a project value, read from GS.ProgProp, GS.UserProp and GS.ProjProp.
 * On load the combo is filled with a fixed list and the last preference picked in the session is
 * restored through the static selectedCase. SelectAction fills the boxes for a key, and Save
 * checks them and writes them back. Switching the combo saves the preference being left before
 * loading the next one. Done saves the current one and writes user properties. The buttons in each
 * group copy a value from another level or reload the stored one without saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Forms;


using com.solvetix.CapView.Forms;


namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Summary description for FrmPreferencesProject.
	/// </summary>
	/// 
	public class FrmPreferencesProject : FrmPreferences
	{
		public RadioButton[] prefRads;
		private System.Windows.Forms.Panel pnlDescription;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.OpenFileDialog ofdChooseProject;
		private System.Windows.Forms.OpenFileDialog ofdChooseUser;
		private System.Windows.Forms.GroupBox grpProgram;
		public System.Windows.Forms.TextBox txtValueProgram;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.GroupBox grpProject;
		private System.Windows.Forms.Label lblSetTo;
		protected System.Windows.Forms.Button btnUserProject;
		protected System.Windows.Forms.Button btnProjectProject;
		protected System.Windows.Forms.Button btnProgramProject;
		public System.Windows.Forms.TextBox txtValueProject;
		public System.Windows.Forms.Button btnChooseProject;
		private System.Windows.Forms.GroupBox grpUser;
		private System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Button btnUserUser;
		protected System.Windows.Forms.Button btnProjectUser;
		protected System.Windows.Forms.Button btnProgramUser;
		public System.Windows.Forms.TextBox txtValueUser;
		public System.Windows.Forms.Button btnChooseUser;
		/// <summary>
		/// Key of the preference on screen. The reload buttons read this field, while SelectAction
		/// and Save take a parameter of the same name that hides it.
		/// </summary>
		private static string selectedCase = null;
		public System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ComboBox cmbPreferences;
		private System.ComponentModel.Container components = null;

		public FrmPreferencesProject()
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
			if ( disposing )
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
            this.ofdChooseProject = new OpenFileDialog();
            this.pnlDescription = new System.Windows.Forms.Panel();
            this.cmbPreferences = new System.Windows.Forms.ComboBox();
            this.grpUser = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUserUser = new System.Windows.Forms.Button();
            this.btnProjectUser = new System.Windows.Forms.Button();
            this.btnProgramUser = new System.Windows.Forms.Button();
            this.txtValueUser = new System.Windows.Forms.TextBox();
            this.btnChooseUser = new System.Windows.Forms.Button();
            this.grpProject = new System.Windows.Forms.GroupBox();
            this.lblSetTo = new System.Windows.Forms.Label();
            this.btnUserProject = new System.Windows.Forms.Button();
            this.btnProjectProject = new System.Windows.Forms.Button();
            this.btnProgramProject = new System.Windows.Forms.Button();
            this.txtValueProject = new System.Windows.Forms.TextBox();
            this.btnChooseProject = new System.Windows.Forms.Button();
            this.grpProgram = new System.Windows.Forms.GroupBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtValueProgram = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnDone = new System.Windows.Forms.Button();
            this.ofdChooseUser = new System.Windows.Forms.OpenFileDialog();
            this.pnlDescription.SuspendLayout();
            this.grpUser.SuspendLayout();
            this.grpProject.SuspendLayout();
            this.grpProgram.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDescription
            // 
            this.pnlDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.pnlDescription.Controls.Add(this.cmbPreferences);
            this.pnlDescription.Controls.Add(this.grpUser);
            this.pnlDescription.Controls.Add(this.grpProject);
            this.pnlDescription.Controls.Add(this.grpProgram);
            this.pnlDescription.Controls.Add(this.lblTitle);
            this.pnlDescription.Location = new System.Drawing.Point(0, 2);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Size = new System.Drawing.Size(472, 348);
            this.pnlDescription.TabIndex = 9;
            // 
            // cmbPreferences
            // 
            this.cmbPreferences.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.cmbPreferences.Location = new System.Drawing.Point(120, 16);
            this.cmbPreferences.Name = "cmbPreferences";
            this.cmbPreferences.Size = new System.Drawing.Size(336, 21);
            this.cmbPreferences.TabIndex = 11;
            this.cmbPreferences.SelectedIndexChanged += new EventHandler(this.cmbPreferences_SelectedIndexChanged);
            // 
            // grpUser
            // 
            this.grpUser.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.grpUser.Controls.Add(this.label1);
            this.grpUser.Controls.Add(this.btnUserUser);
            this.grpUser.Controls.Add(this.btnProjectUser);
            this.grpUser.Controls.Add(this.btnProgramUser);
            this.grpUser.Controls.Add(this.txtValueUser);
            this.grpUser.Controls.Add(this.btnChooseUser);
            this.grpUser.Location = new System.Drawing.Point(8, 112);
            this.grpUser.Name = "grpUser";
            this.grpUser.Size = new System.Drawing.Size(456, 96);
            this.grpUser.TabIndex = 10;
            this.grpUser.TabStop = false;
            this.grpUser.Text = "User Preference";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 18;
            this.label1.Text = "Set To:";
            // 
            // btnUserUser
            // 
            this.btnUserUser.Location = new System.Drawing.Point(208, 56);
            this.btnUserUser.Name = "btnUserUser";
            this.btnUserUser.Size = new System.Drawing.Size(96, 28);
            this.btnUserUser.TabIndex = 17;
            this.btnUserUser.Text = "&User Default";
            this.btnUserUser.Click += new EventHandler(this.btnUserUser_Click);
            // 
            // btnProjectUser
            // 
            this.btnProjectUser.Location = new System.Drawing.Point(88, 56);
            this.btnProjectUser.Name = "btnProjectUser";
            this.btnProjectUser.Size = new System.Drawing.Size(104, 28);
            this.btnProjectUser.TabIndex = 16;
            this.btnProjectUser.Text = "&Project Default";
            this.btnProjectUser.Click += new EventHandler(this.btnProjectUser_Click);
            // 
            // btnProgramUser
            // 
            this.btnProgramUser.Location = new System.Drawing.Point(320, 56);
            this.btnProgramUser.Name = "btnProgramUser";
            this.btnProgramUser.Size = new System.Drawing.Size(104, 28);
            this.btnProgramUser.TabIndex = 13;
            this.btnProgramUser.Text = "&Program Default";
            this.btnProgramUser.Click += new EventHandler(this.btnProgramUser_Click);
            // 
            // txtValueUser
            // 
            this.txtValueUser.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtValueUser.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtValueUser.Location = new System.Drawing.Point(8, 24);
            this.txtValueUser.Name = "txtValueUser";
            this.txtValueUser.Size = new System.Drawing.Size(352, 22);
            this.txtValueUser.TabIndex = 4;
            // 
            // btnChooseUser
            // 
            this.btnChooseUser.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnChooseUser.Location = new System.Drawing.Point(368, 24);
            this.btnChooseUser.Name = "btnChooseUser";
            this.btnChooseUser.Size = new System.Drawing.Size(72, 24);
            this.btnChooseUser.TabIndex = 13;
            this.btnChooseUser.Text = "&Choose";
            this.btnChooseUser.Visible = false;
            this.btnChooseUser.Click += new EventHandler(this.btnChooseUser_Click);
            // 
            // grpProject
            // 
            this.grpProject.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.grpProject.Controls.Add(this.lblSetTo);
            this.grpProject.Controls.Add(this.btnUserProject);
            this.grpProject.Controls.Add(this.btnProjectProject);
            this.grpProject.Controls.Add(this.btnProgramProject);
            this.grpProject.Controls.Add(this.txtValueProject);
            this.grpProject.Controls.Add(this.btnChooseProject);
            this.grpProject.Location = new System.Drawing.Point(8, 216);
            this.grpProject.Name = "grpProject";
            this.grpProject.Size = new System.Drawing.Size(456, 96);
            this.grpProject.TabIndex = 9;
            this.grpProject.TabStop = false;
            this.grpProject.Text = "Project Preference";
            // 
            // lblSetTo
            // 
            this.lblSetTo.Location = new System.Drawing.Point(16, 64);
            this.lblSetTo.Name = "lblSetTo";
            this.lblSetTo.Size = new System.Drawing.Size(48, 16);
            this.lblSetTo.TabIndex = 18;
            this.lblSetTo.Text = "Set To:";
            // 
            // btnUserProject
            // 
            this.btnUserProject.Location = new System.Drawing.Point(208, 56);
            this.btnUserProject.Name = "btnUserProject";
            this.btnUserProject.Size = new System.Drawing.Size(96, 28);
            this.btnUserProject.TabIndex = 17;
            this.btnUserProject.Text = "&User Default";
            this.btnUserProject.Click += new EventHandler(this.btnUserProject_Click);
            // 
            // btnProjectProject
            // 
            this.btnProjectProject.Location = new System.Drawing.Point(88, 56);
            this.btnProjectProject.Name = "btnProjectProject";
            this.btnProjectProject.Size = new System.Drawing.Size(104, 28);
            this.btnProjectProject.TabIndex = 16;
            this.btnProjectProject.Text = "&Project Default";
            this.btnProjectProject.Click += new EventHandler(this.btnProjectProject_Click);
            // 
            // btnProgramProject
            // 
            this.btnProgramProject.Location = new System.Drawing.Point(320, 56);
            this.btnProgramProject.Name = "btnProgramProject";
            this.btnProgramProject.Size = new System.Drawing.Size(104, 28);
            this.btnProgramProject.TabIndex = 13;
            this.btnProgramProject.Text = "&Program Default";
            this.btnProgramProject.Click += new EventHandler(this.btnProgramProject_Click);
            // 
            // txtValueProject
            // 
            this.txtValueProject.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtValueProject.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtValueProject.Location = new System.Drawing.Point(8, 24);
            this.txtValueProject.Name = "txtValueProject";
            this.txtValueProject.Size = new System.Drawing.Size(352, 22);
            this.txtValueProject.TabIndex = 4;
            // 
            // btnChooseProject
            // 
            this.btnChooseProject.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnChooseProject.Location = new System.Drawing.Point(368, 24);
            this.btnChooseProject.Name = "btnChooseProject";
            this.btnChooseProject.Size = new System.Drawing.Size(72, 24);
            this.btnChooseProject.TabIndex = 13;
            this.btnChooseProject.Text = "&Choose";
            this.btnChooseProject.Visible = false;
            this.btnChooseProject.Click += new EventHandler(this.btnChooseProject_Click);
            // 
            // grpProgram
            // 
            this.grpProgram.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.grpProgram.Controls.Add(this.lblUnit);
            this.grpProgram.Controls.Add(this.txtValueProgram);
            this.grpProgram.Location = new System.Drawing.Point(8, 48);
            this.grpProgram.Name = "grpProgram";
            this.grpProgram.Size = new System.Drawing.Size(456, 56);
            this.grpProgram.TabIndex = 8;
            this.grpProgram.TabStop = false;
            this.grpProgram.Text = "Program Preference";
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblUnit.Location = new System.Drawing.Point(376, 24);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(64, 16);
            this.lblUnit.TabIndex = 5;
            // 
            // txtValueProgram
            // 
            this.txtValueProgram.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
             | AnchorStyles.Right)));
            this.txtValueProgram.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtValueProgram.Location = new System.Drawing.Point(8, 24);
            this.txtValueProgram.Name = "txtValueProgram";
            this.txtValueProgram.ReadOnly = true;
            this.txtValueProgram.Size = new System.Drawing.Size(352, 22);
            this.txtValueProgram.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblTitle.Location = new System.Drawing.Point(8, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(96, 23);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Preference Name:";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnDone);
            this.pnlButtons.Location = new System.Drawing.Point(0, 348);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(472, 38);
            this.pnlButtons.TabIndex = 10;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.btnDone.DialogResult = DialogResult.Cancel;
            this.btnDone.Location = new System.Drawing.Point(11, 4);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(453, 29);
            this.btnDone.TabIndex = 7;
            this.btnDone.Text = "&Done";
            this.btnDone.Click += new EventHandler(this.btnDone_Click);
            // 
            // FrmPreferencesProject
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(489, 397);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlDescription);
            this.Name = "FrmPreferencesProject";
            this.Text = "Project Preferences";
            this.Load += new EventHandler(this.FrmPreferencesProject_Load);
            this.pnlDescription.ResumeLayout(false);
            this.grpUser.ResumeLayout(false);
            this.grpUser.PerformLayout();
            this.grpProject.ResumeLayout(false);
            this.grpProject.PerformLayout();
            this.grpProgram.ResumeLayout(false);
            this.grpProgram.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            
        }
		#endregion
		
		/// <summary>
		/// Fills the list and shows the preference last chosen. selectedCase is static, so that
		/// choice carries over to the next time this dialog opens in the same session.
		/// </summary>
		private void FrmPreferencesProject_Load(object sender, System.EventArgs e)
		{
			// Clearing first keeps the list to exactly the eight entries added below.
			cmbPreferences.Items.Clear();

			cmbPreferences.Items.AddRange(new object[]{
									  CapPropList.PROJECT_NAME_DISPLAY_LEVEL
									  , CapPropList.FINITE_ELEMENT_PROGRAM
									  , CapPropList.POST_FILE_OPTION
									  , CapPropList.SPECTRAL_FATIGUE_FORCE_TYPE
									  , CapPropList.SEASTAR_SIZE
									  , CapPropList.REMOVE_RESULTS_INQUIRY_CODE
									  , CapPropList.AUTO_BACKUP_MAX_NUMBER															
									  , CapPropList.FPU_PRESERVE
								  });

			if(selectedCase!=null)
			{
				// SelectAction below refills these boxes, except the project box when no project
				// is open, in which case this value is the one left showing.
				string upstr = GS.UserProp.GetString(selectedCase);
				string ppstr = GS.ProjProp.GetString(selectedCase);

				txtValueUser.Text    = upstr;
				txtValueProject.Text = ppstr;

				cmbPreferences.Text  = selectedCase;
			}
			else
			{
				// First opening in a session: the first list entry is shown.
				cmbPreferences.SelectedIndex = 0;
				// Setting the index raises SelectedIndexChanged; its handler finds selectedCase
				// null, saves nothing and already sets it to this same first entry.
				selectedCase = cmbPreferences.SelectedItem.ToString();
			}
		
			// Runs in both branches so the read-only program box is filled as well.
			SelectAction(selectedCase);

			// With no project open, project values can be neither edited nor copied into the user
			// value.
			if (DbScreen.NoProjectOpened)
			{
				grpProject.Enabled = false;
				btnProjectUser.Enabled = false;
			}
		}
	
		

		/// <summary>
		/// If Save rejects the entry, the dialog stays open and user properties are not written to
		/// disk.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// The combo text is used as the key; once a selection has been made it matches the
			// selectedCase field.
			string prefKeystr = cmbPreferences.Text;
              
			if (Save(prefKeystr)) 
			{
				// Only the user set is written here; project values stored by Save go no further
				// than GS.ProjProp in this form.
				DbStatic.SaveUserProperties();
				Close();
			}
		}

		/// <summary>
		/// Loads one key into the boxes: the program and user values always, and the project value
		/// only when a project is open. It also hides both Choose buttons, so neither file dialog
		/// can be reached.
		/// </summary>
		public void SelectAction(string selectedCase)
		{
			txtValueProgram.Text = GS.ProgProp.GetString(selectedCase);
			txtValueUser.Text    = GS.UserProp.GetString(selectedCase);

			// With no project open, the project box keeps whatever text it already holds.
			if (!DbScreen.NoProjectOpened)
			{
				txtValueProject.Text = GS.ProjProp.GetString(selectedCase);
			}

			// Repeats the check done in Load, because the project state may differ each time a
			// preference is selected.
			grpProject.Enabled = !DbScreen.NoProjectOpened;
			
			btnChooseProject.Visible=false;
	
			btnChooseUser.Visible=false;
		}

		/// <summary>
		/// Checks the three text boxes for one preference, then stores them. Returns false, with a
		/// message already shown, when the entry is rejected; in that case nothing is stored. The
		/// finite element program preference skips all value checks.
		/// </summary>
		public bool Save(string selectedCase)
		{
			// The checks and stores below work on these GetValue results, not on the raw box text.
			string pstr = GetValue(txtValueProgram.Text);
			string ustr = GetValue(txtValueUser.Text);
			string prstr = GetValue(txtValueProject.Text);

			if (!CapPropList.FINITE_ELEMENT_PROGRAM.Equals(selectedCase))
			{
				// For example "1200M" passes, "1200" is rejected, and "7" or "M" pass because
				// their length is 1. The user value is checked first, so a bad user value is the
				// one reported.
				if (CapPropList.SEASTAR_SIZE.Equals(selectedCase))
				{
					// Only the trailing "M" is checked. Empty or one-character values pass this
					// check.
					if (ustr != null && ustr.Length > 1 && !ustr.EndsWith("M"))
					{
						MessageUtil.BadData("SeaStar Size must be an interger number, smaller than 1501, appended with charachter M.");
						return false;
					}

					if (prstr != null && prstr.Length > 1 && !prstr.EndsWith("M"))
					{
						MessageUtil.BadData("SeaStar Size must be an interger number, smaller than 1501, appended with charachter M.");
						return false;
					}
				}
				else if (CapPropList.REMOVE_RESULTS_INQUIRY_CODE.Equals(selectedCase))
				{
					// Only "0" and "1" are accepted. The value takes effect at once on both
					// inquiry objects, before anything is stored.
					if (prstr.Equals("0"))
					{
						DbScreen.RemoveResultsInquiry1.Inquiry = false;
						DbScreen.RemoveResultsInquiryLc1.Inquiry = false;
					}
					else if (prstr.Equals("1"))
					{
						DbScreen.RemoveResultsInquiry1.Inquiry = true;
						DbScreen.RemoveResultsInquiryLc1.Inquiry = true;
					}
					else
					{
						// Only the project box is checked for this key; the user box is stored
						// below with whatever it holds.
						MessageUtil.BadData(CapPropList.REMOVE_RESULTS_INQUIRY_CODE + " must be either 0 for no inquiry and 1 for inquiry and is not updated.");
						return false;
					}
				}
			}

			
			// A blank user value removes the entry instead of storing an empty string.
			if ((ustr != null) && (ustr.Trim().Length > 0))
			{
				GS.UserProp.Put(selectedCase, ustr);
			} 
			else
			{
				GS.UserProp.Remove(selectedCase);
			}

			// A blank project value leaves the stored project value unchanged.
			if (grpProject.Enabled && (prstr != null) && (prstr.Trim().Length > 0))
			{
				// Reached only while a project is open, since grpProject is disabled otherwise. A
				// project value of "1200M", for instance, replaces the stored one.
				GS.ProjProp.Put(selectedCase, prstr);

				// The backup limit is read back through GS after storing, so the new count applies
				// without a restart.
				if (CapPropList.AUTO_BACKUP_MAX_NUMBER.Equals(selectedCase))
				{
					// The 1 is passed as the fallback, in the same way "SeaStar" is for the
					// program setting below.
					DbHasName.MaxNoOfChangesBK = GS.GetInt(CapPropList.AUTO_BACKUP_MAX_NUMBER, 1);
				}
			}

			// Recomputed on every save, whichever preference is being saved. It is 1 only when the
			// program reads "CapStar"; an unset value counts as "SeaStar", giving 0.
			CapPropList.FeProgramId = (GS.GetString(CapPropList.FINITE_ELEMENT_PROGRAM, "SeaStar").
				Equals("CapStar")) ? 1 : 0;

			if (CapPropList.FPU_PRESERVE.Equals(selectedCase))
			{
				// The message quotes the project box even when only the user value was stored, for
				// example with no project open.
				System.Windows.Forms.MessageBox.Show("You need to restart CapView for the FPU (Preserve Floaing Unit) option (set to " + 
					prstr + ") to be effective.\r\nNote FPU = 0 (default) will lose the accuracy of the calcuations of double precision numbers due to the need of DirectX performance while FPU = 1 will preserve the Floating Unit(in handling double precision numbers).");
			}
			// Reaching here means both levels have been updated, so the caller may persist and
			// close.
			return true;
		}

		/// <summary>
		/// Discards edits and reloads the stored project value.
		/// </summary>
		private void btnProjectProject_Click(object sender, System.EventArgs e)
		{
			txtValueProject.Text = GS.ProjProp.GetString(selectedCase);
		}

		private void btnUserProject_Click(object sender, System.EventArgs e)
		{
			// Copies the text only; nothing is stored until Save runs from Done or from a switch
			// of preference.
			txtValueProject.Text = txtValueUser.Text;
		}

		private void btnProgramProject_Click(object sender, System.EventArgs e)
		{
			// Copies the program default as shown in its read-only box.
			txtValueProject.Text = txtValueProgram.Text;
		}
		private void btnChooseProject_Click(object sender, System.EventArgs e)
		{
			// Seeds the dialog with the current text so it opens at that file; on cancel the box
			// is left unchanged.
			ofdChooseProject.FileName = txtValueProject.Text;
			
			if (ofdChooseProject.ShowDialog() == DialogResult.OK)
			{
				txtValueProject.Text = ofdChooseProject.FileName;
			}
		}

		private void btnProjectUser_Click(object sender, System.EventArgs e)
		{
			// Copies the project text into the user box. This button is disabled in Load when no
			// project is open.
			txtValueUser.Text = txtValueProject.Text;
		}

		/// <summary>
		/// Discards edits and reloads the stored user value.
		/// </summary>
		private void btnUserUser_Click(object sender, System.EventArgs e)
		{
			txtValueUser.Text = GS.UserProp.GetString(selectedCase);
		}

		private void btnProgramUser_Click(object sender, System.EventArgs e)
		{
			// Copies the program default into the user box. Save then stores it as an explicit
			// user value unless it is blank.
			txtValueUser.Text = txtValueProgram.Text;
		}

		private void btnChooseUser_Click(object sender, System.EventArgs e)
		{
			// Same pattern as the project Choose button, but writing into the user box.
			ofdChooseUser.FileName = txtValueUser.Text;

			if (ofdChooseUser.ShowDialog() == DialogResult.OK)
			{
				txtValueUser.Text = ofdChooseUser.FileName;
			}
		}

		/// <summary>
		/// Saves the preference being left before switching. The text boxes still hold its values
		/// at this point, so Save must run before selectedCase is reassigned. If that save is
		/// rejected, the switch still happens and the edits are lost.
		/// </summary>
		private void cmbPreferences_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (selectedCase != null)
			{
				Save(selectedCase);
			}

			// Only after the save above does the field move to the new entry, which the reload
			// buttons then use.
			selectedCase = cmbPreferences.SelectedItem.ToString();

			// Overwrites the boxes with the new key's stored values, discarding any text left from
			// a rejected save.
			SelectAction(selectedCase);
		}
	}
}
