using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Progress window of a long loop: it shows itself when built, Next counts one item done
	/// ("i of N" and a bar when the total is known), Exit closes it. Closing it by hand does not
	/// stop the loop; Next and Exit then do nothing.
	/// </summary>
	public class FrmStatusReport : Form
	{
		private Label lblMessage;
		private Label lblCount;
		private Label lblNote;
		private ProgressBar prgBar;
		private int total;
		private int count;
		private int lastUpdate;

		public FrmStatusReport(string message) : this(message, 0, null)
		{
		}

		public FrmStatusReport(string message, int total) : this(message, total, null)
		{
		}

		/// <summary>
		/// note is shown on a line of its own under the message.
		/// </summary>
		public FrmStatusReport(string message, int total, string note)
		{
			InitializeComponent();
			this.total = total;
			lblMessage.Text = message;
			lblNote.Text = note;
			prgBar.Visible = total > 0;
			if (total > 0) prgBar.Maximum = total;
			ShowCount();
			Show();
			Application.DoEvents();
			lastUpdate = Environment.TickCount;
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblNote = new System.Windows.Forms.Label();
			this.prgBar = new System.Windows.Forms.ProgressBar();
			this.lblCount = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 9);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(360, 20);
			// 
			// lblNote
			// 
			this.lblNote.Location = new System.Drawing.Point(12, 31);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(360, 20);
			// 
			// prgBar
			// 
			this.prgBar.Location = new System.Drawing.Point(12, 54);
			this.prgBar.Name = "prgBar";
			this.prgBar.Size = new System.Drawing.Size(360, 18);
			// 
			// lblCount
			// 
			this.lblCount.Location = new System.Drawing.Point(12, 78);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(360, 20);
			this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FrmStatusReport
			// 
			this.ClientSize = new System.Drawing.Size(384, 106);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.prgBar);
			this.Controls.Add(this.lblCount);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmStatusReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Status Report";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Counts one more item done. The window is repainted at most every 100 ms and on the last
		/// item, so long loops are not slowed down by it.
		/// </summary>
		public void Next()
		{
			count++;
			if (IsDisposed) return;
			int now = Environment.TickCount;
			if (now - lastUpdate < 100 && count != total) return;
			lastUpdate = now;
			ShowCount();
			Application.DoEvents();
		}

		private void ShowCount()
		{
			if (total > 0)
			{
				prgBar.Value = Math.Min(count, total);
				lblCount.Text = count.ToString() + " of " + total.ToString();
			}
			else
			{
				lblCount.Text = count.ToString();
			}
		}

		public void Exit()
		{
			if (IsDisposed) return;
			Close();
			Dispose();
		}
	}
}
