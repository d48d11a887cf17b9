using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Window listing the steps of a long task: it shows itself when built, NextMessage adds a
	/// line, NextMessageAutoSkip shows a line that the next such call replaces (for messages
	/// given once per item of a loop), Exit closes it.
	/// </summary>
	public class FrmStatusBox : Form
	{
		private ListBox lstMessages;
		private bool lastIsAutoSkip;
		private int lastUpdate;

		public FrmStatusBox(string title)
		{
			InitializeComponent();
			Text = title;
			Show();
			Application.DoEvents();
			lastUpdate = Environment.TickCount;
		}

		private void InitializeComponent()
		{
			this.lstMessages = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lstMessages
			// 
			this.lstMessages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstMessages.IntegralHeight = false;
			this.lstMessages.Name = "lstMessages";
			// 
			// FrmStatusBox
			// 
			this.ClientSize = new System.Drawing.Size(420, 180);
			this.Controls.Add(this.lstMessages);
			this.Name = "FrmStatusBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		public void NextMessage(string message)
		{
			if (IsDisposed) return;
			Add(message, false);
			lastUpdate = Environment.TickCount;
			Application.DoEvents();
		}

		/// <summary>
		/// A line that stays, as NextMessage.
		/// </summary>
		public void NextMessageNoSkip(string message)
		{
			NextMessage(message);
		}

		/// <summary>
		/// Repaints at most every 100 ms, so a loop calling it per item is not slowed down.
		/// </summary>
		public void NextMessageAutoSkip(string message)
		{
			if (IsDisposed) return;
			Add(message, true);
			int now = Environment.TickCount;
			if (now - lastUpdate < 100) return;
			lastUpdate = now;
			Application.DoEvents();
		}

		private void Add(string message, bool autoSkip)
		{
			if (lastIsAutoSkip && autoSkip)
				lstMessages.Items[lstMessages.Items.Count - 1] = message;
			else
				lstMessages.Items.Add(message);
			lastIsAutoSkip = autoSkip;
			lstMessages.TopIndex = Math.Max(0, lstMessages.Items.Count - 1);
		}

		public void Exit()
		{
			if (IsDisposed) return;
			Close();
			Dispose();
		}
	}
}
