/*
 * A bare FrmDb form: both constructors call InitializeComponent, which only places and sizes the
 * inherited name, query and button controls and sets the form size and title. The name argument is
 * never used, and the Load handler is empty.
 */
#region NameSpaces

using System;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
#endregion NameSpaces


namespace com.solvetix.CapView.DB.Forms
{
	public class FrmDbEntity : FrmDb
	{
		#region Construction Destruction

		public FrmDbEntity()
		{
			Initialization(null);
		} // constructor

		public FrmDbEntity(String name)
		{
			Initialization(name);
		} // constructor

		private void Initialization(String name)
		{
			InitializeComponent();
		} // Initialization

		#endregion Construction Destruction

		#region FormInvisibleInitialization

		private void InitializeComponent()
		{
			this.SuspendLayout();
			pnlDbButtons.Location = new System.Drawing.Point(0,261);
			pnlDbButtons.Size = new System.Drawing.Size(496,74);
			cmbNames.Location = new System.Drawing.Point(43,11);
			cmbNames.Size = new System.Drawing.Size(119,21);
			lblName.Location = new System.Drawing.Point(6,10);
			lblName.Size = new System.Drawing.Size(33,19);
			btnQuery.Location = new System.Drawing.Point(169,11);
			btnQuery.Size = new System.Drawing.Size(17,18);
			this.AutoScaleBaseSize = new System.Drawing.Size(5,13);
			this.ClientSize = new System.Drawing.Size(496,339);
			this.Name = "FrmDbEntity";
			this.Text = "FrmDbEntity";
			this.Load += new System.EventHandler(this.FrmDbEntity_Load);
			this.ResumeLayout(false);

		}

		#endregion FormInvisibleInitialization

		private void FrmDbEntity_Load(object sender, System.EventArgs e)
		{
		}

	} // class FrmDbEntity
} // namespace com.solvetix.CapView.DB.Forms
