using System;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Base of the material panels that select members by one number of their material and change
	/// it in the material.
	/// </summary>
	public abstract class SelectMaterialNumber : SelectMaterial
	{
		private NumberCriterion criterion;

		public SelectMaterialNumber()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.grp.SuspendLayout();
			this.SuspendLayout();
			this.criterion = new NumberCriterion(this.grp, new System.EventHandler(this.txtValue_TextChanged));
			this.grp.Text = Title();
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 150);
			this.Name = GetType().Name;
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region To be given by each panel
		protected abstract string Title();
		protected abstract double GetValue(DrGenericMaterial m);
		/// <summary>
		/// Writes the number and tells whether it changed.
		/// </summary>
		protected abstract bool SetValue(DrGenericMaterial m, double v);
		protected virtual string UnitLabel() { return ""; }
		protected virtual double ToDb(double v) { return v; }
		protected virtual double FromDb(double v) { return v; }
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
			criterion.ShowUnit(UnitLabel());
			base.Init();
		}

		/// <summary>
		/// The boxes are read under the previous unit and shown again under the new one.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			unit.Current = prevUnit;
			criterion.Read(ToDb);
			unit.Current = currentUnit;
			criterion.Show(UnitLabel(), FromDb);
		}

		public override bool SetParametersIn(DrGenericMaterial target)
		{
			criterion.Read(ToDb);
			return true;
		}

		public override bool CompareParametersIn(DrGenericMaterial target, DrGenericMaterial mat)
		{
			return criterion.Matches(GetValue(mat));
		}

		public override bool SetParameters(DrGenericMaterial from, DrGenericMaterial to, bool radAbsolute)
		{
			return SetValue(to, criterion.Value);
		}

		private void txtValue_TextChanged(object sender, EventArgs e)
		{
			HighlightAction();
		}
	}
}
