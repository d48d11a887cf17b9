/*
 * A SelectGroup page that matches member groups by element type. The type is shown as a drop-down
 * of MemberUtil.ElementTypes whose index is the stored type code. SetParametersIn writes the
 * chosen index into a target MemberGroup, and CompareParametersIn tests each group against it.
 * Plain changes are allowed, but relative changes are not.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectGroupElementType.
	/// </summary>
	public class SelectGroupElementType : SelectGroup
	{
		#region  Windows Designer late bound Vars 
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblElementType;
		private System.Windows.Forms.ComboBox cmbElementType;
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Returns the group box caption, set to "Element Type" in InitializeComponent.
		/// </summary>
		public override string GrpName()
		{
			return this.grp.Text;
		}
	
		public SelectGroupElementType() : base()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.label3 = new System.Windows.Forms.Label();
			this.lblElementType = new System.Windows.Forms.Label();
			this.cmbElementType = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label3);
			this.grp.Controls.Add(this.lblElementType);
			this.grp.Controls.Add(this.cmbElementType);
			this.grp.Size = new System.Drawing.Size(320, 155);
			this.grp.Text = "Element Type";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(14, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(264, 48);
			this.label3.TabIndex = 90;
			this.label3.Text = "For a Change action,  changed cannot be applied to certain element types, such as" +
				" Gap Friction, PSAS, and Cable Spring,.";
			// 
			// lblElementType
			// 
			this.lblElementType.Location = new System.Drawing.Point(14, 24);
			this.lblElementType.Name = "lblElementType";
			this.lblElementType.Size = new System.Drawing.Size(88, 23);
			this.lblElementType.TabIndex = 89;
			this.lblElementType.Text = "Element Type";
			// 
			// cmbElementType
			// 
			this.cmbElementType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbElementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbElementType.Location = new System.Drawing.Point(102, 24);
			this.cmbElementType.MaxDropDownItems = 20;
			this.cmbElementType.Name = "cmbElementType";
			this.cmbElementType.Size = new System.Drawing.Size(183, 21);
			this.cmbElementType.TabIndex = 88;
			this.cmbElementType.SelectedIndexChanged += new System.EventHandler(this.cmbElementType_SelectedIndexChanged);
			// 
			// SelectGroupElememtType
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 155);
			this.Name = "SelectGroupElememtType";
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override void Init()
		{
			cmbElementType.Items.Clear();
			cmbElementType.Items.AddRange(MemberUtil.ElementTypes);
			// The stored element type is used as a combo index, so MemberUtil.ElementTypes must be
			// listed in that code order. An index past the end of the list makes this assignment
			// throw. A new index fires SelectedIndexChanged, so highlighting runs before
			// base.Init.
			cmbElementType.SelectedIndex = ((MemberGroup)group).ElementType;
			base.Init();
		}
		public override bool CanChange()
		{
			return true;
		}
		public override bool CanRelativeChange()
		{
			return false;
		}
		/// <summary>
		/// Stores the combo index, which is -1 when nothing is picked, and always reports success.
		/// </summary>
		public override bool SetParametersIn(DrGroup target)
		{
			((MemberGroup) target).ElementType = cmbElementType.SelectedIndex;
			return true;
		}
		/// <summary>
		/// The target holds the picked code from SetParametersIn. A group matches only when its
		/// code is exactly equal, so a target of -1 matches only groups that also store -1.
		/// </summary>
		public override bool CompareParametersIn(DrGroup target, DrGroup elem)
		{
			return ((MemberGroup) target).ElementType  == ((MemberGroup) elem).ElementType;
		}

		private void cmbElementType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Every pick highlights the matching members at once.
			HighlightAction();
		}
	}
}
