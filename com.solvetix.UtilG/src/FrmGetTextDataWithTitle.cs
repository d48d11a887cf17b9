/*
 * Designer-style dialog whose constructor sets the title, hint and starting text. OK copies the
 * text to TextData and closes with OK, while Cancel or Escape closes without changing TextData.
 */
using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Multi-line text editor for data typed or pasted as columns; a hint line above the text
	/// names the columns. On OK the text is also kept in the static TextData.
	/// </summary>
	public class FrmGetTextDataWithTitle : FrmCapBase
	{
		/// <summary>
		/// The text of the last dialogue closed with OK.
		/// </summary>
		public static string TextData;

		public TextBox txtTextData;
		private Label lblHint;
		private Button btnOK;
		private Button btnCancel;

		/// <summary>
		/// Uses a default title and no starting text.
		/// </summary>
		public FrmGetTextDataWithTitle(string hint) : this("Input Text Data", hint, null)
		{
		}

		public FrmGetTextDataWithTitle(string title, string hint, string textData)
		{
			InitializeComponent();
			Text = title;
			lblHint.Text = hint;
			txtTextData.Text = textData;
		}

		private void InitializeComponent()
		{
			this.lblHint = new System.Windows.Forms.Label();
			this.txtTextData = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHint
			// 
			this.lblHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblHint.Location = new System.Drawing.Point(8, 8);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(384, 18);
			// 
			// txtTextData
			// 
			this.txtTextData.AcceptsReturn = true;
			this.txtTextData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtTextData.Font = new System.Drawing.Font("Courier New", 9F);
			this.txtTextData.Location = new System.Drawing.Point(8, 28);
			this.txtTextData.Multiline = true;
			this.txtTextData.Name = "txtTextData";
			this.txtTextData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtTextData.Size = new System.Drawing.Size(384, 300);
			this.txtTextData.TabIndex = 0;
			this.txtTextData.WordWrap = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.Location = new System.Drawing.Point(8, 336);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(317, 336);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			// 
			// FrmGetTextDataWithTitle
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 367);
			this.Controls.Add(this.lblHint);
			this.Controls.Add(this.txtTextData);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "FrmGetTextDataWithTitle";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			TextData = txtTextData.Text;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
