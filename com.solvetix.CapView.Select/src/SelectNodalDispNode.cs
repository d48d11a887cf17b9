/*
 * Lets the user narrow nodal displacement records by node name. Init fills the combo box from the
 * node table, adding an end-wildcard entry. SetParametersIn classifies the entered text and stores
 * the search type on the instance, and CompareParametersIn reads it, so SetParametersIn must run
 * first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Select
{
	public class SelectNodalDispNode : SelectNodalDisp
	{
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmbNodeName;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Written by SetParametersIn and read by each later CompareParametersIn; before the first
		/// SetParametersIn it holds the default 0.
		/// </summary>
		int searchType;

		public SelectNodalDispNode()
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
				if( components != null )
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
			this.label9 = new System.Windows.Forms.Label();
			this.cmbNodeName = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label9);
			this.grp.Controls.Add(this.cmbNodeName);
			this.grp.Size = new System.Drawing.Size(278, 149);
			this.grp.Text = "Node Name";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(18, 43);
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
			this.cmbNodeName.Location = new System.Drawing.Point(111, 39);
			this.cmbNodeName.MaxDropDownItems = 20;
			this.cmbNodeName.Name = "cmbNodeName";
			this.cmbNodeName.Size = new System.Drawing.Size(151, 21);
			this.cmbNodeName.Sorted = true;
			this.cmbNodeName.TabIndex = 87;
			this.cmbNodeName.SelectedIndexChanged += new System.EventHandler(this.cmbNodeName_SelectedIndexChanged);
			// 
			// SelectNodalDispNode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(278, 149);
			this.Name = "SelectNodalDispNode";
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
			((DbHasName)DbScreen.Node).PopulateComboEndWildcard(cmbNodeName);
			base.Init();
		}

		/// <summary>
		/// A blank node gives no criterion, so nothing is matched.
		/// </summary>
		public override bool SetParametersIn(DrNodalDisp target)
		{
			target.Node = cmbNodeName.Text;
			// Node is passed by ref, so GetSearchType can rewrite the stored pattern as well as
			// classify it; a negative type rejects the criterion.
			searchType = GetSearchType( ref target.Node );
			return searchType >= 0;
		}

		public override bool CompareParametersIn(DrNodalDisp target, DrNodalDisp nf)
		{
			// The record's node is the first argument and the pattern the second, matched with the
			// type kept from the last SetParametersIn.
			return IsMatched( ((NodalDisp)nf).Node, ((NodalDisp)target).Node, searchType );
		}

		private void cmbNodeName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.HighlightAction();
		}
	}
}
