/*
 * Backs the nodal temperature load panels by tying the generic selection steps of SelectEntity to
 * the nodal temperature store held in dbTemp. Candidates come from DbNodalTemperature.List, while
 * show, count, clear and delete all act on dbTemp's selected list. Each generic call gets a new
 * DrNodalTemperature so the base routine knows which element type to build and compare. The
 * HasName overrides cast their arguments and pass them to typed virtuals, which subclasses
 * override.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Base of the nodal temperature load panels, as SelectNodalDisp is for nodal displacements.
	/// </summary>
	public class SelectNodalTemperatures : SelectEntity
	{
		/// <summary>
		/// Read from DbScreen once, when the panel is built, so every later call works on that same
		/// object.
		/// </summary>
		protected DbNodalTemperature dbTemp = DbScreen.NodalTemperat;

		public SelectNodalTemperatures()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.grp.Size = new System.Drawing.Size(320, 206);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 206);
			this.Name = "SelectNodalTemperatures";
			this.Text = "Nodal Temperature Select/Change";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override void ClearAllSelection()
		{
			// Only the selection is cleared; the loads themselves stay in the store.
			dbTemp.ClearSelectedList();
		}

		protected override IList GetList()
		{
			// Candidates are every nodal temperature load, not just the selected ones.
			return DbNodalTemperature.List.GetValueList();
		}

		public override void ShowSelected()
		{
			new MessageTextBox(dbTemp.GetSelectedListName(), "Selected Nodal Temperature Loads (" + dbTemp.CountSelectedList().ToString() + ")");
		}

		public override void Delete()
		{
			// With an empty selection nothing is passed to DbScreen, so no delete is attempted.
			if (dbTemp.CountSelectedList() > 0)
				DbScreen.DeleteSelectedNodalTemperatures();
		}

		protected override ArrayList GetTargets()
		{
			// A fresh DrNodalTemperature is passed here and in the next two calls so the shared
			// base routines work on this element type.
			return GetTargets(new DrNodalTemperature());
		}

		public override int SelectAction(int type)
		{
			return SelectAction(type, new DrNodalTemperature());
		}

		public override bool Change(bool radAbsolute)
		{
			return Change(radAbsolute, new DrNodalTemperature(), dbTemp);
		}

		/// <summary>
		/// The HasName overrides cast to DrNodalTemperature and forward to the typed virtuals below.
		/// </summary>
		public override bool SetParametersIn(HasName target)
		{
			// A target of any other HasName type makes the cast throw InvalidCastException, and
			// the same holds for the three overrides below.
			return SetParametersIn((DrNodalTemperature) target);
		}

		public override bool CompareParametersIn(HasName target, HasName elem)
		{
			return CompareParametersIn((DrNodalTemperature) target, (DrNodalTemperature) elem);
		}

		public override bool SetParameters(HasName from, HasName to, bool radAbsolute)
		{
			return SetParameters((DrNodalTemperature) from, (DrNodalTemperature) to, radAbsolute);
		}

		public override bool IsQualified(HasName elem)
		{
			return IsQualified((DrNodalTemperature) elem);
		}

		public virtual bool SetParametersIn(DrNodalTemperature target)
		{
			MessageBox.Show("To be implemented");
			return false;
		}

		public virtual bool CompareParametersIn(DrNodalTemperature target, DrNodalTemperature elem)
		{
			// By default no element matches a target.
			return false;
		}

		public virtual bool SetParameters(DrNodalTemperature from, DrNodalTemperature to, bool radAbsolute)
		{
			// By default nothing is copied, and false reports that no change was made.
			return false;
		}

		public virtual bool IsQualified(DrNodalTemperature elem)
		{
			// By default every element qualifies, so nothing is filtered out before the typed
			// checks.
			return true;
		}
	}
}
