/*
 * Provides a Windows Forms selection panel that picks, lists, shows, clears and deletes model
 * entities by group, where an entity belongs to a group when its name starts with that group's
 * dash-added name. A subclass supplies the group criteria by overriding SetParametersIn,
 * CompareParametersIn and SetParameters. GetGroups uses the first two to collect matching group
 * prefixes, which SelectAction and GetTargets then expand into entities. GetList sorts groups into
 * those whose entities are all selected or all unselected, warning about mixed ones. The same
 * eleven element stores are cleared, reported, deleted and scanned in turn.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectGroup.
	/// </summary>
	public class SelectGroup : SelectEntity
	{
		#region  Windows Designer late bound Vars 
		private System.ComponentModel.Container components = null;
		protected DbGroup dbGroup = DbStatic.Group;
		/// <summary>
		/// These eleven stores are handled together by ClearAllSelection, ShowSelected, Delete and
		/// GetList, so adding an element kind means updating all four methods.
		/// </summary>
		private DbGenericMember dbGenericMember = DbScreen.GenericMember;
		private DbPileElem dbPileElem = DbScreen.PileElem;
		private DbGapElement dbGapElemt = DbScreen.GapElem;
		private DbQuadElem dbPlate = DbScreen.QuadElem;
		private DbSolid3DElem dbSolid3D = DbScreen.Solid3DElem;
		private DbLumpedNode dbLumpedNode = DbScreen.LumpedNodeE;
		private DbWaveInDeck dbWaveInDeck = DbScreen.WaveInDeckE;
        private DbFroudeKrylovWave dbFroudeKrylovWave = DbScreen.FroudeKrylovWaveE;
        private DbDiffractionBasedWave dbDiffractionBasedWave = DbScreen.DiffractionBasedWaveE;
		private DbWindLoadElem dbWindLoadE = DbScreen.WindLoadE;
		private DbSlipSlideElem dbSlipSlideE = DbScreen.SlipSlideE;
		/// <summary>
		/// Static, so one instance is shared by every panel of this family; SaveData writes into it
		/// and SelectGroupElementType.Init reads its element type from it.
		/// </summary>
		protected static DrGroup group = new DrGroup();
		/// <summary>
		/// When true, IssueWarning asks about each mixed group; it turns false once the user
		/// answers Yes, and GetList sets it back to true on every call.
		/// </summary>
		private bool Warning = true;
		#endregion

		public SelectGroup() : base()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SelectGroup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 158);
			this.Name = "SelectGroup";
			this.Text = "SelectGroup";
			this.ResumeLayout(false);
			this.PerformLayout();
		
		}
		/// <summary>
		/// Selects members by groupList.
		/// </summary>
		protected int SelectMembers(ArrayList groupList, int type)
		{
			// Counts only entities for which select returns true; every entity in any group is
			// passed on, matched or not.
			int count=0;
            foreach (Entity entity in (DbStatic.Group as DbGroupBase).GetListInAllGroup())
            {
                bool matched = false;
                foreach (string groupName in groupList)
                {
                    // Prefix match: an entity matches when its name begins with any of the given
                    // prefixes, and the first hit ends the search. With an empty groupList every
                    // entity goes to selectEntity with matched false.
                    if (entity.Name.StartsWith(groupName))
                    {
                        matched = true;
                        break;
                    }
                }
                if (selectEntity(entity, type, matched))
                    count++;
            }
			return count;
		}
		/// <summary>
		/// Seletct members of a group.
		/// </summary>
		/// <param name="matched">If matched is true each entity with a matching group name will be selected.  
		/// If matched is false each entity with an unmatching group name will be selected.</param>
		protected int SelectGroupMembers(DrGroup group, bool matched, int type)
		{
			int count = 0;
			string groupName = group.NameDashAdded;

			// Only entities returned for this group are visited; matched false forces every one of
			// them to be passed on as unmatched.
			ArrayList list = DbGroup.GetElementList(group);

			foreach(Entity entity in list)
			{
				bool matches = entity.Name.StartsWith(groupName)&&matched;

				if (selectEntity(entity, type, matches))
					count++;
			}

			return count;
		}




		/// <summary>
		/// Selects the entity
		/// </summary>
		public bool selectEntity(Entity entity, int type, bool matched)
		{
			// With type 2 an entity that is not already selected is skipped and not counted, so
			// this mode works only on the current selection.
			if(type == 2 && !entity.QuerySelected)
				return false;

			return select(entity, matched, type);
		}
		/// <summary>
		/// clearn all selections
		/// </summary>
		public override void ClearAllSelection()
		{
			dbGenericMember.ClearSelectedList();
			dbPileElem.ClearSelectedList();
			dbGapElemt.ClearSelectedList();
			dbPlate.ClearSelectedList();	
			dbSolid3D.ClearSelectedList();
			dbLumpedNode.ClearSelectedList();
			dbWaveInDeck.ClearSelectedList();
            dbFroudeKrylovWave.ClearSelectedList();
            dbDiffractionBasedWave.ClearSelectedList();
			dbWindLoadE.ClearSelectedList();
			dbSlipSlideE.ClearSelectedList();
		}
		/// <summary>
		/// Shows which members are selected
		/// </summary>
		public override void ShowSelected()
		{
			// The generic-member store seeds the name list and count; the other ten stores are
			// appended after it.
			string listName = dbGenericMember.GetSelectedListName();
			int count = dbGenericMember.CountSelectedList();
			dbPileElem.CountSelectedList();

			AddSelectedNames(dbPileElem, ref count, ref listName);
			AddSelectedNames(dbGapElemt, ref count, ref listName);
			AddSelectedNames(dbPlate, ref count, ref listName);
			AddSelectedNames(dbSolid3D, ref count, ref listName);
			AddSelectedNames(dbLumpedNode, ref count, ref listName);
			AddSelectedNames(dbWaveInDeck, ref count, ref listName);
            AddSelectedNames(dbFroudeKrylovWave, ref count, ref listName);
            AddSelectedNames(dbDiffractionBasedWave, ref count, ref listName);
			AddSelectedNames(dbWindLoadE, ref count, ref listName);
			AddSelectedNames(dbSlipSlideE, ref count, ref listName);

			new MessageTextBox(listName, "Selected Members ("+count+")");
		}

		/// <summary>
		/// Retrives the name of all selected members
		/// </summary>
		private void AddSelectedNames(DbEntityListHasName db, ref int count, ref string listName)
		{
			int ncount = db.CountSelectedList();
			if(ncount > 0)
			{
				// A separator is added only when earlier stores contributed names. For example, if
				// no members are selected and 3 piles are, the result is the pile names alone,
				// with a count of 3.
				if(count > 0)
				{
					listName = listName + ", ";
				}
				count = count + ncount;
				listName = listName + db.GetSelectedListName();
			}
		}
		/// <summary>
		/// Deletes the list
		/// </summary>
		public override void Delete()
		{
			// Each delete call runs only when its store has selected entries; the redraw at the
			// end runs every time, even if nothing was deleted.
			if (dbPlate.CountSelectedList() > 0)
				DbScreen.DeleteSelectedQuadElem();

			if (dbSolid3D.CountSelectedList() > 0)
				DbScreen.DeleteSelectedSolid3D();

			if (dbGapElemt.CountSelectedList() > 0)
				DbScreen.DeleteSelectedGaps();

			if (dbPileElem.CountSelectedList() > 0)
				DbScreen.DeleteSelectedPSAS();

			if (dbGenericMember.CountSelectedList() > 0)
				DbScreen.DeleteSelectedMembers();

			if (dbLumpedNode.CountSelectedList() > 0)
				DbScreen.DeleteSelectedLumpedNodeElem();

			if (dbWaveInDeck.CountSelectedList() > 0)
				DbScreen.DeleteSelectedWaveInDeckElem();

            if (dbFroudeKrylovWave.CountSelectedList() > 0)
                DbScreen.DeleteSelectedFroudeKrylovWaveElem();

            if (dbDiffractionBasedWave.CountSelectedList() > 0)
                DbScreen.DeleteSelectedDiffractionBasedWaveElem();

			if (dbWindLoadE.CountSelectedList() > 0)
				DbScreen.DeleteSelectedWindLoadElem();

			if (dbSlipSlideE.CountSelectedList() > 0)
				DbScreen.DeleteSelectedSlipSlideElem();

			DbScreen.NewDraw();
		}
		
		/// <summary>
		/// Gets a list of all groups with all selected members or all unselected members - not a mixture
		/// </summary>
		/// <returns>collection list</returns>
		protected override IList GetList()
		{
			// Passing false returns groups whose entities are all selected.
			return GetList(false);
		}

		protected IList GetList(bool chkExcludeChecked)
		{
			ArrayList groupsWithSelectedMembers = new ArrayList();
			ArrayList groupsWithUnselectedMembers = new ArrayList();
			//now etablish the list
			foreach (DrGenericMember member in dbGenericMember.GetList().GetValueList())
				AddGroup(member, groupsWithSelectedMembers, groupsWithUnselectedMembers);

			foreach (DrPileElem pile in dbPileElem.GetList().GetValueList())
				AddGroup(pile,groupsWithSelectedMembers, groupsWithUnselectedMembers);

			foreach (DrGapElement gap in dbGapElemt.GetList().GetValueList())
				AddGroup(gap,groupsWithSelectedMembers, groupsWithUnselectedMembers);

			foreach (DrQuadElem quad in dbPlate.GetList().GetValueList())
				AddGroup(quad,groupsWithSelectedMembers, groupsWithUnselectedMembers);

			foreach (DrSolid3DElem solid3D in dbSolid3D.GetList().GetValueList())
				AddGroup(solid3D,groupsWithSelectedMembers, groupsWithUnselectedMembers);
			
			foreach (DrLumpedNode lndE in dbLumpedNode.GetList().GetValueList())
				AddGroup(lndE,groupsWithSelectedMembers, groupsWithUnselectedMembers);

			foreach (DrWaveInDeck wide in dbWaveInDeck.GetList().GetValueList())
				AddGroup(wide,groupsWithSelectedMembers, groupsWithUnselectedMembers);

            foreach (DrFroudeKrylovWave fkwe in dbFroudeKrylovWave.GetList().GetValueList())
                AddGroup(fkwe, groupsWithSelectedMembers, groupsWithUnselectedMembers);

            foreach (DrDiffractionBasedWave dbwe in dbDiffractionBasedWave.GetList().GetValueList())
                AddGroup(dbwe, groupsWithSelectedMembers, groupsWithUnselectedMembers);

			foreach (DrWindLoadElem wle in dbWindLoadE.GetList().GetValueList())
				AddGroup(wle, groupsWithSelectedMembers, groupsWithUnselectedMembers);

			foreach (DrSlipSlideElem sse in dbSlipSlideE.GetList().GetValueList())
				AddGroup(sse, groupsWithSelectedMembers, groupsWithUnselectedMembers);
			
			IList someGroups = new ArrayList();

			Warning = true;
			foreach(DrGroup e in dbGroup.GetList().GetValueList())
			{
				// Given the argument order above, contained means the group has at least one
				// selected entity and selected means it has at least one unselected entity.
				bool contained = groupsWithUnselectedMembers.Contains(e.Name);	
				bool selected = groupsWithSelectedMembers.Contains(e.Name);	
				//this is a mixed group, that means not all the members are selected or not. so the can not
				//be highlighted

				if(chkExcludeChecked)
				{
					// With chkExcludeChecked, a group is returned when all its entities are
					// unselected; a group that has both kinds triggers a warning instead and is
					// left out.
					if(selected)
					{
						if(contained)
							IssueWarning(e.Name);
						else
							someGroups.Add(e);
					}
				}
				else
				{
					// Otherwise a group is returned when all its entities are selected; a mixed
					// group is again warned about and left out. A group that appears in neither
					// list is never returned.
					if (contained)
					{
						if(selected)
							IssueWarning(e.Name);
						else
							someGroups.Add(e);
					}
				}
			}
			return someGroups;
		}

		private void IssueWarning(string groupName)
		{
			if(!Warning)
				return;

			string message = "Group " + groupName + " is not qualified for the selection because not all members in this group are selected. Do you want to surpress this type of messages?";

			 // Answering Yes silences later warnings only until the next GetList call resets the
			 // flag.
			 if(DialogResult.Yes.Equals(MessageUtil.Confirmation(message)))
				 Warning = false;
		}

		private void AddGroup(Entity e, 
			ArrayList groupsWithUnselectedMembers, ArrayList groupsWithSelectedMembers)
		{
			// Each group name is recorded at most once per list, keyed by the dash-added form
			// taken from the entity's name.
			string groupName = GroupBase.GetGroupNameWithDash(e.Name);
			if (e.QuerySelected)
			{
				if (!groupsWithSelectedMembers.Contains(groupName))
					groupsWithSelectedMembers.Add(groupName);
			}
			else
			{
				if (!groupsWithUnselectedMembers.Contains(groupName))
					groupsWithUnselectedMembers.Add(groupName);
			}
		}

		public override void ResetListToChange(bool chkExcludeChecked)
		{
			// The list is rebuilt from scratch, so groups from an earlier call do not carry over.
			ListToChange = new ArrayList();
			foreach(object o in GetList(chkExcludeChecked))
				ListToChange.Add(o);
		} 

		/// <summary>
		/// Gets the list of all members belonging to groups in groupList
		/// </summary>
		protected ArrayList GetHighLightMembers(ArrayList groupList)
		{
			ArrayList highLightMembers = new ArrayList();
            foreach (Entity entity in (DbStatic.Group as DbGroupBase).GetListInAllGroup())
			{
				foreach(string groupName in groupList)
				{
					// The break ensures an entity is added only once, even if its name starts with
					// several of the prefixes.
					if (entity.Name.StartsWith(groupName))
					{
						highLightMembers.Add(entity);
						break;
					}
				}
			}
			return highLightMembers;
		}

		public override void SaveData()
		{
			// Writes into the shared static group, so every panel of this family sees the values
			// saved last.
			SetParametersIn(group);
		}

		protected virtual ArrayList GetGroups()
		{
			DrGroup target = new DrGroup();
			ArrayList groups = new ArrayList();
			// A fresh target is filled from the panel; if filling fails, the result is an empty
			// list and nothing is compared.
			bool ok = SetParametersIn(target);

			if(!ok)
				return groups;

			foreach(DrGroup g in DbGroup.List.GetValueList())
			{
				// NameDashAdded is collected so that SelectMembers and GetHighLightMembers can
				// match entity names by prefix.
				if(CompareParametersIn(target, g))
					groups.Add(g.NameDashAdded);
			}
			return groups;
		}

		protected override ArrayList GetTargets()
		{
			ArrayList groups = GetGroups();
			// Expands the matching groups into their entities for highlighting without changing
			// the selection.
			return GetHighLightMembers(groups);
		}

		/// <summary>
		/// Selects 
		/// </summary>
		public override int SelectAction(int type)
		{
			ArrayList matchingGroups = GetGroups();
			return SelectMembers(matchingGroups, type);
		}


		/// <summary>
		/// Changes this data to the selected ones
		/// </summary>
		public override bool Change(bool radAbsolute)
		{
			// Delegates to the base Change with an empty DrGroup as scratch space and the static
			// group store as the source.
			return Change(radAbsolute, new DrGroup(), DbStatic.Group);
		}

		#region SetParameterIs etc
		public override bool SetParametersIn(HasName target)
		{
			// The HasName overloads cast to DrGroup, so passing any other type throws
			// InvalidCastException.
			return SetParametersIn((DrGroup) target);
		}


		public override bool CompareParametersIn(HasName target, HasName elem)
		{
			return CompareParametersIn((DrGroup) target, (DrGroup) elem);
		}


		public override bool SetParameters(HasName from, HasName to, bool radAbsolute)
		{
			return SetParameters((DrGroup) from, (DrGroup) to, radAbsolute);
		}

		#endregion
		
		#region Group Specific SetParameterIs etc
		public virtual bool SetParametersIn(DrGroup target)
		{
			// In this class it shows a message and returns false, so GetGroups returns an empty
			// list and SelectAction selects nothing unless a subclass overrides this method.
			MessageBox.Show("The Preview option has not yet be implemented.");
			return false;
		}

		public virtual bool CompareParametersIn(DrGroup target, DrGroup elem)
		{
			// Returning false here means no group counts as matching unless a subclass overrides
			// this method.
			return false;
		}


		public virtual bool SetParameters(DrGroup from, DrGroup to, bool radAbsolute)
		{
			// Returning false here leaves the target group unchanged unless a subclass overrides
			// this method.
			return false;
		}

		#endregion
	}
}
