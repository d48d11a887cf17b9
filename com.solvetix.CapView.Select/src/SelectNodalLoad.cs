/*
 * Base selection panel for nodal force loads, linking the generic SelectEntity machinery to the
 * nodal force database. The selection-level overrides work through dbForce and the DbNodalForce
 * list. The HasName overloads cast to DrNodalForce and forward to typed virtual methods that
 * subclasses override. Those typed defaults report no parameters set, no match and no change, and
 * they accept every element as qualified.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectNodalLoad : SelectEntity
	{
		/// <summary>
		/// Taken from DbScreen when each instance is created, and used for clearing, counting,
		/// naming and deleting the selection.
		/// </summary>
		protected DbNodalForce	dbForce = DbScreen.NodalForce;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Static, so this one record is shared by every instance and by all subclasses.
		/// </summary>
		protected static DrNodalForce nodalForce = new DrNodalForce();

		public SelectNodalLoad()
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
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Size = new System.Drawing.Size(320, 206);

			// 
			// SelectNodalLoad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 206);
			this.Name = "SelectNodalLoad";
			this.Text = "Nodal Load Select/Change";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override void ClearAllSelection()
		{
			dbForce.ClearSelectedList();
		}

		protected override System.Collections.IList GetList()
		{
			return DbNodalForce.List.GetValueList();
		}

		public override void ShowSelected()
		{
			new MessageTextBox(dbForce.GetSelectedListName(),
				"Selected Nodal Force Loads (" +  dbForce.CountSelectedList() + ")");
		}

		public override void Delete()
		{
			// Deletion runs only when at least one nodal force is selected, so an empty selection
			// does nothing.
			if (dbForce.CountSelectedList() > 0)
				DbScreen.DeleteSelectedNodalForces();
		}

		protected override ArrayList GetTargets()
		{
			return base.GetTargets(new DrNodalForce());
		}

		public override int SelectAction(int type)
		{
			return SelectAction(type, new DrNodalForce());
		}

		public override bool Change(bool radAbsolute)
		{
			return Change(radAbsolute, new DrNodalForce(), dbForce);
		}

		/// <summary>
		/// Each HasName overload casts directly, so an argument that is not a DrNodalForce throws
		/// InvalidCastException instead of being skipped.
		/// </summary>
		public override bool SetParametersIn(HasName target)
		{
			return SetParametersIn((DrNodalForce) target);
		}

		public override bool CompareParametersIn(HasName target, HasName elem)
		{
			return CompareParametersIn((DrNodalForce) target, (DrNodalForce) elem);
		}

		public override bool SetParameters(HasName from, HasName to, bool radAbsolute)
		{
			return SetParameters((DrNodalForce) from, (DrNodalForce) to, radAbsolute);
		}

		public override bool IsQualified(HasName elem)
		{
			return IsQualified((DrNodalForce) elem);
		}

		// Stub for inheritor to implement

		public virtual bool SetParametersIn(DrNodalForce target)
		{
			// Subclasses that edit parameters override this. The base version only shows a message
			// box and returns false.
			MessageBox.Show("To be implemented");
			return false;
		}

		public virtual bool CompareParametersIn(DrNodalForce target, DrNodalForce nf)
		{
			return false;
		}

		public virtual bool SetParameters(DrNodalForce from, DrNodalForce nf, bool radAbsolute)
		{
			return false;
		}

		/// <summary>
		/// The default accepts every nodal force, so IsQualified filters nothing unless a subclass
		/// overrides it.
		/// </summary>
		public virtual bool IsQualified(DrNodalForce nf)
		{
			return true;
		}

	}
}
