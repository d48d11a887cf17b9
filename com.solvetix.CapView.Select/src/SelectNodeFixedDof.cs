namespace com.solvetix.CapView.Select
{
	using System.Windows.Forms;
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Objects;

	/// <summary>
	/// Nodes by their fixed degrees of freedom: a node matches when its six fixities are the ticked
	/// ones; a change fixes exactly the ticked ones.
	/// </summary>
	public class SelectNodeFixedDof : SelectNode
	{
		private CheckBox[] chkDof;

		public SelectNodeFixedDof()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.chkDof = new CheckBox[6];
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkDof: X, Y, Z translations, then Rx, Ry, Rz rotations
			// 
			string[] names = { "X", "Y", "Z", "Rx", "Ry", "Rz" };
			for (int k = 0; k < 6; k++)
			{
				this.chkDof[k] = new System.Windows.Forms.CheckBox();
				this.chkDof[k].AutoSize = true;
				this.chkDof[k].Location = new System.Drawing.Point(24 + 80 * (k % 3), 36 + 36 * (k / 3));
				this.chkDof[k].Name = "chk" + names[k];
				this.chkDof[k].Text = names[k];
				this.chkDof[k].CheckedChanged += new System.EventHandler(this.chkDof_CheckedChanged);
			}
			// 
			// grp
			// 
			this.grp.Controls.AddRange(this.chkDof);
			this.grp.Size = new System.Drawing.Size(280, 120);
			this.grp.Text = "Fixed Degrees of Freedom";
			// 
			// SelectNodeFixedDof
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(280, 120);
			this.Name = "SelectNodeFixedDof";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override string GrpName()
		{
			return grp.Text;
		}

		public override bool CanChange()
		{
			return true;
		}

		public override bool SetParametersIn(DrNode target)
		{
			((Node)target).DofT.Set(chkDof[0].Checked, chkDof[1].Checked, chkDof[2].Checked);
			((Node)target).DofR.Set(chkDof[3].Checked, chkDof[4].Checked, chkDof[5].Checked);
			return true;
		}

		public override bool CompareParametersIn(DrNode target, DrNode node)
		{
			return ((Node)node).DofT.Equals(((Node)target).DofT) && ((Node)node).DofR.Equals(((Node)target).DofR);
		}

		/// <summary>
		/// True only when a fixity actually changed.
		/// </summary>
		public override bool SetParameters(DrNode from, DrNode to, bool radAbsolute)
		{
			if (CompareParametersIn(from, to)) return false;
			((Node)to).DofT.Set(((Node)from).DofT);
			((Node)to).DofR.Set(((Node)from).DofR);
			return true;
		}

		private void chkDof_CheckedChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
