using System;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// A grid of label/value rows with an Apply button; subclasses fill Dgv1 and act in Apply.
	/// </summary>
	public class FrmDataGridViewApply : FrmDataGridViewBase
	{
		protected DataGridView Dgv1;
		protected Button BtnApply;

		public FrmDataGridViewApply()
		{
			BtnApply = new Button();
			BtnApply.Text = "Apply";
			BtnApply.Size = new System.Drawing.Size(75, 23);
			BtnApply.Location = new System.Drawing.Point(5, 5);
			BtnApply.Click += new EventHandler(BtnApply_Click);

			Dgv1 = new DataGridView();
			Dgv1.AllowUserToAddRows = false;
			Dgv1.AllowUserToDeleteRows = false;
			Dgv1.RowHeadersVisible = false;
			Dgv1.BackgroundColor = System.Drawing.SystemColors.GradientActiveCaption;
			Dgv1.Location = new System.Drawing.Point(5, 33);
			Dgv1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			Controls.Add(BtnApply);
			Controls.Add(Dgv1);
		}

		protected virtual bool Apply()
		{
			return true;
		}

		private void BtnApply_Click(object sender, EventArgs e)
		{
			Dgv1.EndEdit();
			Apply();
		}

		/// <summary>Sized from Dgv1, so the form follows the current rows and columns.</summary>
		protected int GetWidth()
		{
			return DataGridViewUtil.GetWidth(Dgv1);
		}

		protected int GetHeight()
		{
			return DataGridViewUtil.GetHeight(Dgv1);
		}
	}
}
