/*
 * Selects and changes gaps by contact plane name, typed or picked from a combo box filled with a
 * trailing wildcard entry. Every combo change or form load redraws the highlight.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectGapContactPlane.
	/// </summary>
	public class SelectGapContactPlane : SelectGap
	{
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmbContactPlane;

		/// <summary>
		/// Set by SetParametersIn and read by CompareParametersIn, so the first must run before any
		/// comparison.
		/// </summary>
		private int searchType;

		private System.ComponentModel.Container components = null;

		public SelectGapContactPlane()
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
			this.cmbContactPlane = new System.Windows.Forms.ComboBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label9);
			this.grp.Controls.Add(this.cmbContactPlane);
			this.grp.Size = new System.Drawing.Size(320, 124);
			this.grp.Text = "Contact Plane Name";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(24, 43);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(105, 13);
			this.label9.TabIndex = 88;
			this.label9.Text = "Contact Plane Name";
			// 
			// cmbContactPlane
			// 
			this.cmbContactPlane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbContactPlane.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbContactPlane.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbContactPlane.Location = new System.Drawing.Point(153, 40);
			this.cmbContactPlane.MaxDropDownItems = 20;
			this.cmbContactPlane.Name = "cmbContactPlane";
			this.cmbContactPlane.Size = new System.Drawing.Size(153, 21);
			this.cmbContactPlane.Sorted = true;
			this.cmbContactPlane.TabIndex = 87;
			this.cmbContactPlane.SelectedIndexChanged += new System.EventHandler(this.cmbContactPlane_SelectedIndexChanged);
			// 
			// SelectGapContactPlane
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 124);
			this.Name = "SelectGapContactPlane";
			this.Load += new System.EventHandler(this.SelectGapContactPlane_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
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
			// The combo is filled before its text is set from the shared criteria, and base.Init
			// runs last to enable highlighting.
			new DbGapContactPlane().PopulateComboEndWildcard(cmbContactPlane);
			cmbContactPlane.Text = SelectGap.ge.ContactPlane;
			base.Init();
		}

		public override bool SetParametersIn(DrGapElement target)
		{
			// A blank name gives no criterion, so nothing is matched.
			target.ContactPlane = cmbContactPlane.Text;
			searchType = GetSearchType(ref target.ContactPlane);
			return searchType >= 0;
		}

		public override bool CompareParametersIn(DrGapElement target, DrGapElement elem)
		{
			return IsMatched(elem.ContactPlane, target.ContactPlane, searchType);
		}

		public override bool SetParameters(DrGapElement from, DrGapElement to, bool radAbsolute)
		{
			// Whether the copy counts as a change is left to updateData, which receives the target
			// field by reference.
			return updateData(ref to.ContactPlane, from.ContactPlane);
		}

		/// <summary>
		/// Refuses the change with a message box when the typed name has no matching record, so an
		/// unknown plane is never written.
		/// </summary>
		public override bool Change(bool radAbsolute)
		{
			String cpId = cmbContactPlane.Text;
			if (!new DbGapContactPlane(cpId).ODrHasName())
			{
				MessageBox.Show("The given Material ID " + cpId + " doesn't exist.", "Data Error");
				return false;
			}

			return base.Change(radAbsolute);
		}

		private void SelectGapContactPlane_Load(object sender, System.EventArgs e)
		{ 
			HighlightAction();
		}

		private void cmbContactPlane_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			HighlightAction();
		}
	}
}
