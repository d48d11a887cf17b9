namespace com.solvetix.CapView.Select
{
	using com.solvetix.CapView.DB.Objects;
	using com.solvetix.CapView.Objects;
	using com.solvetix.UtilG;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for SelectNodeRingStiffened.
	/// </summary>
	public class SelectNodeRingStiffened : SelectNode
	{
		/// <summary>
		/// Constructeur of SelectNodeRingStiffened
		/// </summary>
		public SelectNodeRingStiffened()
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
			// components is only disposed when it exists and only from Dispose(true), so
			// finalization never touches managed objects.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.RadioButton radRingNo;
		private System.Windows.Forms.RadioButton radRingYes;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

			radRingNo = new System.Windows.Forms.RadioButton();
			radRingYes = new System.Windows.Forms.RadioButton();
			grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			grp.Controls.Add(radRingNo);
			grp.Controls.Add(radRingYes);
			grp.Size = new System.Drawing.Size(277, 128);
			grp.Text = "Ring Stiffened";
			// 
			// radRingNo
			// 
			radRingNo.Checked = true;
			radRingNo.Location = new System.Drawing.Point(160, 40);
			radRingNo.Name = "radRingNo";
			radRingNo.Size = new System.Drawing.Size(72, 24);
			radRingNo.TabIndex = 5;
			radRingNo.TabStop = true;
			radRingNo.Text = "No";
			// 
			// radRingYes
			// 
			radRingYes.Location = new System.Drawing.Point(48, 40);
			radRingYes.Name = "radRingYes";
			radRingYes.Size = new System.Drawing.Size(72, 24);
			radRingYes.TabIndex = 4;
			radRingYes.Text = "Yes";
			// 
			// SelectNodeRingStiffened
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(277, 128);
			this.Name = "SelectNodeRingStiffened";
			this.Text = "SelectNodeRingStiffened";
			grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Methods implementation
		/// <summary>
		/// Group Title of the SelectNodeRingStiffened instance
		/// </summary>
		/// <returns></returns>
		public override string GrpName()
		{
			// The panel title is the group box caption set in InitializeComponent, "Ring
			// Stiffened".
			return grp.Text;
		}
		/// <summary>
		/// To check if the parameters of the SelectNodeRingStiffened instance to be changed
		/// </summary>
		/// <returns></returns>
		public override bool CanChange()
		{
			// Always true, so this panel can apply its setting to the matched nodes.
			return true;
		}
		/// <summary>
		/// Initialize the form SelectNodeRingStiffened
		/// </summary>
		public override void Init()
		{
			// node is read as Node; any other type makes the cast null and this line throws.
			radRingYes.Checked = (node as Node).IsRingStiffened;
			base.Init();
		}

		/// <summary>
		/// to set the parameters to a <paramref name="target">node</paramref>
		/// </summary>
		/// <param name="target">DrNode</param>
		/// <returns></returns>
		public override bool SetParametersIn(DrNode target)
		{
			(target as Node).IsRingStiffened = radRingYes.Checked;
			return true;
		}

		/// <summary>
		/// To compare the attributes of <paramref name="node"/> with the attributes of <paramref name="target"/> 
		/// </summary>
		/// <param name="target"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool CompareParametersIn(DrNode target, DrNode node)
		{
			// A node matches only when its ring flag equals the reference node's, so both
			// arguments must be Node.
			return (target as Node).IsRingStiffened == (node as Node).IsRingStiffened; 
		}

		/// <summary>
		/// to set the attributes of <paramref name="from"/> to the attributes of <paramref name="to"/>
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <param name="radAbsolute"></param>
		/// <returns></returns>
		public override bool  SetParameters(DrNode from, DrNode to, bool radAbsolute)
		{
			(to as Node).IsRingStiffened = (from as Node).IsRingStiffened;
			// Only the ring flag is copied; radAbsolute has no effect on a boolean setting.
			return true;
		}
		#endregion // methods

	}  // class SelectNodeRingStiffened
}  // namespace com.solvetix.CapView.Select
