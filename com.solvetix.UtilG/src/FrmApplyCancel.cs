using System;
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Dialogue with Apply and Cancel buttons. Apply reads the screen (SetDataFromScreen), saves
	/// (Save) and closes with OK; a failure in any of these is reported and keeps the dialogue
	/// open. Cancel closes with Cancel. Generators whose Save is their action report no change
	/// (IsDataModified), so Apply does not ask it.
	/// </summary>
	public class FrmApplyCancel : FrmCapBase
	{
		protected System.Windows.Forms.Button btnApply;
		protected System.Windows.Forms.Button btnCancel;

		public FrmApplyCancel()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.Location = new System.Drawing.Point(8, 240);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(104, 23);
			this.btnApply.TabIndex = 0;
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(176, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FrmApplyCancel
			// 
			this.AcceptButton = this.btnApply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 271);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Name = "FrmApplyCancel";
			this.ResumeLayout(false);
		}

		protected virtual void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (!SetDataFromScreen()) return;
				Save();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Bad Input Data");
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		protected virtual void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Reads the controls into the form's fields; false keeps the dialogue open.
		/// </summary>
		protected virtual bool SetDataFromScreen()
		{
			return true;
		}

		protected virtual bool IsDataModified()
		{
			return true;
		}

		protected virtual void Save()
		{
		}

		protected static bool EqualD(double a, double b)
		{
			return ObjectUtil.EqualUnderDisplay(a, b);
		}
	}
}
