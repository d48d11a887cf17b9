using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Layout shared by the small result dialogs: rows of a label and an input, top down, then a
	/// row of buttons and Done. The dialogs that change the display of the main window redraw it
	/// through Draw, the 3D view included when it is shown.
	/// </summary>
	public class FrmResultsInputBase : FrmResultsBase
	{
		private const int LabelWidth = 130;
		private const int InputWidth = 150;
		private int NextTop = 10;
		private int NextButtonLeft = 10;
		private Panel pnlButtons;
		protected Button btnDone;
		/// <summary>
		/// The 3D view of the main window; null when the dialog does not draw in it.
		/// </summary>
		protected IRendering Rendering;

		public FrmResultsInputBase()
		{
			Initialize();
		}

		public FrmResultsInputBase(Form parent) : base(parent)
		{
			Initialize();
		}

		private void Initialize()
		{
			pnlButtons = new Panel();
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Height = 68;
			btnDone = new Button();
			btnDone.Text = "&Done";
			btnDone.DialogResult = DialogResult.Cancel;
			btnDone.Location = new Point(10, 38);
			btnDone.Size = new Size(LabelWidth + InputWidth + 6, 25);
			btnDone.Click += new EventHandler(btnClose_Click);
			pnlButtons.Controls.Add(btnDone);
			Controls.Add(pnlButtons);
			CancelButton = btnDone;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ClientSize = new Size(LabelWidth + InputWidth + 26, NextTop + pnlButtons.Height);
		}

		/// <summary>
		/// Adds a row: the label and the input at its right.
		/// </summary>
		protected T AddRow<T>(string label, T input) where T : Control
		{
			Label lbl = new Label();
			lbl.Text = label;
			lbl.Location = new Point(10, NextTop + 3);
			lbl.Size = new Size(LabelWidth, 20);
			input.Location = new Point(10 + LabelWidth + 6, NextTop);
			input.Width = InputWidth;
			Controls.Add(lbl);
			Controls.Add(input);
			NextTop += Math.Max(input.Height, 20) + 6;
			ClientSize = new Size(ClientSize.Width, NextTop + pnlButtons.Height);
			return input;
		}

		/// <summary>
		/// Adds a control over the whole width, such as a check box or a list.
		/// </summary>
		protected T AddWide<T>(T control) where T : Control
		{
			control.Location = new Point(10, NextTop);
			control.Width = LabelWidth + InputWidth + 6;
			Controls.Add(control);
			NextTop += control.Height + 6;
			ClientSize = new Size(ClientSize.Width, NextTop + pnlButtons.Height);
			return control;
		}

		protected TextBox AddText(string label, string text)
		{
			TextBox txt = new TextBox();
			txt.Text = text;
			return AddRow(label, txt);
		}

		protected ComboBox AddCombo(string label, string[] items, int selected)
		{
			ComboBox cmb = new ComboBox();
			cmb.DropDownStyle = ComboBoxStyle.DropDownList;
			cmb.Items.AddRange(items);
			cmb.SelectedIndex = selected;
			return AddRow(label, cmb);
		}

		/// <summary>
		/// A load step from 0 to the last one of the load case, set to the last one.
		/// </summary>
		protected NumericUpDown AddLoadStep(string label)
		{
			NumericUpDown nud = new NumericUpDown();
			nud.Maximum = Math.Max(MaxLoadStep, 0);
			nud.Value = nud.Maximum;
			nud.TextAlign = HorizontalAlignment.Center;
			return AddRow(label, nud);
		}

		/// <summary>
		/// Adds a button to the row above Done; two buttons fill the row.
		/// </summary>
		protected Button AddButton(string text, EventHandler click)
		{
			Button btn = new Button();
			btn.Text = text;
			btn.Location = new Point(NextButtonLeft, 6);
			btn.Size = new Size((LabelWidth + InputWidth) / 2, 25);
			btn.Click += click;
			pnlButtons.Controls.Add(btn);
			NextButtonLeft += btn.Width + 6;
			return btn;
		}

		/// <summary>
		/// A number typed in a text box; false, after a message, when it is not one.
		/// </summary>
		protected static bool GetDouble(TextBox txt, string name, out double value)
		{
			if (double.TryParse(txt.Text, out value))
				return true;
			MessageBox.Show(name + " must be a number.", "Data Error");
			return false;
		}

		/// <summary>
		/// Redraws the main window, and the 3D view when it is shown.
		/// </summary>
		protected void Draw()
		{
			DbScreen.ReDraw();
			if (Rendering != null && Rendering.IsVisible())
				Rendering.RenderingOnce(-1, DbScreen.CurrentTime);
		}
	}
}
