using System.Windows.Forms;

using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Base of the dialogues that add elements of a group: the Group and Element Name rows, the
	/// element's own rows under them, then a note and the Add, Undo and Done buttons. Each Add is
	/// one undo step and moves on to the next free element name.
	/// </summary>
	public abstract class FrmAddElement : FrmAdd
	{
		private DbGroup dbGroup = new DbGroup();
		private DbEntityListHasName elements;
		private int elementType;
		protected ComboBox cmbGroup;
		protected TextBox txtName;
		protected int y = 10;

		protected FrmAddElement(IAddAction parent, string text, string memName, DbEntityListHasName elements, int elementType) : base(parent)
		{
			this.elements = elements;
			this.elementType = elementType;
			Text = text;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			cmbGroup = FormRows.Add(this, "Group", new ComboBox(), ref y);
			txtName = FormRows.Add(this, "Element Name", FormRows.Text(memName), ref y);
		}

		/// <summary>
		/// Ends the form under the element's rows, and offers the group and the first free name
		/// from memName in it.
		/// </summary>
		protected void EndRows(string note, string groupName, string memName)
		{
			FormRows.Note(this, note, 3, ref y);
			FormRows.Button(this, "Add", 10, y, delegate { Add(); });
			FormRows.Button(this, "Undo", 95, y, delegate { Undo(); });
			CancelButton = FormRows.Button(this, "Done", 180, y, delegate { Close(); });
			ClientSize = new System.Drawing.Size(350, y + 33);
			dbGroup.PopulateCombo(cmbGroup, elementType);
			cmbGroup.Text = groupName;
			txtName.Text = elements.GetNewMemberName(GroupBase.AddDashIfNot(groupName), memName);
		}

		/// <summary>
		/// The group name with its dash and the element name; false, after telling the user, when
		/// either is missing.
		/// </summary>
		protected bool ReadNames(out string grpName, out string name)
		{
			grpName = GroupBase.AddDashIfNot(cmbGroup.Text.Trim());
			name = txtName.Text.Trim();
			if (grpName.Length <= 1 || name.Length == 0)
			{
				MessageBox.Show("Please specify a group name and an element name first.");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Adds the element named grpName + name, with its group when that is new, in one undo
		/// step. Returns the next free name, now offered, or null when the element was not added.
		/// </summary>
		protected string AddElement(HasName element, string what, string grpName, string name)
		{
			undo.InitializeCurrentList("Add " + what + " Element " + element.Name);
			undo.AddOriginalName(name);
			bool added = dbGroup.CreateNewGroupIfNotExist(grpName, elementType, true)
				&& elements.Add(element);
			undo.AddToUndoList();
			if (!added)
			{
				MessageBox.Show("Fail to create a new " + what.ToLowerInvariant() + " element named " + element.Name + ". Please check whether an element with this name exists already.", "Input Data Error!");
				return null;
			}
			string next = elements.GetNextMemberName(grpName, name);
			txtName.Text = next;
			DbScreen.NewDraw();
			return next;
		}

		/// <summary>
		/// The name given back is the one the undone element had, so it is offered again.
		/// </summary>
		public override void Undo()
		{
			if (undo.Apply(false))
			{
				string aName = (string)undo.GetOriginalName();
				if (aName != null) txtName.Text = aName;
				DbScreen.NewDraw();
			}
		}
	}
}
