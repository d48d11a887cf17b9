/*
 * Selects and changes gaps by contact material name. Besides the wildcard combo, a button opens
 * the material editor and reloads the list afterwards, and each combo change or load redraws the
 * highlight.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Forms;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectGapMaterialName.
	/// </summary>
	public class SelectGapMaterialName : SelectGap
	{
		/// <summary>
		/// Pattern kind from the last SetParametersIn, reused by CompareParametersIn for every gap
		/// compared.
		/// </summary>
		private int searchType;

		private System.Windows.Forms.ComboBox cmbMaterial;
		private System.Windows.Forms.Button btnName;
	
		private System.ComponentModel.Container components = null;

		public SelectGapMaterialName()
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
			this.cmbMaterial = new System.Windows.Forms.ComboBox();
			this.btnName = new System.Windows.Forms.Button();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.btnName);
			this.grp.Controls.Add(this.cmbMaterial);
			this.grp.Size = new System.Drawing.Size(320, 141);
			this.grp.Text = "Contact Material Name";
			// 
			// cmbMaterial
			// 
			this.cmbMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbMaterial.Location = new System.Drawing.Point(149, 42);
			this.cmbMaterial.MaxDropDownItems = 20;
			this.cmbMaterial.Name = "cmbMaterial";
			this.cmbMaterial.Size = new System.Drawing.Size(140, 21);
			this.cmbMaterial.Sorted = true;
			this.cmbMaterial.TabIndex = 87;
			this.cmbMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbMaterial_SelectedIndexChanged);
			// 
			// btnName
			// 
			this.btnName.Location = new System.Drawing.Point(24, 40);
			this.btnName.Name = "btnName";
			this.btnName.Size = new System.Drawing.Size(119, 23);
			this.btnName.TabIndex = 94;
			this.btnName.Text = "Material Name";
			this.btnName.Click += new System.EventHandler(this.btnName_Click);
			// 
			// SelectGapMaterialName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 141);
			this.Name = "SelectGapMaterialName";
			this.Load += new System.EventHandler(this.SelectGapMaterialName_Load);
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
			new DbGapMaterial().PopulateComboEndWildcard(cmbMaterial);
			cmbMaterial.Text = SelectGap.ge.Mat;
			base.Init();
		}

		public override bool SetParametersIn(DrGapElement target)
		{
			// A blank name gives no criterion, so nothing is matched.
			target.Mat = cmbMaterial.Text;
			// GetSearchType may rewrite target.Mat through ref, so comparisons see the processed
			// pattern rather than the raw combo text.
			searchType = GetSearchType(ref target.Mat);
			return searchType >= 0;
		}

		public override bool CompareParametersIn(DrGapElement target, DrGapElement elem)
		{
			return IsMatched(elem.Mat, target.Mat, searchType);
		}

		public override bool SetParameters(DrGapElement from, DrGapElement to, bool radAbsolute)
		{
			return updateData(ref to.Mat, from.Mat);
		}

		/// <summary>
		/// Checks that the typed material exists before delegating; with no record nothing is
		/// changed and false is returned.
		/// </summary>
		public override bool Change(bool radAbsolute)
		{
			String cpId = cmbMaterial.Text;
			if (!new DbGapMaterial(cpId).ODrHasName())
			{
				MessageBox.Show("The given Material ID " + cpId + " doesn't exist.", "Data Error");
				return false;
			}

			return base.Change(radAbsolute);
		}

		private void SelectGapMaterialName_Load(object sender, System.EventArgs e)
		{ 
			HighlightAction();
		}

		private void btnName_Click(object sender, System.EventArgs e)
		{
			Form form = new FrmDbGapMaterial(cmbMaterial.Text);
			form.ShowDialog(this);
			// The editor dialog is modal, so the names are reread only after it closes and can
			// include materials added there.
			Object[] names0 = new DbGapMaterial().GetNameArray();

			object[] names = names0;
			// Clearing the items can reset the combo text, so the typed value is saved and
			// restored around the reload.
			String text = this.cmbMaterial.Text;
			this.cmbMaterial.Items.Clear();
			this.cmbMaterial.Items.AddRange(names);
			this.cmbMaterial.Text = text;
		}
	
		private void cmbMaterial_SelectedIndexChanged(object sender, System.EventArgs e)
		{ 
			HighlightAction();
		}
	}
}
