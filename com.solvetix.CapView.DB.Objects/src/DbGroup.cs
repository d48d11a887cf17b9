/*
 * Keeps the table of element groups in a class-wide sorted list keyed by group name and ties each
 * group to the element tables whose records belong to it. Membership is by name: an element
 * belongs to a group when its name starts with the group's dashed name. Most lookups therefore
 * pick an element table by the group's numeric element type, then filter it by that prefix through
 * the base class helpers. ODr exposes MemberGroup to the base class as the current record, so
 * methods such as AssignDamping load each group with Get, change MemberGroup, then call Replace.
 * Further helpers fill combo boxes, number groups in sequence order for the SeaStar lists and draw
 * colour legends.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
	public class DbGroup : DbGroupBase
	{
        /// <summary>
        /// Display labels for the member group kinds, eleven entries.
        /// </summary>
        public static readonly string[] MemberGroupTypes = {
			"Beam Members",
			"Gap Friction Members",
			"PSAS Members",
			"3-D Cable-Spring Members",
			"Plate Members",
			"Wave In Deck Members",
			"Lumped Node Members",
			"Froude-Krylov Wave Members",
			"Diffraction-Base Wave Members",
			"Wind Load Element",
			"Slip-Slide Element",
		};

        #region Pairs
        public static int WAVE_MOMENT_NOT_RELEVANT = -1;
        public static int WAVE_MOMENT_EXISTS = 0;
        public static int WAVE_MOMENT_NOT_EXIST = 1;
        public static int WAVE_HIGHER_NODE = 2;
        #endregion

        /// <summary>
        /// Current group record, exposed to the base class through ODr. Add(string,int) and
        /// AssignDamping fill or change it before the base Add or Replace runs.
        /// </summary>
        public DrGroup MemberGroup = new DrGroup();

        #region Abstract Implementation
        /// <summary>
        /// One sorted list, keyed by group name, shared by every DbGroup instance. Its value list
        /// therefore comes back in name order, and that order decides the order of GetNameList,
        /// GetFirstGroupDamping and the table-wide Renumbering.
        /// </summary>
        public static SortedList List = new SortedList();
		public override SortedList GetList()
		{
			return List;
		}
		/// <summary>
		/// Replaces the shared list for all instances, not only this one.
		/// </summary>
		public override void SetList(SortedList list)
		{
			List = list;
		}

        /// <summary>
        /// Change flags for the group table, shared by every instance and passed by reference so
        /// the base helper can update both static fields.
        /// </summary>
        public static bool IsDataChanged = false, IsDataChangedBk = false;
		/// <summary>
		/// Copies an existing group record through DrGroup's copy constructor; obj must be a
		/// DrGroup or the cast throws InvalidCastException.
		/// </summary>
		public override object NewObject(object obj) 
		{
			return new DrGroup((DrGroup) obj);
		}
		public override object NewObject(string[] obj) 
		{
			return new DrGroup(obj);
		}
		/// <summary>
		/// The setter requires a DrGroup, since the value is cast before it replaces MemberGroup.
		/// </summary>
		public override object ODr 
		{
			get { return MemberGroup;}
			set { MemberGroup = (DrGroup) value;}
		}
        public override object NewObject(DataRow dr)
        {
            return new DrGroup(dr);
        }
		public override void SetIsDataChanged(bool flag)
		{
			SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag );
		}

        public override bool GetIsDataChanged()
        {
            return GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }

        /// <summary>
        /// Column names come from DrGroup, so the table layout is defined there.
        /// </summary>
        public override string[] GetDbColumnNames() 
		{
            return DrGroup.DbColumnNames;
		}
        #endregion

        #region Constructor
        public DbGroup() { }
		public DbGroup(string name): base(name){}
		public DbGroup(DataRow dr): base(dr) {}
		#endregion

		#region List in all group
		/// <summary>
		/// Gathers the records of every element table listed here into one list, table by table, so
		/// group membership can be tested against all those element kinds at once.
		/// </summary>
		public override IList GetListInAllGroup()
		{
			ArrayList list = new ArrayList();
			list.AddRange(DbGenericMember.List.GetValueList());
			list.AddRange(DbPileElem.List.GetValueList());
			list.AddRange(DbQuadElem.List.GetValueList());
			list.AddRange(DbSolid3DElem.List.GetValueList());
			list.AddRange(DbWaveInDeck.List.GetValueList());
			list.AddRange(DbWindLoadElem.List.GetValueList());
			list.AddRange(DbLumpedNode.List.GetValueList());
			list.AddRange(DbGapElement.List.GetValueList());
			list.AddRange(DbCableElem.List.GetValueList());
			list.AddRange(DbFroudeKrylovWave.List.GetValueList());
			list.AddRange(DbDiffractionBasedWave.List.GetValueList());
			list.AddRange(DbSlipSlideElem.List.GetValueList());
			return list;
		}
		/// <summary>
		/// Same idea with the key lists, giving element names instead of records.
		/// </summary>
		public override IList GetListNamesInAllGroup()
		{
			ArrayList list = new ArrayList();
			list.AddRange(DbGenericMember.List.GetKeyList());
			list.AddRange(DbPileElem.List.GetKeyList());
			list.AddRange(DbQuadElem.List.GetKeyList());
			list.AddRange(DbWaveInDeck.List.GetKeyList());
			list.AddRange(DbWindLoadElem.List.GetKeyList());
			list.AddRange(DbLumpedNode.List.GetKeyList());
			list.AddRange(DbGapElement.List.GetKeyList());
			list.AddRange(DbCableElem.List.GetKeyList());
			list.AddRange(DbFroudeKrylovWave.List.GetKeyList());
			list.AddRange(DbDiffractionBasedWave.List.GetKeyList());
			list.AddRange(DbSlipSlideElem.List.GetKeyList());
			return list;
		}
		#endregion

		#region Read Members
		/// <summary>
		/// Names of groups whose element type code equals elementType, in name order; an unknown
		/// code gives an empty list.
		/// </summary>
		public ArrayList GetNameList(int elementType)
		{
			ArrayList list1 = new ArrayList();
			foreach (DrGroup member in List.GetValueList())
			{
				if (member.ElementType == elementType)
				{
					list1.Add(member.Name);
				}
			}
			return list1;
		}
		
		/// <summary>
		/// Like GetNameList(int), but keeps every group whose type DrGroup.IsGenericBeam accepts.
		/// </summary>
		public ArrayList GetNameListOfGenericBeam()
		{
			ArrayList list1 = new ArrayList();
			foreach (DrGroup member in List.GetValueList())
			{
                if (DrGroup.IsGenericBeam(member.ElementType))
				{
					list1.Add(member.Name);
				}
			}
			return list1;
		}

		/// <summary>
		/// Leaves the combo empty when no generic beam group exists; otherwise fills it and selects
		/// the first name.
		/// </summary>
		public void PopulateGroupsOfGenericBeam(ComboBox cmbGroup)
		{
			cmbGroup.Items.Clear();
			object [] arr = GetNameListOfGenericBeam().ToArray();
			if ((arr == null) || (arr.Length == 0)) 
				return;
			cmbGroup.Items.AddRange(arr);
			cmbGroup.SelectedIndex = 0;
		}

		/// <summary>
		/// Same filter as GetNameList(int), but each name goes through GroupBase.GetGroupName
		/// before it is added.
		/// </summary>
		public ArrayList GetNameListWithoutDash(int elementType)
		{
			ArrayList list1 = new ArrayList();
            foreach (DrGroup member in List.GetValueList())
            {
                if (member.ElementType == elementType)
                {
                    list1.Add(GroupBase.GetGroupName(member.Name));
                }
            }
			return list1;
		}
		/// <summary>
		/// Maps a list of members to the distinct groups they name. Each member name becomes its
		/// dashed group name, and a name already collected is skipped. A group is only added when
		/// DbStatic.Group.Get finds it, and the record that call left in DbStatic.Group.ODr is
		/// stored under the name. Members whose group is missing from the table are dropped without
		/// notice.
		/// </summary>
		public static SortedList GetGroupListFrom(IList memberList)
		{
			SortedList grpList = new SortedList();
			foreach (Entity e in memberList)
			{
				string gName = GroupBase.GetGroupNameWithDash(e.Name);
				if (grpList.Contains ( gName)) continue; 

				if (DbStatic.Group.Get(gName))	
					grpList.Add(gName, DbStatic.Group.ODr);
			}
			return grpList;
		}
		#endregion

		#region Group data
		/// <summary>
		/// Converts an element type name to its code with MemberUtil.GetElementType, then filters
		/// by that code.
		/// </summary>
		public ArrayList GetNameList(string elementTypeName)
		{
			int elType = MemberUtil.GetElementType(elementTypeName);
			return GetNameList(elType);
		}
		/// <summary>
		/// Returns -1 when the name maps to no known group.
		/// </summary>
		public static int GetElementType(string  memberName)
		{
			DrGroup group = GetGroup (memberName);
			if (group == null)
				return -1;
			return group.ElementType;
		}

		/// <summary>
		/// Looks the group up by the name MemberUtil.GetGroupName derives from a member or group
		/// name. A null derived name or a key missing from List gives null rather than an
		/// exception.
		/// </summary>
		public static DrGroup GetGroup (string name)
		{
			string groupName = MemberUtil.GetGroupName(name);
			if (groupName == null)
				return null;
            int index = List.IndexOfKey(groupName);
            if (index < 0)
                return null;
			return (DrGroup) List.GetValueList()[index];
		}

		/// <summary>
		/// Returns the group's SequenceNumber, or -1 when no group matches.
		/// </summary>
		public static int GetGroupNumber(string name)
		{
			DrGroup group = GetGroup(name);
			if (group == null)
				return -1;
			return group.SequenceNumber;

		}
		/// <summary>
		/// Counts the names collected by GetElementNames, so it throws for element types without a
		/// case there.
		/// </summary>
		public static int GetNumberOfElements(DrGroup group)
		{
			return DbGroup.GetElementNames(group).Count;
		}

		/// <summary>
		/// Picks the element table that holds this group's element kind by its type code, then
		/// keeps the key names that start with the group's dashed name. A null group yields an
		/// empty list, and an unmapped code throws. Example: a group of type 13 whose dashed name
		/// is "p1-" returns the DbQuadElem keys starting with "p1-".
		/// </summary>
		public static ArrayList GetElementNames(DrGroup group)
		{
			if (group == null) 
				return new ArrayList();
			IList list = null;
			switch(group.ElementType)
			{
				case 0: //"Beam"
				case 1: //"Plate Beam"
				case 2: //"Plate Stiff"
				case 3: //"Plate Non-Stiff"
				case 5: //"Pipe Beam"
				case 6: //"Gen Beam"
				case 7: //"Effec Beam"
                case 10://"Line Link"
                case 11://"Spring X"
				case 12://"Spring Y"
				case 15://"Bouy1"
				case 22://"PSAS"
				case 23://"Their"
					list = DbGenericMember.List.GetKeyList();
					break;
				case 4: //"Gap"
					list = DbGapElement.List.GetKeyList();
					break;
				case 8: //"PSPD"
					list = DbPileElem.List.GetKeyList();
					break;
				// Cable groups read the cable table, as GetElementList does.
				case 9: //CABLE
					list = DbCableElem.List.GetKeyList();
					break;
                case 13: //"Plate"
                case 14: //"Thin Plate"
                case 26: //"Thick Plate"
					list = DbQuadElem.List.GetKeyList();
					break;
				case 24: //"3D...."
				case 25: //"Elastic 3-D"
					list = DbSolid3DElem.List.GetKeyList();
					break;
				case 16: //"Wave"
					list = DbWaveInDeck.List.GetKeyList();
					break;
				case 17: //"LN"
					list = DbLumpedNode.List.GetKeyList();
					break;
				case 19: //"DB"
					list = DbDiffractionBasedWave.List.GetKeyList();
					break;
				case 18: //"FK"
					list = DbFroudeKrylovWave.List.GetKeyList();
					break;
				case 20: //"Wind"
					list = DbWindLoadElem.List.GetKeyList();
					break;
				case 21: //"Slip-Slide"
					list = DbSlipSlideElem.List.GetKeyList();
					break;
				default:
					throw new Exception ("Development Error! No implementation for Element type " + group.ElementType.ToString());
			}
			string groupName = group.NameDashAdded;
			return GetListNamesInGroup (groupName, list);
		}
        /// <summary>
        /// Record counterpart of GetElementNames: it uses the same type-to-table mapping, but
        /// filters value lists and returns the element objects. The group must not be null, since
        /// its ElementType is read first.
        /// </summary>
        public static ArrayList GetElementList(DrGroup group)
        {
            IList list = null;
            switch (group.ElementType)
            {
                case 0: //"Beam"
                case 1: //"Plate Beam"
                case 2: //"Plate Stiff"
                case 3: //"Plate Non-Stiff"
                case 5: //"Pipe Beam"
                case 6: //"Gen Beam"
                case 7: //"Effec Beam"
                case 10://"Line Link"
                case 11://"Spring X"
                case 12://"Spring Y"
                case 15://"Bouy1"
                case 22://"PSAS"
                case 23://"Their"
                    list = DbGenericMember.List.GetValueList();
                    break;
                case 4: //"Gap"
                    list = DbGapElement.List.GetValueList();
                    break;
                case 8: //"PSPD"
                    list = DbPileElem.List.GetValueList();
                    break;
                case 9: //CABLE
					list = DbCableElem.List.GetValueList();
                    break;
                case 13: //"Plate"
                case 14: //"Thin Plate"
                case 26: //"Thick Plate"
					list = DbQuadElem.List.GetValueList();
                    break;
				case 24: //"3D...."
				case 25: //"Elastic 3-D"
                    list = DbSolid3DElem.List.GetValueList();
                    break;
				case 16: //"Wave"
                    list = DbWaveInDeck.List.GetValueList();
                    break;
				case 20: //"Wind"
                    list = DbWindLoadElem.List.GetValueList();
                    break;
				case 17: //"LN"
                    list = DbLumpedNode.List.GetValueList();
                    break;
				case 18: //"FK"
					list = DbFroudeKrylovWave.List.GetValueList();
                    break;
				case 19: //"DB"
                    list = DbDiffractionBasedWave.List.GetValueList();
                    break;
                case 21: //"Slip-Slide"
                    list = DbSlipSlideElem.List.GetValueList();
                    break;
				default:
					throw new Exception ("Development Error! No implementation for Element type " + group.ElementType.ToString());
            }
            return GetListInGroup(group.NameDashAdded, list);
        }
        /// <summary>
        /// Returns the DbScreen entity list matching this group's element kind; codes without a
        /// case here throw.
        /// </summary>
        public static DbEntityListHasName GetDbEntityFromDbScreen(DrGroup group)
        {
			switch (group.ElementType)
			{
				case 0: //"Beam"
				case 1: //"Plate Beam"
				case 2: //"Plate Stiff"
				case 3: //"Plate Non-Stiff"
				case 5: //"Pipe Beam"
				case 6: //"Gen Beam"
				case 7: //"Effec Beam"
				case 10://"Line Link"
				case 11://"Spring X"
				case 12://"Spring Y"
				case 15://"Bouy1"
					return DbScreen.GenericMember;
				case 4: //"Gap"
					return DbScreen.GapElem;
				case 8: //"PSPD"
					return DbScreen.PileElem;
				case 9: //"Cable"
					return DbScreen.CableElem;
				case 13: //"Plate"
				case 14: //"Thin Plate"
				case 26: //"Thick Plate"
					return DbScreen.QuadElem;
				case 16: //"WaveInDeck"
					return DbScreen.WaveInDeckE;
                case 20: //"Wind"
					return DbScreen.WindLoadE;
				case 17: //"LN"
					return DbScreen.LumpedNodeE;
				case 18: //"FK"
					return DbScreen.FroudeKrylovWaveE;
				case 19: //"DB"
					return DbScreen.DiffractionBasedWaveE;
				case 21: //"Slip-Slide"
					return DbScreen.SlipSlideE;
				case 24: //"3D...."
				case 25: //"Elastic 3-D"
					return DbScreen.Solid3DElem;
				default:
					throw new Exception ("Development Error in GetDbFromDbScreen! No implementation of Element type " + group.ElementType.ToString());
			}
        }
        /// <summary>
        /// True when the groups, in list order, do not carry exactly 1, 2, ..., count. Example:
        /// numbers 1, 2, 4 fail at the third group because 4 is not 3. An empty list needs no
        /// renumbering.
        /// </summary>
        public static bool NeedRenumbering(IList list)
        {
            int count = list.Count;
            int n = 1;
            foreach (DrGroup grp in list)
            {
                if (grp.SequenceNumber != n || grp.SequenceNumber > count) // we have gap or duplicate
                {
                    return true;
                }
                n++;
            }
            return false;
        }
        /// <summary>
        /// Gives the groups the numbers 1..n in list order and hands each one to Replace so the new
        /// number is stored, which means one Replace call per group.
        /// </summary>
        public void Renumbering(IList list)
        {
            int n = 0;
            foreach (DrGroup grp in list)
            {
                grp.SequenceNumber = ++n;
                Replace(grp);
            }
        }
        /// <summary>
        /// Uses every group in the table as a candidate.
        /// </summary>
        public SortedList GetSeaStarElementGroupsInNumberOrder()
        {
            IList list = GetList().GetValueList();
            return GetSeaStarElementGroupsInNumberOrder(list);
        }
        /// <summary>
        /// Builds the numbered group list for SeaStar. With no candidates passed, all groups are
        /// used. With an explicit list, every group in the table is first set to 0, so groups
        /// outside the list carry no number. Candidates are then set to -1. Groups of type 20
        /// ("Wind" in the switches) are set back to 0 and left out, and only candidates with at
        /// least one element by dashed-name prefix are kept. Kept groups are numbered from 1 in
        /// candidate order and returned keyed by number; candidates with no elements keep -1.
        /// </summary>
        public SortedList GetSeaStarElementGroupsInNumberOrder(IList list)
        {
            if (list == null || list.Count == 0)
            {
                list = GetList().GetValueList();
            }
            else
            {
                foreach (DrGroup grp in GetList().GetValueList())
                {
                    grp.SequenceNumber = 0;
                }
            }

            ArrayList rList = new ArrayList();

            // Records of all element tables, fetched once and reused for every candidate's
            // membership test.
            IList memberList = GetListInAllGroup();

            foreach (DrGroup grp in list)
            {
                grp.SequenceNumber = -1;
            }

            foreach (DrGroup grp in list)
            {
                if (grp.ElementType != 20)
                {
                    if (GetListInGroup(grp.NameDashAdded, memberList).Count > 0)
                    {
                        rList.Add(grp);
                    }
                }
                else
                {
                    grp.SequenceNumber = 0;
                }
            }
            // The kept groups hold -1 at this point, so a non-empty rList fails the check at its
            // first group and is numbered 1..n.
            if (NeedRenumbering(rList))
            {
                Renumbering(rList);
            }
            return GetListInNumberOrder(rList);
        }
        /// <summary>
        /// Deletes the groups that have no elements before numbering. It then renumbers the whole
        /// table in name order when its numbers are not 1..count.
        /// </summary>
        public SortedList GetValidSeaStarGroupsInNumberOrder()
        {
            this.RemoveEmptyGroups();// only for seastar since seastar doesn't allow empty group

            IList list = GetList().GetValueList();
            if (NeedRenumbering(list))
            {
                Renumbering(list);
            }
            return GetListInNumberOrder(list);
        }
        /// <summary>
        /// Keys the groups by SequenceNumber. SortedList.Add throws ArgumentException on a repeated
        /// number, so callers renumber first.
        /// </summary>
        private static SortedList GetListInNumberOrder(IList list)
        {
            SortedList sList = new SortedList();
            foreach (DrGroup grp in list)
            {
                sList.Add(grp.SequenceNumber, grp);
            }
            return sList;
        }
        /// <summary>
        /// Sets one damping value on every group, loading each one into MemberGroup by name and
        /// writing it back with Replace. Both fields are cleared first; gap groups (type 4) then
        /// take the value in Dkt, and all other groups take it in Dk0. Example: sDamp 0.05 leaves a
        /// gap group with Dk0 0 and Dkt 0.05, and a beam group with Dk0 0.05 and Dkt 0.
        /// </summary>
        public void AssignDamping(double sDamp)
        {
			foreach (string name in GetList().GetKeyList())
			{
				this.Get (name);
				this.MemberGroup.Dk0 = 0;
				this.MemberGroup.Dkt = 0;
				if (MemberGroup.ElementType == 4) //"Gap"
				{
					MemberGroup.Dkt = sDamp;
				}
				else 
				{
					MemberGroup.Dk0 = sDamp;
				}
                this.Replace();
			}
		}
		/// <summary>
		/// Fills the combo with the names of groups of one element type and selects the first; with
		/// no match the combo is left empty.
		/// </summary>
		public void PopulateCombo(ComboBox cmb, int elementType)
		{
			ArrayList names = GetAllRecordNames(elementType);
			cmb.Items.Clear();

			if (names.Count <= 0) return;

			cmb.Items.AddRange(names.ToArray());
			cmb.SelectedIndex = 0;
		}

		/// <summary>
		/// Returns the named group, or null after telling the user why: a null or blank name and an
		/// unknown group each show their own message box.
		/// </summary>
		public DrGroup GetGroupIfNameValid(string groupName)
		{
			if ((groupName == null) || (groupName.Trim().Length == 0))
			{
				MessageBox.Show ("Provide or create a group name first.", "Invalid Data!");
				return null;
			}
			DrGroup memberGroup = (DrGroup) GetFromList (groupName);
			if (memberGroup == null) 
			{
				MessageBox.Show ("Group " + groupName
								+ " doesn't exist. Create a valid group first before adding Gap Friction elements.", 
								"Invalid Data!");
				return null;
			}
			return memberGroup;
		}

		/// <summary>
		/// Starts from name, or from "grp1-" when name is null or blank, and steps it with
		/// StringUtil.GetNextGroupName until no key in List matches. The result is therefore never
		/// an existing group name.
		/// </summary>
		public override string GetNewName(string name)
		{
			string newName;
            if ((name==null) || (name.Trim().Length==0))
                newName = "grp1-";
			else newName = name;
			while (GetList().ContainsKey(newName))
			{
                newName = StringUtil.GetNextGroupName(newName);
			}
			return newName;
		}
		public ArrayList GetAllRecordNames(int elementType)
		{
			return GetAllRecordNames (new int[] {elementType});
		}
		/// <summary>
		/// Collects the names of groups whose type is in elementTypes, in name order; a type listed
		/// twice adds its groups twice.
		/// </summary>
		public ArrayList GetAllRecordNames(int[] elementTypes)
		{
			ArrayList names = new ArrayList();
			foreach (DrGroup group in List.GetValueList())
			{
				foreach (int elementType in elementTypes)
				{
					if (group.ElementType == elementType)
					{
						names.Add(group.Name);
					}
				}
			}
			return names;
		}

		/// <summary>
		/// Shows the count and the comma-separated names of one element type's groups. elementType
		/// also indexes MemberUtil.ElementTypes, so it must be a valid index there.
		/// </summary>
		public void ShowAllRecords(int elementType)
		{
			ArrayList list = GetAllRecordNames (elementType);
			string nameStr = StringUtil.GetNameListString(list, ", ");
			new MessageTextBox (list.Count.ToString() + "  Records: " + nameStr, "All records in element type " + MemberUtil.ElementTypes[elementType]);
		}			

        /// <summary>
        /// Damping of the first group in name order, read from the field AssignDamping fills: Dkt
        /// for gap groups, Dk0 otherwise. Returns 0 when the table has no groups.
        /// </summary>
        public static double GetFirstGroupDamping()
        {
            double dump = 0 ;
            if (List.Count > 0)
            {
                DrGroup group = (DrGroup) List.GetByIndex(0);
				if (group.ElementType == 4) //"Gap"
					dump = group.Dkt;
				else
					dump = group.Dk0;
            }
            return dump;
        }

        #endregion

		#region Add, Delete
		/// <summary>
		/// Starts a fresh record with default values and gives it and this wrapper the name, plus
		/// the element type on the record, before the base Add runs. Whatever MemberGroup held
		/// before is discarded.
		/// </summary>
		public bool Add(string gName, int elemType)
		{
			MemberGroup = new DrGroup();
			MemberGroup.SetDefaults();
			MemberGroup.Name = gName;
			this.Name = gName;
			MemberGroup.ElementType = elemType;
			return Add();
		}

		#region Group name
        /// <summary>
        /// Converts the name to its dashed form, then steps it with StringUtil.GetNextGroupName for
        /// as long as Get still finds a group by that name.
        /// </summary>
        public string GetAvailableGroupName(string groupName)
		{
			string newName = GroupBase.GetGroupNameWithDash(groupName);
			while (Get(newName))
                newName = StringUtil.GetNextGroupName(newName);
			return newName;
		}

		/// <summary>
		/// Returns true when the dashed group already exists. Otherwise, with warning set, the user
		/// is asked first and a refusal returns false. Without warning, or after Yes, the group is
		/// added with the given element type and the result of Add is returned.
		/// </summary>
		public bool CreateNewGroupIfNotExist(string groupName, int elemType, bool warning)
		{
            string groupNameWithDash = GroupBase.GetGroupNameWithDash(groupName);

			if (!Get (groupNameWithDash))
			{
				if (warning && !(DialogResult.Yes.Equals(MessageUtil.Confirmation
								("The group, " + groupNameWithDash 
								 + ", does not exist. Do you want automatically to create this new group?"))))
					return false;
				else 
					return this.Add (groupNameWithDash, elemType);
			}
			return true;
		}
		#endregion

		#region Check Groups
		/// <summary>
		/// Finds the groups of the given members that DrGroup reports as having stiffness but no
		/// saved force results. It lists them to the user and returns true; it returns false when
		/// there are none.
		/// </summary>
		public static bool IsResultNotSaved(IList memberList)
		{
			string groupNoSaveResult = "";
			SortedList grpList = GetGroupListFrom(memberList);
			IList boolGrpList = DrGroup.GroupNamesHasStiffButNotSave(grpList.GetValueList()).GetKeyList();
			if (boolGrpList.Count > 0)
				groupNoSaveResult += "because force results are not saved, the results do not include the forces from the following groups: " + StringUtil.GetNameListString(boolGrpList, ", ") + ". ";
			if (groupNoSaveResult.Length > 0) 
			{
				MessageBox.Show(groupNoSaveResult);
				return true; 
			}
			return false;
		}
		#endregion
		#endregion

		#region Color
		/// <summary>
		/// Gives every group the display colour tied to its element type, replacing its current
		/// ColorRep.
		/// </summary>
		public static void ResetColorPerElementType()
		{
			foreach (DrGroup grp in List.GetValueList())
			{
				grp.ColorRep = grp.GetElementTypeDisplayColor();
			}
		}
		#region Color Code
		/// <summary>
		/// Draws the title, then one legend line per colour, each listing the names stored under
		/// that ARGB key in key order. startY moves down one fontHeight before the title, after it
		/// and after each line, so two colours move it down by four fontHeight steps. An empty
		/// colorList draws nothing and leaves startY unchanged.
		/// </summary>
		public static void DrawGroupColorCodeLegend(Graphics g, int startX, ref int startY, 
			Font font, SolidBrush defaultBrush, int fontHeight,
			SortedList colorList, string labelTitle)
		{
			if (colorList.Count == 0) return;
			startY += fontHeight;
			g.DrawString(labelTitle, font, defaultBrush, startX, startY);
			startY += fontHeight;
			foreach (int ColorInt in colorList.GetKeyList())
			{
				string nameList = StringUtil.ToStringNoReturn( (ArrayList) colorList[ColorInt], ',');
				DrawUtil.DrawLegend (g, nameList, font, defaultBrush, startX, startY, Color.FromArgb(ColorInt), fontHeight);
				startY += fontHeight;
			}
		}			
		/// <summary>
		/// Legend of the member groups (generic beam element types) by colour.
		/// </summary>
		public static void DrawMemberGroupColorCodeLegend(Graphics g, int startX, ref int startY,
			Font font, SolidBrush defaultBrush, int fontHeight)
		{
			SortedList colorList = new SortedList();
			// Only generic beam groups contribute, and groups that share a colour end up on one
			// line.
			foreach (DrGroup grp in List.GetValueList())
				if (DrGroup.IsGenericBeam(grp.ElementType)) AddRoNameColorList(colorList, grp.Name, grp.ColorRep.ToArgb());
			DrawGroupColorCodeLegend(g, startX, ref startY, font, defaultBrush, fontHeight, colorList, "Member Group Colors:");
		}
		/// <summary>
		/// Legend of the load groups (the nodal force load patterns) by colour.
		/// </summary>
		public static void DrawLoadGroupColorCodeLegend(Graphics g, int startX, ref int startY,
			Font font, SolidBrush defaultBrush, int fontHeight)
		{
			DrawColorCodeLegend(g, startX, ref startY, font, defaultBrush, fontHeight, DbNodalForceCase.List.GetValueList(),
				"Load Group Colors:");
		}
		/// <summary>
		/// Legend of records that carry a colour (HasNameColor), names grouped by colour.
		/// </summary>
		public static void DrawColorCodeLegend(Graphics g, int startX, ref int startY,
			Font font, SolidBrush defaultBrush, int fontHeight, IList records, string labelTitle)
		{
			SortedList colorList = new SortedList();
			// Records that are not HasNameColor are skipped.
			foreach (object o in records)
			{
				HasNameColor hc = o as HasNameColor;
				if (hc != null) AddRoNameColorList(colorList, hc.Name, hc.ColorRep.ToArgb());
			}
			DrawGroupColorCodeLegend(g, startX, ref startY, font, defaultBrush, fontHeight, colorList, labelTitle);
		}
		/// <summary>
		/// Adds a name under its colour key. A new colour gets a fresh list. An existing colour
		/// takes up to five distinct names; the sixth distinct name is replaced by "...", and any
		/// later names are dropped. Example: seven groups in one colour give five names and "...".
		/// </summary>
		private static void AddRoNameColorList(SortedList colorList, string grpName, int ColorInt)
		{
			ArrayList colorRoList = (ArrayList) colorList[ColorInt];
			if (colorRoList != null)// This color is already in list
			{
				if (!colorRoList.Contains(grpName))// This member is not in the list
				{
					if (colorRoList.Count < 5) colorRoList.Add(grpName);
					else if (colorRoList.Count == 5) colorRoList.Add("...");					
				}
			}
			else
			{
				colorRoList = new ArrayList();
				colorRoList.Add(grpName);
				colorList.Add(ColorInt, colorRoList);
			}
		}
		#endregion
		#endregion
	}
}
