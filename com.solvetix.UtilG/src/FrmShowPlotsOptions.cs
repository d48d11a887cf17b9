using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Summary description for FrmShowPlotsOptions.
	/// </summary>
	public class FrmShowPlotsOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtTimerInterval;
		private System.Windows.Forms.Label lblTimerInterval;
		private System.Windows.Forms.CheckBox chkSwing;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public bool IsSwing;
		/// <summary>
		/// The initial value matches the timer's designer interval. The constructor overwrites it.
		/// </summary>
		public int TimeInterval=200;

		public FrmShowPlotsOptions(bool isSwing,int timeInterval)
		{
			InitializeComponent();	
			IsSwing = isSwing;
			TimeInterval = timeInterval;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtTimerInterval = new System.Windows.Forms.TextBox();
			this.lblTimerInterval = new System.Windows.Forms.Label();
			this.chkSwing = new System.Windows.Forms.CheckBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtTimerInterval
			// 
			this.txtTimerInterval.Location = new System.Drawing.Point(168, 48);
			this.txtTimerInterval.Name = "txtTimerInterval";
			this.txtTimerInterval.Size = new System.Drawing.Size(64, 20);
			this.txtTimerInterval.TabIndex = 20;
			this.txtTimerInterval.Text = "200";
			this.txtTimerInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblTimerInterval
			// 
			this.lblTimerInterval.Location = new System.Drawing.Point(16, 48);
			this.lblTimerInterval.Name = "lblTimerInterval";
			this.lblTimerInterval.Size = new System.Drawing.Size(128, 23);
			this.lblTimerInterval.TabIndex = 19;
			this.lblTimerInterval.Text = "Timer Interval (milli sec)";
			this.lblTimerInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkSwing
			// 
			this.chkSwing.Location = new System.Drawing.Point(16, 16);
			this.chkSwing.Name = "chkSwing";
			this.chkSwing.Size = new System.Drawing.Size(216, 24);
			this.chkSwing.TabIndex = 21;
			this.chkSwing.Text = "Swing Type Animation";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(40, 88);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(88, 23);
			this.btnApply.TabIndex = 22;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(160, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 23;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FrmShowPlotsOptions
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 126);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.chkSwing);
			this.Controls.Add(this.txtTimerInterval);
			this.Controls.Add(this.lblTimerInterval);
			this.Name = "FrmShowPlotsOptions";
			this.Text = "Image Displayer Options";
			this.Load += new System.EventHandler(this.FrmShowPlotsOptions_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The fields are set after InitializeComponent, so they are copied into the controls here
		/// rather than in the designer code.
		/// </summary>
		private void FrmShowPlotsOptions_Load(object sender, System.EventArgs e)
		{
			txtTimerInterval.Text = TimeInterval.ToString();
			chkSwing.Checked = IsSwing;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Cancel();
			Close();
		}
		/// <summary>
		/// Asks about saving only when something changed; text that is no number counts as a
		/// change, and Save then refuses it.
		/// </summary>
		private void Cancel()
		{
			double newTimeInterval;
			if(IsSwing != chkSwing.Checked  || !Double.TryParse(txtTimerInterval.Text, out newTimeInterval) || newTimeInterval != TimeInterval)
			{
				if(MessageUtil.SaveChangesBeforeExist().Equals(DialogResult.Yes))
				{
					Save();
				}
							
			}
		}


		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if(Save())
				Close();
		}
		/// <summary>
		/// This is the only place the public fields change. The caller reads them once ShowDialog
		/// returns. An interval that is no whole number of milliseconds above 0 is refused, and
		/// nothing changes.
		/// </summary>
		private bool Save()
		{
			int timeInterval;
			if(!Int32.TryParse(txtTimerInterval.Text, out timeInterval) || timeInterval <= 0)
			{
				MessageBox.Show(txtTimerInterval.Text + " is not a valid timer interval.", "Bad Input Data");
				return false;
			}
			TimeInterval = timeInterval;
			IsSwing = chkSwing.Checked;		
			return true;
		}

	}
}
