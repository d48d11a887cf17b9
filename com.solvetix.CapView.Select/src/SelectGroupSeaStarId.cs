/*
 * Edits and matches a group's SequenceNumber, shown as SeaStar Id, through a numeric box; Init
 * loads it from the shared SelectGroup.group, SetParametersIn copies it into a target group and
 * CompareParametersIn tests equality.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Summary description for SelectGroupSeaStarId.
    /// </summary>
    public class SelectGroupSeaStarId : SelectGroup
	{
		private System.Windows.Forms.NumericUpDown nudSeaStarId;
		private System.Windows.Forms.Label label49;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public override string GrpName()
		{
			return grp.Text;
		}

		public SelectGroupSeaStarId()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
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
			this.grp.Size = new System.Drawing.Size(260, 136);
			this.grp.Text = "SeaStar Id";
			// 
			// nudSeaStarId
			// 
			this.nudSeaStarId.Location = new System.Drawing.Point(121, 39);
			this.nudSeaStarId.Maximum = new System.Decimal(new int[] {
																		 1000000,
																		 0,
																		 0,
																		 0});
			this.nudSeaStarId.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 -2147483648});
			this.nudSeaStarId.Name = "nudSeaStarId";
			this.nudSeaStarId.Size = new System.Drawing.Size(120, 20);
			this.nudSeaStarId.TabIndex = 21;
			this.nudSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudSeaStarId.Value = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   -2147483648});
			this.nudSeaStarId.ValueChanged += new System.EventHandler(this.nudSeaStarId_ValueChanged);
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(21, 43);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(57, 13);
			this.label49.TabIndex = 20;
			this.label49.Text = "SeaStar Id";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SelectGroupSeaStarId
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(260, 136);
			this.Name = "SelectGroupSeaStarId";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeaStarId)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public override void Init()
		{
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum to
			// Maximum range, so the stored sequence number has to fit that range.
			nudSeaStarId.Value = SelectGroup.group.SequenceNumber;
			base.Init();

		}

		public override bool SetParametersIn(DrGroup target)
		{
			target.SequenceNumber = (int) nudSeaStarId.Value;
			return true;
		}

		public override bool CompareParametersIn(DrGroup target, DrGroup elem)
		{
			// Only the sequence number is compared; no other group fields take part.
			return target.SequenceNumber == elem.SequenceNumber;
		}

		private void nudSeaStarId_ValueChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
