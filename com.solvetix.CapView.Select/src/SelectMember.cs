/*
 * Binds the generic select-and-change dialog in SelectEntity to members: the shared
 * DbGenericMember from DbScreen holds the selection, while DbGenericMember.List supplies the rows.
 * Each HasName override casts to DrGenericMember and forwards to a typed virtual hook, so a
 * subclass changes behaviour by overriding those hooks.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Select
{
	public class SelectMember : SelectEntity
	{
		private System.ComponentModel.Container components = null;// Required designer variable.
		protected DbGenericMember dbMember;
		/// <summary>
		/// Static, so every new SelectMember replaces the one instance shared by all dialogs of
		/// this class and its subclasses.
		/// </summary>
		protected static DrGenericMember member;
		
		public SelectMember()
		{
			dbMember = DbScreen.GenericMember;
			member = new DrGenericMember();
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			grp.Size = new System.Drawing.Size(373, 243);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(373, 243);
			this.Name = "SelectMember";
			this.Text = "Member Select/Change";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override void ClearAllSelection()
		{
			dbMember.ClearSelectedList();
		}

		protected override IList GetList()
		{
			return DbGenericMember.List.GetValueList();
		}

		//##################################################

		public override void ShowSelected() 
		{
			// The title shows the selection count, for example "Selected Members (3)".
			new MessageTextBox(dbMember.GetSelectedListName(), "Selected Members ("
				+ dbMember.CountSelectedList() + ")");
		}

		public override void Delete()
		{
			// Deletion runs only with at least one member selected; with zero selected nothing
			// happens.
			if(dbMember.CountSelectedList() > 0)
			{
				DbScreen.DeleteSelectedMembers();
			}
		}

		public override int SelectAction(int type)
		{
			return SelectAction(type, new DrGenericMember());
		}

		public override bool Change(bool radAbsolute)
		{
			return Change(radAbsolute, new DrGenericMember(), dbMember);
		}
		
		protected override ArrayList GetTargets() { return GetTargets(new DrGenericMember()); }

		/// <summary>
		/// A target that is not a DrGenericMember makes these casts throw InvalidCastException
		/// before any hook runs.
		/// </summary>
		public override bool SetParametersIn(HasName target) { return SetParametersIn((DrGenericMember) target); }
		public override bool CompareParametersIn(HasName target, HasName elem)
			{ return CompareParametersIn((DrGenericMember) target, (DrGenericMember) elem); }
		public override bool SetParameters(HasName from, HasName to, bool radAbsolute)
			{ return SetParameters((DrGenericMember) from, (DrGenericMember) to, radAbsolute); }
		public override bool IsQualified(HasName elem) { return IsQualified((DrGenericMember)elem); }

		//##################################################

		// To be overriden as needed

		public virtual bool SetParametersIn(DrGenericMember target) {
			MessageBox.Show("To be implemented");
			return false; }
		/// <summary>
		/// By default no pair compares equal and no parameters are set.
		/// </summary>
		public virtual bool CompareParametersIn(DrGenericMember target, DrGenericMember elem) { return false; }
		public virtual bool SetParameters(DrGenericMember from, DrGenericMember to,
			bool radAbsolute) { return false; }
		/// <summary>
		/// Unless overridden, every member counts as qualified.
		/// </summary>
		public virtual bool IsQualified(DrGenericMember elem) { return true; }

	}
}
