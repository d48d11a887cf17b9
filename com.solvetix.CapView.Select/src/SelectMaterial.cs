/*
 * Selects generic members by the material they use, and edits materials whose members are all
 * selected. The form is read into a blank DrGenericMaterial. GetMatLists keeps the names of
 * qualified materials that match it, and both highlighting (GetTargets) and selection
 * (SelectAction through SelectMembers) then work on the members that use those names. For changes,
 * GetList turns the current member selection into the list of materials whose members are all
 * selected, and Change applies the form to them through the base Change against DbScreen.GenMat.
 * Subclasses supply the behaviour through the typed virtual methods at the end.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMaterial.
	/// </summary>
	public class SelectMaterial : com.solvetix.CapView.Select.SelectEntity
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These stores are taken from DbScreen when the form is built; member lookups below go
		/// through dbGenericMember.
		/// </summary>
		protected DbGenericMaterial dbMaterial = DbScreen.GenMat;
		private DbGenericMember dbGenericMember = DbScreen.GenericMember;
		private DbPileElem dbPileElem = DbScreen.PileElem;
		private DbGapElement dbGapElemt = DbScreen.GapElem;
		// Static Fields
		protected static DrGenericMaterial MatScreen = new DrGenericMaterial ();    // current memory data

		public SelectMaterial ()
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion

		protected int SelectMembers(ArrayList matList, int type)
		{
			int count = 0;
			foreach (GenericMember member in DbScreen.GenericMember.GetList ().GetValueList ())
			{
				bool matched = false;

				// A member matches when its MaterialName equals any name in matList, using
				// case-sensitive string equality.
				foreach (string matName in matList)
				{
					if (matName.Equals (member.MaterialName))
					{
						matched = true;
						break;
					}
				}

				// Every member is passed to selectEntity, matched or not, so select sees
				// nonmatching members too and decides by type what to do with them.
				if (selectEntity (member, type, matched))
					count++;
			}
			return count;
		}

		protected int SelectMaterialMembers(GenericMaterial mat, bool matched, int type)		
		{
			int count = 0;
			string matName = mat.Name;
			foreach (DrGenericMember member in DbScreen.GenericMember.GetList ().GetValueList ())
			{
				// A member counts as matched only when it uses this material and the caller's
				// matched flag is true; with matched false, every member is passed as unmatched.
				bool b = matName.Equals (member.MaterialName) & matched;

				if (selectEntity (member, type, b))
					count++;
			}
			return count;
		}

		public bool selectEntity(Entity entity, int type, bool matched)
		{
			// With type INCLUDE, members not already query-selected are rejected without calling
			// select, so INCLUDE only acts within the current selection.
			if (type == INCLUDE && !entity.QuerySelected) 
				return false;
			else return select (entity, matched, type);
		}

		public override void ClearAllSelection ()
		{
			DbScreen.GenericMember.ClearSelectedList ();
		}

		public override void ShowSelected ()
		{
			new MessageTextBox(dbGenericMember.GetSelectedListName(), "Selected Members (" + 
				dbGenericMember.CountSelectedList ().ToString () + ")");
		}
		public override void Delete ()
		{
			if (dbGenericMember.CountSelectedList () > 0) 
			{
				DbScreen.DeleteSelectedMembers ();
			}
		}
		/// <summary>
		/// Returns material objects, not names, for materials whose members are all selected.
		/// Example: if M1 has member A selected and member B not, M1 is reported as nonqualified;
		/// if M2 has members C and D both selected, M2 is returned; a material with no members
		/// never appears.
		/// </summary>
		protected override IList GetList ()
		{
			ArrayList materialsWithSomeMembersSelected = new ArrayList();
			ArrayList materialsWithSomeMembersUnselected = new ArrayList();

			foreach (DrGenericMember member in dbGenericMember.GetList ().GetValueList ())
				AddMaterialName (member, materialsWithSomeMembersSelected, materialsWithSomeMembersUnselected);

			ArrayList listNoQuerySelected = new ArrayList ();
			ArrayList listQuerySelected = new ArrayList ();
			foreach (string matName in materialsWithSomeMembersSelected)
			{
				if (materialsWithSomeMembersUnselected.Contains (matName))
				{
					listNoQuerySelected.Add (matName);
				}
				else
				{
					// Get returns whether the name was found and leaves the found record in
					// GenMat.GenericMaterial, which the next line reads; a name with no material
					// record is dropped.
					if (DbScreen.GenMat.Get (matName))
						listQuerySelected.Add (DbScreen.GenMat.GenericMaterial);
				}
			}
			if (listNoQuerySelected.Count > 0)
			{
				// The count in the title is the number of selected members, not the number of
				// reported materials.
				new MessageTextBox
					(StringUtil.GetNameListString (listNoQuerySelected, " "), 
					"Nonqualified Materials because some of their members are not selected (" 
					+ dbGenericMember.CountSelectedList ().ToString () + ")");
			}

			return listQuerySelected;
		}
		
		private void AddMaterialName (Entity e, ArrayList materialsWithSomeMembersSelected, ArrayList materialsWithSomeMembersUnselected)
		{
			// Each name is added to a list at most once; a material with both selected and
			// unselected members ends up in both lists.
			string matName = ((GenericMember) e).MaterialName; // this is much faster
			if (e.QuerySelected)
			{
				if (!materialsWithSomeMembersSelected.Contains (matName))
				{
					materialsWithSomeMembersSelected.Add (matName);
				}
			}
			else
			{
				if (!materialsWithSomeMembersUnselected.Contains (matName))
				{
					materialsWithSomeMembersUnselected.Add (matName);
				}
			}
		}
		protected virtual ArrayList GetMatLists ()
		{
			ArrayList list = new ArrayList ();
			DrGenericMaterial matTarget = new DrGenericMaterial ();
			// If the form cannot be read, an empty name list is returned and no member matches.
			if (!SetParametersIn(matTarget))
				return list;

			// Select material list
			foreach (DrGenericMaterial drMat in DbScreen.GenMat.GetList ().GetValueList ())
			{
				if (IsQualified(drMat) && CompareParametersIn(matTarget, drMat))
					list.Add (drMat.Name);
			}

			return list;
		}
		protected override ArrayList GetTargets ()
		{
			ArrayList memberList = new ArrayList ();
			ArrayList matList = GetMatLists ();

			// Select member list
			foreach (GenericMember drMember in dbGenericMember.GetList ().GetValueList ())
			{
				// The inner loop does not break, so a member is added once for every equal name in
				// matList.
				foreach (string matName in matList)
				{
					if (matName.Equals (drMember.MaterialName))
					{
						memberList.Add (drMember);
					}
				}
			}
			return memberList;
		}
		public override void SaveData ()
		{
			// Stores the form values in the static MatScreen, which all instances of this class
			// share.
			SetParametersIn (MatScreen);
		}
		public override int SelectAction(int type)
		{
			ArrayList matList = GetMatLists ();

			// Select member list
			return SelectMembers (matList, type);

		}

		public override bool Change (bool radAbsolute)
		{
			// The base Change is given a blank record to fill from the form and the material store
			// to update.
			return Change (radAbsolute, new DrGenericMaterial (), DbScreen.GenMat);
		}

		public override bool SetParametersIn (HasName target)
		{
			return this.SetParametersIn((DrGenericMaterial) target);
		}

		public override bool CompareParametersIn (HasName target, HasName elem)
		{
			return this.CompareParametersIn ((DrGenericMaterial) target, (DrGenericMaterial) elem);
		}

		public override bool SetParameters (HasName from, HasName to, bool radAbsolute)
		{
			return this.SetParameters ((DrGenericMaterial) from, (DrGenericMaterial) to, radAbsolute);
		}

		public override bool IsQualified (HasName elem)
		{
			return this.IsQualified ((DrGenericMaterial) elem);
		}

		/// <summary>
		/// The default shows a placeholder message and fails, so GetMatLists returns no names and
		/// nothing matches.
		/// </summary>
		public virtual bool SetParametersIn(DrGenericMaterial target)
		{
			MessageBox.Show ("To be implemented");
			return false;
		}
		public virtual bool CompareParametersIn(DrGenericMaterial target, DrGenericMaterial elem)
		{
			return false;
		}
		public virtual bool SetParameters(DrGenericMaterial from, DrGenericMaterial to, bool radAbsolute)
		{
			return false;
		}
		/// <summary>
		/// Every material qualifies unless a subclass overrides this.
		/// </summary>
		public virtual bool IsQualified (DrGenericMaterial elem)
		{
			return true;
		}
		public override void ResetListToChange (bool chkExcludeChecked)
		{
			// chkExcludeChecked is not used here; the list is always the fully selected materials
			// from GetList, which may also show its message box.
			ListToChange = new ArrayList ();
			foreach (object e in GetList ())
				ListToChange.Add (e);
		}

		private void SelectMaterial_Load(object sender, System.EventArgs e)
		{
		}
	}
}
