/*
 * Edits a section in the user AISC library and pulls records over from the program AISC library.
 * On load, the Program Library combo is filled with record names from the program library. View
 * opens that library in its own dialog and then reloads the combo. Copy From takes the chosen
 * program record and adds it to the user library. If a record of that name already exists there,
 * it is either left alone (when identical) or replaced after the user confirms. SetAndShow then
 * refreshes the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Special (AISC) section dialog for the user library.
	/// </summary>
	public class FrmDbAiscUser : FrmDbAisc
	{
        private System.ComponentModel.Container components = null;
        private Button btnCopyFrom;
        private Label label27;
        private Button btnView;
        private ComboBox cmbRecords;
        private Label label11;
        /// <summary>
        /// Program-library source for the combo list and for Copy From.
        /// </summary>
        private DbSecAISC dbProgramAisc = DbScreen.AiscProgram;


		/// <summary>
		/// Constructor
		/// </summary>
		public FrmDbAiscUser(string name, string dbName) :
            base(name, dbName)
		{
			InitializeComponent();
		}

        protected override DbHasName GetNewDbSecAISC(string name, string dbName)
        {
            // Positions the shared user-library object on the named record when a name is given;
            // the same shared instance is returned either way, so an empty name leaves it on
            // whatever record it last held.
            if (name !=null && name.Length > 0)
                DbScreen.AiscUser.Get(name);

            return DbScreen.AiscUser;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.btnCopyFrom = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.cmbRecords = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(7, 79);
            this.tabControl1.Size = new System.Drawing.Size(633, 205);
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point(1, 290);
            this.pnlDbButtons.Size = new System.Drawing.Size(638, 64);
            // 
            // cmbNames
            // 
            this.cmbNames.Location = new System.Drawing.Point(55, 11);
            this.cmbNames.Size = new System.Drawing.Size(251, 21);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(6, 10);
            this.lblName.Size = new System.Drawing.Size(43, 19);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(312, 12);
            this.btnQuery.Size = new System.Drawing.Size(20, 20);
            // 
            // btnCopyFrom
            // 
            this.btnCopyFrom.Location = new System.Drawing.Point(77, 43);
            this.btnCopyFrom.Name = "btnCopyFrom";
            this.btnCopyFrom.Size = new System.Drawing.Size(80, 24);
            this.btnCopyFrom.TabIndex = 37;
            this.btnCopyFrom.Text = "Copy &From";
            this.btnCopyFrom.Click += new System.EventHandler(this.btnCopyFrom_Click);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(394, 18);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(115, 27);
            this.label27.TabIndex = 35;
            this.label27.Text = "Program Library:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(513, 44);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(98, 24);
            this.btnView.TabIndex = 34;
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // cmbRecords
            // 
            this.cmbRecords.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbRecords.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbRecords.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecords.Location = new System.Drawing.Point(253, 45);
            this.cmbRecords.MaxDropDownItems = 20;
            this.cmbRecords.Name = "cmbRecords";
            this.cmbRecords.Size = new System.Drawing.Size(241, 21);
            this.cmbRecords.Sorted = true;
            this.cmbRecords.TabIndex = 33;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(168, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 13);
            this.label11.TabIndex = 84;
            this.label11.Text = "Program Library";
            // 
            // FrmDbAiscUser
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(642, 357);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnCopyFrom);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.cmbRecords);
            this.Name = "FrmDbAiscUser";
            this.Text = "Special (AISC) Section (In User Library)";
            this.Load += new System.EventHandler(this.FrmDbAiscUser_Load);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.cmbNames, 0);
            this.Controls.SetChildIndex(this.btnQuery, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.pnlDbButtons, 0);
            this.Controls.SetChildIndex(this.cmbRecords, 0);
            this.Controls.SetChildIndex(this.btnView, 0);
            this.Controls.SetChildIndex(this.btnCopyFrom, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void FrmDbAiscUser_Load(object sender, EventArgs e)
        {
            this.populateCmbRecords();
        }

        private void populateCmbRecords()
        { 
            cmbRecords.Items.Clear();
            // Replaces the whole list on each call, so it can be re-run after the program library
            // changes without duplicating entries.
            cmbRecords.Items.AddRange(dbProgramAisc.GetNameArray());
        }

        private void btnView_Click(object sender, System.EventArgs e)
        {
            string initialName = cmbRecords.Text;

            FrmDbAisc prgDbAisc = new FrmDbAisc(initialName, ProgramUtil.ProgramDbName);
            prgDbAisc.ShowDialog(this);

            // The viewer dialog may have added or removed program records, so the list is rebuilt
            // and the previous name put back; with a DropDownList style, the text only sticks if
            // that name still exists.
            populateCmbRecords();
            cmbRecords.Text = initialName;
        }

        private void btnCopyFrom_Click(object sender, System.EventArgs e)
        {
            string name = cmbRecords.Text;

            // Nothing is selected, so there is nothing to copy.
            if (name == null || name.Length == 0)
                return;

            // Continues only if the program library has a record by this name; Get also makes it
            // the current SecAISC used below.
            if (dbProgramAisc.Get(name))
            {
                if (DB.GetNameList().Contains(name))
                {
                    // Loads the user-library record of the same name so it can be compared with
                    // the program one.
                    DB.Get(name);

                    // Identical content means copying would change nothing, so the user is told
                    // and the method stops.
                    if (dbProgramAisc.SecAISC.Equal((DrSecAISC)DB.ODr))
                    {
                        System.Windows.Forms.MessageBox.Show("The same record already exists in the library. No action is applied.", "Information");
                        return;
                    }

                    DialogResult res = MessageUtil.Confirmation("Do you want to override the one with the same name in this project?");

                    if (res.Equals(DialogResult.Yes))
                    {
                        // Delete takes no name, so the matching user record is selected again
                        // right before it is removed and replaced by the program version.
                        DB.Get(name);
                        DB.Delete();
                        DB.Add(dbProgramAisc.SecAISC);

                        SetAndShow();
                    }
                }
                else
                {
                    // No name clash in the user library, so the program record is added directly.
                    DB.Add(dbProgramAisc.SecAISC);
                    SetAndShow();
                }
            }
        }

        private void AddUserRecord()
        {
            // Copies the current user record into the program library, then refreshes the list and
            // selects the new name.
            dbProgramAisc.Add((DrSecAISC)DB.ODr);
            populateCmbRecords();
            cmbRecords.Text = DB.Name;
        }

        private void cmbRecords_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
