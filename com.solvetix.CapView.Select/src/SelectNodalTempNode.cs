/*
 * Selects nodal temperature loads by the node they sit on. Init fills the combo from the screen's
 * node names, then base initialisation runs. SetParametersIn copies the combo text into the
 * target's Node and stores the search type derived from it in a field. CompareParametersIn then
 * reads that field for each candidate, so SetParametersIn must run before any comparison.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Picks temperature loads whose node name matches the entered name.
	/// </summary>
	public class SelectNodalTempNode : SelectNodalTemperatures 
	{	
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmbNodeName;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Written by SetParametersIn and read by every later CompareParametersIn call; a negative
		/// value marks a text that gave no criterion.
		/// </summary>
		private int searchType;

		public SelectNodalTempNode()
		{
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
            this.grp.Size = new System.Drawing.Size(274, 112);
            this.grp.Text = "Node Name";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 44);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 88;
            this.label9.Text = "Node Name";
            // 
            // cmbNodeName
            // 
            this.cmbNodeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNodeName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNodeName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNodeName.ItemHeight = 13;
            this.cmbNodeName.Location = new System.Drawing.Point(111, 40);
            this.cmbNodeName.MaxDropDownItems = 20;
            this.cmbNodeName.Name = "cmbNodeName";
            this.cmbNodeName.Size = new System.Drawing.Size(151, 21);
            this.cmbNodeName.Sorted = true;
            this.cmbNodeName.TabIndex = 87;
            this.cmbNodeName.SelectedIndexChanged += new System.EventHandler(this.cmbNodeName_SelectedIndexChanged);
            // 
            // SelectNodalTempNode
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(274, 112);
            this.Name = "SelectNodalTempNode";
            this.Text = "Select from Node Name";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		public override string GrpName()
		{
			return grp.Text;
		}
		public override void Init()
		{
			// The list holds names from the screen's node collection, not only nodes that carry a
			// temperature.
			DbScreen.Node.PopulateComboEndWildcard(cmbNodeName);
			base.Init();
		}

		/// <summary>
		/// A blank node gives no criterion, so nothing is matched.
		/// </summary>
		public override bool SetParametersIn(DrNodalTemperature target)
		{
			target.Node = cmbNodeName.Text;
			// The node is passed by reference, so GetSearchType may rewrite target.Node as well as
			// returning the search type.
			searchType = GetSearchType(ref target.Node);
			return searchType >= 0;
		}

		/// <summary>
		/// Both arguments must be NodalTemperature or the casts throw.
		/// </summary>
		public override bool CompareParametersIn(DrNodalTemperature target, DrNodalTemperature nf)
		{
			// The candidate's node is passed first and the target's node second, matched with the
			// search type saved by the last SetParametersIn call.
			return 
				IsMatched(((NodalTemperature)nf).Node, ((NodalTemperature)target).Node, searchType);
		}

        private void cmbNodeName_SelectedIndexChanged(object sender, EventArgs e)
        {
            HighlightAction();
        }
    }
}
