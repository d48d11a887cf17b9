/*
 * Lets the user pick nodal force items by their full name, entered in a combo that is filled from
 * a DbForceLoadCase. Init fills the combo and then runs the base Init. GetTargets and SelectAction
 * both read the combo's current text as the name pattern. Any change to the combo's text or
 * selection calls HighlightAction. Two buttons show or delete empty groups through the same
 * DbForceLoadCase, and a deletion refills the combo.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Select nodal force based on name.
	/// </summary>
	public class SelectNodalForceName : SelectNodalLoad
	{
		private System.Windows.Forms.ComboBox cmbNodalLoad;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnDeleteEmpty;
		private System.Windows.Forms.Button btnShowEmpty;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Source of the load case names in the combo and of the empty group show and delete
		/// actions.
		/// </summary>
		DbForceLoadCase NLC = new DbForceLoadCase(0, DbStatic.NFC);

		#region SelectNodalForceName Implementation
		public SelectNodalForceName() : base()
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
			// The base class is disposed on both paths, whether or not disposing is true.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.cmbNodalLoad = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.btnDeleteEmpty = new System.Windows.Forms.Button();
			this.btnShowEmpty = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnDeleteEmpty);
			this.grp.Controls.Add(this.btnShowEmpty);
			this.grp.Controls.Add(this.cmbNodalLoad);
			this.grp.Controls.Add(this.label19);
			this.grp.Controls.Add(this.label11);
			this.grp.Size = new System.Drawing.Size(289, 185);
			this.grp.Text = "Load Full Name";
			this.grp.Enter += new System.EventHandler(this.grp_Enter);
			// 
			// cmbNodalLoad
			// 
			this.cmbNodalLoad.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.cmbNodalLoad.Location = new System.Drawing.Point(104, 33);
			this.cmbNodalLoad.MaxDropDownItems = 20;
			this.cmbNodalLoad.Name = "cmbNodalLoad";
			this.cmbNodalLoad.Size = new System.Drawing.Size(173, 21);
			this.cmbNodalLoad.Sorted = true;
			this.cmbNodalLoad.TabIndex = 89;
			this.cmbNodalLoad.SelectedIndexChanged += new System.EventHandler(this.cmbNodalLoad_SelectedIndexChanged);
			this.cmbNodalLoad.TextChanged += new System.EventHandler(this.cmbNodalLoad_TextChanged);
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.label19.Location = new System.Drawing.Point(14, 64);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(264, 48);
			this.label19.TabIndex = 88;
			this.label19.Text = "Note: Use * key for a wild card. For example, \"*101\" is to match nodes ending with" +
				" \"101\", \"10*\" is to select nodes starting with \"10\". ";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(19, 36);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(54, 13);
			this.label11.TabIndex = 87;
			this.label11.Text = "Full Name";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDeleteEmpty
			// 
			this.btnDeleteEmpty.Location = new System.Drawing.Point(22, 152);
			this.btnDeleteEmpty.Name = "btnDeleteEmpty";
			this.btnDeleteEmpty.Size = new System.Drawing.Size(240, 23);
			this.btnDeleteEmpty.TabIndex = 97;
			this.btnDeleteEmpty.Text = "Delete All Empty Groups";
			this.btnDeleteEmpty.Click += new System.EventHandler(this.btnDeleteEmpty_Click);
			// 
			// btnShowEmpty
			// 
			this.btnShowEmpty.Location = new System.Drawing.Point(22, 120);
			this.btnShowEmpty.Name = "btnShowEmpty";
			this.btnShowEmpty.Size = new System.Drawing.Size(240, 23);
			this.btnShowEmpty.TabIndex = 96;
			this.btnShowEmpty.Text = "Show All Empty Groups";
			this.btnShowEmpty.Click += new System.EventHandler(this.btnShowEmpty_Click);
			// 
			// SelectNodalForceName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(289, 185);
			this.Name = "SelectNodalForceName";
			this.Load += new System.EventHandler(this.SelectNodalForceName_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
  
		/// <summary>
		/// The group box caption set in InitializeComponent, "Load Full Name", is the name this
		/// panel reports.
		/// </summary>
		public override String GrpName()
		{
			return grp.Text;
		}
		public override void Init()
		{
			// The combo is filled before base.Init runs, so its names are already present when the
			// base setup runs.
			NLC.PopulateComboEndWildcard(cmbNodalLoad);
			base.Init();
		}

		/// <summary>
		/// The combo text is matched as typed and may hold * wildcards, as the note label
		/// describes.
		/// </summary>
		protected override ArrayList GetTargets()
		{
			return GetTargetsFromNameToMatch(cmbNodalLoad.Text);
		}
		/// <summary>
		/// The same raw combo text that GetTargets uses is passed here with the caller's type, so
		/// both lookups match one pattern.
		/// </summary>
		public override int SelectAction(int type) { return selectCapId(type, cmbNodalLoad.Text); }
		#endregion

		/// <summary>
		/// The list is filled again so names of deleted groups no longer appear.
		/// </summary>
		private void btnDeleteEmpty_Click(object sender, System.EventArgs e)
		{
			NLC.DeleteEmptyGroups();
			NLC.PopulateComboEndWildcard(cmbNodalLoad);
		}

		private void btnShowEmpty_Click(object sender, System.EventArgs e)
		{
			NLC.ShowEmptyGroups();
		}

		/// <summary>
		/// Typed text, including wildcard patterns, raises no SelectedIndexChanged, so this handler
		/// keeps the highlight current while typing.
		/// </summary>
		private void cmbNodalLoad_TextChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

		private void cmbNodalLoad_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

		private void SelectNodalForceName_Load(object sender, System.EventArgs e)
		{
		
		}

		private void grp_Enter(object sender, System.EventArgs e)
		{
		
		}
	}
}
