using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select {
	/// <summary>
	/// Base of the member panels that select by one number and change it. A panel with a Local flag
	/// matches and sets that flag too; the number only counts for local members.
	/// </summary>
	public abstract class SelectMemberNumber : SelectMember {
		private NumberCriterion criterion;
		protected CheckBox chkLocal;

		public SelectMemberNumber() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.chkLocal = new System.Windows.Forms.CheckBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			this.criterion = new NumberCriterion(this.grp, new System.EventHandler(this.txtValue_TextChanged));
			// 
			// grp
			// 
			this.grp.Controls.Add(this.chkLocal);
			this.grp.Text = Title();
			// 
			// chkLocal
			// 
			this.chkLocal.AutoSize = true;
			this.chkLocal.Checked = true;
			this.chkLocal.Location = new System.Drawing.Point(16, 22);
			this.chkLocal.Name = "chkLocal";
			this.chkLocal.Text = "Local";
			this.chkLocal.Visible = HasLocal();
			// 
			// SelectMemberNumber
			// 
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
		protected abstract double GetValue(DrGenericMember m);
		/// <summary>
		/// Writes the number (absolute or added) and tells whether it changed.
		/// </summary>
		protected virtual bool SetValue(DrGenericMember m, double v, bool radAbsolute) { return false; }
		protected virtual bool HasLocal() { return false; }
		protected virtual bool IsLocal(DrGenericMember m) { return true; }
		protected virtual bool SetLocal(DrGenericMember m, bool local) { return false; }
		protected virtual string UnitLabel() { return ""; }
		protected virtual double ToDb(double v) { return v; }
		protected virtual double FromDb(double v) { return v; }
		#endregion

		public override string GrpName() { return grp.Text; }

		public override bool CanChange() { return true; }

		public override bool CanRelativeChange() { return true; }

		public override void Init() {
			criterion.ShowUnit(UnitLabel());
			base.Init();
		}

		/// <summary>
		/// The boxes are read under the previous unit and shown again under the new one.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit) {
			unit.Current = prevUnit;
			criterion.Read(ToDb);
			unit.Current = currentUnit;
			criterion.Show(UnitLabel(), FromDb);
		}

		public override bool SetParametersIn(DrGenericMember target) {
			criterion.Read(ToDb);
			return true;
		}

		protected bool Matches(double v) {
			return criterion.Matches(v);
		}

		public override bool CompareParametersIn(DrGenericMember target, DrGenericMember member) {
			if (HasLocal() && IsLocal(member) != chkLocal.Checked) return false;
			if (HasLocal() && !chkLocal.Checked) return true;
			return Matches(GetValue(member));
		}

		public override bool SetParameters(DrGenericMember from, DrGenericMember member, bool radAbsolute) {
			bool isSet = HasLocal() && SetLocal(member, chkLocal.Checked);
			if ((!HasLocal() || chkLocal.Checked) && SetValue(member, criterion.Value, radAbsolute)) isSet = true;
			return isSet;
		}

		private void txtValue_TextChanged(object sender, EventArgs e) {
			HighlightAction();
		}
	}
}
