/*
 * Lists every generic member name followed by every cable element name and pre-checks each entry
 * whose text equals one of the given names. The OK handler then reads the checked entries back in
 * list order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Picks the members of a member list: the names given are checked in the list of the model's
	/// members and cables. OK sets MemberListString to the checked names separated by ", ";
	/// Cancel leaves it null.
	/// </summary>
	public class FrmSelectMember : Form
	{
		public string MemberListString;

		private CheckedListBox lstMembers;
		private Button btnOK;
		private Button btnCancel;

		public FrmSelectMember(string memberList)
		{
			InitializeComponent();
			ArrayList given = new ArrayList();
			if (memberList != null)
				given.AddRange(StringUtil.SplitBlankAndComma(memberList));
			ArrayList names = new ArrayList(DbScreen.GenericMember.GetEntityNames());
			names.AddRange(DbScreen.CableElem.GetEntityNames());
			// A given name is checked only when it exactly equals an entry's ToString, so a name
			// not in the model is dropped on OK.
			foreach (object name in names)
				lstMembers.Items.Add(name, given.Contains(name.ToString()));
		}

		private void InitializeComponent()
		{
			this.lstMembers = new System.Windows.Forms.CheckedListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstMembers
			// 
			this.lstMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstMembers.CheckOnClick = true;
			this.lstMembers.Location = new System.Drawing.Point(8, 8);
			this.lstMembers.Name = "lstMembers";
			this.lstMembers.Size = new System.Drawing.Size(216, 304);
			this.lstMembers.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.Location = new System.Drawing.Point(8, 320);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(104, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(120, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			// 
			// FrmSelectMember
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(232, 353);
			this.Controls.Add(this.lstMembers);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "FrmSelectMember";
			this.Text = "Select Members";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			ArrayList names = new ArrayList();
			foreach (object name in lstMembers.CheckedItems)
				names.Add(name.ToString());
			// The result keeps the list order, not the order of the names passed in.
			MemberListString = StringUtil.GetNameListString(names, ", ");
			// Setting DialogResult on a form shown with ShowDialog closes it.
			DialogResult = DialogResult.OK;
		}
	}
}
