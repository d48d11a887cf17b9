namespace com.solvetix.CapView.Select
{
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Objects;
	using com.solvetix.UtilG;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for SelectNodeVisibility.
	/// </summary>
	public class SelectNodeVisibility : SelectNode
	{
		/// <summary>
		/// Constructor of SelectNodeVisibility
		/// </summary>
		public SelectNodeVisibility()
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
			// components is only disposed when it exists and only from Dispose(true).
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.RadioButton radShown;
		private System.Windows.Forms.RadioButton radHidden;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.radShown = new System.Windows.Forms.RadioButton();
			this.radHidden = new System.Windows.Forms.RadioButton();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.radShown);
			this.grp.Controls.Add(this.radHidden);
			this.grp.Size = new System.Drawing.Size(261, 110);
			this.grp.Text = "Node Visibility";
			// 
			// radShown
			// 
			this.radShown.Checked = true;
			this.radShown.Location = new System.Drawing.Point(160, 40);
			this.radShown.Name = "radShown";
			this.radShown.Size = new System.Drawing.Size(72, 24);
			this.radShown.TabIndex = 5;
			this.radShown.TabStop = true;
			this.radShown.Text = "Shown";
			// 
			// radHidden
			// 
			this.radHidden.Location = new System.Drawing.Point(48, 40);
			this.radHidden.Name = "radHidden";
			this.radHidden.Size = new System.Drawing.Size(72, 24);
			this.radHidden.TabIndex = 4;
			this.radHidden.Text = "Hidden";
			// 
			// SelectNodeVisibility
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(261, 110);
			this.Name = "SelectNodeVisibility";
			this.Text = "SelectNodeVisibility";
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Methods implementation
		/// <summary>
		/// Group Title of the SelectNodeVisibility instance
		/// </summary>
		/// <returns></returns>
		public override string GrpName()
		{
			return grp.Text;
		}

		/// <summary>
		/// to check if the parameters of the SelectNodeVisibility instance to be changed
		/// </summary>
		/// <returns></returns>
		public override bool CanChange()
		{
			// Always true, so visibility can be applied to the matched nodes.
			return true;
		}

		/// <summary>
		/// to set the parameters to a <paramref name="target">node</paramref>
		/// </summary>
		/// <param name="target">DrNode</param>
		/// <returns></returns>
		public override bool SetParametersIn(DrNode target)
		{
			(target as Entity).Visible = radShown.Checked;
			// Shown makes the target visible and Hidden hides it.
			return true;
		}

		/// <summary>
		/// To compare the Visible attribute of the parameters of <paramref name="node"/> with the Visible attribute of the parameters of <paramref name="target"/> 
		/// </summary>
		/// <param name="target"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool CompareParametersIn(DrNode target, DrNode node)
		{
			// Both arguments must be Entity; any other type makes a cast null and throws.
			return (target as Entity).Visible == (node as Entity).Visible;
		}

		/// <summary>
		/// to set the Visible attribute of the parameters of <paramref name="from"/> to the Visible attribute of the  parameters of <paramref name="to"/>
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <param name="radAbsolute"></param>
		/// <returns></returns>
		public override bool SetParameters(DrNode from, DrNode to, bool radAbsolute)
		{
			// Returns true only when Visible actually changed, so an unchanged node reports false.
			bool r = false;
			if ((to as Entity).Visible != (from as Entity).Visible)
			{
				(to as Entity).Visible =  (from as Entity).Visible;
				r = true;
			}
			return r;
		}
		#endregion // methods
	}// class 
}   // namespace com.solvetix.CapView.Select
