using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// A small tool window with one button for each item of a menu; a button does what its menu
	/// item does.
	/// </summary>
	public class FrmToolbox : Form
	{
		public FrmToolbox(string title, MenuItem source)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.AutoScroll = true;
			foreach (MenuItem item in source.MenuItems)
			{
				if (item.Text == "-" || item.Text.Length == 0) continue;
				Button btn = new Button();
				btn.Text = item.Text.Replace("&", "");
				btn.Width = 150;
				btn.Enabled = item.Enabled;
				MenuItem target = item;
				btn.Click += delegate (object sender, EventArgs e) { target.PerformClick(); };
				panel.Controls.Add(btn);
			}
			Controls.Add(panel);
			ClientSize = new Size(172, Math.Min(600, panel.Controls.Count * 29 + 8));
		}
	}
}
