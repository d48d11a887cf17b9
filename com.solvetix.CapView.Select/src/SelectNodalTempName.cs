/*
 * Selects nodal temperature loads by load name. Init fills the combo with names from the static
 * temperature-load collection and then runs base initialisation. GetTargets and SelectAction both
 * hand the combo's current text to base-class matching, and picking an entry from the list
 * triggers highlighting. Two buttons show or delete the empty load groups in that same collection.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectNodalTempName : SelectNodalTemperatures
	{
		private System.Windows.Forms.ComboBox cmbNodalDisp;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnDeleteEmpty;
		private System.Windows.Forms.Button btnShowEmpty;
		/// <summary>
		/// Never assigned in InitializeComponent, so it stays null and Dispose only reaches the
		/// base call.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectNodalTempName()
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

		private void InitializeComponent()
		{
            this.cmbNodalDisp = new System.Windows.Forms.ComboBox();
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
            this.grp.Controls.Add(this.cmbNodalDisp);
            this.grp.Controls.Add(this.label19);
            this.grp.Controls.Add(this.label11);
            this.grp.Size = new System.Drawing.Size(306, 186);
            this.grp.Text = "Full Name";
            // 
            // cmbNodalDisp
            // 
            this.cmbNodalDisp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNodalDisp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNodalDisp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNodalDisp.Location = new System.Drawing.Point(184, 30);
            this.cmbNodalDisp.MaxDropDownItems = 20;
            this.cmbNodalDisp.Name = "cmbNodalDisp";
            this.cmbNodalDisp.Size = new System.Drawing.Size(107, 21);
            this.cmbNodalDisp.Sorted = true;
            this.cmbNodalDisp.TabIndex = 89;
            this.cmbNodalDisp.SelectedIndexChanged += new System.EventHandler(this.cmbNodalDisp_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.Location = new System.Drawing.Point(12, 64);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(279, 53);
            this.label19.TabIndex = 88;
            this.label19.Text = "Note: Use * key for a wild card. For example, \"*nt-1\" is to match nodes ending wit" +
                "h \"nt-1\", \"nt-1*\" is to select nodes starting with \"nt-1\". ";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(125, 13);
            this.label11.TabIndex = 87;
            this.label11.Text = "Temperature Load Name";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDeleteEmpty
            // 
            this.btnDeleteEmpty.Location = new System.Drawing.Point(16, 152);
            this.btnDeleteEmpty.Name = "btnDeleteEmpty";
            this.btnDeleteEmpty.Size = new System.Drawing.Size(275, 23);
            this.btnDeleteEmpty.TabIndex = 97;
            this.btnDeleteEmpty.Text = "Delete All Empty Groups";
            this.btnDeleteEmpty.Click += new System.EventHandler(this.btnDeleteEmpty_Click);
            // 
            // btnShowEmpty
            // 
            this.btnShowEmpty.Location = new System.Drawing.Point(16, 120);
            this.btnShowEmpty.Name = "btnShowEmpty";
            this.btnShowEmpty.Size = new System.Drawing.Size(275, 23);
            this.btnShowEmpty.TabIndex = 96;
            this.btnShowEmpty.Text = "Show All Empty Groups";
            this.btnShowEmpty.Click += new System.EventHandler(this.btnShowEmpty_Click);
            // 
            // SelectNodalTempName
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(306, 186);
            this.Name = "SelectNodalTempName";
            this.Text = "Selct from Load Name";
            this.Load += new System.EventHandler(this.SelectNodalTempName_Load);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Returns the group box caption set in InitializeComponent, so editing that caption
		/// changes the name reported here.
		/// </summary>
		public override string GrpName()
		{
			return grp.Text;
		}

		public override void Init()
		{
			// The load-name list is filled before base initialisation runs.
			DbStatic.LPTemperature.PopulateComboEndWildcard(this.cmbNodalDisp);
			base.Init();
		}
		protected override ArrayList GetTargets()
		{
			// Targets come from the combo text, not the selected item, so a typed pattern with *
			// is used as entered.
			return GetTargetsFromNameToMatch(cmbNodalDisp.Text);
		}

		/// <summary>
		/// Uses the same combo text as GetTargets, so a selection action and the target list work
		/// from one pattern; the type argument is passed through unchanged.
		/// </summary>
		public override int SelectAction(int type)
		{
			return	selectCapId(type, this.cmbNodalDisp.Text);
		}

		private void btnDeleteEmpty_Click(object sender, System.EventArgs e)
		{
			// Deleting empty groups changes the set of names, so the list is refilled to keep
			// removed groups out of it.
			DbStatic.LPTemperature.DeleteEmptyGroups(true);
			DbStatic.LPTemperature.PopulateComboEndWildcard(this.cmbNodalDisp);
		}

		private void btnShowEmpty_Click(object sender, System.EventArgs e)
		{
			DbStatic.LPTemperature.ShowEmptyGroups();
		}

        /// <summary>
        /// Highlighting follows only a choice from the list; typed text is applied when a selection
        /// action runs.
        /// </summary>
        private void cmbNodalDisp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            HighlightAction();
        }

        private void SelectNodalTempName_Load(object sender, EventArgs e)
        {

        }
    }
}
