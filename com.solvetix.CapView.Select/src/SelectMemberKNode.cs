/*
 * Group panel for choosing a member's K node by name from a combo box. Init fills the list with a
 * "0" entry plus the names in nodeNames. SetParametersIn stores the trimmed combo text as the
 * target's NodeK, and CompareParametersIn compares two members' NodeK with EqualKNode.
 * SetParameters copies NodeK between members through updateData. The button opens a FrmDbNode
 * dialog for the typed name, and changing the selection calls HighlightAction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Select
{
	public class SelectMemberKNode : SelectMember
	{
		private System.Windows.Forms.ComboBox cmbKNode;
		private System.Windows.Forms.Button btnKNode;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public SelectMemberKNode()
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbKNode = new System.Windows.Forms.ComboBox();
			this.btnKNode = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbKNode);
			this.grp.Controls.Add(this.btnKNode);
			this.grp.Size = new System.Drawing.Size(323, 115);
			this.grp.Text = "K - Node";
			// 
			// cmbKNode
			// 
			this.cmbKNode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cmbKNode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbKNode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbKNode.Location = new System.Drawing.Point(144, 40);
			this.cmbKNode.MaxDropDownItems = 20;
			this.cmbKNode.Name = "cmbKNode";
			this.cmbKNode.Size = new System.Drawing.Size(155, 21);
			this.cmbKNode.Sorted = true;
			this.cmbKNode.TabIndex = 87;
			this.cmbKNode.SelectedIndexChanged += new System.EventHandler(this.cmbKNode_SelectedIndexChanged);
			// 
			// btnKNode
			// 
			this.btnKNode.Location = new System.Drawing.Point(17, 40);
			this.btnKNode.Name = "btnKNode";
			this.btnKNode.Size = new System.Drawing.Size(104, 24);
			this.btnKNode.TabIndex = 86;
			this.btnKNode.Text = "K Node";
			this.btnKNode.Click += new System.EventHandler(this.btnKNode_Click);
			// 
			// SelectMemberKNode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(323, 115);
			this.Name = "SelectMemberKNode";
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override string GrpName()
		{
			return grp.Text;
		}

		public override bool CanChange()
		{
			return true;
		}

		public override void Init()
		{
			// Clearing first keeps repeated Init calls from duplicating entries; since the combo
			// is Sorted, the "0" entry is placed by text order and is not kept first.
			cmbKNode.Items.Clear();

			cmbKNode.Items.Add("0");
			cmbKNode.Items.AddRange(nodeNames);

			base.Init();
		}

		public override bool SetParametersIn(DrGenericMember target)
		{
			((GenericMember)target).NodeK = cmbKNode.Text;
			if (((GenericMember)target).NodeK != null) 
				((GenericMember)target).NodeK = ((GenericMember)target).NodeK.Trim();

			return true;
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member)
		{
			return EqualKNode(((GenericMember)target).NodeK, 
				((GenericMember)member).NodeK);
		}

		public override bool SetParameters(DrGenericMember from,
			DrGenericMember member, bool radAbsolute)
		{
			return updateData(ref ((GenericMember)member).NodeK, 
				((GenericMember)from).NodeK);
		}

		/// <summary>
		/// Null or empty counts as "0", so an unset node equals an explicit "0": null against "0"
		/// gives true, and null against "" gives true.
		/// </summary>
		private bool EqualKNode(string kNode1, string kNode2) 
		{
            if (kNode1 == null || kNode1.Length == 0) kNode1 = "0";
            if (kNode2 == null || kNode2.Length == 0) kNode2 = "0";
			
			return kNode1.Equals(kNode2);
		}

		private void btnKNode_Click(object sender, EventArgs e)
		{
			FrmDbNode frmDbNode;
			
			frmDbNode = new FrmDbNode(cmbKNode.Text);
			frmDbNode.ShowDialog(this);
		}

		private void cmbKNode_SelectedIndexChanged(object sender, EventArgs e)
		{
			HighlightAction();
		}
	}
}
