/*
 * Selects nodal force loads by their load case, and edits load cases whose loads share the same
 * selection state. The form is read into a blank DrNodalForceCase, and GetGroups keeps the
 * dash-added names of matching cases. Those names are then used as prefixes: SelectLoad matches
 * entries of the case store, and GetTargets matches group entities for highlighting. For changes,
 * GetList checks the selection state of each group's loads and returns the cases whose loads are
 * all selected, or all unselected when excluding, and prompts about mixed groups. Subclasses
 * supply the matching and editing through the typed virtual methods at the end.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectNodalForceCase.
	/// </summary>
	public class SelectNodalForceCase : SelectEntity
	{		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected DbNodalForceCase dbNFC = DbStatic.NFC;
		private DbNodalForce dbNodalForce = DbScreen.NodalForce;
		/// <summary>
		/// Static, so the form values last stored by SaveData are shared by all instances.
		/// </summary>
		protected static DrNodalForceCase nfc = new DrNodalForceCase ();
		/// <summary>
		/// When false, IssueWarning stays silent; GetList(bool) sets it back to true on each call,
		/// so a suppression lasts for one list build.
		/// </summary>
		private bool Warning = true;

		public SelectNodalForceCase ()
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
			this.SuspendLayout();
			// 
			// SelectNodalForceCase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 158);
			this.Name = "SelectNodalForceCase";
			this.Text = "SelectGroup";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected int SelectLoad (ArrayList groupList, int type)
		{
			int count = 0;
			foreach (Entity e in dbNFC.GetListInAllGroup ())
			{
				bool matched = false;

				foreach (string groupName in groupList)
				{
					// Matching is by name prefix; the first group name that the entity's name
					// starts with is enough.
					if (e.Name.StartsWith (groupName))
					{
						matched = true;
						break;
					}
				}

				if (selectEntity (e, type, matched))
					count++;
			}
			return count;
		}

		public bool selectEntity(Entity entity, int type, bool matched)
		{
			// INCLUDE restricts selection to entities that are already query-selected; other
			// entities are rejected without calling select.
			if (type == INCLUDE && !entity.QuerySelected) 
				return false;
			else return select (entity, matched, type);
		}

		public override void ClearAllSelection ()
		{
			dbNodalForce.ClearSelectedList ();
		}

		public override void ShowSelected ()
		{
			new MessageTextBox(dbNodalForce.GetSelectedListName(), "Selected Nodal Force Loads (" + 
				dbNodalForce.CountSelectedList ().ToString () + ")");
		}
		public override void Delete ()
		{
			if (dbNodalForce.CountSelectedList () > 0) 
			{
				DbScreen.DeleteSelectedNodalForces ();
			}
			// The redraw happens even when nothing was deleted.
			DbScreen.NewDraw ();
		}
		
		protected override IList GetList ()
		{
			return GetList (false);
		}

		protected IList GetList(bool chkExcludeChecked)
		{
			ArrayList groupsWithUnselectedMembers = new ArrayList();
			ArrayList groupsWithSelectedMembers = new ArrayList();

			foreach (DrNodalForce member in  ((DbListHasName)dbNodalForce).GetList ().GetValueList ())
				AddGroup (member, groupsWithUnselectedMembers, groupsWithSelectedMembers);
			
			ArrayList ass = new ArrayList ();
			// Reset here so that each list build may prompt again.
			Warning = true;
			foreach (DrNodalForceCase a in ((DbListHasName) dbNFC).GetList ().GetValueList ())
			{
				string groupName = GroupBase.GetGroupNameWithDash(a.Name);

				bool haveUnselected = groupsWithUnselectedMembers.Contains (groupName);
				bool haveSelected = groupsWithSelectedMembers.Contains (groupName);

				// Example: if group G has load L1 selected and L2 not, its cases are reported
				// through IssueWarning and left out in either mode. If both loads are selected,
				// its cases are returned only when chkExcludeChecked is false; if neither is
				// selected, only when it is true. A case whose group has no loads is never
				// returned.
				if (chkExcludeChecked)
				{
					if (haveUnselected)
					{
						if (haveSelected)
							IssueWarning (a.Name);
						else
							ass.Add (a);
					}
				}
				else
				{
					if (haveSelected)
					{
						if (haveUnselected)
							IssueWarning (a.Name);
						else
							ass.Add (a);
					}
				}
			}
			return ass;
		}

		private void IssueWarning (string caseName)
		{
			if (!Warning)
				return;
			string q = "Load Case " + caseName + 
				" is not qualified for the selection because not all loads in this group are selected. " +
				"Do you want to surpress this type of messages?";

			// Answering Yes turns off further prompts for the rest of this list build.
			if (System.Windows.Forms.DialogResult.Yes.Equals (MessageUtil.Confirmation (q)))
			{
				Warning = false;
			}

		}
		private void AddGroup (Entity e, ArrayList groupsWithUnselectedMembers, ArrayList groupsWithSelectedMembers)
		{
			// Group names are kept unique with Contains, a linear search made once per load.
			string groupName = GroupBase.GetGroupNameWithDash(e.Name); // this is much faster
			if (e.QuerySelected)
			{
				if (!groupsWithSelectedMembers.Contains (groupName))
				{
					groupsWithSelectedMembers.Add (groupName);
				}
			}
			else
			{
				if (!groupsWithUnselectedMembers.Contains (groupName))
				{
					groupsWithUnselectedMembers.Add (groupName);
				}
			}
		}
		public override void ResetListToChange (bool chkExcludeChecked)
		{
			ListToChange = new ArrayList ();
			foreach (object e in GetList (chkExcludeChecked))
				ListToChange.Add (e);
		}
		protected ArrayList GetHighLightMembers (ArrayList groupList)
		{
			ArrayList list = new ArrayList ();

			foreach (Entity drMember in CapView.DB.Objects.DbStatic.Group.GetListInAllGroup ())
			{
				foreach (string name in groupList)
				{
					// The break adds each entity at most once, even if several group names are
					// prefixes of its name.
					if (drMember.Name.StartsWith (name))
					{
						list.Add (drMember);
						break;
					}
				}
			}
			return list;
		}
		public override void SaveData ()
		{
			SetParametersIn (nfc);
		}
		protected virtual ArrayList GetGroups ()
		{
			DrNodalForceCase nfcTarget = new DrNodalForceCase ();

			ArrayList list = new ArrayList ();
			// If the form cannot be read, no group names are returned; SelectLoad then runs with
			// no prefixes, so no entity is matched.
			if (!SetParametersIn(nfcTarget))
				return list;

			// Select load case list
			foreach (DrNodalForceCase drNFC in DbNodalForceCase.List.GetValueList ())
			{
				// Each case in DbNodalForceCase.List that CompareParametersIn accepts contributes
				// its NameDashAdded as a prefix.
				if (CompareParametersIn(nfcTarget, drNFC))
					list.Add (drNFC.NameDashAdded);
			}

			return list;
		}

		protected override ArrayList GetTargets ()
		{
			ArrayList groupList = GetGroups ();
			return GetHighLightMembers (groupList);
		}
		public override int SelectAction(int type)
		{
			ArrayList groupList = GetGroups ();

			// Select member list
			return SelectLoad (groupList, type);
		}

		public override bool Change (bool radAbsolute)
		{
			// The base Change is given a blank case to fill from the form and dbNFC as the store
			// to update.
			return Change (radAbsolute, new DrNodalForceCase (), dbNFC);
		}

		public override bool SetParametersIn (HasName target)
		{
			return this.SetParametersIn((DrNodalForceCase) target);
		}

		public override bool CompareParametersIn (HasName target, HasName elem)
		{
			return this.CompareParametersIn ((DrNodalForceCase) target, (DrNodalForceCase) elem);
		}

		public override bool SetParameters (HasName from, HasName to, bool radAbsolute)
		{
			return this.SetParameters ((DrNodalForceCase) from, (DrNodalForceCase) to, radAbsolute);
		}

		public virtual bool SetParametersIn(DrNodalForceCase target)
		{
			// The default shows a not-implemented message and fails, so GetGroups yields no names
			// until a subclass overrides it.
			MessageBox.Show ("The Preview option has not yet be implemented.");
			return false;
		}
		/// <summary>
		/// The default rejects every case, so no group name is collected.
		/// </summary>
		public virtual bool CompareParametersIn(DrNodalForceCase target, DrNodalForceCase elem)
		{
			return false;
		}
		public virtual bool SetParameters(DrNodalForceCase from, DrNodalForceCase to, bool radAbsolute)
		{
			return false;
		}
	}
}
