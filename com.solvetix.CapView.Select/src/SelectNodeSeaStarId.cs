namespace com.solvetix.CapView.Select
{
	using System;
	using System.Collections;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Objects;
	using com.solvetix.UtilG;
	using System.ComponentModel;
	using System.Windows.Forms;


	/// <summary>
	/// Summary description for SelectNodeSeaStarId.
	/// </summary>
	public class SelectNodeSeaStarId : SelectNode
	{
		/// <summary>
		/// The designer gives this control a range of -1 to 1000000 with no decimal places, and it
		/// starts at -1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudSeaStarId;
		private System.Windows.Forms.Label label49;
		private System.ComponentModel.Container components;

		/// <summary>
		/// constructor of SelectNodeSeaStarId
		/// </summary>
		public SelectNodeSeaStarId()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Dispose of the resources used by the object.
		/// </summary>
		/// <param name="disposing">If true, also dispose of any managed resources</param>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.nudSeaStarId = new System.Windows.Forms.NumericUpDown();
			this.label49 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeaStarId)).BeginInit();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.nudSeaStarId);
			this.grp.Controls.Add(this.label49);
			this.grp.Size = new System.Drawing.Size(295, 136);
			this.grp.Text = "SeaStar Id";
			// 
			// nudSeaStarId
			// 
			this.nudSeaStarId.Location = new System.Drawing.Point(138, 48);
			this.nudSeaStarId.Maximum = new decimal(new int[] {
																  1000000,
																  0,
																  0,
																  0});
			this.nudSeaStarId.Minimum = new decimal(new int[] {
																  1,
																  0,
																  0,
																  -2147483648});
			this.nudSeaStarId.Name = "nudSeaStarId";
			this.nudSeaStarId.Size = new System.Drawing.Size(120, 20);
			this.nudSeaStarId.TabIndex = 20;
			this.nudSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudSeaStarId.Value = new decimal(new int[] {
																1,
																0,
																0,
																-2147483648});
			this.nudSeaStarId.ValueChanged += new System.EventHandler(this.nudSeaStarId_ValueChanged);
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(18, 47);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(96, 23);
			this.label49.TabIndex = 19;
			this.label49.Text = "SeaStar Id";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SelectNodeSeaStarId
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(295, 136);
			this.Name = "SelectNodeSeaStarId";
			this.Text = "SelectNodeSeaStarId";
			this.grp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudSeaStarId)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Methods implementation
		/// <summary>
		/// GrpName of the SelectNodeSeaStarId instance
		/// </summary>
		/// <returns></returns>
		public override string GrpName()
		{
			// Title is the group caption, "SeaStar Id".
			return grp.Text;
		}

		/// <summary>
		/// To save data of the SelectNodeSeaStarId instance
		/// </summary>
		public override void SaveData()
		{

		}
		/// <summary>
		/// Actionon SelectNodeSeaStarId  instance
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public override int SelectAction(int type)
		{
			// The value is always a whole number within int range, so the cast neither truncates
			// nor overflows.
			return selectSeaStarId(type, (int) nudSeaStarId.Value);
		}

		/// <summary>
		/// value changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nudSeaStarId_ValueChanged(object sender, System.EventArgs e)
		{
			// Highlighting is redone on every change, including each arrow click.
			HighlightAction();
		}
		/// <summary>
		/// Target of the SelectNodeSeaStarId instance
		/// </summary>
		/// <returns></returns>
		protected override ArrayList GetTargets()
		{
			// Uses the same id as SelectAction, so what is highlighted is what the action works
			// on.
			return GetTargets((int) nudSeaStarId.Value);
		}
		#endregion // methods
	}// class 
}   // namespace com.solvetix.CapView.Select
