/*
 * Filters nodal forces by the name of the node they act on, using a sorted combo box filled from
 * the node table. SetParametersIn turns the typed name into a search pattern and a search type.
 * CompareParametersIn then matches each force's node name against that pattern.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Select nodal forces based on node.
	/// </summary>
	public class SelectNodalForceNode : SelectNodalLoad
	{
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmbNodeName;

		/// <summary>
		/// Set by SetParametersIn and read by CompareParametersIn, so SetParametersIn must run
		/// first.
		/// </summary>
		private int searchType;
		private System.ComponentModel.Container components = null;
	
		#region SelectNodalForceNode implementation
		public SelectNodalForceNode() : base()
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
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label9 = new System.Windows.Forms.Label();
			this.cmbNodeName = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label9);
			this.grp.Controls.Add(this.cmbNodeName);
			this.grp.Size = new System.Drawing.Size(320, 96);
			this.grp.Text = "Node Name";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(16, 44);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(64, 13);
			this.label9.TabIndex = 88;
			this.label9.Text = "Node Name";
			// 
			// cmbNodeName
			// 
			this.cmbNodeName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.cmbNodeName.ItemHeight = 13;
			this.cmbNodeName.Location = new System.Drawing.Point(100, 40);
			this.cmbNodeName.MaxDropDownItems = 20;
			this.cmbNodeName.Name = "cmbNodeName";
			this.cmbNodeName.Size = new System.Drawing.Size(200, 21);
			this.cmbNodeName.Sorted = true;
			this.cmbNodeName.TabIndex = 87;
			this.cmbNodeName.SelectedIndexChanged += new System.EventHandler(this.cmbNodeName_SelectedIndexChanged);
			// 
			// SelectNodalForceNode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 96);
			this.Name = "SelectNodalForceNode";
			this.Load += new System.EventHandler(this.SelectNodalForceNode_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
  
		public override string GrpName()
		{
			return grp.Text;
		}

		public override void Init()
		{
			((DbHasName) DbScreen.Node).PopulateComboEndWildcard(cmbNodeName);
			base.Init();
		}

		/// <summary>
		/// A blank node gives no criterion, so nothing is matched.
		/// </summary>
		public override bool SetParametersIn(DrNodalForce target)
		{
			target.Node = cmbNodeName.Text;
			// GetSearchType takes the node name by reference and may rewrite the pattern stored in
			// target.Node.
			searchType = GetSearchType(ref target.Node);
			return searchType >= 0;
		}

		public override bool CompareParametersIn(DrNodalForce target, DrNodalForce nf)
		{
			return IsMatched(nf.Node, target.Node, searchType);
		}

		#endregion

		private void cmbNodeName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Picking a node from the list triggers HighlightAction.
			HighlightAction();
		}

		private void SelectNodalForceNode_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
