/*
 * A cable criterion panel that selects cables by full name. GetTargets and SelectAction pass the
 * raw combo text to GetTargetsFromNameToMatch and selectCapId instead of going through the
 * SetParametersIn path. SaveData stores the text in the shared ce, which Init reads back into the
 * combo.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select 
{
	/// <summary>
	/// Matches cables by full name, with * wildcards as described in the note label.
	/// </summary>
	public class SelectCableName 
		: SelectCable
	{
		private System.Windows.Forms.ComboBox cmbCableName;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Button btnName;
		private System.ComponentModel.Container components = null;
		
		public SelectCableName()
		{
			InitializeComponent();
		}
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
			this.cmbCableName = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.btnName = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnName);
			this.grp.Controls.Add(this.cmbCableName);
			this.grp.Controls.Add(this.label19);
			this.grp.Size = new System.Drawing.Size(325, 155);
			this.grp.Text = "Cable Full Name";
			// 
			// cmbCableName
			// 
			this.cmbCableName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbCableName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbCableName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbCableName.Location = new System.Drawing.Point(143, 40);
			this.cmbCableName.MaxDropDownItems = 20;
			this.cmbCableName.Name = "cmbCableName";
			this.cmbCableName.Size = new System.Drawing.Size(158, 21);
			this.cmbCableName.Sorted = true;
			this.cmbCableName.TabIndex = 90;
			this.cmbCableName.SelectedIndexChanged += new System.EventHandler(this.cmbCableName_SelectedIndexChanged);
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label19.Location = new System.Drawing.Point(12, 84);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(289, 68);
			this.label19.TabIndex = 89;
			this.label19.Text = "Note: Use * key for a wild card. For example, \"*101\" is to match objects with a na" +
				"me ending with \"101\", \"10*\" is to select objects with a name starting with \"10\"" +
				". ";
			// 
			// btnName
			// 
			this.btnName.Location = new System.Drawing.Point(10, 40);
			this.btnName.Name = "btnName";
			this.btnName.Size = new System.Drawing.Size(117, 23);
			this.btnName.TabIndex = 92;
			this.btnName.Text = "Cable Full Name";
			this.btnName.Click += new System.EventHandler(this.btnName_Click);
			// 
			// SelectCableName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(325, 155);
			this.Name = "SelectCableName";
			this.Load += new System.EventHandler(this.SelectCableName_Load);
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #region for program
        /// <summary>
        /// Returns the designer caption "Cable Full Name" instead of the base "Select".
        /// </summary>
        public override string GrpName()
        {
            return grp.Text;
        }
        public override void Init()
		{
			// Restores the last name entered in any cable-name panel, since ce is shared.
			cmbCableName.Text = ce.Name;

			dbCable.PopulateComboEndWildcard(cmbCableName);
		
			base.Init();
		}

		public override void SaveData()
		{
			// Stored in the shared ce so the next Init shows it again.
			ce.Name = cmbCableName.Text;
		}
        #endregion

        #region general
        protected override ArrayList GetTargets()
		{
			// Both preview and selection pass the raw, untrimmed combo text.
			return GetTargetsFromNameToMatch(cmbCableName.Text);
		}

		public override int SelectAction(int type)
		{
			return selectCapId(type, cmbCableName.Text);
		}
		#endregion

		#region Event Handling
		private void SelectCableName_Load(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

		/// <summary>
		/// Unlike the FD table button, the combo is neither refilled nor reset after the dialog
		/// closes.
		/// </summary>
		private void btnName_Click(object sender, System.EventArgs e)
		{
			// Opened modal and owned by this panel.
			new FrmDbCableElem(cmbCableName.Text).ShowDialog(this);
		}

		#endregion

		/// <summary>
		/// Runs the same HighlightAction as the Load handler on each pick from the list.
		/// </summary>
		private void cmbCableName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
