/*
 * Selects the member with the SeaStar element number set in the spinner, and highlights again
 * whenever that number changes.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Selects the member with the given SeaStar element number.
	/// </summary>
	public class SelectMemberSeaStarId : SelectMember {
		private NumericUpDown nudSeaStarId;
		private Label label49;

		public SelectMemberSeaStarId() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.nudSeaStarId = new System.Windows.Forms.NumericUpDown();
			this.label49 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeaStarId)).BeginInit();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label49);
			this.grp.Controls.Add(this.nudSeaStarId);
			this.grp.Size = new System.Drawing.Size(300, 100);
			this.grp.Text = "SeaStar Id";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(16, 43);
			this.label49.Name = "label49";
			this.label49.Text = "SeaStar Element Id";
			// 
			// nudSeaStarId
			// 
			this.nudSeaStarId.Location = new System.Drawing.Point(136, 40);
			this.nudSeaStarId.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudSeaStarId.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
			this.nudSeaStarId.Name = "nudSeaStarId";
			this.nudSeaStarId.Size = new System.Drawing.Size(120, 20);
			this.nudSeaStarId.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
			this.nudSeaStarId.ValueChanged += new System.EventHandler(this.nudSeaStarId_ValueChanged);
			// 
			// SelectMemberSeaStarId
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 100);
			this.Name = "SelectMemberSeaStarId";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeaStarId)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override string GrpName() { return grp.Text; }

		public override int SelectAction(int type) {
			// SelectAction and GetTargets both read the spinner when they are called, and the
			// (int) cast drops any fraction of its decimal value.
			return selectSeaStarId(type, (int) nudSeaStarId.Value);
		}

		protected override ArrayList GetTargets() {
			return GetTargets((int) nudSeaStarId.Value);
		}

		private void nudSeaStarId_ValueChanged(object sender, EventArgs e) {
			HighlightAction();
		}
	}
}
