using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Asks to pick one of a list of items; the caller reads cmbData.SelectedIndex after OK.
	/// </summary>
	public class FrmGetComboBoxIndex : FrmInputBase
	{
		public ComboBox cmbData;

		public FrmGetComboBoxIndex(object[] items, string title, string message) : this(new ComboBox())
		{
			Text = title;
			lblMessage.Text = message;
			cmbData.Items.AddRange(items);
			if (items.Length > 0) cmbData.SelectedIndex = 0;
		}

		private FrmGetComboBoxIndex(ComboBox input) : base(input, null)
		{
			cmbData = input;
			cmbData.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbData.Width = 360;
		}
	}
}
