/*
 * Selects gaps by full name pattern. Unlike the criterion forms, it overrides GetTargets and
 * SelectAction directly, matching names through SelectEntity, and it keeps the pattern in the
 * shared gap criteria between uses.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectGapName.
	/// </summary>
	public class SelectGapName : SelectGap
	{
		private System.Windows.Forms.ComboBox cmbGapName;
		private System.Windows.Forms.Label label19; 
		
		private System.Windows.Forms.Button btnName;
	
		private System.ComponentModel.Container components = null;

		public SelectGapName()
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
				if(components != null)
				{
					components.Dispose();
				}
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
			this.cmbGapName = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.btnName = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnName);
			this.grp.Controls.Add(this.cmbGapName);
			this.grp.Controls.Add(this.label19);
			this.grp.Size = new System.Drawing.Size(312, 156);
			this.grp.Text = "Gap Full Name";
			// 
			// cmbGapName
			// 
			this.cmbGapName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbGapName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbGapName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbGapName.Location = new System.Drawing.Point(143, 40);
			this.cmbGapName.MaxDropDownItems = 20;
			this.cmbGapName.Name = "cmbGapName";
			this.cmbGapName.Size = new System.Drawing.Size(157, 21);
			this.cmbGapName.Sorted = true;
			this.cmbGapName.TabIndex = 90;
			this.cmbGapName.SelectedIndexChanged += new System.EventHandler(this.cmbGapName_SelectedIndexChanged);
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label19.Location = new System.Drawing.Point(13, 86);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(287, 48);
			this.label19.TabIndex = 89;
			this.label19.Text = "Note: Use * key for a wild card. For example, \"*101\" is to match objects with a name ending with \"101\", \"10*\" is to select objects with a name starting with \"10\". ";
			// 
			// btnName
			// 
			this.btnName.Location = new System.Drawing.Point(16, 40);
			this.btnName.Name = "btnName";
			this.btnName.Size = new System.Drawing.Size(96, 23);
			this.btnName.TabIndex = 94;
			this.btnName.Text = "Gap Full Name";
			this.btnName.Click += new System.EventHandler(this.btnName_Click);
			// 
			// SelectGapName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(312, 156);
			this.Name = "SelectGapName";
			this.Load += new System.EventHandler(this.SelectGapName_Load);
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override String GrpName()
		{
			return grp.Text;
		} 

		public override void Init()
		{
			// The saved pattern is placed in the text before the list is filled.
			cmbGapName.Text = SelectGap.ge.Name;
			dbGap.PopulateComboEndWildcard(cmbGapName);
			base.Init();
		}

		/// <summary>
		/// Stores the current pattern in the static ge, from which the next Init restores it.
		/// </summary>
		public override void SaveData()
		{
			SelectGap.ge.Name = cmbGapName.Text;
		}

		protected override ArrayList GetTargets()
		{
			return GetTargetsFromNameToMatch(cmbGapName.Text);
		}

		public override int SelectAction(int type)
		{
			// A blank or unusable pattern returns 0 without touching any selection.
			return selectCapId(type, cmbGapName.Text);
		}

		private void SelectGapName_Load(object sender, System.EventArgs e)
		{ 
			HighlightAction();
		}

		private void btnName_Click(object sender, System.EventArgs e)
		{
			// Opens the gap editor modally on the typed name; the combo list is not reloaded
			// afterwards.
			Form form = new FrmDbGapElement(cmbGapName.Text);
			form.ShowDialog(this);
		}
	
		private void cmbGapName_SelectedIndexChanged(object sender, System.EventArgs e)
		{ 
			HighlightAction();
		}
	}
}
