/*
 * Selects and changes gaps by the name in their Node4M field, chosen from a combo listing "0" and
 * every node name. This form has no load handler, so it triggers highlighting only when the combo
 * selection changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectGapNodeM.
	/// </summary>
	public class SelectGapNodeM : SelectGap
	{
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmbNodeMName;
		/// <summary>
		/// Pattern kind kept between SetParametersIn and CompareParametersIn.
		/// </summary>
		private int searchType;

		private System.ComponentModel.Container components = null;

		public SelectGapNodeM()
		{
			InitializeComponent();
		}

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
			this.cmbNodeMName = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label9);
			this.grp.Controls.Add(this.cmbNodeMName);
			this.grp.Size = new System.Drawing.Size(352, 139);
			this.grp.Text = "Boundary Node";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(20, 37);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 32);
			this.label9.TabIndex = 90;
			this.label9.Text = "Moving Boundary Node Name";
			// 
			// cmbNodeMName
			// 
			this.cmbNodeMName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbNodeMName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbNodeMName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbNodeMName.ItemHeight = 13;
			this.cmbNodeMName.Location = new System.Drawing.Point(160, 40);
			this.cmbNodeMName.MaxDropDownItems = 20;
			this.cmbNodeMName.Name = "cmbNodeMName";
			this.cmbNodeMName.Size = new System.Drawing.Size(166, 21);
			this.cmbNodeMName.Sorted = true;
			this.cmbNodeMName.TabIndex = 89;
			this.cmbNodeMName.SelectedIndexChanged += new System.EventHandler(this.cmbNodeMName_SelectedIndexChanged);
			// 
			// SelectGapNodeM
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 139);
			this.Name = "SelectGapNodeM";
			this.Text = "SelectGapNodeM";
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override String GrpName()
		{
			return grp.Text;
		}

		public override bool CanChange()
		{
			return true;
		}

		public override void Init()
		{
			// The list is rebuilt on every Init, so repeated calls do not duplicate entries; the
			// combo is sorted, so "0" takes its sorted place.
			cmbNodeMName.Items.Clear();
			cmbNodeMName.Items.Add("0");
			cmbNodeMName.Items.AddRange(nodeNames);
			base.Init();
		}

		public override bool SetParametersIn(DrGapElement target)
		{
			// A blank name gives no criterion, so nothing is matched.
			target.Node4M = cmbNodeMName.Text;
			// A negative result means no usable pattern and makes the call report failure.
			searchType = GetSearchType(ref target.Node4M);
			return searchType >= 0;
		}

		public override bool CompareParametersIn(DrGapElement target, DrGapElement elem)
		{
			return IsMatched(elem.Node4M, target.Node4M, searchType);
		}

		public override bool SetParameters(DrGapElement from, DrGapElement to, bool radAbsolute)
		{
			return updateData(ref to.Node4M, from.Node4M);
		}
	
		private void cmbNodeMName_SelectedIndexChanged(object sender, System.EventArgs e)
		{ 
			HighlightAction();
		}
	}
}
