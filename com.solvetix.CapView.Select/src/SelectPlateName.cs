/*
 * Panel that selects plates by the full name typed or picked in one combo box. Init shows the
 * stored ge.Name and fills the list from dbPlate before base.Init runs, and SaveData copies the
 * box text back to ge.Name. Selection and change targets both go through base-class helpers,
 * selectCapId and GetTargetsFromNameToMatch, so the name matching itself is not done in this
 * class. Picking a list entry refreshes the highlight, and the button opens the plate database
 * dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Selects plates by full name. Per the note, '*' at the start or end acts as a wildcard.
    /// </summary>
    public class SelectPlateName : SelectPlate
    {
		private ComboBox cmbPlateName;
		private Label label19;
		private Button btnName;
        private System.ComponentModel.Container components = null;

        public SelectPlateName()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.cmbPlateName = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.btnName = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnName);
			this.grp.Controls.Add(this.cmbPlateName);
			this.grp.Controls.Add(this.label19);
			this.grp.Size = new System.Drawing.Size(353, 144);
			this.grp.Text = "Plate Full Name";
			// 
			// cmbPlateName
			// 
			this.cmbPlateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbPlateName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbPlateName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbPlateName.Location = new System.Drawing.Point(131, 40);
			this.cmbPlateName.MaxDropDownItems = 20;
			this.cmbPlateName.Name = "cmbPlateName";
			this.cmbPlateName.Size = new System.Drawing.Size(194, 21);
			this.cmbPlateName.Sorted = true;
			this.cmbPlateName.TabIndex = 90;
			this.cmbPlateName.SelectedIndexChanged += new System.EventHandler(this.cmbPlateName_SelectedIndexChanged);
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label19.Location = new System.Drawing.Point(16, 81);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(309, 71);
			this.label19.TabIndex = 89;
			this.label19.Text = "Note: Use * key for a wild card. For example, \"*101\" is to match objects with a n" +
				"ame ending with \"101\", \"10*\" is to select objects with a name starting with \"10\"" +
				". ";
			// 
			// btnName
			// 
			this.btnName.Location = new System.Drawing.Point(16, 40);
			this.btnName.Name = "btnName";
			this.btnName.Size = new System.Drawing.Size(96, 23);
			this.btnName.TabIndex = 95;
			this.btnName.Text = "Plate Full Name";
			this.btnName.Click += new System.EventHandler(this.btnName_Click);
			// 
			// SelectPlateName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(353, 144);
			this.Name = "SelectPlateName";
			this.Load += new System.EventHandler(this.SelectPlateName_Load);
			this.grp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Reuses the group box caption, "Plate Full Name", as the panel name.
		/// </summary>
		public override string GrpName()
		{
			return grp.Text;
		}
        
		public override void Init()
		{
			// The stored name is written before the list is filled; the material panel does these
			// two steps in the other order.
			cmbPlateName.Text = ge.Name;
			dbPlate.PopulateComboEndWildcard(cmbPlateName);
			base.Init();
		}

		public override void SaveData()
		{
			ge.Name = cmbPlateName.Text;
		}

		public override int SelectAction(int type)
		{
			// Both selection and the change targets pass the raw box text to the base matching.
			return selectCapId(type, cmbPlateName.Text);
		}

		protected override ArrayList GetTargets()
		{
			// No pattern is taken out of the text here; the whole box text goes to the base
			// helper.
			return GetTargetsFromNameToMatch(cmbPlateName.Text);
		}

        private void SelectPlateName_Load(object sender, System.EventArgs e)
        {
        }

		private void btnName_Click(object sender, System.EventArgs e)
		{
	        // The plate dialog opens on the current text. Unlike the material panel, this list is
	        // not reloaded afterwards.
	        FrmDbQuadElem frm = new FrmDbQuadElem(cmbPlateName.Text);			
		    frm.ShowDialog(this);
		}

		private void cmbPlateName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}

    }
}
