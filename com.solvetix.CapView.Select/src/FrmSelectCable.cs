/*
 * Adapts the shared select/change dialog for cable elements by giving the base form three cable
 * selection criteria and keeping the index it passes to SaveSelection. That index sits in a static
 * field, so GetSelection returns it to every later instance of this form while the process runs.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Select/Change Form
	/// </summary>
	public class FrmSelectCable : FrmSelectChange {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		/// <summary>
		/// Each form builds its own criterion objects, but the saved index refers to positions in
		/// this fixed order, so reordering the array changes what a stored index selects.
		/// </summary>
		private SelectBase[] Selections0 = { new SelectCableName(), new SelectCableFDTableName(), new SelectCableVisibility()};

		private static int SelectionIndex = 0;

		public override  SelectBase[] Selections() {
			return Selections0;
		}

		public FrmSelectCable() {
      
			InitializeComponent();

		}

		public FrmSelectCable(Form parent) : base(parent)
		{
			InitializeComponent();
		}

		protected override void SaveSelection(int selectionIndex)
		{
			SelectionIndex = selectionIndex;
		}

		protected override int  GetSelection()
		{
			return SelectionIndex;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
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
			this.tabSelect.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabChange.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.grpChangeType.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbConfiguration
			// 
			this.cmbConfiguration.Size = new System.Drawing.Size(252, 24);
			// 
			// FrmSelectCable
			// 
			this.ClientSize = new System.Drawing.Size(399, 575);
			this.Name = "FrmSelectCable";
			this.Text = "Cable Element Select/Change";
			this.tabSelect.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabChange.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.grpChangeType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmSelectCable_Load(object sender, EventArgs e)
		{
		}

		private void FrmSelectCable_Load_1(object sender, EventArgs e)
		{
		}
	}
}
