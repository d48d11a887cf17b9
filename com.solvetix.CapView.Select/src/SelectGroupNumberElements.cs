/*
 * Matches groups by how many elements they hold, comparing DbGroup.GetNumberOfElements with a
 * threshold from the numeric box using the >, = or < radio choice.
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
    /// Summary description for SelectGroupNumberElements.
    /// </summary>
    public class SelectGroupNumberElements : SelectGroup
	{
		private System.Windows.Forms.NumericUpDown nudSeaStarId;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.RadioButton radGt;
		private System.Windows.Forms.RadioButton radEq;
		private System.Windows.Forms.RadioButton radLe;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Threshold captured by SetParametersIn and read by CompareParametersIn, so
		/// SetParametersIn has to run first.
		/// </summary>
		private int noOfElements;
		public override string GrpName()
		{
			return grp.Text;
		}

		public SelectGroupNumberElements()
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
			this.radGt = new System.Windows.Forms.RadioButton();
			this.radEq = new System.Windows.Forms.RadioButton();
			this.radLe = new System.Windows.Forms.RadioButton();
			this.grp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeaStarId)).BeginInit();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.radLe);
			this.grp.Controls.Add(this.radEq);
			this.grp.Controls.Add(this.radGt);
			this.grp.Controls.Add(this.nudSeaStarId);
			this.grp.Controls.Add(this.label49);
			this.grp.Size = new System.Drawing.Size(229, 149);
			this.grp.Text = "Number of Elements Check";
			// 
			// nudSeaStarId
			// 
			this.nudSeaStarId.Location = new System.Drawing.Point(40, 96);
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
			this.nudSeaStarId.Size = new System.Drawing.Size(128, 20);
			this.nudSeaStarId.TabIndex = 21;
			this.nudSeaStarId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudSeaStarId.Value = new System.Decimal(new int[] {
																	   99,
																	   0,
																	   0,
																	   0});
			this.nudSeaStarId.ValueChanged += new System.EventHandler(this.nudSeaStarId_ValueChanged);
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(24, 24);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(111, 9);
			this.label49.TabIndex = 20;
			this.label49.Text = "Number of Elements in Any Group";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radGt
			// 
			this.radGt.AutoSize = true;
			this.radGt.Checked = true;
			this.radGt.Location = new System.Drawing.Point(32, 56);
			this.radGt.Name = "radGt";
			this.radGt.Size = new System.Drawing.Size(31, 17);
			this.radGt.TabIndex = 22;
			this.radGt.TabStop = true;
			this.radGt.Text = ">";
			// 
			// radEq
			// 
			this.radEq.AutoSize = true;
			this.radEq.Location = new System.Drawing.Point(88, 56);
			this.radEq.Name = "radEq";
			this.radEq.Size = new System.Drawing.Size(31, 17);
			this.radEq.TabIndex = 23;
			this.radEq.Text = "=";
			// 
			// radLe
			// 
			this.radLe.AutoSize = true;
			this.radLe.Location = new System.Drawing.Point(144, 56);
			this.radLe.Name = "radLe";
			this.radLe.Size = new System.Drawing.Size(31, 17);
			this.radLe.TabIndex = 24;
			this.radLe.Text = "<";
			// 
			// SelectGroupNumberElements
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(229, 149);
			this.Name = "SelectGroupNumberElements";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeaStarId)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public override bool SetParametersIn(DrGroup target)
		{
			// Nothing is written to target; the value is kept only for the comparisons that
			// follow.
			noOfElements = (int) nudSeaStarId.Value;
			return true;
		}

		public override bool CompareParametersIn(DrGroup target, DrGroup grp)
		{
			// Equal is tested before greater, and when neither is checked the test is strict
			// less-than. For example, with threshold 99, a group of 100 matches only under > and a
			// group of 99 only under =.
			int n = DbGroup.GetNumberOfElements(grp);
			if(radEq.Checked)
				return n == noOfElements;
			if(radGt.Checked)
				return n > noOfElements;
			return n < noOfElements;
		}

		private void nudSeaStarId_ValueChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
