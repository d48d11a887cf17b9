/*
 * Keeps the project's generic members in one static SortedList keyed by member name. Wraps the
 * base-class add, replace, delete and save so that each member's cans in dbMemberCan change along
 * with it. Static queries scan that list to find members by node, section type, elevation or
 * cutting plane, to follow joint-flexibility links, to gather brace cans ordered by strength at a
 * joint and to list fatigue-check ends. Other methods build Marshall strut defaults from section,
 * material and a wave or seismic end moment. Still others edit the model by splitting members,
 * swapping dummy materials or reducing angles, recording earlier copies in Undo where one is
 * passed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Wraps the shared member table for the base-class edit operations. The static List and dirty
	/// flags are shared by every instance, while GenMember and dbMemberCan belong to each instance.
	/// </summary>
	public class DbGenericMember: DbEntityListHasName
	{
        /// <summary>
        /// Suffix added to a material name to make its dummy copy. UpdateToDummyMaterial,
        /// RestoreFromDummyMaterial and the dummy selection methods all test material names with
        /// EndsWith on it.
        /// </summary>
        public const string MatDummyName = "_Dummy";
        /// <summary>
        /// Suffix used to name reduced angle sections made by ReduceAngleSections. The
        /// reduced-section selection methods look for it with Contains, anywhere in SecName.
        /// </summary>
        public const string SecRedName = "_Red";

		/// <summary>
		/// Returns the static List itself, not a copy. Whatever a caller adds or removes through it
		/// changes the table that every instance and static query sees.
		/// </summary>
		public override SortedList GetList()
		{
			return List;
		}
		/// <summary>
		/// Swaps the static table, so the new list takes effect for every instance and every static
		/// query at once.
		/// </summary>
		public override void SetList(SortedList list)
		{
			List = list;
		}

        /// <summary>
        /// Copies an existing record through the copy constructor. obj must be a DrGenericMember,
        /// or the cast throws InvalidCastException.
        /// </summary>
        public override object NewObject(object obj)
        {
            return new DrGenericMember((DrGenericMember)obj);
        }
        /// <summary>
        /// Builds a record from a database row. The overload below does the same from an array of
        /// field strings, so both storage forms produce the same type.
        /// </summary>
        public override object NewObject(DataRow dr)
        {
            return new DrGenericMember(dr);
        }
        public override object NewObject(String[] dr)
        {
            return new DrGenericMember(dr);
        }

        /// <summary>
        /// Untyped view of the current record GenMember. The setter casts, so only a
        /// DrGenericMember or null can be assigned without an InvalidCastException.
        /// </summary>
        public override object ODr
		{
			set
			{
                GenMember = (DrGenericMember)value;
			}
			get
			{
				return GenMember;
			}
		}


		/// <summary>
		/// The dirty flag and its backup are static and passed by ref, so setting the flag here
		/// marks the whole member table changed, not just this instance.
		/// </summary>
		public override void SetIsDataChanged(bool flag)
		{
			DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
		}
		/// <summary>
		/// Reads the same static flag pair. How the two flags are combined is left to
		/// GetIsDataChanged0.
		/// </summary>
		public override bool GetIsDataChanged()
		{
			return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
		}

		/// <summary>
		/// The column layout is taken from DrGenericMember, the same type that every NewObject and
		/// NewEntity overload builds.
		/// </summary>
		public override string[] GetDbColumnNames()
		{
			return DrGenericMember.DbColumnNames;
		}
		/// <summary>
		/// Current record for the instance operations Add, Replace and Delete. It starts empty, and
		/// the name constructor passes it to Restore. ODr, GetEntity and SetEntityId all work on
		/// this same object.
		/// </summary>
		public DrGenericMember GenMember = new DrGenericMember();
		/// <summary>
		/// Store of member cans, kept in step with the members. Add and both Replace overloads
		/// write the current member's cans, Delete removes them by name, Save writes them out and
		/// UpdateListWithItsChildren rebuilds the store.
		/// </summary>
		public DbMemberCan dbMemberCan = new DbMemberCan();

		public DbGenericMember(): base()
		{
		}
		/// <summary>
		/// After the base constructor has taken the name, GenMember is passed to Restore. The
		/// parameterless constructor leaves GenMember empty.
		/// </summary>
		public DbGenericMember(string name): base(name)
		{
			Restore(GenMember);
		}

        /// <summary>
        /// Same factories as NewObject, typed as Entity. Each returns a new DrGenericMember built
        /// from the row or from the field strings.
        /// </summary>
        public override CapView.Objects.Entity NewEntity(DataRow dr)
        {
            return new DrGenericMember(dr);
        }
        public override CapView.Objects.Entity NewEntity(string[] dr)
        {
            return new DrGenericMember(dr);
        }
        /// <summary>
        /// Returns the current record itself, so changes made through the returned Entity act on
        /// GenMember.
        /// </summary>
        public override CapView.Objects.Entity GetEntity()
        {
            return GenMember;
        }
        /// <summary>
        /// Writes the id into the current record only. Entries in List are not touched here.
        /// </summary>
        public override void SetEntityId(long id)
        {
            GenMember.Id = id;
        }

        /// <summary>
        /// Deletion is refused while a member load refers to the member. IsMemberUsedBy returns
        /// that load's name, or null when no load uses it. With warning false the refusal is
        /// silent, which suits loops that test many names.
        /// </summary>
        public override bool IsOKToDelete(bool warning, string oName)
        {
            string memloadName = DbMemberLoad.IsMemberUsedBy(oName);
            if (memloadName != null)
            {
                if(warning)MessageBox.Show("Cannot delete member " + oName + " because it is used by Member load " + memloadName, "Error!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Static name test on the shared table. IndexOfKey uses the list's key comparer, so the
        /// match is exact on the stored key. A null name makes SortedList throw
        /// ArgumentNullException.
        /// </summary>
        public static bool SContains(string name)
		{
            return List.IndexOfKey(name) >= 0;
		}

		/// <summary>
		/// The Cm typed on a screen; -1 (Cm found from the end moments) when it is not a number.
		/// </summary>
		public static double GetCmFromDisplay(string text)
		{
			// TryParse follows the current culture's number format. Example: "0.85" gives 0.85,
			// while an empty box or "auto" gives -1.
			double cm;
			return double.TryParse(text, out cm) ? cm : -1;
		}
		public static DrGenericMember GetGenericMember(string name)
		{
			// One binary search gives the index, and the value list at that index holds the
			// matching record. A missing name returns null rather than throwing.
			int index = List.IndexOfKey(name);
			if(index < 0)return null;
            return (DrGenericMember)List.GetValueList()[index];
		}
		public static ArrayList GetGenericMembers(string jointA, string jointB)
		{
			// Only members running from jointA to jointB match; a member running from jointB to
			// jointA is not returned. Example: joints "101" and "205" find a member with NodeI 101
			// and NodeJ 205 but not the reverse. More than one member can match.
			ArrayList members = new ArrayList();
            foreach (DrGenericMember DrGenericMemberIJ in List.GetValueList())
            {
				if(jointA.Equals(DrGenericMemberIJ.NodeI) && 
					jointB.Equals(DrGenericMemberIJ.NodeJ))
				{
					members.Add(DrGenericMemberIJ);
				}
            }
			return members;
		}
		public static object[] GetMemberArray()
		{
			// Returns names only, in the table's sorted key order, copied into a new array so that
			// later changes to List do not alter it.
			object[] objs = new object[List.GetKeyList().Count];
			List.GetKeyList().CopyTo(objs, 0);
			return objs;
		}

        public static SortedList GetMemberListWithSectionType(int type)
        {
            // Collects the members whose SecType equals type, keyed by name, so the result comes
            // back in name order.
            SortedList list = new SortedList();
            foreach (DrGenericMember mem in List.GetValueList())
            {
                // A SortedList throws on a duplicate key, so each name is checked first.
                if (mem.SecType == type && !list.Contains(mem.Name))
                {
                    list.Add(mem.Name, mem);
                }
            }
            return list;
        }

        public static SortedList GetMemberSortedListForAPI(bool selectedOnly)
        {
            // Asks for tube and double-tube section types with regularTubular true. The result
            // holds grouped tubular members whose group is not type 10, plus AISC members whose
            // loaded section is a tube or a double tube, all from the full table.
            return GetMemberSortedList(new int[2] { SecPro.TUBE_TYPE, SecPro.AISC_DOUBLE_TUBES_TYPE }, selectedOnly, true, List.GetValueList());
        }
        public static SortedList GetMemberSortedList0(int[] aiscTypes, bool selectedOnly, bool regularTubular)
        {
            // Applies the same filter over the whole table. Callers that hold their own member
            // list use GetMemberSortedList directly.
            IList gmList = List.GetValueList();
            return GetMemberSortedList(aiscTypes, selectedOnly, regularTubular, gmList);
        }
        public static SortedList GetMemberSortedList(int[] aiscTypes, bool selectedOnly, bool regularTubular, IList gmList)
        {
            // The result is keyed by member name. Only tubular and AISC members can enter it;
            // every other section type is passed over. Each branch checks the key before Add,
            // because a SortedList throws on a repeated key and gmList may repeat a name.
            SortedList members = new SortedList();
            foreach (DrGenericMember mem in gmList)
            {
                // With selectedOnly, members whose QuerySelected is false are skipped before any
                // section test.
                if (selectedOnly && !mem.QuerySelected) continue;
                if (mem.SecType == CapView.Objects.SecPro.TUBE_TYPE)
                {
                    // With regularTubular false, tubular members are left out entirely.
                    // GetMemberNameListFromAiscSection relies on this to list only AISC members.
                    if (regularTubular)
                    {
                        DrGroup group = DbGroup.GetGroup(mem.Name);
                        // Tubular members are included only when they have a group and that
                        // group's ElementType is not 10.
                        if (group == null || group.ElementType == 10) continue;
                        if (members.Contains(mem.Name)) continue;
                        members.Add(mem.Name, mem);
                    }
                }
                else if (mem.SecType == SecPro.AISC_TYPE)
                {
                    // A null or empty aiscTypes leaves every AISC member out.
                    if (aiscTypes != null && aiscTypes.Length > 0 )
                    {
                        // When Get returns false for the member's section name, the member is
                        // skipped.
                        if (DbScreen.AiscProject.Get(mem.SecName))
                        {
                            foreach (int aiscType in aiscTypes)
                            {
                                // This is checked against the section just loaded by Get. A member
                                // is added once even if several requested types would match.
                                if (DbScreen.AiscProject.SecAISC1.SecType != aiscType ) continue;
                                if (members.Contains(mem.Name)) continue;
                                members.Add(mem.Name, mem);
                            }
                        }// DbScreen.AiscProject.Get
                    }// aiscTypes != null
                }// SecPro.AISC_TYPE
            }// each member DrGenericMember mem
            return members;
        }

        /// <summary>
        /// It returns the members that cut through the given elevation.
        /// </summary>
        /// <param name="zElev"></param>
        /// <returns></returns>
        public static SortedList GetMemberListCutThroughAt(double zElev)
        {
            SortedList mems = new SortedList();
            foreach (DrGenericMember mem in List.GetValueList())
            {
                // Only the Z of each end location is compared, so this is a cut by the horizontal
                // plane at zElev; X and Y play no part.
                double memZNode1Ele = mem.EndILocation().Z;
                double memZNode2Ele = mem.EndJLocation().Z;

                // Example: zElev 5 with end heights 10 and 0 is a cut, and so is 10 and 5; 10 and
                // 6 is not. The order of the two ends does not matter.
                if (IsBetween(zElev, memZNode1Ele, memZNode2Ele))
                {
                    // Keys are member names from List, which are already unique, so Add cannot
                    // meet a duplicate here.
                    mems.Add(mem.Name, mem);
                }
            }
            return mems;
        }

        public static bool IsBetween(double zElev, double zElevI, double zElevJ)
        {
            // The check is inclusive on both sides, so a member with one end exactly at zElev, or
            // lying flat at that level, counts as cut.
            return (((zElevI >= zElev) && (zElevJ <= zElev)) ||
                        ((zElevI <= zElev) && (zElevJ >= zElev)));
        }

        public static void ReselectMembersCutThroughAt(Double3D refPoint, Double3D normalVector)
        {
            // The current selection is cleared first, so afterwards only the members cut by the
            // plane are selected.
            DbScreen.GenericMember.ClearSelectedList();
            DbEntityListHasName.Select(GetMemberListCutThroughAt(refPoint, normalVector));
        }
        public static SortedList GetMemberListCutThroughAt(Double3D refPoint, Double3D normalVector)
        {
            // Cuts by any plane through refPoint with normal normalVector. Example: refPoint at
            // the origin, normal (0,0,1) and ends at z 3 and -2 give dots 3 and -2. Their product,
            // -6, is not above zero, so the member is listed.
            SortedList mems = new SortedList();
            foreach (DrGenericMember mem in List.GetValueList())
            {
                Double3D memZNode1Ele = mem.EndILocation();
                Double3D memZNode2Ele = mem.EndJLocation();

                // EndILocation gives a Double3D that is changed in place here. This relies on each
                // call returning a fresh value.
                memZNode1Ele.Subtract(refPoint);
                memZNode2Ele.Subtract(refPoint);

                // normalVector need not be unit length. Scaling it scales dot1 and dot2 alike and
                // leaves the sign of their product unchanged.
                double dot1 = memZNode1Ele.DotProduct(normalVector);
                double dot2 = memZNode2Ele.DotProduct(normalVector);

                // A product of zero or less means the ends are on opposite sides of the plane or
                // on it, so members touching the plane are included.
                if (dot1 * dot2 <= 0.0)
                {
                    mems.Add(mem.Name, mem);
                }
            }
            return mems;
        }

        public static void ReselectMembersCutThroughAt(double zElev)
        {
            // Same clear-then-select as the plane overload, using the horizontal cut at zElev.
            DbScreen.GenericMember.ClearSelectedList();
            DbEntityListHasName.Select(GetMemberListCutThroughAt(zElev));
        }
        public static SortedList GetMemberListCutThroughEccLink(double zElev)
        {
            // Lists the members whose spanning of zElev changes once end eccentricities are
            // applied. The result is keyed by name.
            SortedList mems = new SortedList();
            foreach (DrGenericMember mem in List.GetValueList())
            {
                // Heights here come from the node points, not from EndILocation, and the
                // eccentricity Z of each end's can is added afterwards.
                DrNode drNodeI = DbNode.GetNode(mem.NodeI);
                DrNode drNodeJ = DbNode.GetNode(mem.NodeJ);
                bool allThru = false;
                double memZNode1Ele = drNodeI.PointT.Z;
                double memZNode2Ele = drNodeJ.PointT.Z;

                if ((memZNode1Ele >= zElev) && (memZNode2Ele <= zElev)
                    || (memZNode1Ele <= zElev) && (memZNode2Ele >= zElev))
                {
                    allThru = true;
                }

                bool eccThru = false;
                memZNode1Ele += mem.CanI.Eccentricity.Z;
                memZNode2Ele += mem.CanJ.Eccentricity.Z;

                if ((memZNode1Ele >= zElev) && (memZNode2Ele <= zElev)
                    || (memZNode1Ele <= zElev) && (memZNode2Ele >= zElev))
                {
                    // A member is listed when adding end eccentricities changes whether it spans
                    // zElev. Members that span the level either way, or neither way, are left out.
                    eccThru = (!allThru);
                }
                else
                {
                    eccThru = allThru;
                }

                if (eccThru)
                {
                    mems.Add(mem.Name, mem);
                }
            }
            return mems;
        }

        public override void CloseProject()
        {
            // The base table is closed first and the cans store second, so both are emptied
            // together when a project closes.
            base.CloseProject();
            dbMemberCan.CloseProject();
        }

        public override bool Replace()
		{
			// Cans are written only when the member itself was replaced. If the cans step fails,
			// the call returns false even though the member change has already gone through.
			bool retVal = base.Replace();
            if (retVal) retVal = dbMemberCan.Replace(GenMember);
			return retVal;
		}
		public override bool Replace(HasName e)
		{
            // Same as Replace() but for a given record. e must be a DrGenericMember for the cast
            // used by the cans store.
            bool retVal = base.Replace(e);
            if (retVal) retVal = dbMemberCan.Replace((DrGenericMember)e);
			return retVal;
		}
        public override bool ReplaceOnlyNeeded(HasName e)
        {
            // Passes straight to the base class. Unlike Replace, the cans store is not touched.
            return base.ReplaceOnlyNeeded(e);
        }
		public override bool Delete()
		{
            // Order matters here. The member-load check runs first, with its warning shown, then
            // the cans are removed by name, and only after that the member itself. A failure at
            // either step leaves the member in place and returns false.
            if (IsOKToDelete(true, Name))
            {
				bool retVal = dbMemberCan.Delete(Name);
                if (retVal)
                {
					// The copy made here is not stored anywhere.
					if (DbScreen.UndoProj.CurrentListActive && Get(Name))
					{
						DrGenericMember DrGenericMember1 = new DrGenericMember(GenMember);//save the current contents for `undo'
					}

					// The member record is deleted only after its cans are gone, so no cans are
					// left without their member.
					retVal = base.Delete();
                }
				return retVal;
			}
			return false;
		}

		public override bool Add()
		{
			// The member is added first. Its cans are then written through Replace on the cans
			// store, the same call used for an edit.
			bool retVal = base.Add();
            if (retVal) retVal = dbMemberCan.Replace(GenMember);
			return retVal;
		}

        public override void UpdateListWithItsChildren()
        {
            // Discards the current cans store and builds a new one by passing each member in List
            // to ConvertMemberCansFromList, so the store matches the table as it now stands.
            dbMemberCan = new DbMemberCan();
            foreach(DrGenericMember mem in List.GetValueList()) 
            {
                dbMemberCan.ConvertMemberCansFromList(mem);
            }
        }

		public override int Save(string objectName, FrmStatusBox status, bool ForceToSave)
		{
			// Saves the member table through the base class, then converts each member's cans into
			// the cans store and saves that under "Member Can". The two update counts are merged
			// with AddUpdatedNumber and returned together.
			int updatedNumber = 0;
            int updatedNumber0 = base.Save(objectName, status, ForceToSave);
			updatedNumber = Db.AddUpdatedNumber(updatedNumber, updatedNumber0);
            // Every member's cans are converted before the cans store is saved, so changes to cans
            // held inside records reach storage in this same save.
            foreach (DrGenericMember mem in List.GetValueList())
            {
                dbMemberCan.ConvertMemberCansToList(mem);
            }
            updatedNumber0 = dbMemberCan.Save("Member Can", status, ForceToSave);
            return Db.AddUpdatedNumber(updatedNumber, updatedNumber0);
		}

		/// <summary>
		/// Assigns the MaxIr value of each member from the list.
		/// </summary>
        /// <param name="maxIrList">consists of key=ObjectNumber and value=MaxIr</param>
		public static void AssignMaxMemberIrs(SortedList maxIrList)
		{
			// Each member gets the value stored under its ObjectNumber, which must be a Float2D or
			// the cast throws.
			foreach(DrGenericMember drm in List.GetValueList())
			{
				if(maxIrList != null)
				{
					// Members missing from the list get null, because a missing key in SortedList
					// yields null.
					drm.memberIr = (Float2D)maxIrList[drm.ObjectNumber];
				}// maxIrList != null
				else
				{
					// A null list clears every member's value rather than leaving the old one in
					// place.
					drm.memberIr = null;
				}// maxIrList == null
			}// foreach
		}
		/// <summary>
		/// Assigns the MaxIr values of the joints at both ends of each member from the list.
		/// </summary>
        /// <param name="maxIrList">consists of key=ObjectNumber and value=MaxIr and ObjNo for Joint is the negative of the object number of its connected members</param>
		public static void AssignMaxJointIrs(SortedList maxIrList)
		{
			foreach(DrGenericMember drm in List.GetValueList())
			{
				// -1 marks an end with no Ir value, so the values of an earlier call are cleared
				// first.
				drm.jointIrI = -1.0f;
				drm.jointIrJ = -1.0f;
				if(maxIrList != null)
				{
					// Example: for ObjectNumber 12, the value under key 12 goes to jointIrI and
					// the one under -12 goes to jointIrJ. Each value must be a boxed float, since
					// unboxing to float needs that exact type.
					if(maxIrList.Contains(drm.ObjectNumber))
					{
						drm.jointIrI = (float)maxIrList[drm.ObjectNumber];
					}
					// J-end joint values are stored under the negated object number.
					if(maxIrList.Contains(-drm.ObjectNumber))
					{
						drm.jointIrJ = (float)maxIrList[-drm.ObjectNumber];
					}
				}// maxIrList != null
			}// foreach
		}

		public static void DrawPreparation()
		{
			// Each member prepares its own drawing data, in the table's name order.
			foreach(DrGenericMember oItem in List.GetValueList())
			{
				oItem.DrawPreparation();
			}
		}

        /// <summary>
        /// It returns the name of a member.
        /// If there is no member connected then null is returned.
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static string isNodeUsedBy(string nodeName)
        {
            // Returns the first user in name order. NodeK is checked too, so a member that uses
            // the node only as its K node still counts, unlike in GetMembersConnectedTo.
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                if (nodeName.Equals(drGenMem.NodeI)) return drGenMem.Name;
                if (nodeName.Equals(drGenMem.NodeJ)) return drGenMem.Name;
                if (nodeName.Equals(drGenMem.NodeK)) return drGenMem.Name;
            }
            return null;
        }
        /// <summary>
        /// Replaces node name with somem name.
        /// </summary>
        /// <param name="oldNodeName">old name</param>
        /// <param name="newNodeName">new name</param>
		public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
		{
			// Returns true when at least one member end was renamed. Each changed member's earlier
			// copy is passed to undoProj.Replace, so an undo can bring back the old node name.
			bool isReplaced = false;
			foreach(DrGenericMember drGenMem in List.GetValueList())
			{
				DrGenericMember drGenMem0 = null;
				// Only the first matching end is renamed. A member with the same node at two ends
				// has only one of them replaced.
				if(oldNodeName.Equals(drGenMem.NodeI))
				{
					// The copy is taken before the end is renamed, so undo receives the member as
					// it was.
					drGenMem0 = new DrGenericMember(drGenMem);
					drGenMem.NodeI = newNodeName;
					isReplaced = true;
				}
				else if(oldNodeName.Equals(drGenMem.NodeJ))
				{
					drGenMem0 = new DrGenericMember(drGenMem);
					drGenMem.NodeJ = newNodeName;
					isReplaced = true;
				}
				else if(drGenMem.NodeK != null && oldNodeName.Equals(drGenMem.NodeK))
				{
					// NodeK can be null, which is why that test guards it before Equals. NodeI and
					// NodeJ are compared with oldNodeName as the receiver, so null ends there are
					// harmless.
					drGenMem0 = new DrGenericMember(drGenMem);
					drGenMem.NodeK = newNodeName;
					isReplaced = true;
				}
				// A null undoProj still allows the rename; only the undo record is skipped.
				if(drGenMem0 != null && undoProj != null)
				{
					undoProj.Replace(drGenMem0);
				}
			}
			return isReplaced;
		}
		/// <summary>
		/// Retrieve the names of end points of all the members connected to a joint.
		/// </summary>
		/// <param name="nodeName">Joint name</param>
		/// <returns>Member end names</returns>
        public static ArrayList GetMemberEndNames(string nodeName)
		{
			ArrayList memberEnds = new ArrayList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
			{
				if(nodeName.Equals(drGenMem.NodeI))
				{
					memberEnds.Add(drGenMem.Name + "-I");
				}
				if(nodeName.Equals(drGenMem.NodeJ))
				{
					memberEnds.Add(drGenMem.Name + "-J");
				}
			}
			return memberEnds;
		}

		public static ArrayList GetMembersConnectedTo(string nodeName)
		{
            if (nodeName == null) return new ArrayList();
			ArrayList connectedMembers = new ArrayList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
			{
                if (nodeName.Equals(drGenMem.NodeI) || nodeName.Equals(drGenMem.NodeJ))
                {
					connectedMembers.Add(drGenMem);
                }
			}
			return connectedMembers;
		}


		public static DrGenericMember GetFirstMemberConnectedTo(string nodeName)
		{
            if (nodeName == null) return null;
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                if (nodeName.Equals(drGenMem.NodeI) || nodeName.Equals(drGenMem.NodeJ))
                {
                    return drGenMem;
                }
            }
            return null;
        }

		/// <summary>
		/// Remove all the members of a catenary.
		/// </summary>
        public bool RemoveCatenaryMembers(string catName)
		{
            // GetCatenaryMembers builds a separate list first, so deleting inside the loop does
            // not change the collection being walked.
            foreach (DrGenericMember drGenMem in GetCatenaryMembers(catName))
			{
				// Delete takes no argument and works on this instance's current Name, so Get is
				// called with the member's name just before it. The first failed delete stops the
				// loop and returns false; members already deleted stay removed.
				Get(drGenMem.Name);
				if(!Delete()) return false;
			}
			return true;
		}
		private ArrayList GetCatenaryMembers(string catName)
		{
			// A member with a null CatenaryName is skipped. The comparison is exact and
			// case-sensitive.
			ArrayList catenaryMembers = new ArrayList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
			{
				if(drGenMem.CatenaryName != null && drGenMem.CatenaryName.Equals(catName))
				{
                    catenaryMembers.Add(drGenMem);
				}
			}
			return catenaryMembers;
		}

        public static ArrayList GetMemberEndNodes(string memberName)
        {
            ArrayList endNodes = new ArrayList();
            // The SortedList indexer returns null for a missing name, so an unknown member gives
            // an empty list rather than an exception.
            DrGenericMember drGenMem = (DrGenericMember)List[memberName];
            if (drGenMem != null)
            {
                endNodes.Add(drGenMem.NodeI);
                endNodes.Add(drGenMem.NodeJ);
            }
            return endNodes;
        }

        public static ArrayList GetMemberEndJointsBySkippingJointFlexibleMembers(string memberName)
        {
            ArrayList endNodes = new ArrayList();
            DrGenericMember drGenMem = (DrGenericMember)List[memberName];
            if (drGenMem != null)
            {
                // Each end is first moved past a joint link, then kept only when the joint reached
                // asks for a fatigue check. The list can therefore hold zero, one or two names.
                string memberEndNodeName = GetMemberEndJointNameBySkippingItsJointFlexibleMemberForFatigueAnalysis(drGenMem.NodeI) ;
                if ( memberEndNodeName != null )  endNodes.Add(memberEndNodeName);
                memberEndNodeName = GetMemberEndJointNameBySkippingItsJointFlexibleMemberForFatigueAnalysis(drGenMem.NodeJ);
                if (memberEndNodeName != null) endNodes.Add(memberEndNodeName);
            }
            return endNodes;
        }
        private static string GetMemberEndJointNameBySkippingItsJointFlexibleMemberForFatigueAnalysis(string memberEndNodeName)
        {
           string memberJointName = GetMemberEndJointNameBySkippingItsJointFlexibleMember(memberEndNodeName);
           // When Get returns false, or the DbScreen.Node record read after it has IsFatigueCheck
           // 0, the end is dropped by returning null.
           if (!DbScreen.Node.Get(memberJointName) || DbScreen.Node.Node.IsFatigueCheck == 0) return null;
           return memberJointName;
        }

        private static string GetMemberEndJointNameBySkippingItsJointFlexibleMember(string memberEndNodeName)
        {
            // Example: brace end node "B" meets the brace and one link running from "B" to "C", so
            // the link is found and "C" is returned. A link here is a member for which
            // IsJointLinkMember is true.
            SortedList jntMems = GetMembersConnectedTo1(memberEndNodeName);
            // Only a node with exactly two connected members can be an intermediate node of a
            // joint link. In that case the node at the far end of the link is returned.
            if (jntMems.Count != 2) return memberEndNodeName;
            // Entries are ordered by signed ObjectNumber key, so index 0 is not tied to either
            // end. Each of the two entries is tested in turn for being the link.
            DrGenericMember drGenMem1 = (DrGenericMember)jntMems.GetByIndex(0);
            if (!drGenMem1.IsJointLinkMember())
            {
                drGenMem1 = (DrGenericMember)jntMems.GetByIndex(1);
                if (!drGenMem1.IsJointLinkMember()) return memberEndNodeName;// no joint flexibility member connected
            }

            // Returns the far end of the link, whichever of its ends the node is.
            if (drGenMem1.NodeI.Equals(memberEndNodeName)) return drGenMem1.NodeJ;
            return drGenMem1.NodeI;
        }


        public static ArrayList GetAdjacentNodes(string cNode)
        {
            ArrayList adjNodes = new ArrayList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                if (cNode.Equals(drGenMem.NodeI))
                {
                    adjNodes.Add(drGenMem.NodeJ);
                }
                else if (cNode.Equals(drGenMem.NodeJ))
                {
                    adjNodes.Add(drGenMem.NodeI);
                }
            }
            return adjNodes;
        }

		public static SortedList GetJointFlexibilityElementConnectedTo1(string cNode, ArrayList jntElements)
		{
            return GetMembersConnectedTo1(cNode, jntElements);
        }

		/// <summary>
		/// Scans all links first. When no group name starts with "JntFlx", that list is empty and
		/// so is the result.
		/// </summary>
		public static SortedList GetJointFlexibilityElementConnectedTo1(string cNode)
		{
			ArrayList jntElements = GetAllJointFlexibilityElements();
            return GetMembersConnectedTo1(cNode, jntElements);
        }

		public static SortedList GetJointFlexibilityElementConnectedTo(string cNode)
		{
			// Keyed by far node name rather than ObjectNumber, through GetJfMembersConnectedTo.
			ArrayList jntElements = GetAllJointFlexibilityElements();
            return GetJfMembersConnectedTo(cNode, jntElements);
        }

		public static SortedList GetMembersConnectedTo1(string cNode)
		{
            // Tests every member in the table, links and braces alike.
            return GetMembersConnectedTo1(cNode, List.GetValueList());
        }

        public static SortedList GetMembersConnectedTo1(string cNode, IList inThismemList)
        {
            SortedList connectedMembers = new SortedList();
            foreach (DrGenericMember drGenMem in inThismemList)
            {
                if (drGenMem.NodeI.Equals(cNode))
                {
                    connectedMembers.Add(drGenMem.ObjectNumber, drGenMem);
                }
                else if (drGenMem.NodeJ.Equals(cNode))
                {
                    connectedMembers.Add(-drGenMem.ObjectNumber, drGenMem);
                }
            }
            return connectedMembers;
        }

        public static SortedList GetJfMembersConnectedTo(string cNode, IList inThismemList)
        {
            // Maps far node name to the member. Unlike GetMembersConnectedTo1, the key is the
            // other end's node name, which GetCansConnectedAloneTo then uses as a node to search
            // from.
            SortedList connectedMembers = new SortedList();
            foreach (DrGenericMember drGenMem in inThismemList)
            {
                if (drGenMem.NodeI.Equals(cNode))
                {
                    // Keyed by the far node, so two members joining the same pair of nodes would
                    // clash. The duplicate is reported and not added.
                    if (!connectedMembers.Contains(drGenMem.NodeJ))
                    {
                        connectedMembers.Add(drGenMem.NodeJ, drGenMem);
                    }
                    else
                    {
                        MessageBox.Show("Program Error! GetMembersConnectedTo() " + drGenMem.NodeJ + " NodeJ " + drGenMem.Name);
                    }
                }
                else if (drGenMem.NodeJ.Equals(cNode))
                {
                    if (!connectedMembers.Contains(drGenMem.NodeI))
                    {
                        connectedMembers.Add(drGenMem.NodeI, drGenMem);
                    }
                    else
                    {
                        MessageBox.Show("Program Error! GetMembersConnectedTo() " + drGenMem.NodeI + " NodeI " + drGenMem.Name);
                    }
                }
            }
            return connectedMembers;
        }


		public static ArrayList GetAllJointFlexibilityElements()
		{
			// Returns links only when the model has a group whose name starts with "JntFlx". The
			// group scan stops at the first such name.
			ArrayList jntElems = new ArrayList();
			bool exist = false;
            foreach (DrGroup drGroup in DbGroup.List.GetValueList())
            {
				// Joint link members are only searched when some group name starts with "JntFlx".
				// Otherwise the list is empty.
				if(drGroup.Name.StartsWith("JntFlx"))
				{
					exist = true;
					break;
				}
            }
			if(!exist)return jntElems;

            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
				if(drGenMem.IsJointLinkMember())
				{
					jntElems.Add(drGenMem);
				}
            }
			return jntElems;

		}

        public static SortedList GetNodeToMembersList()
        {
            SortedList node2MembersL = new SortedList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                // The indexer gives null for a node not seen yet, which starts a new list for it.
                ArrayList conMembers = (ArrayList)node2MembersL[drGenMem.NodeI];
                if (conMembers == null)
                {
                    conMembers = new ArrayList();
                    conMembers.Add(drGenMem);
                    node2MembersL.Add(drGenMem.NodeI, conMembers);
                }
                else
                {
                    conMembers.Add(drGenMem);
                }
                conMembers = (ArrayList)node2MembersL[drGenMem.NodeJ];
                if (conMembers == null)
                {
                    conMembers = new ArrayList();
                    conMembers.Add(drGenMem);
                    node2MembersL.Add(drGenMem.NodeJ, conMembers);
                }
                else
                {
                    conMembers.Add(drGenMem);
                }
            }
            return node2MembersL;
        }

        public static SortedList GetNodeToMainJointListForFlexibilityElements()
        {
            return GetNodeToMainJointListFor(GetAllJointFlexibilityElements());
        }

        public static SortedList GetNodeToMainJointListFor(ArrayList jfElements)
		{
            // The node map is built from every member, so the counts below include braces, legs
            // and the link itself.
            SortedList node2MembersL = GetNodeToMembersList();
            SortedList node2MainJointL = new SortedList();
            foreach (DrGenericMember drGenMem in jfElements)
            {
                // Both lists exist for every link end, since each member's ends were entered in
                // node2MembersL. Example: link A-B with five members at A and two at B maps B to
                // A. Add throws on a repeated key, so a node may be the minor end of only one
                // link.
                ArrayList membersOfNodeI = (ArrayList)node2MembersL[drGenMem.NodeI];
                ArrayList membersOfNodeJ = (ArrayList)node2MembersL[drGenMem.NodeJ];
                // The end of the link with more than two members is taken as the main joint. The
                // minor end maps to it. If both or neither end has more than two, the link is left
                // unmapped.
                if (membersOfNodeI.Count > 2 && membersOfNodeJ.Count <= 2)
                {
                    node2MainJointL.Add(drGenMem.NodeJ, drGenMem.NodeI);
                }
                else if (membersOfNodeI.Count <= 2 && membersOfNodeJ.Count > 2)
                {
                    node2MainJointL.Add(drGenMem.NodeI, drGenMem.NodeJ);
                }
            }
            return node2MainJointL;
        }

        public static SortedList GetFlexibilityElementNodeJ2IList()
        {
            SortedList jfElementNodeJ2I = new SortedList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                if (drGenMem.IsJointLinkMember())
                {
                    jfElementNodeJ2I.Add(drGenMem.NodeJ, drGenMem.NodeI);
                }
            }
            return jfElementNodeJ2I;
        }

        public static SortedList GetCansThroughJfeIndirectlyConnectedTo(string cNode)
		{
            // Finds the links at cNode keyed by far node, then passes that list to
            // GetCansConnectedAloneTo, which trims it in place.
            SortedList braceElementsThroughJf = GetJointFlexibilityElementConnectedTo(cNode);
			return GetCansConnectedAloneTo(braceElementsThroughJf);
        }
        /// <summary>
        /// Returns all the Can connected a maximum of two members at interest joints .
        /// </summary>
        /// <param name="jfElements"></param>
        /// <returns></returns>
        public static SortedList GetCansConnectedAloneTo(SortedList jfElements)
        {
            // Returns, for each far node of a link, the single brace can that meets it there,
            // keyed by node name. jfElements is changed by this call: nodes that fail the
            // two-member test are removed from the caller's list.
            SortedList singleBraces = new SortedList();// nodeName to DrCan

            // The loop walks backwards because entries are removed from jfElements during the
            // loop.
            for (int inx = jfElements.Count - 1; inx >= 0; inx--)
            {
                string jfName = (string)jfElements.GetKey(inx);
                // if not two remove it
                if (GetConnectedQualifiedMembersOKJnt(jfName).Count != 2)
                {
                    jfElements.Remove(jfName);
                }
            }
            if (jfElements.Count == 0) return singleBraces;

            SortedList braces1Lvl = new SortedList();
            SortedList braces2Lvl = new SortedList();

            // Each brace that passes QualifiedBraceForJointCheck is matched against every
            // remaining far node. I-end matches go to braces1Lvl and J-end matches to braces2Lvl,
            // so the can at the right end is taken later.
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                if (!QualifiedBraceForJointCheck(drGenMem)) continue;

                foreach (string jfName in jfElements.GetKeyList())
                {
                    if (drGenMem.NodeI.Equals(jfName))
                    {
                        AddIfQualified(drGenMem, jfName, braces1Lvl, jfElements);
                    }
                    else if (drGenMem.NodeJ.Equals(jfName))
                    {
                        AddIfQualified(drGenMem, jfName, braces2Lvl, jfElements);
                    }
                }
            }

            // I-end cans are entered before J-end cans, and both are keyed by node name.
            AddQualifiedCansSingle(singleBraces, braces1Lvl, true);
            AddQualifiedCansSingle(singleBraces, braces2Lvl, false);
            return singleBraces;
        }

        private static void AddQualifiedCansSingle(SortedList singleBraces, SortedList braces, bool IEnd)
        {
            foreach (string jfName in braces.GetKeyList())
            {
                // Each node holds a list of braces. GetMemberCan is applied to the brace's can at
                // the matching end, giving a widened copy rather than the stored can.
                ArrayList braceMems = (ArrayList)braces[jfName];
                // A can is returned for a node only when exactly one qualified brace end meets it.
                // Nodes with more braces are left out.
                if (braceMems != null && braceMems.Count == 1)
                {
                    DrGenericMember drGenMem = (DrGenericMember)braceMems[0];
                    if (IEnd)
                    {
                        singleBraces.Add(jfName, GetMemberCan(drGenMem.CanI, drGenMem));
                    }
                    else
                    {
                        singleBraces.Add(jfName, GetMemberCan(drGenMem.CanJ, drGenMem));
                    }
                }
            }
        }

        private static void AddIfQualified(DrGenericMember member, string nodeName, SortedList braces, SortedList jfElements)
        {
            // The joint-flexibility element itself is skipped so it is never counted as a brace.
            if (((DrGenericMember)jfElements[nodeName]).ObjectNumber == member.ObjectNumber) return;// ignore the jf members
            // Each node gets its own list the first time a brace is found there; later braces at
            // the same node are appended to it.
            ArrayList braceMems = (ArrayList)braces[nodeName];
            if (braceMems == null)
            {
                braceMems = new ArrayList();
                braces.Add(nodeName, braceMems);
            }
            braceMems.Add(member);
        }
        private static bool QualifiedBraceForJointCheck(DrGenericMember member)
        {
            // The tests run in this order: links are ruled out first, then members without an
            // outside tube, then the element-type test shared with
            // GetConnectedQualifiedMembersOKJnt.
            if (member.IsJointLinkMember()) return false;// Joint flexibility elements
            if (!member.HasOutsideTube()) return false;
            return QualifiedBraceOKJntForJointCheck(member);
        }
        private static bool QualifiedBraceOKJntForJointCheck(DrGenericMember member)
        {
            // The element type comes from the member's group through DbGroup.GetElementType,
            // looked up by member name.
            int elemType = DbGroup.GetElementType(member.Name);
            // Element types 0, 10 and 6 are excluded from joint checks.
            if (  0 == elemType 
                || 10 == elemType 
                || 6 == elemType
                ) return false;
            return true;
        }

        /// <summary>
        /// Returns all the Can connected a maximum of two members at interest joints .
        /// </summary>
        /// <param name="cNode"></param>
        /// <returns></returns>
        public static ArrayList GetCansDirectlyOrIndirectlyConnectedTo(string cNode)
		{
			// Direct cans come first, then those reached through links. Every can passes through
			// AddCanIntoCanList, so the final list is ordered by strength with the strongest at
			// index 0.
			ArrayList braceElements = new ArrayList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
			{
				// GetQualifiedTubularCan returns null for members that do not qualify or do not
				// meet cNode, and AddCanIntoCanList drops null.
				AddCanIntoCanList(GetQualifiedTubularCan(cNode, drGenMem), braceElements);
			}
			// those indirectly connected through Joint Flexibility Elements
			foreach(MemberCan memberCan in GetCansThroughJfeIndirectlyConnectedTo(cNode).GetValueList())
			{
				AddCanIntoCanList(memberCan, braceElements);
			}
			return braceElements;
        }

        public static ArrayList GetCansDirectlyConnectedTo(string cNode)
        {
            // Same as the method above, without the cans reached through links.
            ArrayList braceElements = new ArrayList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                AddCanIntoCanList(GetQualifiedTubularCan(cNode, drGenMem), braceElements);
            }
			return braceElements;
        }

        public static void AddCanIntoCanList(MemberCan mCan, ArrayList aList)
        {
            // A null can is ignored, so callers may pass a lookup result straight in.
            if (mCan == null) return;
            aList.Add(mCan);
            // Example: list [B, A] with B stronger than A. A new can C that is stronger than A but
            // not B gets index 1; A moves to index 2 and C takes index 1, giving [B, C, A].
            // Stronger cans therefore sit nearer index 0.
            int largerInx = GetCanSizeIndex(aList);
            // This is an insertion step. The new can is shifted down to largerInx and the entries
            // after it move up one place, so the list stays ordered.
            if (largerInx < aList.Count - 1)
            {
                for (int inx2 = aList.Count - 1; inx2 > largerInx; inx2--)
                {
                    aList[inx2] = aList[inx2 - 1];
                }
                aList[largerInx] = mCan;
            }
        }

        public static MemberCan GetQualifiedTubularCan(string cNode, DrGenericMember member)
        {
            MemberCan brace = null;
            if (QualifiedBraceForJointCheck(member))
            {
                if (cNode.Equals(member.NodeI))
                {
                    brace = GetMemberCan(member.CanI, member);// can be null
                }
                if (brace == null && cNode.Equals(member.NodeJ))
                {
                    brace = GetMemberCan(member.CanJ, member);// can be null
                }
            }
            return brace;
        }

        /// <summary>
        /// Returns all the qualified members connected to the node cNode.
        /// </summary>
        /// <param name="cNode"></param>
        /// <returns></returns>
        public static ArrayList GetConnectedQualifiedMembersOKJnt(string cNode)
        {
            // Uses only the element-type test, so links whose group type is not 0, 10 or 6 count
            // here too, unlike in QualifiedBraceForJointCheck.
            ArrayList membs = new ArrayList();
            foreach (DrGenericMember member in List.GetValueList())
            {
                if (!QualifiedBraceOKJntForJointCheck(member)) continue;

                if (cNode.Equals(member.NodeI) || cNode.Equals(member.NodeJ))
                {
                    membs.Add(member);
                }
            }
            return membs;
        }
        public static ArrayList GetConnectedMembers(string cNode) 
		{
			ArrayList braceElements = new ArrayList();
            foreach (DrGenericMember member in List.GetValueList())
            {
                if (cNode.Equals(member.NodeI) || cNode.Equals(member.NodeJ))
                {
                    braceElements.Add(member);
                }
            }
			return braceElements;
		}

        public static ArrayList GetConnectedMemberNames(string cNode)
		{
			ArrayList braceElements = new ArrayList();
            foreach (DrGenericMember member in List.GetValueList())
            {
                if (cNode.Equals(member.NodeI) || cNode.Equals(member.NodeJ))
                {
                    braceElements.Add(member.Name);
                }
            }
			return braceElements;
		}

		public static MemberCan GetMemberCan(MemberCan mCan, DrGenericMember mem)
		{
			// The can is copied so that enlarging its tube never changes the member's stored can.
			MemberCan mCan0 = new MemberCan(mCan);
			// diameter of T/Y/X for tubular X brace or Leg for AISC X brace
			if(mCan0.Length > 0) 
			{
				// Example: a can of length 2 with tube OD 30 and wall 1.0, on a member with OD 36
				// and wall 0.75, gives OD 36 and wall 1.0, each the larger of the two.
				if(mCan0.Tube.OutsideDiameter < mem.Tube.OutsideDiameter)
				{
					mCan0.Tube.OutsideDiameter = mem.Tube.OutsideDiameter;
				}
				if(mCan0.Tube.WallThickness < mem.Tube.WallThickness)
				{
					mCan0.Tube.WallThickness = mem.Tube.WallThickness;
				}
			}
			else
			{
                // A can of length 0 or less is given the member's nominal tube in full.
                mCan0.Tube = mem.GetNominalTube();
			}
		
			return mCan0;

		}
		/// <summary>
		/// THe Larger stronger MemberCan is at the high index. The weakest is at the zero index.
		/// There shall be at leeast one item in the input list.
		/// </summary>
		/// <param name="aList"></param>
		/// <returns>the size index in the given list; the object with the index item is a larger one</returns>
		private static int GetCanSizeIndex(ArrayList aList)
		{
			// The newest can, at the end of the list, is compared against the others from weakest
			// up. The index returned is the first entry it is stronger than, or Count if there is
			// none.
			SecTube otro = ((MemberCan)aList[aList.Count - 1]).Tube;
            // Starting at Count means the new can is stronger than none of the others, and
            // AddCanIntoCanList then leaves it at the end. With only the new can in the list, the
            // loop does not run.
            int largerInx = aList.Count;
            for (int inx = 0; inx < aList.Count - 1; inx++)
			{
                MemberCan canStack = (MemberCan)aList[inx];
                // A can that StrongerThan does not rank above an entry goes after that entry, so
                // equal cans keep their order of arrival.
                if (otro.StrongerThan(canStack.Tube))
				{
					largerInx = inx;
					break;
				}

			}
            return largerInx;
        }

        public static string GetDefaultChordName(string cNode)
		{
			ArrayList braceCans = GetCansDirectlyConnectedTo(cNode);
			// Index 0 is the strongest qualified can at the node, and its member is taken as the
			// default chord. Returns null when no qualified member meets the node.
			if(braceCans.Count > 0) 
			{
				return ((MemberCan)braceCans[0]).GetMemberName();
			}
			else
			{
				return null;
			}
		}

		public static Int2D GetEndNumbers(string braceSectionName)
		{
			// The brace section name is the member name plus "-" and an end. The last dash
			// separates them, so a member name containing dashes still works.
			DrGenericMember mem = GetGenericMember(braceSectionName.Substring(0, braceSectionName.LastIndexOf("-")));
			// Example: "M12-J" names member "M12" and its J end. A name with no dash makes
			// LastIndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
			if(mem == null) return null;
			DrNode jnt = null;
			if(braceSectionName.EndsWith("-J"))
			{
				jnt = DbNode.GetNode(GetJointNameFromBrace(mem.NodeJ));
			}
			else
			{
				jnt = DbNode.GetNode(GetJointNameFromBrace(mem.NodeI));
			}
			if(jnt == null) return null;
			// The result pairs the member's ObjectNumber with the joint's ObjectNumber after the
			// joint-link step.
			return new Int2D(mem.ObjectNumber, jnt.ObjectNumber);
		}
		public static int GetEndNumber(string braceSectionName)
		{
			DrGenericMember mem = GetGenericMember(braceSectionName.Substring(0, braceSectionName.LastIndexOf("-")));
			if(mem == null) return 0;
			if(braceSectionName.EndsWith("-J"))
			{
				return -mem.ObjectNumber;
			}
			return mem.ObjectNumber;
		}

		public static string GetJointNameFromBrace(string braceNodeName, ArrayList jntElements)
		{
			// Searches only the links passed in, so a caller resolving many nodes avoids
			// rescanning the whole table each time.
			SortedList jfElements = GetJointFlexibilityElementConnectedTo1(braceNodeName, jntElements);
			// The brace node is moved to the far side only when exactly one joint link meets it.
			// Otherwise the node name is kept.
			if(jfElements.Count == 1)
			{
                DrGenericMember drGenMem = (DrGenericMember)jfElements.GetByIndex(0);
                if (braceNodeName.Equals(drGenMem.NodeI))
				{
                    return drGenMem.NodeJ;
				}
				else
				{
                    return drGenMem.NodeI;
				}
            }
            return braceNodeName;
		}

		public static string GetJointNameFromBrace(string braceNodeName)
		{
			// Same rule, scanning every link in the table on each call.
			SortedList jfElements = GetJointFlexibilityElementConnectedTo1(braceNodeName);
			if(jfElements.Count == 1)
			{
                DrGenericMember drGenMem = (DrGenericMember)jfElements.GetByIndex(0);
                if (braceNodeName.Equals(drGenMem.NodeI))
				{
                    return drGenMem.NodeJ;
				}
				else
				{
                    return drGenMem.NodeI;
				}
            }
            return braceNodeName;
		}

		public static string GetBraceAndJointName(string braceSectionName)
		{
			// Example: "M12-J" whose J node "B" meets one link running to "C" gives "M12-C", the
			// member-joint form that GetAllFatigueCheckSections also builds. Returns null when the
			// member is missing.
			string braceName = braceSectionName.Substring(0, braceSectionName.LastIndexOf("-"));
            DrGenericMember drGenMem = GetGenericMember(braceName);
            if (drGenMem == null) return null;

            if(braceSectionName.EndsWith("-J"))
			{
				return braceName + "-" + GetJointNameFromBrace(drGenMem.NodeJ);
			}
            return braceName + "-" + GetJointNameFromBrace(drGenMem.NodeI);
        }

        public static SortedList GetAllAiscCSectionsUsed()
        {
            return GetAllSectionsUsed(SecPro.AISC_TYPE);
        }
        public static SortedList GetAllSectionsUsed(int type)
		{
			// Section names serve as keys with null values, so the result is a sorted set. Null
			// and empty names are skipped.
			SortedList secNames = new SortedList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
			{
				if(drGenMem.SecType == type)
				{
					string secName = drGenMem.SecName;
					if(secName != null && secName.Length > 0 && !secNames.Contains(secName))
					{
						secNames.Add(secName, null);
					}
				}
            }
			return secNames;
		}

		public static SortedList GetAllUsedMaterialNames0()
		{
			// Same sorted-set form for material names, over every member regardless of section
			// type.
			SortedList matNames = new SortedList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
			{
				string matName = drGenMem.MaterialName;
				if(matName != null && matName.Length > 0 && !matNames.Contains(matName))
				{
					matNames.Add(matName, null);
				}
            }
			return matNames;
		}

		public static SortedList GetAllUsedMaterialNames1()
		{
            // The used names are always joined by "A36" and "A50", whether or not any member uses
            // them.
            SortedList matNamesTemp = GetAllUsedMaterialNames0();
			if(!matNamesTemp.Contains("A36"))
			{
				matNamesTemp.Add("A36", null);
			}
			if(!matNamesTemp.Contains("A50"))
			{
				matNamesTemp.Add("A50", null);
			}
			return matNamesTemp;
		}


        /// <summary>
        /// This method gets 
		/// names of member ends in the right order - memberName-I or memberName-J
		/// and the ends shall be connected to a joint with fatigue check requested.
        /// </summary>
        /// <returns></returns>
        public static ArrayList GetAllFatigueCheckSections()
        {
            ArrayList braceEnds = new ArrayList();
            ArrayList fatigueCheckJnts = DbNode.GetFatigueNodeNames();
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                if (drGenMem.CanI.FatigueCheck != 0)
                {
                    string nodeNameToCheck = GetMemberEndJointNameBySkippingItsJointFlexibleMember(drGenMem.NodeI);
                    if (fatigueCheckJnts.Contains(nodeNameToCheck))
                    {
                        string memberEndName = drGenMem.Name + "-" + nodeNameToCheck;
                        braceEnds.Add(memberEndName);
                    }
                }
                if (drGenMem.CanJ.FatigueCheck != 0)
                {
                    string nodeNameToCheck = GetMemberEndJointNameBySkippingItsJointFlexibleMember(drGenMem.NodeJ);
                    if (fatigueCheckJnts.Contains(nodeNameToCheck))
                    {
                        string memberEndName = drGenMem.Name + "-" + nodeNameToCheck;
                        braceEnds.Add(memberEndName);
                    }
                }
            }
            return braceEnds;
        }
        public static string GetMainJointName(string minorNodeName, SortedList nodeToMainJointList)
        {
            // A node not in the map is its own main joint.
            string mainJointName = (string)nodeToMainJointList[minorNodeName];
            return mainJointName == null ? minorNodeName : mainJointName;
        }

        public static ArrayList GetAllFatigueCheckMemberNames(bool selectedOnly)
        {
            ArrayList fatigueCheckMems = new ArrayList();
            ArrayList fatigueCheckJnts = DbNode.GetFatigueNodeNames();
            // Ends are mapped through the node-to-main-joint table built from link end counts. The
            // table is built once, before the loop.
            SortedList nodeToMainJointL = GetNodeToMainJointListForFlexibilityElements();
            foreach (DrGenericMember drGenMem in List.GetValueList())
			{
                if (selectedOnly && !drGenMem.QuerySelected) continue;
				if(drGenMem.CanI.FatigueCheck != 0 || drGenMem.CanJ.FatigueCheck != 0)
				{
					// takes member ends into joint flexibility elements
					string jntNameI = GetMainJointName(drGenMem.NodeI, nodeToMainJointL);
					string jntNameJ = GetMainJointName(drGenMem.NodeJ, nodeToMainJointL);
					if((drGenMem.CanI.FatigueCheck != 0 && fatigueCheckJnts.Contains(jntNameI))
						|| (drGenMem.CanJ.FatigueCheck != 0 && fatigueCheckJnts.Contains(jntNameJ)))
					{
						// A member is listed once even when both of its ends qualify.
						fatigueCheckMems.Add(drGenMem.Name);
					}
				}
			}
			return fatigueCheckMems;
		}

		/// <summary>
        /// Returns group names of the selected members.
		/// </summary>
        /// <returns></returns>
        public ArrayList GetNameListOfGroupsWithSelectedMembers()
        {
            // Names come from GetSelectedList, and GroupBase.GetGroupName derives the group from
            // each. Duplicates are dropped while first-seen order is kept.
            ArrayList memberNames = GetSelectedNameList();
            ArrayList gNames = new ArrayList();
            foreach (object objName in memberNames)
            {
                string gName = GroupBase.GetGroupName((string)objName);
                if (!gNames.Contains(gName)) gNames.Add(gName);

            }
            return gNames;
        }

        public static ArrayList GetMemberNumbers(string[] members)
		{
			ArrayList memberNumbers = new ArrayList();
			foreach(string memberName in members)
			{
                // A missing name adds 0, so the result stays the same length as members and
                // position i always answers members[i].
                DrGenericMember drGenericMember = (DrGenericMember)List[memberName];
				if(drGenericMember != null)
				{
					memberNumbers.Add(drGenericMember.ObjectNumber);
				}
				else
				{
					memberNumbers.Add(0);
				}
			}
			return memberNumbers;
		}

        public static ArrayList GetMemberConvertedNumbers(ArrayList memberEnds)
        {
            ArrayList memberNumbers = new ArrayList();
            foreach (string memberEnd in memberEnds)
            {
                // Splits at the last dash, as GetEndNumber does. Example: "M3-J" for a member with
                // ObjectNumber 3 gives -3, "M3-I" gives 3, and a missing member gives 0.
                string memberName = memberEnd.Substring(0, memberEnd.LastIndexOf('-'));
                DrGenericMember drGenericMember = (DrGenericMember)List[memberName];
                if (drGenericMember != null)
                {
                    if (memberEnd.EndsWith("-I"))
                    {
                        memberNumbers.Add(drGenericMember.ObjectNumber);
                    }
                    else
                    {
                        memberNumbers.Add(-drGenericMember.ObjectNumber);
                    }
                }
                else
                {
                    memberNumbers.Add(0);
                }
            }
            return memberNumbers;
        }



        public static string[] DisplayMembers = { "Hide All", "Default", "Member Direction", "Section Size", "Eccentricity", "Material Color", "Group Color", "Local Axis", "AISC Section Color", "L/r Color", "ASCE Member Type Color", "ASCE Special Check Type Color" };
        public static string[] DisplayIdMember = { "None", "Full Name", "Group Name Only", "No Group Name", "SeaSar ID", "Section Properties", "Material Name", "Larger K (w/ Unbraced L)", "Larger L/r" };
        /// <summary>
        /// The shared member table, keyed by member name. Static and instance methods alike read
        /// it, and GetList and SetList expose it.
        /// </summary>
        public static SortedList List = new SortedList();
        /// <summary>
        /// Dirty flag and its backup, shared by every instance and passed by ref in
        /// SetIsDataChanged.
        /// </summary>
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;
        /// <summary>
        /// Six L/r bands. DrawLorColorLegend pairs the label at index n with
        /// GenericMember.GetLorColor(n).
        /// </summary>
        public static string[] LorLabels = { "l/r <= 150", "l/r <= 200", "l/r <= 250", "l/r <= 300", "l/r <= 500", "l/r > 500" };
        /// <summary>
        /// Returns the end nodes of level members whose axis passes through a rectangle centred at
        /// center, length by width, turned by angleInRadian. Nodes are keyed by name, so each
        /// appears once.
        /// </summary>
        public static IList GetQualifiedNodes(Double3D center, double length, double width, double angleInRadian, double tol)
        {
            SortedList nodes = new SortedList();
            // Half sizes of the rectangle, passed with the angle to DbNode.IsInBoundary.
            double xL = length / 2.0;
            double yW = width / 2.0;

            foreach (DrGenericMember mem in List.GetValueList())
            {
                DrNode nodeI = DbNode.GetNode(mem.NodeI);
                DrNode nodeJ = DbNode.GetNode(mem.NodeJ);
               
                Double3D ptI = nodeI.PointT + mem.CanI.Eccentricity;
                // Eccentricities are added to the node positions, so the test uses the offset
                // member ends.
                Double3D ptJ = nodeJ.PointT + mem.CanJ.Eccentricity;

                // Both ends must lie within tol of the centre elevation, so only level members
                // qualify.
                if (Math.Abs(ptI.Z - center.Z) > tol) continue;
                if (Math.Abs(ptJ.Z - center.Z) > tol) continue;

                Double3D axisUnit = ptJ - ptI;
                double memLen = axisUnit.Magnitude();
                if (memLen > 0.0)
                {
                    axisUnit.DividedBy(memLen);
                }

                Double3D ptToCenter = center - ptI;
                // Example: ends at (0,0,0) and (10,0,0) with center (4,3,0) give projL 4 and
                // axisCenter (4,0,0), and the offset (0,-3,0) is tested against the rectangle.
                double projL = axisUnit.DotProduct(ptToCenter);
                // centroidal line projection and fully inside of the member
                if (projL < 0.0 || projL > memLen) continue;
                // axisCenter is the point on the member axis nearest to center, found by
                // projection.
                Double3D axisCenter = ptI + (axisUnit * projL);
                
                Double3D centroid = axisCenter - center;
                if (DbNode.IsInBoundary(centroid, xL, yW, angleInRadian, tol))
                {
                    if (!nodes.Contains(nodeI.Name)) nodes.Add(nodeI.Name, nodeI);
                    if (!nodes.Contains(nodeJ.Name)) nodes.Add(nodeJ.Name, nodeJ);
                }
            }
            return nodes.GetValueList();
        }
        /// <summary>
        /// Picks a buckling-curve code from the section kind and strengthPcr, then builds the
        /// default strut data with the tubular routine or, for some AISC cases, the general one.
        /// kValue is K over the member length.
        /// </summary>
        public static MatMarshallStrut GetMarshallStrutDefaultProperties(DrGenericMember Mem, GenericMaterial GMat,
            int strengthPostPcr, int strengthPcr, double XMI, double SLEN, double kValue, SecTube eqTube)
        {
            if (Mem.SecType == SecPro.TUBE_TYPE)
            {
                // The strength option codes map to buckling-curve codes: 0 to 5, 1 to 0, 2 to 4
                // and 4 to 6. Any other code gives null.
                if (strengthPcr == 0)
                {
                    return GetMSDefaultForTubular(5, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                }
                if (strengthPcr == 1)
                {
                    return GetMSDefaultForTubular(0, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                }
                if (strengthPcr == 2)
                {
                    return GetMSDefaultForTubular(4, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                }
                if (strengthPcr == 4)
                {
                    return GetMSDefaultForTubular(6, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                }
            }
            else if (SecPro.AISC_TYPE == Mem.SecType)
            {
                // The smaller plastic section modulus times yield is the plastic moment, passed to
                // the general routine as XMP.
                SecAISC aisc = Mem.GetAiscExpandedAtMidPoint();
                double mpSmaller = aisc.GetPlasticSMSmaller() * GMat.YieldStress;
                double KLOR = 0;
                if (aisc is SecAngle)
                {
                    // Angles use the AISC E5 effective slenderness. Other sections use K*L over
                    // the smaller radius of gyration.
                    KLOR = ((SecAngle)aisc).GetKLrAISC2010E5d3b(kValue, SLEN);
                }
                else
                {
                    KLOR = kValue * SLEN / aisc.GetRadiusOfGyrationSmaller();
                }
                // For AISC sections, code 0 uses tubular curve 5 and code 2 uses tubular curve 4,
                // both on the equivalent tube. Code 1 uses general curve 6 with KLOR. Code 3 uses
                // tubular curve 0 when the expanded section is tubular, and general curve 0
                // otherwise.
                if (strengthPcr == 0)
                {
                    return GetMSDefaultForTubular(5, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                }

                if (strengthPcr == 1)
                {
                    return GetMSDefaultForGeneral(6, kValue, GMat.YieldStress, GMat.YoungsModulus, XMI, KLOR, mpSmaller, 0);
                }

                if (strengthPcr == 2)
                {
                    return GetMSDefaultForTubular(4, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                }
                if (strengthPcr == 3)
                {
                    if (aisc.SecType == SecPro.TUBE_TYPE)
                    {
                        return GetMSDefaultForTubular(0, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                    }
                    else
                    {
                        return GetMSDefaultForGeneral(0, kValue, GMat.YieldStress, GMat.YoungsModulus, XMI, KLOR, mpSmaller, 0);
                    }
                }
            }
            else
            {
                // Any other section kind maps 0 to 5, 1 to 6, 2 to 4 and 3 to 0, always through
                // the equivalent tube.
                if (strengthPcr == 0)
                {
                    return GetMSDefaultForTubular(5, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                }
                if (strengthPcr == 1)
                {
                    return GetMSDefaultForTubular(6, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                }
                if (strengthPcr == 2)
                {
                    return GetMSDefaultForTubular(4, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                }
                if (strengthPcr == 3)
                {
                    return GetMSDefaultForTubular(0, SLEN, kValue, eqTube, GMat.YieldStress, GMat.YoungsModulus, XMI);
                }
            }
            return null;
        }
        /// <summary>
        /// Works out the lateral end moment XMI, then chooses between the buckling-curve defaults
        /// (post-buckling option 0) and the Marshall strut envelope.
        /// </summary>
        public static MatMarshallStrut GetMarshallStrutDefaultProperties(DrGenericMember Mem, GenericMaterial GMat, MStructDeductionPars msPars)
        {
            double XMI = 0;
            // A lateral load factor Hug of 0 means no end moment; GetLocalForceFixedMoment would
            // also return 0 then.
            if (msPars.Hug != 0) XMI = GetLocalForceFixedMoment(Mem, GMat, msPars);

            SecTube eqTube = Mem.GetEquivalentWeakerTube();

            // eqTubes[0] goes with the Y unbraced length and eqTubes[1] with the Z one, here and
            // in GetMatMarshallStrut.
            SecTube[] eqTubes = Mem.GetEquivalentTubes();
            int strengthPostPcr = msPars.StrengthPostPcrForTubular;
            int strengthPcr = msPars.StrengthPcrForTubular;
            // Non-tubular members take their option codes from the AISC pair of parameters.
            if (Mem.SecType != SecPro.TUBE_TYPE)
            {
                strengthPostPcr = msPars.StrengthPostPcrForAisc;
                strengthPcr = msPars.StrengthPcrForAisc;
            }
            if (strengthPostPcr == 0/*Tubular*/)
            {
                double SLEN = Mem.GetMemberTrueLength();
                // Each axis gets kValue as K*L divided by the true length. Example: K*L 30 on a
                // member 40 long gives 0.75.
                Double2D kls = Mem.GetKLs();

                // When both axes have the same K*L and equal equivalent tubes, one curve is
                // enough. Otherwise the weaker of the two curves is returned.
                if (kls.First == kls.Second && eqTubes[0].EqualD(eqTubes[1]))
                {
                    return GetMarshallStrutDefaultProperties(Mem, GMat, strengthPostPcr, strengthPcr, XMI, SLEN, kls.First / SLEN, eqTubes[0]);
                }

                MatMarshallStrut mat0 = GetMarshallStrutDefaultProperties(Mem, GMat, strengthPostPcr, strengthPcr, XMI, SLEN, kls.First / SLEN, eqTubes[0]);
                MatMarshallStrut mat1 = GetMarshallStrutDefaultProperties(Mem, GMat, strengthPostPcr, strengthPcr, XMI, SLEN, kls.Second / SLEN, eqTubes[1]);

                // When mat0 is greater, mat1 is returned, so the weaker of the two axes governs.
                return mat0.IsGreater(mat1) ? mat1 : mat0;
            }
            else
            {
                MatMarshallStrut pstInPut = GetMatMarshallStrut(Mem, GMat, msPars, eqTubes, strengthPcr, XMI);

                // A zero Euler stress from the envelope is filled from the largest KL/r.
                if (pstInPut.FEE == 0)
                {
                    double KLOR = Mem.GetKLrLargest();
                    pstInPut.FEE = CivilEngUtil.GetEulerBucklingStress(KLOR, GMat.YoungsModulus);
                }
                return pstInPut;
            }
        }
        private static MatMarshallStrut GetMatMarshallStrut(DrGenericMember Mem, GenericMaterial GMat, MStructDeductionPars msPars, 
            SecTube[] eqTubes, int strengthPcr, double XMI)
        {
            // Builds two strut curves, one per axis, and keeps the lower through SetMinOneFrom.
            // Zeta comes from each equivalent tube's D and t, and Alpha from the unbraced length
            // and D.
            MatMarshallStrut pstInPut = new MatMarshallStrut();

            double UMULT = 0;

            double YMOG = GMat.YieldStress;
            // FCR starts at yield; only the general branch at the end lowers it.
            pstInPut.FCR = YMOG;

            MarshallStrutEnvelope mse = new MarshallStrutEnvelope();
            double zeta0 = mse.Zeta(eqTubes[0].OutsideDiameter, eqTubes[0].WallThickness);
            double PIENY = mse.Alpha(Mem.GetUnbracedLengthY(), eqTubes[0].OutsideDiameter);

            double zeta1 = mse.Zeta(eqTubes[1].OutsideDiameter, eqTubes[1].WallThickness);
            double PIENZ = mse.Alpha(Mem.GetUnbracedLengthZ(), eqTubes[1].OutsideDiameter);

            MarshallStrutCurve msc0 = null;
            MarshallStrutCurve msc1 = null;
            if (strengthPcr == 0 /*elastic buckling*/)
            {
                // In the elastic option, the maximum stress passed to each curve is the yield
                // stress held in YMOG.
                msc0 = new MarshallStrutCurve(mse, GMat.YieldStress, YMOG, zeta0, PIENY);
                msc1 = new MarshallStrutCurve(mse, GMat.YieldStress, YMOG, zeta1, PIENZ);
                pstInPut.SetMinOneFrom(msc0, msc1);
                return pstInPut;
            }

            // Only tubular members use the hydrostatic option. Other sections with code 3 fall
            // through to the general branch below.
            if (strengthPcr == 3 && Mem.SecType == SecPro.TUBE_TYPE)
            {
                // the center is the current center, not the real center
                double zElev = Mem.GetZCoordinateAtMidPoint();
                double weDep = DbScreen.LoadCaseWaterData.GetWaterSurfaceFullElevation();
                double waveHeights = 0;
                double waveLength = 0;
                double waterDepths = 0;
                // With a wave period, the wave height and depth feed the head and the wave length
                // comes from WaveUtil. Otherwise all three stay 0.
                if (msPars.twave > 0)
                {
                    waveHeights = msPars.Hug;
                    waterDepths = msPars.wdepth;
                    waveLength = WaveUtil.GetWaveLength(msPars.twave, msPars.grav, waterDepths);
                }
                double ehh = WaveUtil.GetEffectiveHydrostaticHead(zElev, weDep, waveHeights, waveLength, waterDepths);
                // Hoop stress from the hydrostatic head is gamma*h*D/(2t). Example: gamma 64, h
                // 50, D/t 40 give 64000.
                double hyh = DbScreen.LoadCaseWaterData.WeightDensity * ehh / 2.0 * Mem.Tube.OutsideDiameter / Mem.Tube.WallThickness;

                StrutCapacityHydroISO scp0 = new StrutCapacityHydroISO(
                    Mem.Tube.OutsideDiameter, Mem.Tube.WallThickness, GMat.YoungsModulus, GMat.YieldStress, Mem.GetUnbracedLengthY(), Mem.GetKy(), hyh, Mem.RingSpacing);
                // UMULT is still 0 here, so the hydrostatic curves carry no end-moment stress.
                msc0 = new MarshallStrutCurve(mse, GMat.YieldStress, scp0.GetMaxSigmaC1(0.85, UMULT), zeta0, PIENY);

                StrutCapacityHydroISO scp1 = new StrutCapacityHydroISO(
                    Mem.Tube.OutsideDiameter, Mem.Tube.WallThickness, GMat.YoungsModulus, GMat.YieldStress, Mem.GetUnbracedLengthZ(), Mem.GetKz(), hyh, Mem.RingSpacing);
                msc1 = new MarshallStrutCurve(mse, GMat.YieldStress, scp1.GetMaxSigmaC1(0.85, UMULT), zeta1, PIENZ);

                pstInPut.SetMinOneFrom(msc0, msc1);
                return pstInPut;
            }

            StrutCapacityISO scp0a = new StrutCapacityISO(
                eqTubes[0].OutsideDiameter, eqTubes[0].WallThickness, GMat.YoungsModulus, GMat.YieldStress, Mem.GetUnbracedLengthY(), Mem.GetKy());
            // The end moment is turned into a bending stress: M*(D/2)/I.
            UMULT = XMI * eqTubes[0].OutsideDiameter / 2.0 / eqTubes[0].GetMomentOfInertia();
            double pcr0 = GMat.YieldStress;
            // For the Y axis, code 2 uses the ISO curve, code 1 the API curve for tubes and the
            // AISC curve otherwise, and code 3 the API curve. Any other code keeps pcr at yield.
            // Each curve is fed lambda squared and scaled by yield.
            if (strengthPcr == 2)
            {
                pcr0 = (MemberCapacityUtil.GetPcrISO(scp0a.lambdayy * scp0a.lambdayy)) * GMat.YieldStress;
            }
            else if (strengthPcr == 1)
            {
                if (Mem.SecType == SecPro.TUBE_TYPE)
                {
                    pcr0 = (MemberCapacityUtil.GetPcrAPI(scp0a.lambdayy * scp0a.lambdayy)) * GMat.YieldStress;
                }
                else
                {
                    pcr0 = (MemberCapacityUtil.GetPcrAISC(scp0a.lambdayy * scp0a.lambdayy)) * GMat.YieldStress;
                }
            }
            else if (strengthPcr == 3)
            {// tubular member with actual water column
                pcr0 = (MemberCapacityUtil.GetPcrAPI(scp0a.lambdayy * scp0a.lambdayy)) * GMat.YieldStress;
            }
            // The result becomes the maximum stress of the Y-axis curve.
            double MAXSIG0 = scp0a.GetMaxSigmaC1(0.85, UMULT, pcr0);
            msc0 = new MarshallStrutCurve(mse, GMat.YieldStress, MAXSIG0, zeta0, PIENY);

            StrutCapacityISO scp1a = new StrutCapacityISO(
                eqTubes[1].OutsideDiameter, eqTubes[1].WallThickness, GMat.YoungsModulus, GMat.YieldStress, Mem.GetUnbracedLengthZ(), Mem.GetKz());
            UMULT = XMI * eqTubes[1].OutsideDiameter / 2.0 / eqTubes[1].GetMomentOfInertia();
            double pcr1 = GMat.YieldStress;
            // For the Z axis, code 2 uses ISO, code 1 uses API for tubes and AISC otherwise, and
            // code 4 uses AISC. Any other code keeps pcr at yield.
            if (strengthPcr == 2)
            {
                pcr1 = (MemberCapacityUtil.GetPcrISO(scp1a.lambdayy * scp1a.lambdayy)) * GMat.YieldStress;
            }
            else if (strengthPcr == 1)
            {
                if (Mem.SecType == SecPro.TUBE_TYPE)
                {
                    pcr1 = (MemberCapacityUtil.GetPcrAPI(scp1a.lambdayy * scp1a.lambdayy)) * GMat.YieldStress;
                }
                else
                {
                    pcr1 = (MemberCapacityUtil.GetPcrAISC(scp1a.lambdayy * scp1a.lambdayy)) * GMat.YieldStress;
                }
            }
            else if (strengthPcr == 4)
            {// hinge wise the only way
                pcr1 = (MemberCapacityUtil.GetPcrAISC(scp1a.lambdayy * scp1a.lambdayy)) * GMat.YieldStress;
            }
            double MAXSIG1 = scp1a.GetMaxSigmaC1(0.85, UMULT, pcr1);
            msc1 = new MarshallStrutCurve(mse, GMat.YieldStress, MAXSIG1, zeta1, PIENZ);

            // The smaller critical stress of the two axes governs FCR.
            if (pcr0 > pcr1)
            {
                pstInPut.FCR = pcr1;
            }
            else 
            {
                pstInPut.FCR = pcr0;
            }
            pstInPut.SetMinOneFrom(msc0, msc1);
            return pstInPut;
        }

        /// <summary>
        /// Single-curve form using the longest unbraced length and its equivalent k ratio. pcr is
        /// replaced only for codes 1 and 2, then passed through GetMaxSigmaC1, whose result is
        /// returned.
        /// </summary>
        public static double GetMatMarshallStrutCurve(MarshallStrutEnvelope mse, DrGenericMember Mem, GenericMaterial GMat, MStructDeductionPars msPars,
            SecTube eqTube, double XMI, int strengthPcr, double pcr, double zeta, double alpha)
        {
            StrutCapacityISO scp0a = new StrutCapacityISO(
                eqTube.OutsideDiameter, eqTube.WallThickness, GMat.YoungsModulus, GMat.YieldStress, Mem.GetUnbracedLengthLongest(), Mem.GetEquivalentkUnbraceLengthRatio_WRT_LongestUnbracedLength());
            double UMULT = XMI * eqTube.OutsideDiameter / 2.0 / eqTube.GetMomentOfInertia();
            if (strengthPcr == 2)
            {
                pcr = (MemberCapacityUtil.GetPcrISO(scp0a.lambdayy * scp0a.lambdayy)) * GMat.YieldStress;
            }
            else if (strengthPcr == 1)
            {
                if (Mem.SecType == SecPro.TUBE_TYPE)
                {
                    pcr = (MemberCapacityUtil.GetPcrAPI(scp0a.lambdayy * scp0a.lambdayy)) * GMat.YieldStress;
                }
                else
                {
                    pcr = (MemberCapacityUtil.GetPcrAISC(scp0a.lambdayy * scp0a.lambdayy)) * GMat.YieldStress;
                }
            }
            pcr = scp0a.GetMaxSigmaC1(0.85, UMULT, pcr);
            // The curve object is built and discarded, so only pcr is returned.
            new MarshallStrutCurve(mse, GMat.YieldStress, pcr, zeta, alpha);
            return pcr;
        }
        #region Calculations

        public static double GetLocalForceFixedMoment(DrGenericMember Mem, GenericMaterial GMat, MStructDeductionPars msPars)
        {
            // With no lateral load factor there is no moment to compute.
            if (msPars.Hug == 0) return 0;

            // Conservatively, using MG diameter as its little effect to the fixed moment.
            double WDIAM = Mem.GetMarineGrowth(); // marine growth thickness
            WDIAM = Mem.GetSecHydro(WDIAM, true).HydrForD; // marine growth outside diameter

            double SLEN = Mem.GetMemberTrueLength();
            // A wave period selects the wave moment. Otherwise the seismic moment is used, based
            // on the member's weight per length.
            if (msPars.twave > 0)
            {
                WaveLoadCoeffs wlc = Mem.GetWaveLoadCoeffs();
                double WMD = DbScreen.LoadCaseWaterData.MassDensity;
                double zElev = DbScreen.LoadCaseWaterData.GetWaterSurfaceFullElevation();
                return GetXMIWave(SLEN, msPars.Hug, WMD, WDIAM, wlc.Drag, wlc.Inertia, msPars.twave, Mem.GetZCoordinateAtMidPoint(), zElev, msPars.grav);
            }
            double totalMassWeight = GetTotalMassWeight(Mem, GMat, WDIAM); // weight not mass
            // The weight per length is divided by gravity to give mass per length for the seismic
            // load.
            totalMassWeight /= msPars.grav;
            return GetXMISeismic(SLEN, msPars.Hug, totalMassWeight);
        }
        private static double GetTotalMassWeight(DrGenericMember Mem, GenericMaterial GMat, double WDIAM)
        {
            // Weight per unit length is the material weight density times the axial area.
            // Non-tubular sections stop here.
            double secArea = Mem.GetAxialArea();
            double totalWeight = GMat.WeightDensity * secArea;
            if (Mem.SecType != SecPro.TUBE_TYPE) return totalWeight;

            SecTube tb = Mem.Tube;
            if (Mem.IsFlooded() && GMat.FluidDensity > 0)
            {
                double insideDiam = tb.OutsideDiameter - 2.0 * tb.WallThickness;
                // Flooded tubes add fluid over the inside area. Example: OD 1.0 and wall 0.05 give
                // an inside diameter of 0.9 and an area of about 0.636, so a fluid density of 64
                // adds about 40.7 per unit length.
                totalWeight += GMat.FluidDensity * insideDiam * insideDiam * Math.PI / 4.0;
            }

            // Marine growth adds the annulus between the grown and bare diameters, only when the
            // grown diameter is larger.
            if (tb.WallThickness > 0 && WDIAM > tb.OutsideDiameter)
            {
                double marineArea = Math.PI / 4.0 * (WDIAM * WDIAM - tb.OutsideDiameter * tb.OutsideDiameter);
                double marineGrowthDensity = GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY, 0);
                totalWeight += (marineGrowthDensity * marineArea);
            }
            return totalWeight;
        }
        public static MatMarshallStrut GetMSDefaultForTubular(double SLEN, double kLargest, SecTube tube, double Fyt, double youngsModulus, double XMI)
        {
            // Same as the overload below with curve code 0. PJ, CBUK and FBB receive outputs that
            // are not kept; the other outputs are written straight into the fields of MSS by ref.
            MatMarshallStrut MSS = new MatMarshallStrut();

            int ICCCR = 0;
            double CBUK = 0;
            double FBB = 0;
            double PJ = 0;
            MemberCapacityUtil.GetBucklingCurve(tube.OutsideDiameter, tube.WallThickness, SLEN, Fyt, XMI, youngsModulus,
                kLargest, ICCCR,
                ref MSS.CYIE, ref MSS.TYIE,
                ref MSS.CBUK, ref PJ, ref CBUK, ref FBB,
                ref MSS.TBUK, ref MSS.EBB1, ref MSS.EBB2,
                ref MSS.FEE, ref MSS.FCR);

            return MSS;
        }
        public static MatMarshallStrut GetMSDefaultForTubular(int ICCCR, double SLEN, double kLargest, SecTube tube, double Fyt, double youngsModulus, double XMI)
        {
            // ICCCR picks the buckling curve; GetMarshallStrutDefaultProperties maps the strength
            // options to it.
            MatMarshallStrut MSS = new MatMarshallStrut();

            double CBUK = 0;
            double FBB = 0;
            double PJ = 0;
            MemberCapacityUtil.GetBucklingCurve(tube.OutsideDiameter, tube.WallThickness, SLEN, Fyt, XMI, youngsModulus,
                kLargest, ICCCR,
                ref MSS.CYIE, ref MSS.TYIE,
                ref MSS.CBUK, ref PJ, ref CBUK, ref FBB,
                ref MSS.TBUK, ref MSS.EBB1, ref MSS.EBB2,
                ref MSS.FEE, ref MSS.FCR);

            return MSS;
        }
        public static MatMarshallStrut GetMSDefaultForGeneral(int ICCCR, double RKATIO, double Fyt, double youngsModulus, double XMI, double KLoR, double XMP, double dot)
        {
            // TYIE is preset to Fyt and passed by ref, which is the only way the yield stress
            // reaches SetBucklingCurve here.
            MatMarshallStrut MSS = new MatMarshallStrut();

            MSS.TYIE = Fyt;
            double CBUK = 0;
            double FYX = 0;
            double PJ = 0;
            MemberCapacityUtil.SetBucklingCurve(XMI, RKATIO, ICCCR, KLoR, youngsModulus, XMP,
                ref MSS.CYIE, ref MSS.TYIE,
                ref MSS.CBUK, ref PJ, ref CBUK, ref FYX,
                ref MSS.TBUK, ref MSS.EBB1, ref MSS.EBB2,
                ref MSS.FEE, ref MSS.FCR, dot);

            return MSS;
        }
        public static double GetXMIWave(double SLEN, double HUG, double WMAS, double WDIAM, double CD, double CM, double TWAVE, double ELAVG, double WLEV, double GRAV)
        {
            // D4 is the depth of the member below the still water level WLEV. It is negative above
            // that level.
            double D4 = WLEV - ELAVG;
            // A member above the wave crest (depth plus height below zero) gets no wave moment.
            if (D4 + HUG >= 0)
            {
                // deep water wave length
                double WAVLN = 0.5 * GRAV * TWAVE * TWAVE / Math.PI;

                //WAVE KINEMATICS
                double TEMP = Math.PI * HUG / TWAVE;
                // Deep-water wave length is gT^2/(2π), so g 32.2 and period 10 give about 512.5.
                // Surface velocity is πH/T and acceleration 2π^2H/T^2, so H 20 gives 6.28 and
                // 3.95.
                double VELO = TEMP;
                double ACCX = 2.0 * Math.PI * TEMP / TWAVE;

                // // EXPONENTIAL DECAY
                double DECAY = Math.Exp((-2.0 * Math.PI) / WAVLN * D4);
                // Both decay by exp(-2πD4/L); at D4 51.25 with L 512.5 that factor is about 0.53.
                // A member above still water but under the crest has D4 below 0 and a factor above
                // 1.
                VELO = VELO * DECAY;
                ACCX = ACCX * DECAY;

                // MOMENT
                return (0.5 * WMAS * CD * WDIAM * Math.Pow(VELO, 2) + Math.PI / 4.0 * WMAS * CM * ACCX * WDIAM * WDIAM) * SLEN * SLEN / 12.0;

            }
            return 0.0;
        }
        /// <summary>
        /// Example: HUG 0.2, mass per length 5 and span 30 give 0.2*5*900/12 = 75.
        /// </summary>
        public static double GetXMISeismic(double SLEN, double HUG, double AML)
        {
            // The seismic moment uses the same wL^2/12, with load w = acceleration factor HUG
            // times mass per length.
            return HUG * AML * SLEN * SLEN / 12.0;
        }

        #endregion Calculations

    public ArrayList GetNameArrayList(int secType)
        {
            // Names of members whose SecType equals secType, in the table's name order.
            ArrayList vector = new ArrayList();
            foreach (DrGenericMember gm in GetList().GetValueList())
            {
                if (gm.SecType == secType)
                {
                    vector.Add(gm.Name);
                }
            }
            return vector;
        }

        public static ArrayList GetMemberNameListFromAiscSection(int[] secTypes, IList gmList)
        {
            // selectedOnly and regularTubular are both false, so only AISC members whose loaded
            // section type is in secTypes are named.
            IList mlist = GetMemberSortedList(secTypes, false, false, gmList).GetKeyList();
            ArrayList memNames = new ArrayList();
            foreach (String memName in mlist)
            {
                memNames.Add(memName);
            }
            return memNames;
        }

        public bool HasSelectedMembers()
        {
            // Shows a message and returns false when nothing is selected.
            return (HasSelectedMembers( (CountSelectedList() > 0 ) ) );
        }
        public bool HasSelectedMembers(bool any)
        {
            if ( any ) return true;
            MessageBox.Show("No members are selected for processing.", "Information");
            return false;
        }

		/// <summary>
		/// Returns the latest selected member from member selection
		/// </summary>
		/// <param name="ca"></param>
		/// <returns></returns>
        public static GenericMember GetLatestSelectedMember(CircularArray ca)
		{
			// Returns the first GenericMember in the array that ca.ToArray gives, passing over
			// other kinds of selected objects. Returns null when there is none.
			Object[] objs = (Object[])ca.ToArray();
			foreach(Object obj in objs)
			{
				if(obj is GenericMember)
				{
					return (GenericMember)obj;
				}
			}
			return null;
		}

		/// <summary>
		/// SetBestRedneringOption
		/// 
		/// Set the best data of RenderOption for each member
		/// 
		/// </summary>
        public static void SetBestRedneringOption(IList list)
		{
            // First the distinct end nodes of the given members are gathered. Then, at each such
            // node, every member in the whole table that meets it is counted, not only those in
            // list.
            SortedList nodes = new SortedList();
            foreach (DrGenericMember member in list)
			{
                if (!nodes.Contains(member.NodeI)) nodes.Add(member.NodeI, null);
                if (!nodes.Contains(member.NodeJ)) nodes.Add(member.NodeJ, null);
			}
            SortedList members = new SortedList();
            // The status report steps once per node and is closed at the end.
            FrmStatusReport status = new FrmStatusReport("Setting Rendering Option....", nodes.Count);

            foreach (string node in nodes.GetKeyList())
			{
				status.Next();
				members.Clear();
                foreach (DrGenericMember drMem in List.GetValueList())
				{
					if(node.Equals(drMem.NodeI) || node.Equals(drMem.NodeJ))
					{
						if (!members.Contains(drMem.Name)) members.Add(drMem.Name, drMem);
					}
				}
				// A lone member at a node is rendered at that end. Three or more members leave
				// every option at the node as it was.
				if (members.Count == 1)
				{
					DrGenericMember mDataFirst = (DrGenericMember)members.GetByIndex(0);
					SetRenderOption(mDataFirst, node.Equals(mDataFirst.NodeI));
					// Each change is written back with Replace on DbScreen.GenericMember, which
					// also updates that member's cans.
					DbScreen.GenericMember.Replace(mDataFirst);
				}
				else if (members.Count == 2)
				{
                    DrGenericMember mDataFirst = (DrGenericMember)members.GetByIndex(0);
                    DrGenericMember mDataSecond = (DrGenericMember)members.GetByIndex(1);
					// Example: with largest dimensions 30 and 24, 30 exceeds 28.8, so the first
					// member is rendered at this node. With 30 and 26, neither is.
					double firstDimension = mDataFirst.GetLagestDimension();
                    double secondDimension = mDataSecond.GetLagestDimension();
					// Of two members at a node, only the one more than 1.2 times larger is
					// rendered at that end. Similar sizes render neither.
					if(firstDimension > 1.2 * secondDimension)
					{
						SetRenderOption(mDataFirst, node.Equals(mDataFirst.NodeI));
						DbScreen.GenericMember.Replace(mDataFirst);
					}
					else if((1.2 * firstDimension) < secondDimension)
					{
						SetRenderOption(mDataSecond, node.Equals(mDataSecond.NodeI));
						DbScreen.GenericMember.Replace(mDataSecond);
					}
				}
			}
			status.Exit();
		}
		private static void SetRenderOption(DrGenericMember mem, bool endi)
		{
			// Adds this end to the option: NONE becomes this one end, and the other single end
			// becomes AT_BOTH_ENDS. An option that already covers this end stays as it is.
			if(endi)
			{
				if(mem.RenderOption == DrGenericMember.RenderEnds.NONE)
				{
					mem.RenderOption = DrGenericMember.RenderEnds.AT_I_NODE;
				}
				else if(mem.RenderOption == DrGenericMember.RenderEnds.AT_J_NODE)
				{
					mem.RenderOption = DrGenericMember.RenderEnds.AT_BOTH_ENDS;
				}
			}
			else
			{
				if(mem.RenderOption == DrGenericMember.RenderEnds.NONE)
				{
					mem.RenderOption = DrGenericMember.RenderEnds.AT_J_NODE;
				}
				else if(mem.RenderOption == DrGenericMember.RenderEnds.AT_I_NODE)
				{
					mem.RenderOption = DrGenericMember.RenderEnds.AT_BOTH_ENDS;
				}
			}
		}


        public static string GetOtherNodeName(GenericMember mem, string node1)
        {
            // Returns null when node1 is neither end of the member.
            if (node1.Equals(mem.NodeI))
            {
                return mem.NodeJ;
            }
            if (node1.Equals(mem.NodeJ))
            {
                return mem.NodeI;
            }
            return null;
        }

        public static ArrayList SelectPSASThroughAllSelectedPileHeads()
        {
            ArrayList mems = DbScreen.GenericMember.GetSelectedList();
            ArrayList psElems = new ArrayList();
            // Each selected member is taken as a pile head, and the pile elements found for each
            // are appended. An element reached from two heads therefore appears twice.
            foreach (DrGenericMember member in mems)
            {
                ArrayList pse = SelectPSASThroughPileHead(member);
                psElems.AddRange(pse);
            }
            return psElems;
        }
        public static ArrayList SelectPSASThroughPileHead(DrGenericMember pileHead)
        {
            // The chain below the pile head gives the nodes, ordered from bottom to top by
            // GetNodeFromBottomToTop. Each node's pile elements are collected in that order.
            SortedList nodes = DbNode.GetNodeFromBottomToTop(GetMembersBelow(pileHead));
            ArrayList psElems = new ArrayList();
            foreach (DrNode node in nodes.GetValueList())
            {
                ArrayList pse = DbPileElem.GetPileElemsFromPileNode(node.Name);
                psElems.AddRange(pse);
            }
            return psElems;
        }
 
        public static ArrayList GetMembersBelow(DrGenericMember pileHead)
        {
            ArrayList lowMems = new ArrayList();
            ArrayList lowMemNames = new ArrayList();

            lowMems.Add(pileHead);
            lowMemNames.Add(pileHead.Name);

            Double3D pileHeadEx = pileHead.GetLocal1Dir();

            // The walk starts at the lower node of the pile head and moves along the chain through
            // GetOtherNodeName.
            string nextNodeName = DbNode.GetLowerNode(pileHead).Name;
            ArrayList adjMems = GetConnectedMembers(nextNodeName);
            // The walk continues down while the next node joins more than one member. It takes the
            // largest unvisited member within about 8 degrees of the pile head axis.
            while (adjMems.Count > 1)
            {
                DrGenericMember lowerMem = null;
                foreach (DrGenericMember adjMem in adjMems)
                {
                    if (lowMemNames.Contains(adjMem.Name)) continue;
                    double dot0 = Math.Abs(adjMem.GetLocal1Dir().DotProduct(pileHeadEx));
                    // The absolute cosine must be at least 0.99, so the member may point either
                    // way along the pile axis.
                    if (dot0 < 0.99) continue;

                    if (lowerMem == null)
                    {
                        lowerMem = adjMem;
                        continue;
                    }

                    // choose the largest tubular
                    if (adjMem.GetLagestDimension() > lowerMem.GetLagestDimension())
                    {
                        lowerMem = adjMem;
                    }
                }
                // The walk ends when no aligned, unvisited member meets the node; lowMemNames also
                // keeps it from turning back.
                if (lowerMem == null) break;

                lowMems.Add(lowerMem);
                lowMemNames.Add(lowerMem.Name);
                nextNodeName = GetOtherNodeName(lowerMem, nextNodeName);
                adjMems = GetConnectedMembers(nextNodeName);
            }
            return lowMems;
        }

        public static double GetTributaryLength(string nodeName, double mudline)
		{
            DrNode node = DbNode.GetNode(nodeName);
            ArrayList adjMems = DbGenericMember.GetAdjacentNodes(nodeName);
            // A node with no connected members has no tributary length.
            if (adjMems.Count == 0) return 0.0;

            DrNode node0 = DbNode.GetNode((string)adjMems[0]);
			DrNode node1 = null;
			if(adjMems.Count == 1)
			{
				// With one neighbour, node1 is the node itself, so the length is measured between
				// this node and that neighbour.
				node1 = DbNode.GetNode(nodeName);
			}
			else if(adjMems.Count > 1)
			{
				node1 = DbNode.GetNode((string)adjMems[1]);
				if(adjMems.Count > 2) 
				{
					node1 = DbNode.GetNode((string)adjMems[1]);
					string tmp = StringUtil.GetNameListString(adjMems, ", ");
					MessageUtil.BadData("Pile node " + nodeName + " connected by nodes, " + tmp + ", should not have more than two connected nodes. The first two nodes are used for tributary length calculation but data may not be generated correctly. Please check the modeling around this pile node?");
				}
			}
			// If either node is missing from DbNode, the result is 0.
			if(node0 == null || node1 == null) return 0.0;

            // node0 is made the higher neighbour and node1 the lower one.
            if (node0.PointT.Z < node1.PointT.Z)
			{
				DrNode nd = node0;
				node0 = node1;
				node1 = nd;
			}
			// return 0.0 if above the mudline.
            if (node1.PointT.Z >= mudline) return 0.0;

            // When the upper neighbour has no pile elements, half the distance from this node to
            // the lower neighbour is returned, with no mudline scaling.
            if ( DbPileElem.GetPileElemsFromPileNode(node0.Name).Count == 0 )
			{
				return node.PointT.GetDistanceTo(node1.PointT) / 2.0;
			}


            double z0 = node0.PointT.Z;
            double z1 = node1.PointT.Z;
            // Otherwise half the span between the two neighbours is used.
            double dist = node0.PointT.GetDistanceTo(node1.PointT) / 2.0;
			if(z0 > mudline)
			{
				// When the upper neighbour is above the mudline, the half length is scaled by the
				// part below it. Example: z0=10, z1=-10, mudline 0 gives half.
				dist *= (mudline - z1) / (z0 - z1);
			}
            return dist;
		}

        public static void SelectMembersLinkedToSelectedNodes(SortedList nList, ArrayList undoList)
		{
            foreach (DrGenericMember mem in List.GetValueList())
			{
                // A member with either end in nList is passed once to UpdateQuery with true, and
                // undoList is handed on with it.
                if (nList.ContainsKey(mem.NodeI))
				{
					UpdateQuery(mem, true, undoList);
                } 
                else if (nList.ContainsKey(mem.NodeJ))
				{
					UpdateQuery(mem, true, undoList);
				}
			}
		}

		/// <summary>
		/// Returns the members connected to a node.
		/// </summary>
		/// <param name="nodeName">node for examining</param>
		/// <returns>members keyed by member name</returns>
		public static SortedList GetMembersLinkedToNode(string nodeName)
		{
			// Keyed by member name. nodeName must not be null, since Equals is called on it.
			SortedList members = new SortedList();
            foreach (DrGenericMember mem in List.GetValueList())
            {
                if (nodeName.Equals(mem.NodeI) || nodeName.Equals(mem.NodeJ))
                {
                    members.Add(mem.Name, mem);
                }
            }
            return members;
        }

        /// <summary>
        /// Returns true if the node with nodeName is OK to be used for a node for fatigue analysis.
        /// Otherwise false.
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public static bool IsNodeValidForFatigueAnalysis(string nodeName)
        {
            SortedList members = GetMembersLinkedToNode(nodeName);
            // A node is refused only when exactly two members meet it and one of them is a link.
            // Any other count, including 0, is accepted.
            bool isMajorNode = true;
            if (members.Count == 2)
            {
                isMajorNode = !((DrGenericMember)members.GetByIndex(0)).IsJointLinkMember();
                if (isMajorNode)
                {
                    isMajorNode = !((DrGenericMember)members.GetByIndex(1)).IsJointLinkMember();
                }
            }
            return isMajorNode;
        }

        public static ArrayList SelectDummyMembersSameNode()
        {
            // Maps each slaved node name to its master's name. A node that is not a slave gives
            // null, which drops the member.
            SortedList memEQSs = DbEQSlave.GetEQSlavedNode2MasterNodeNameList();
            ArrayList members = new ArrayList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                string masterName1 = (string)memEQSs[drGenMem.NodeI];
                if (masterName1 == null) continue;
                string masterName2 = (string)memEQSs[drGenMem.NodeJ];
                if (masterName2 == null) continue;
                if (ObjectUtil.Equal(masterName1, masterName2))
                {
                    members.Add(drGenMem);
                }
            }
            return members;
        }

        public static ArrayList GetJointNamesConnectedWithAnyBraceWithFatigueAnalysis()
		{
			ArrayList jointNames = new ArrayList();
            // Collects distinct joints; each end with FatigueCheck set is mapped past a joint link
            // first.
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                if (drGenMem.CanI.FatigueCheck != 0)
                {
                    string jointNameTo = GetValidJointName(drGenMem.NodeI);
                    if (!jointNames.Contains(jointNameTo))
                    {
                        jointNames.Add(jointNameTo);
                    }
                }
                if (drGenMem.CanJ.FatigueCheck != 0)
                {
                    string jointNameTo = GetValidJointName(drGenMem.NodeJ);
                    if (!jointNames.Contains(jointNameTo))
                    {
                        jointNames.Add(jointNameTo);
                    }
                }
            }
            return jointNames;
        }
        private static string GetValidJointName(string nodeName)
        {
            ArrayList connectedMembers = GetMembersConnectedTo(nodeName);
            // Same rule as GetMemberEndJointNameBySkippingItsJointFlexibleMember, using the
            // name-ordered member list. With exactly two members, the one that is a link (member 0
            // is tested first) decides the far node.
            if (connectedMembers.Count==2)
            {
                DrGenericMember drGenericMember = (DrGenericMember)connectedMembers[0];
                if (! drGenericMember.IsJointLinkMember())
                   drGenericMember = (DrGenericMember)connectedMembers[1];
                if (drGenericMember.IsJointLinkMember())
                    if (drGenericMember.NodeI.Equals(nodeName))
                    {
                        nodeName = drGenericMember.NodeJ;
                    }
                    else
                    {
                        nodeName = drGenericMember.NodeI;
                    }
            
			}
			return nodeName;
		}

        public static SortedList GetSeaStar2CapNames()
        {
            SortedList names = new SortedList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                // Members without a group are left out.
                DrGroup drGroup = DbGroup.GetGroup(drGenMem.Name);
                if (drGroup != null)
                {
                    // The key is the group sequence number, a dash and the ObjectNumber, for
                    // example "3-17", mapped to the member name. A repeated key would make Add
                    // throw.
                    names.Add(drGroup.SequenceNumber.ToString() + "-" + drGenMem.ObjectNumber.ToString(), drGenMem.Name);
                }
            }
            return names;
        }
		public static void ConvertSeaPostFilesToText()
		{
			int maxLoadStepNo = LoadCaseUtil.GetMaxLoadStep();
			// A negative maximum load step means there are no results to convert.
			if (maxLoadStepNo < 0) return;
			
            SortedList seaStar2CapNames = GetSeaStar2CapNames();

			string lcPath = LoadCaseUtil.GetLoadCaseFullName();
            string capUnitSystem = GS.GetString(CapPropList.UNIT_SYSTEM);
            // The unit system named in the project properties is passed on to the conversion.
            UnitSystem unitSys = new UnitSystem(capUnitSystem);


            SeaPostFiles.ConvertSeaPostFilesToText(lcPath, maxLoadStepNo,
            seaStar2CapNames, unitSys);
        }

		/// <summary>
		/// Split Aisc Tubes into Tubular members by the data in selected members.
		/// </summary>
		/// <param name="mList">List of member contains AISC Double Tubes</param>
		public int SplitTubes(IList mList)
		{
			FrmStatusReport status = null;
			// A status box is shown only for more than ten members.
			if(mList.Count > 10) status = new FrmStatusReport("Splitting selected Members with AISC Double Tubes into Tubular Members ...", mList.Count);
			int splitNumber = 0;
			foreach(DrGenericMember mem in mList)
			{
				if(status != null) status.Next();
				// Only AISC members whose expanded section is a double tube are split; all others
				// are left as they are.
				if(mem.SecType != SecPro.AISC_TYPE) continue;
				SecAISC sec = mem.GetAiscExpandedAtMidPoint();
				if(sec == null || sec.SecType != SecPro.AISC_DOUBLE_TUBES_TYPE) continue;
				SecDoubleTubes tmp = (SecDoubleTubes)sec;
				// The copy becomes the inner tube under a fresh name from GetNewName on the name
				// plus "B". Its hydrodynamic coefficients are made local and reset to defaults,
				// and its marine growth is zeroed.
				DrGenericMember member0 = new DrGenericMember(mem);
				member0.Name = DbScreen.GenericMember.GetNewName(mem.Name + "B");
				member0.SecType = SecPro.TUBE_TYPE;
				member0.Tube = new SecTube(tmp.GetInsideTube());
				member0.IsDragCLocal = true;
				member0.IsDragTCLocal = true;
				member0.IsInertiaCLocal = true;
				member0.IsAddedMassCLocal = true;
				member0.WaveCoeffs.SetDefaults();
				member0.IsMarineGrowthLocal = true;
				member0.MarineGrowth = 0.0;
                // The original becomes the outer tube only after the inner member was added, so a
                // failed add leaves the original unchanged. InnerPipeDiam records the outer tube's
                // internal diameter.
                if (DbScreen.GenericMember.Add(member0))
                {
                    splitNumber++;
					mem.SecType = SecPro.TUBE_TYPE;
					mem.Tube = new SecTube(tmp.GetOutsideTube());
					mem.InnerPipeDiam = mem.Tube.InternalDiameter;
					DbScreen.GenericMember.Replace(mem);
				}
            }

			if(status != null) status.Exit();
			return splitNumber;
		}

        public void SplitSelectedMembersIntoSegmentsByMiddleNodes(Undo undo, bool extraNode)
        {
            ArrayList mList = DbScreen.GenericMember.GetSelectedList();
            Int2D msg = DbScreen.GenericMember.SplitIntoSegmentsByMiddleNodes(mList, undo, extraNode);
            // X counts members split and Y the segments written. No message is shown when nothing
            // was split.
            if (msg.X > 1)
            {
                MessageBox.Show(msg.X.ToString() + " members have been splitted into " + msg.Y.ToString() + " members through their middle nodes.");
            }
            else if (msg.X > 0)
            {
                MessageBox.Show(" One member has been splitted into " + msg.Y.ToString() + " members.");
            }
        }

        public void SplitSelectedMembersIntoXBraces(IList mList, Undo undo, bool extraNode, bool IsMsg)
        {
            Int3D msg = DbScreen.GenericMember.SplitIntoXBraces(mList, undo, extraNode);
            string msgBox = "";
            // X counts new nodes, Y new members and Z shortened originals, so Y+Z is the number of
            // members the split ones became.
            if (!msg.IsAllZeros())
            {
                if (msg.X == 1)
                {
                    msgBox = msg.X.ToString() + " new node is addeded. ";
                }
                else
                {
                    msgBox = msg.X.ToString() + " new nodes are addeded. ";
                }
                msgBox += msg.Y.ToString() + " members are splitted into " + (msg.Y + msg.Z).ToString() + " members.";
            }
            else
            {
                msgBox = " No members need to be splitted into X Braces.";
            }
            if (IsMsg)
            {
                MessageBox.Show(msgBox);
            }
        }

        private SortedList RemoveNodesTooClose(SortedList middleNodes, double diffMin)
        {
            if (middleNodes.Count < 2) return middleNodes;
            SortedList tempList = new SortedList();

            double currLen = (double)middleNodes.GetKey(0);
            DrNode currNode = (DrNode)middleNodes.GetByIndex(0);
            tempList.Add(currLen, currNode);

            DrEQSlave currSlave = DbEQSlave.GetEQWithThisSlavedNode(currNode.Name);

            double nextLen = -1.0;
            DrNode nextNode = null;
            for (int inx = 1; inx < middleNodes.Count; inx++)
            {
                nextLen = (double)middleNodes.GetKey(inx);
                nextNode = (DrNode)middleNodes.GetByIndex(inx);
                DrEQSlave nextSlave = DbEQSlave.GetEQWithThisSlavedNode(nextNode.Name);

                // Example: keys 2.0, 2.3 and 5.0 with diffMin 0.5. 2.3 is close to 2.0 and
                // replaces it, unless 2.3 is a slave and 2.0 is not; 5.0 is far away and kept.
                // Each test is against the node currently kept, not the first of a run.
                if (Math.Abs(nextLen - currLen) <= diffMin)
                {
                    // Of two close nodes, the later one replaces the kept one unless the later one
                    // is an EQ slave and the kept one is not. This way a node that is not a slave
                    // is kept.
                    if (nextSlave == null || currSlave != null)
                    {
                        tempList.Remove(currLen);
                        currLen = nextLen;
                        currNode = nextNode;
                        currSlave = nextSlave;
                        tempList.Add(currLen, currNode);
                    }
                }
                else
                {
                    currLen = nextLen;
                    currNode = nextNode;
                    currSlave = nextSlave;
                    tempList.Add(currLen, currNode);
                }
            }

            return tempList;
        }

        public Int2D SplitIntoSegmentsByMiddleNodes(IList mList, Undo undo, bool extraNode)
        {
            FrmStatusReport status = null;
            // A status box is shown only for more than ten members.
            if (mList.Count > 10) status = new FrmStatusReport("Splitting selected members into multiple segments by their middle nodes ...", mList.Count);

            Int2D nuOfNewNodesMembers = new Int2D();// node then member

            SortedList middleNodes = new SortedList();
            int nuNodeStart = 1;
            foreach (DrGenericMember mem in mList)
            {
                if (status != null) status.Next();

                Double3D nodeDir = mem.GetLocal1Dir();
                Double3D nodeILocation = mem.EndILocation();
                double member1TrueLen = mem.GetMemberTrueLength();

                middleNodes.Clear();

                // Half the largest dimension is the search radius around the member axis.
                double memberRadius = mem.GetLagestDimension(false) / 2.0;
                // A zero radius (no size) falls back to 0.1 so the search tube and the too-close
                // merge still have some width.
                if (memberRadius <= 0.0) memberRadius = 0.1;

                // A member no longer than its radius is not searched.
                if (member1TrueLen <= memberRadius) continue;

                double memberRadiusSq = memberRadius * memberRadius;

                foreach (DrNode node in DbNode.List.GetValueList())
                {
                    Double3D vectorNodeI2node = node.PointT - nodeILocation;
                    double projNodeI2node = vectorNodeI2node.DotProduct(nodeDir);
                    // Only nodes whose projection falls strictly between the ends of the member
                    // are considered for splitting.
                    if (projNodeI2node <= 0.0 || projNodeI2node >= member1TrueLen) continue;
                    double projNodeI2NodeSq = projNodeI2node * projNodeI2node;
                    // The squared distance from the node to the axis is |v|^2 minus the squared
                    // projection. Example: v (3,4,0) on axis (1,0,0) gives 25 - 9 = 16, a distance
                    // of 4.
                    double vectorNodeI2nodeLenSq = vectorNodeI2node.DotProduct(vectorNodeI2node);
                    // two reasons: 1) avoid the ends; 2) combine data into the ends should be usefull.
                    if (projNodeI2node > 0.1 && member1TrueLen - projNodeI2node > 0.1 
                        && vectorNodeI2nodeLenSq - projNodeI2NodeSq < memberRadiusSq 
                        && !middleNodes.Contains(projNodeI2node))
                    {
                        // A node at exactly the same projection as one already found is dropped.
                        middleNodes.Add(projNodeI2node, node);
                    }
                }

                if (middleNodes.Count == 0) continue;

                // Nodes closer together along the axis than one radius are merged into one, so
                // very short segments are not made.
                middleNodes = RemoveNodesTooClose(middleNodes, memberRadius);

                // X counts members that get split; Y counts every segment added plus the shortened
                // original.
                nuOfNewNodesMembers.X++;
                string memName = mem.Name;
                string nodeSaved = mem.NodeI;
                DrGenericMember preMember = mem;
                string preNode = nodeSaved;
                // newNameInx numbers the segments in order along the member.
                int newNameInx = 0;
                foreach (double lenxDir in middleNodes.GetKeyList())
                {
                    newNameInx++;
                    DrNode nodeNext = (DrNode)middleNodes[lenxDir];
                    if (extraNode)
                    {
                        DrNode nodeTmp = nodeNext;
                        nodeNext = new DrNode(nodeNext);
                        // GetNextNewNodeNumber is given the last number used. Its result names the
                        // extra node and seeds the next search.
                        nuNodeStart = DbNode.GetNextNewNodeNumber(nuNodeStart);
                        nodeNext.Name = nuNodeStart.ToString();
                        // The extra node is placed exactly on the member axis at the projected
                        // length. It is then tied by an EQ slave to the off-axis node it stands
                        // for.
                        nodeNext.PointT = nodeDir * lenxDir + nodeILocation;

                        if (DbScreen.Node.Add(nodeNext))
                        {
                            if (undo != null) undo.Delete(new DrNode(DbScreen.Node.Node));
                            DbScreen.EQSlave.AddEQSlave(nodeNext.Name, nodeTmp.Name, 0);
                            if (undo != null) undo.Delete(new DrEQSlave(DbScreen.EQSlave.EQSlave));
                        }
                        else
                        {
                            // If the extra node cannot be added, the split falls back to the
                            // original middle node.
                            nodeNext = (DrNode)middleNodes[lenxDir];
                        }
                    }

                    // Each segment is copied from the one before, so all segments keep the
                    // original's properties.
                    DrGenericMember memberNext = new DrGenericMember(preMember);

                    memberNext.Name = memName + newNameInx.ToString();
                    // Segment names are the original name plus a counter. The counter is raised
                    // until the name is free, so names of existing members are skipped.
                    while (DbScreen.GenericMember.Contains(memberNext.Name))
                    {
                        newNameInx++;
                        memberNext.Name = memName + newNameInx.ToString();
                    }

                    memberNext.NodeI = preNode;
                    memberNext.NodeJ = nodeNext.Name;

                    // If Add fails, preNode still moves on, so the next segment starts at this
                    // node anyway.
                    if (DbScreen.GenericMember.Add(memberNext)) 
                    {
                        nuOfNewNodesMembers.Y++;
                        if (undo != null) undo.Delete(memberNext);
                    }

                    preNode = memberNext.NodeJ;
                    preMember = memberNext;
                }

                // The copy is taken before NodeI changes, so undo gets the original span.
                DrGenericMember memberSaved = new DrGenericMember(mem);
                // The original member keeps its name and becomes the last segment, from the last
                // middle node to its old J end. Member loads and references on the name stay with
                // it.
                mem.NodeI = preNode;
                if (DbScreen.GenericMember.Replace(mem)) 
                {
                    nuOfNewNodesMembers.Y++;
                    if (undo != null) undo.Replace(memberSaved);
                }
            }
            if (status != null) status.Exit();
            return nuOfNewNodesMembers;
        }

        public Int3D SplitIntoXBraces(IList mList, Undo undo, bool extraNode)
        {
            FrmStatusReport status = null;
            if (mList.Count > 10) status = new FrmStatusReport("Splitting selected members into X braces through points intersected with other selected braces ...", mList.Count);

            Int3D nuOfNewNodesMembers = new Int3D();// node then member

            // Every member to split is listed by name. Add throws if mList repeats a name.
            SortedList braceMembers = new SortedList();
            foreach (DrGenericMember mem in mList)
            {
                braceMembers.Add(mem.Name, mem);
            }

            ArrayList ignoreSelections = new ArrayList();

            int nuNodeStart = 1;
            foreach (DrGenericMember mem in mList)
            {
                if (status != null) status.Next();
                // A member already split as the "other" brace has been taken out of braceMembers.
                // It is not split again as a primary here.
                if (braceMembers.Contains(mem.Name))
                {
                    // The member is removed before the inner loop, so it is never paired with
                    // itself and each pair is tested only once.
                    braceMembers.Remove(mem.Name);

                    Double3D nodeILocation = mem.EndILocation();
                    Double3D nodeJLocation = mem.EndJLocation();

                    Double3D direction = nodeJLocation - nodeILocation;
                    double memberHalfLen = mem.GetMemberTrueLength() / 2.0;
                    double memberRadius = mem.GetLagestDimension(false) / 2.0;
                    if (memberRadius <= 0.0) memberRadius = 0.1;

                    // A member whose half length is within its radius is not split.
                    if (memberHalfLen <= memberRadius) continue;

                    // The crossing tolerance is half the radius.
                    double diffMin = memberRadius / 2.0;

                    ignoreSelections.Clear();
                    foreach (DrGenericMember memO in braceMembers.GetValueList())
                    {
                        Double3D nodeIOther = memO.EndILocation();
                        double dsI = nodeILocation.GetDistanceTo(nodeIOther);
                        if (dsI < memberRadius) continue;

                        Double3D nodeJOther = memO.EndJLocation();
                        double dsJ = nodeJLocation.GetDistanceTo(nodeJOther);
                        if (dsJ < memberRadius) continue;

                        // ratio becomes the fraction dsI/(dsI+dsJ) along each member. Example: dsI
                        // 6 and dsJ 4 give 4/6, then 1/(1+0.667) = 0.6, so both members are
                        // sampled 60% of the way from I.
                        double ratio = dsJ / dsI;
                        ratio = 1.0 / (1.0 + ratio);// a point along the direction (0-ILoc, 1-JLoc)

                        Double3D newPointI = direction * ratio + nodeILocation;

                        Double3D directionOther = nodeJOther - nodeIOther;
                        Double3D newPointOther = directionOther * ratio + nodeIOther;
                        double distXToBoth = newPointI.GetDistanceTo(newPointOther);
                        // Both members are sampled at the same fraction of their length. If those
                        // two points are within half the radius of each other, the members are
                        // taken to cross.
                        if (distXToBoth > diffMin) continue;// give a little bit room for skew braces

                        DrNode nodeNext = new DrNode();
                        bool newNode = true;
                        if (extraNode)
                        {
                            // With extraNode, this node sits on mem at its sample point, and
                            // nContinue below sits on memO at its own.
                            nodeNext.PointT = newPointI;
                        }
                        else
                        {
                            // Without an extra node, the crossing point is the midpoint of the two
                            // sample points. An existing node within one radius of it is reused
                            // instead.
                            nodeNext.PointT = (newPointI + newPointOther) / 2.0;
                            DrNode nearNode = DbScreen.Node.GetNearestNode(nodeNext.PointT);
                            if (nearNode != null)
                            {
                                double nearNodeDist = nearNode.PointT.GetDistanceTo(nodeNext.PointT);
                                if (nearNodeDist < memberRadius)
                                {
                                    nodeNext = nearNode;
                                    newNode = false;
                                }
                            }
                        }
                        // Without extraNode, both members are split at the same node.
                        DrNode nContinue = nodeNext;
                        if (extraNode)
                        {
                            nContinue = new DrNode(nodeNext);

                            nuNodeStart = DbNode.GetNextNewNodeNumber(nuNodeStart);
                            nContinue.Name = nuNodeStart.ToString();
                            nContinue.PointT = newPointOther;
                            if (!DbScreen.Node.Add(nContinue))
                            {
                                // If a node add fails, the method returns at once with the counts
                                // so far. Members already split stay split and are still recorded
                                // in undo.
                                return nuOfNewNodesMembers;
                            }
                            nuOfNewNodesMembers.X++;
                            if (undo != null) undo.Delete(new DrNode(DbScreen.Node.Node));
                        }
                        if (newNode)
                        {
                            nuNodeStart = DbNode.GetNextNewNodeNumber(nuNodeStart);
                            nodeNext.Name = nuNodeStart.ToString();
                            if (!DbScreen.Node.Add(nodeNext))
                            {
                                return nuOfNewNodesMembers;
                            }
                            nuOfNewNodesMembers.X++;
                            if (undo != null) undo.Delete(new DrNode(DbScreen.Node.Node));
                        }

                        SplitMemberIntoXBraces(mem, nodeNext, undo, nuOfNewNodesMembers);
                        SplitMemberIntoXBraces(memO, nContinue, undo, nuOfNewNodesMembers);

                        if (extraNode)
                        {
                            // With extraNode, the two coincident crossing nodes are kept separate
                            // and tied by an EQ slave, so the braces stay unconnected in the
                            // model.
                            DbScreen.EQSlave.AddEQSlave(nContinue.Name, nodeNext.Name, 1);
                            if (undo != null) undo.Delete(new DrEQSlave(DbScreen.EQSlave.EQSlave));
                        }
                        // memO has now been split. After the inner loop it is taken out of
                        // braceMembers so it is not split again; removal waits because
                        // braceMembers is being walked.
                        ignoreSelections.Add(memO.Name);
                    }
                    foreach (Object objectName in ignoreSelections)
                    {
                        string memberName1 = (string)objectName;
                        braceMembers.Remove(memberName1);
                    }
                }
            }
            if (status != null) status.Exit();
            return nuOfNewNodesMembers;
        }

        private void SplitMemberIntoXBraces(DrGenericMember mem, DrNode nodeMid, Undo undo, Int3D nuOfNewNodesMembers)
        {
            double memberTrueLength = mem.GetMemberTrueLength();
            // Zero unbraced lengths are filled with the full length before copying. This way both
            // halves keep the original member's buckling length rather than their own shorter
            // length.
            if (mem.UnbracedLengthY == 0.0) mem.UnbracedLengthY = memberTrueLength;
            if (mem.UnbracedLengthZ == 0.0) mem.UnbracedLengthZ = memberTrueLength;

            // The copy is made after the unbraced lengths are filled, so memberJ carries them too.
            DrGenericMember memberJ = new DrGenericMember(mem);
            memberJ.Name = DbScreen.GenericMember.GetNextName(mem.Name);
            memberJ.NodeI = nodeMid.Name;
            memberJ.NodeJ = mem.NodeJ;


            // If the split node is the same as the member's own end, no new member is made. This
            // avoids a zero-length member.
            if (!memberJ.NodeI.Equals(memberJ.NodeJ))
            {
                if (DbScreen.GenericMember.Add(memberJ))
                {
                    nuOfNewNodesMembers.Y++;
                    if (undo != null) undo.Delete(memberJ);
                }
            }

            DrGenericMember colMember = new DrGenericMember(mem);
            // The original member is shortened to end at the split node. memberJ takes the old J
            // end, so the two together cover the old span.
            mem.NodeJ = nodeMid.Name;
            if (!mem.NodeI.Equals(mem.NodeJ))
            {
                if (DbScreen.GenericMember.Replace(mem))
                {
                    nuOfNewNodesMembers.Z++;
                    if (undo != null) undo.Replace(colMember);
                }
            }
        }

        /// <summary>
        /// Returns the lists of members connected to each node, keyed by node name.
        /// </summary>
        /// <returns></returns>
        public static SortedList GetNodesToMembers()
        {
            // Same map as GetNodeToMembersList, built through AddNodesToMembers.
            SortedList node2members = new SortedList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                AddNodesToMembers(node2members, drGenMem, drGenMem.NodeI);
                AddNodesToMembers(node2members, drGenMem, drGenMem.NodeJ);
            }
            return node2members;
        }

        public static void AddNodesToMembers(SortedList nodes2MemberList, DrGenericMember member, string nodeName)
        {
            // The indexer returns null for a new node, which starts its list.
            ArrayList nodeOfMembers1 = (ArrayList)nodes2MemberList[nodeName];
            if (nodeOfMembers1 != null)
            {
                nodeOfMembers1.Add(member);
            }
            else
            {
                nodeOfMembers1 = new ArrayList();
                nodeOfMembers1.Add(member);
                nodes2MemberList.Add(nodeName, nodeOfMembers1);
            }
        }

		public int Select(string parameterLabel, int value1, bool selectUnmatched)
		{
            StringIntPair prop = GetLabelAndType(parameterLabel, value1);
            int iType = prop.Val;
            // A label that GetLabelAndType does not know gives type -2, returned as it is.
            if (iType < 0) return -2;

            int numOfSelection = 0;
            foreach (DrGenericMember mem in GetList().GetValueList())
			{
				// Members already selected are never cleared, so repeated calls only add to the
				// selection. The return value is the number newly selected.
				if(mem.QuerySelected) continue;// has been selected, next loop
                bool isMatched = mem.IsMatched(iType, value1);
                // With selectUnmatched the test is inverted, and the members that do not match are
                // the ones selected.
                if (isMatched != selectUnmatched)
                {
                    mem.QuerySelected = true;
                    numOfSelection++;
                }
			}
			DbScreen.NewDraw_Default();
			return numOfSelection;
		}

		/// <summary>
		/// Keeps or removes the selected members that match the parameter value.
		/// </summary>
		/// <param name="parameterLabel">label of parameter type</param>
		/// <param name="value1">index or identifier</param>
		/// <returns>total number of members processed</returns>
		public int SelectFromSelections(string parameterLabel, int value1, int cmbAction)
		{
            StringIntPair prop = GetLabelAndType(parameterLabel, value1);
            int iType = prop.Val;
            if (iType < 0) return -2;

            int numOfSelection = 0;
            // Works only on the current selection. With KEEP, matching members stay selected and
            // the rest are dropped; otherwise matching ones are dropped. The count is every
            // selected member visited.
            foreach (DrGenericMember mem in GetSelectedList())
			{
				bool matched = mem.IsMatched(iType, value1);
                if (cmbAction == CapGrpInputDialog.KEEP)
                {
                    mem.QuerySelected = matched;
                }
                else
                {
                    mem.QuerySelected = !matched;
                }
                numOfSelection++;
            }
			DbScreen.NewDraw_Default();
			return numOfSelection;
		}

		/// <summary>
		/// Sets the visibility of the members that match the parameter value.
		/// </summary>
		/// <param name="parameterLabel">certain set label</param>
		/// <returns>total number of members to be hidden</returns>
		public int Hide(string parameterLabel, int value1, bool visible)
		{
            StringIntPair prop = GetLabelAndType(parameterLabel, value1);
            int iType = prop.Val;
            if (iType < 0) return -2;

            int numOfMembers = 0;
            foreach (DrGenericMember mem in GetList().GetValueList())
			{
                // Matched members get the given visibility, and only they are counted. A redraw
                // follows only when at least one member matched.
                if (mem.IsMatched(iType, value1))
                {
                    mem.Visible = visible;
                    numOfMembers++;
                }
			}
            if (numOfMembers > 0) DbScreen.NewDraw();
			return numOfMembers;
		}

        public static StringIntPair GetLabelAndType(string parameterLabel, int value1)
        {
            // Maps the three known labels to types 0, 1 and 2, with typeString naming value1's
            // choice; a value outside a label's list keeps "Default". Any other label shows a
            // message and gives -2.
            int iType = 0;
            string typeString = "Default";
            if (parameterLabel.Equals("Section Type"))
            {
                iType = 0;
                if (value1 == 0) { typeString = "Tubular Member"; }
                else if (value1 == 1) { typeString = "AISC Section"; }
                else if (value1 == 2) { typeString = "General Section"; }
            }
            else if (parameterLabel.Equals("End Release"))
            {
                iType = 1;
                if (value1 == 0) { typeString = "Both Ends to Fully Restraint (No Release)"; }
                else if (value1 == 1) { typeString = "Both Ends to Partial/No (Moment) Restraint"; }
                else if (value1 == 2) { typeString = "Both Ends to Fully Pinned (w/ Torsion Release)"; }
                else if (value1 == 3) { typeString = "I End to Fully Pinned & J End Partially/No Restraint"; }
                else if (value1 == 4) { typeString = "I End to Partial/No Restraint & J End Fully Pinned"; }
                else if (value1 == 5) { typeString = "I End to Fully Release (like a cantilever)"; }
                else if (value1 == 6) { typeString = "J End to Fully Release (like a cantilever)"; }
                else if (value1 == 7) { typeString = "I End to Partial/No Restraint (w/o Torsion Release)"; }
                else if (value1 == 8) { typeString = "J End to Partial/No Restraint (w/o torsion Release)"; }
                else if (value1 == 9) { typeString = "I End to Fully Pinned (w/ Torsion Release)"; }
                else if (value1 == 10) { typeString = "J End to Fully Pinned (w/ Torsion Release)"; }
                else if (value1 == 11) { typeString = "No Axial Force"; }
            }
            else if (parameterLabel.Equals("Unbraced Length"))
            {
                iType = 2;
                if (value1 == 0) { typeString = "L22 = 0.0"; }
                else if (value1 == 1) { typeString = "L33 = 0.0"; }
                else if (value1 == 2) { typeString = "L22 > 0.0"; }
                else if (value1 == 3) { typeString = "L33 > 0.0"; }
            }
            else
            {
                MessageBox.Show("Option '" + parameterLabel + "' is not yet implemented.");
                iType = -2;
            }
            return new StringIntPair(typeString, iType);
        }
		/// <summary>
		/// Update pararmeter value for a list of members
		/// </summary>
		/// <param name="members">members to be updated</param>
		/// <param name="parameterLabel">update option actually</param>
		/// <param name="value1">index of selection to be applied</param>
		/// <returns>number of total members to be updated</returns>
		public int Update(ArrayList members, String parameterLabel, int value1)
		{
			// Returns 0 for an empty list, -2 for an unknown label, -1 when IsGoodToReplace
			// declines, and otherwise the number of members updated.
			if(members.Count == 0)
			{
				MessageBox.Show("No members are selected for the update.");
				return 0;
			}

            StringIntPair prop = GetLabelAndType(parameterLabel, value1);
            if (prop.Val < 0 ) return -2;

			if(!DbListHasName.IsGoodToReplace(parameterLabel, prop.Name, GetSelectedListName(members)))return -1;
            return Update(members, prop.Val, value1);
        }

        /// <summary>
        /// Update pararmeter value for a list of members
        /// </summary>
        /// <param name="members">members to be updated</param>
        /// <param name="parameterType">parameterType to be applied</param>
        /// <param name="value1">index of selection to be applied</param>
        /// <returns>number of total members to be updated</returns>
        public int Update(ArrayList members, int parameterType, int value1)
        {
            ArrayList update = new ArrayList();
            ArrayList notUpdated = new ArrayList();
            // All changes made by this call go into one undo list, opened here and closed after
            // the loop.
            DbScreen.UndoProj.InitializeCurrentList("Update Member List");
            foreach (DrGenericMember mem in members)
            {
                DrGenericMember drGenMem0 = new DrGenericMember(mem);
                // A result below 0 lists the member as not updated. A result of 0 neither replaces
                // nor lists it, and a result above 0 replaces it.
                double retLoc = mem.Update(parameterType, value1);
                if (retLoc < 0.0)
                {
                    notUpdated.Add(mem);
                    continue;
                }
                else if (retLoc > 0.0)
                {
                    // Cans held in the record are converted into the cans store before the replace
                    // writes them.
                    dbMemberCan.ConvertMemberCansToList(mem);
                    if (Replace(mem))
                    {
                        // The copy made before mem.Update goes to undo only when the replace
                        // succeeded.
                        DbScreen.UndoProj.Replace(drGenMem0);
                        update.Add(mem);
                    }
                    else
                    {
                        notUpdated.Add(mem);
                    }
                }
            }
            DbScreen.UndoProj.AddToUndoList();
            ShowMessage(notUpdated, update);
            return update.Count;
        }


        /// <summary>
        /// UpdateToDummyMaterial
        /// 
        /// Updating material of members in the arraylist from what has is now to the Dummy Material.
        /// If the Dummy Material is not found in the project, it will be created.
        /// from steel to dummy steel
        /// </summary>
        /// <param name="members">selected members</param>
        /// <param name="undo"></param>
        /// <returns></returns>
        public ArrayList UpdateToDummyMaterial(ArrayList members, Undo undo)
        {
            int n = members.Count;
            // An empty list returns null without asking.
            if (n == 0) return null;
            if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to update the materials of " + n.ToString() + " selected members to Dummy ones?")))
            {
                return null;
            }
            bool notHaveStored = true;
            ArrayList successf = new ArrayList();
            foreach (DrGenericMember member in members)
            {
                // Members already on a dummy material, or whose material is not found, are
                // skipped.
                if (member.MaterialName.EndsWith(MatDummyName)) continue;

                DrGenericMaterial orgMat = DbScreen.GenMat.GetMaterial(member.MaterialName);
                if (orgMat == null) continue;

                // Example: material "A36" gets "A36_Dummy", and with E 29000000 the dummy has 29.
                // An existing dummy of that name is reused as it is.
                string dummyMatName = orgMat.Name + MatDummyName;
                DrGenericMaterial dummyMat = DbScreen.GenMat.GetMaterial(dummyMatName);
                if (dummyMat == null)
                {
                    dummyMat = new DrGenericMaterial(orgMat);
                    dummyMat.Name = dummyMatName;
                    // The dummy material is a copy with Young's modulus divided by 1e6, named with
                    // the "_Dummy" suffix.
                    dummyMat.YoungsModulus /= 1000000;
                    if (DbScreen.GenMat.Add(dummyMat))
                    {
                        dummyMat = DbScreen.GenMat.GenericMaterial;// lock it right away.
                    }
                    else
                    {
                        dummyMat = null;
                    }
                }
                if (dummyMat != null)
                {
                    DrGenericMember drGenMem0 = new DrGenericMember(member);
                    member.MaterialName = dummyMat.Name;
                    if (Replace(member))
                    {
                        if (undo != null)
                        {
                            // The undo list is opened on the first success only, so a call that
                            // changes nothing leaves no empty undo step.
                            if (notHaveStored)
                            {
                                undo.InitializeCurrentList("Update Members to Dummy Material");
                                notHaveStored = false;
                            }
                            undo.Replace(drGenMem0);
                        }
                        successf.Add(member.Name);
                    }
                }
            }
            // The undo list is closed only when something changed.
            if (undo != null && successf.Count > 0) undo.AddToUndoList();
            if (successf.Count > 0)
            {
                MessageBox.Show("Updated are the following " + successf.Count.ToString() + " members: " + VectorUtil.ToDisplayString(successf));
            }
            return successf;
        }

    public ArrayList RestoreFromDummyMaterial(ArrayList members, Undo undo)
        {
            int n = members.Count;
            if (n == 0) return null;
            if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to restore to the original materials of " + n.ToString() + " selected members from Dummy ones?")))
            {
                return null;
            }
            bool notHaveStored = true;
            ArrayList successf = new ArrayList();
            foreach (DrGenericMember member in members)
            {
                // Only members on a dummy material are restored.
                if (!member.MaterialName.EndsWith(MatDummyName)) continue;

                DrGenericMaterial orgMat = DbScreen.GenMat.GetMaterial(member.MaterialName);
                if (orgMat == null) continue;

                // The original name is everything before "_Dummy". If that material no longer
                // exists it is rebuilt with E times 1e6.
                string dummyMatName = orgMat.Name.Substring(0, orgMat.Name.IndexOf(MatDummyName));
                // Example: "A36_Dummy" gives "A36". The cut is at the first "_Dummy", so a name
                // holding that text twice is cut at the earlier one.
                DrGenericMaterial dummyMat = DbScreen.GenMat.GetMaterial(dummyMatName);
                if (dummyMat == null)
                {
                    dummyMat = new DrGenericMaterial(orgMat);
                    dummyMat.Name = dummyMatName;
                    dummyMat.YoungsModulus *= 1000000;
                    if (DbScreen.GenMat.Add(dummyMat))
                    {
                        dummyMat = DbScreen.GenMat.GenericMaterial;// lock it right away.
                    }
                    else
                    {
                        dummyMat = null;
                    }
                }
                if (dummyMat != null)
                {
                    DrGenericMember drGenMem0 = new DrGenericMember(member);
                    member.MaterialName = dummyMat.Name;
                    if (Replace(member))
                    {
                        if (undo != null)
                        {
                            if (notHaveStored)
                            {
                                undo.InitializeCurrentList("Restore Members from Dummy Material");
                                notHaveStored = false;
                            }
                            undo.Replace(drGenMem0);
                        }
                        successf.Add(member.Name);
                    }
                }
            }
            if (undo != null && successf.Count > 0) undo.AddToUndoList();
            if (successf.Count > 0)
            {
                MessageBox.Show("Updated are the following " + successf.Count.ToString() + " members: " + VectorUtil.ToDisplayString(successf));
            }
            return successf;
        }

        /// <summary>
        /// Select dummy materials.
        /// </summary>
        /// <param name="selectUnmatched">selects the members not using dummy materials instead</param>
        /// <returns>The number of members Selected.</returns>
        public int SelectDummyMaterial(bool selectUnmatched)
        {
            // Already selected members stay selected and are not counted. selectUnmatched selects
            // the members not on a dummy material instead.
            int numOfSelection = 0;
            foreach (DrGenericMember dgp in GetList().GetValueList())
            {
                if (dgp.QuerySelected) continue;// has been selected, next loop
                if (dgp.MaterialName.EndsWith(MatDummyName) != selectUnmatched )
                {
                    dgp.QuerySelected = true;
                    numOfSelection++;
                }
            }
            DbScreen.NewDraw_Default();
            return numOfSelection;
        }
        public int SelectDummyMaterialFromSelections(int cmbAction)
        {
            int numOfSelection = 0;
            // Same keep-or-drop rule as SelectFromSelections, testing for a dummy material.
            foreach (DrGenericMember mem in GetSelectedList())
            {
                bool matched = mem.MaterialName.EndsWith(MatDummyName);
                if (cmbAction == CapGrpInputDialog.KEEP)
                {
                    mem.QuerySelected = matched;
                }
                else
                {
                    mem.QuerySelected = !matched;
                }
                numOfSelection++;
            }
            DbScreen.NewDraw_Default();
            return numOfSelection;
        }


        /// <summary>
        /// ReduceAngleSections
        /// 
        /// Reduce Angle sections of selected members 
        /// if the member use Angle Type 
        /// or its scaling factors are not zeors or one.
        /// </summary>
        /// <param name="members">selected members</param>
        /// <param name="iDReduced">scalor and its type</param>
        /// <param name="undo"></param>
        /// <returns></returns>
        public ArrayList ReduceAngleSections(ArrayList members, Undo undo, IntDouble3D iDReduced)
        {
            int n = members.Count;
            if (n == 0) return null;

            // type 0 takes the three values as lengths to remove; any other type takes them as
            // percentages of the current size.
            int type = iDReduced.Type;
            double tw = iDReduced.Data.X;
            double d = iDReduced.Data.Y;
            double bf = iDReduced.Data.Z;

            // All three values zero means there is nothing to reduce, so null is returned before
            // asking.
            if (bf == 0 && d == 0 && tw == 0) return null;
            if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to reduce Angle section sizes of " + n.ToString() + " selected members (only to those that use Angle Sections)?")))
            {
                return null;
            }
            bool notHaveStored = true;
            ArrayList successf = new ArrayList();
            ArrayList errMessages = new ArrayList();
            // Maps each source angle name to its reduced copy, so members sharing an angle share
            // one new section.
            SortedList memSecNamesIndex = new SortedList();
            foreach (DrGenericMember member in members)
            {
                // Non-AISC members, sections not found and AISC sections that are not angles are
                // all listed as not qualified.
                if (member.SecType != SecPro.AISC_TYPE)
                {
                    errMessages.Add(member.Name);
                    continue;
                }
                if (!DbScreen.AiscProject.Get(member.SecName))
                {
                    errMessages.Add(member.Name);
                    continue;
                }
                DrSecAISC aisc = DbScreen.AiscProject.SecAISC1;
                if (aisc == null)
                {
                    errMessages.Add(member.Name);
                    continue;
                }
                if (aisc.SecType != SecPro.AISC_ANGLE_TYPE)
                {
                    errMessages.Add(member.Name);
                    continue;
                }
                // Each source angle is reduced once. Later members using it reuse the same reduced
                // section.
                string updatedSecName = (string)memSecNamesIndex[aisc.Name];
                if (updatedSecName == null)
                { // new Angle
                    string valueRedu = "";
                    DrSecAISC angl = new DrSecAISC(aisc);
                    // The new name comes from GetNewName on the angle name plus "_Red".
                    angl.Name = DbScreen.AiscProject.GetNewName(aisc.Name + SecRedName);
                    SecGeneral s0 = angl.GetExpandedSection().GetSecGen();
                    // Example: with type 1 and d 10, D 4.0 loses 0.4 and becomes 3.6. With type 0
                    // and d 0.5, D 4.0 becomes 3.5.
                    if (d != 0)
                    {
                        double sideReduce = d;
                        // When type is not zero, the reductions are percentages of the current
                        // dimension. A reduction that would remove the whole dimension rejects the
                        // member.
                        if (type != 0) sideReduce = angl.D * sideReduce / 100.0;
                        if (angl.D <= sideReduce)
                        {
                            // A rejected angle is not stored in memSecNamesIndex, so the next
                            // member using it is tried and rejected again.
                            errMessages.Add(member.Name);
                            continue;
                        }
                        valueRedu += " D=" + ObjectUtil.ToDisplayString(angl.D);
                        angl.D = angl.D - sideReduce;
                    }// d != 0
                    if (bf != 0)
                    {
                        double sideReduce = bf;
                        if (type != 0) sideReduce = angl.Bf * bf / 100.0;
                        if (angl.Bf <= sideReduce)
                        {
                            errMessages.Add(member.Name);
                            continue;
                        }
                        valueRedu += " Bf=" + ObjectUtil.ToDisplayString(angl.Bf);
                        angl.Bf = angl.Bf - sideReduce;
                    }// bf != 0
                    if (tw != 0)
                    {
                        // tw reduces both thicknesses: Tw and Tf each lose tw, or tw percent of
                        // their own size. Either one running out rejects the member.
                        double sideReduce = tw;
                        if (type != 0) sideReduce = angl.Tw * tw / 100.0;
                        if (angl.Tw <= sideReduce)
                        {
                            errMessages.Add(member.Name);
                            continue;
                        }
                        double sideReducef = tw;
                        if (type != 0) sideReducef = angl.Tf * tw / 100.0;
                        if (angl.Tf <= sideReducef)
                        {
                            errMessages.Add(member.Name);
                            continue;
                        }
                        valueRedu += " Tw=" + ObjectUtil.ToDisplayString(angl.Tw);
                        valueRedu += " Tf=" + ObjectUtil.ToDisplayString(angl.Tf);
                        angl.Tw = angl.Tw - sideReduce;
                        angl.Tf = angl.Tf - sideReducef;
                    }// tw != 0
                    if (valueRedu.Length > 0)
                    {
                        // The old sizes are written into the description, after "; " when it
                        // already had text.
                        valueRedu = "Reduced from" + valueRedu;
                        if (angl.Description.Length > 0) valueRedu = "; " + valueRedu;
                        angl.Description += valueRedu + " (ft)";
                    }
                    // the properties the table gives scaled as those of the reduced sizes
                    angl.ResetCalculatedParameters(1, s0, angl.GetExpandedSection().GetSecGen());
                    // Only a section that was added is recorded. A failed add leaves
                    // updatedSecName null, and the member is then listed as not qualified.
                    if (DbScreen.AiscProject.Add(angl))
                    {
                        updatedSecName = angl.Name;
                        memSecNamesIndex.Add(aisc.Name, updatedSecName);
                    }// if (DbScreen.AiscProject.Add(angl))
                }// not exist already
                if (updatedSecName == null)
                {
                    errMessages.Add(member.Name);
                    continue;
                }
                // The member copy for undo is made before SecName changes.
                DrGenericMember drGenMem0 = new DrGenericMember(member);
                member.SecName = updatedSecName;
                if (Replace(member))
                {
                    if (undo != null)
                    {
                        if (notHaveStored)
                        {
                            undo.InitializeCurrentList("Update Members for Section Reduction");
                            notHaveStored = false;
                        }
                        undo.Replace(drGenMem0);
                    }
                    successf.Add(member.Name);
                }
            }
            if (undo != null && successf.Count > 0) undo.AddToUndoList();
            string msg = "";
            if (successf.Count > 0)
            {
                msg += "The following " + successf.Count.ToString() + " members are successfully updated: " + VectorUtil.ToDisplayString(successf);
            }
            if (errMessages.Count > 0)
            {
                if (successf.Count > 0) msg += "\r\n";
                msg += "The following members are not quailfied for the update: " + errMessages.Count.ToString() + " members: " + VectorUtil.ToDisplayString(errMessages);
            }
			(new MessageTextBox(msg, "Member Section Size Reduction")).Show();
            return successf;
        }
        /// <summary>
        /// Select reduced AISC sections.
        /// </summary>
        /// <param name="selectUnmatched">selects the AISC members without reduced sections instead</param>
        /// <returns>The number of members Selected.</returns>
        public int SelectReducedAiscSections(bool selectUnmatched)
        {
            int numOfSelection = 0;
            foreach (DrGenericMember dgp in GetList().GetValueList())
            {
                // Only AISC members are tested; already selected ones stay selected and are not
                // counted.
                if (dgp.QuerySelected) continue;// has been selected, next loop
                if (dgp.SecType != SecPro.AISC_TYPE) continue;
                // Reduced sections are recognised by "_Red" anywhere in the section name.
                if (dgp.SecName.Contains(SecRedName) != selectUnmatched )
                {
                    dgp.QuerySelected = true;
                    numOfSelection++;
                }
            }
            DbScreen.NewDraw_Default();
            return numOfSelection;
        }
        public int SelectReducedAiscSectionsFromSelections(int cmbAction)
        {
            int numOfSelection = 0;
            foreach (DrGenericMember mem in GetSelectedList())
            {
                if (mem.SecType != SecPro.AISC_TYPE) continue;
                bool matched = mem.SecName.Contains(SecRedName);
                if (cmbAction == CapGrpInputDialog.KEEP)
                {
                    mem.QuerySelected = matched;
                }
                else
                {
                    mem.QuerySelected = !matched;
                }
                numOfSelection++;
            }
            DbScreen.NewDraw_Default();
            return numOfSelection;
        }
        /// <summary>
        /// Replace Group Name.
        /// </summary>
		/// <param name="grpName"></param>
		/// <param name="ges0"></param>
		/// <param name="undoProj"></param>
        /// <returns></returns>
        public bool ReplaceGroupNameTo(string grpName, ArrayList ges0, Undo undoProj)
        {
            // CheckToReplaceObjectGroupNameTo gives a map from old member name to new name, or
            // null to stop.
            SortedList gsNames = CheckToReplaceObjectGroupNameTo(grpName, ges0, undoProj);
            if (gsNames == null) return false;

            DrGroup targetGrp = DbStatic.Group.GetGroupIfNameValid(grpName);
            ArrayList grpNames = new ArrayList();
            // Every group involved must share the target group's element type. All groups are
            // checked before any member is touched, so a mismatch changes nothing.
            grpNames.Add(targetGrp.Name);
            // checking the element types
            foreach (String oldName in gsNames.GetKeyList())
            {
                String gName = GroupBase.GetGroupNameWithDash(oldName);
                if (grpNames.Contains(gName)) continue;
                DrGroup drGroup = DbStatic.Group.GetGroupIfNameValid(gName);
                if (targetGrp.ElementType != drGroup.ElementType)
                {
                    MessageBox.Show("The element type must be the same for the changes of member group. " +
                        "The element type for the target group is '" + MemberUtil.ElementTypes[targetGrp.ElementType] +
                        "' while the element type of member " + oldName + " is '" + MemberUtil.ElementTypes[drGroup.ElementType] + "'.");
                    return false;
                }
                grpNames.Add(gName);
            }
            undoProj.InitializeCurrentList("Replace Group Name");
            // Each member is recreated under its new name by AddAndDelete, inside the undo list
            // opened just above.
            foreach (String oldName in gsNames.GetKeyList())
            {
                DrGenericMember gm0 = (DrGenericMember)List[oldName];
                DrGenericMember gm1 = new DrGenericMember(gm0);
                gm1.Name = (string)gsNames[oldName];
                AddAndDelete(gm0, gm1, undoProj);
            }
            undoProj.AddToUndoList();
            return true;
        }
        
		/// <summary>
		/// Add and delete
		/// </summary>
		/// <param name="gm0">old generic member</param>
		/// <param name="gm1">new generic member</param>
		/// <param name="undoProj"></param>
		public void AddAndDelete(DrGenericMember gm0, DrGenericMember gm1, Undo undoProj)
		{
			if(undoProj != null) undoProj.InitializeCurrentList("Add and Delete");
			// The new member is added first and loads are moved to it before the old one is
			// deleted, so deletion is not blocked by load use.
			if(Add(gm1))
			{
				if(undoProj != null) undoProj.Delete(gm1);
				DbMemberLoad.UpdateMemberLoads(gm0.Name, gm1.Name, undoProj);
				// gm0 is recorded for undo only when its delete succeeded. If Add fails, nothing
				// is deleted.
				if(Delete(gm0) && undoProj != null) undoProj.Add(gm0);
			}
			if(undoProj != null) undoProj.AddToUndoList();
		}

		/// <summary>
		/// Draw the L/r colors legends on the screen
		/// </summary>
        /// <param name="startY">in out pParam</param>
		public static void DrawLorColorLegend(System.Drawing.Graphics g, int startX, ref int startY, 
			System.Drawing.Font font, System.Drawing.SolidBrush defaultBrush, int fontHeight)
		{
			// Every row advances startY by fontHeight before drawing, so the caller's startY ends
			// on the last row drawn.
			startY += fontHeight;
			g.DrawString("L/r Colors:", font, defaultBrush, startX, startY);

			startY += fontHeight;
            for (int n = 0; n < LorLabels.Length; n++)
			{
				System.Drawing.Color color = GenericMember.GetLorColor(n);
                DrawUtil.DrawLegend(g, LorLabels[n], font, defaultBrush, startX, startY, color, fontHeight);
				startY += fontHeight;
			}
		}
		/// <summary>
		/// Draw the axial force colors legends on the screen
		/// </summary>
        /// <param name="startY">in out pParam</param>
		public static void DrawTensionCompressionColorLegend(System.Drawing.Graphics g, int startX, ref int startY, 
			System.Drawing.Font font, System.Drawing.SolidBrush defaultBrush, int fontHeight)
		{
			// Green marks compression, blue tension and black zero. startY moves one extra row
			// after the last entry.
			startY += fontHeight;
			g.DrawString("Resulting Axial Force Colors:", font, defaultBrush, startX, startY);

			startY += fontHeight;
            DrawUtil.DrawLegend(g, "Compression", font, defaultBrush, startX, startY, System.Drawing.Color.Green, fontHeight);

			startY += fontHeight;
            DrawUtil.DrawLegend(g, "Tension", font, defaultBrush, startX, startY, System.Drawing.Color.Blue, fontHeight);

			startY += fontHeight;
            DrawUtil.DrawLegend(g, "Zero", font, defaultBrush, startX, startY, System.Drawing.Color.Black, fontHeight);
            startY += fontHeight;
		}

		/// <summary>
		/// Draw the ASCE 10 check error and warning colors legends on the screen
		/// </summary>
        /// <param name="startY">in out pParam</param>
		public static void DrawAsce10ErrorNumberColorLegend(System.Drawing.Graphics g, int startX, ref int startY, 
			System.Drawing.Font font, System.Drawing.SolidBrush defaultBrush, int fontHeight)
		{
			// Red marks errors, orange warnings without errors and black neither. startY moves one
			// extra row after the last entry.
			startY += fontHeight;
			g.DrawString("ASCE 10 Check Error and Warning Colors:", font, defaultBrush, startX, startY);

			startY += fontHeight;
            DrawUtil.DrawLegend(g, "Member with Error", font, defaultBrush, startX, startY, System.Drawing.Color.Red, fontHeight);

			startY += fontHeight;
            DrawUtil.DrawLegend(g, "Warning but No Error", font, defaultBrush, startX, startY, System.Drawing.Color.Orange, fontHeight);

			startY += fontHeight;
            DrawUtil.DrawLegend(g, "No Error and Warning", font, defaultBrush, startX, startY, System.Drawing.Color.Black, fontHeight);
			startY += fontHeight;
		}

        /// <summary>
        /// Filled by DrawAiscSectionNameColorLegend as section name to color index, and cleared on
        /// each call.
        /// </summary>
        public static SortedList AiscNameList = new SortedList();
        /// <summary>
		/// Draw the AISC section colors legends on the screen
		/// </summary>
        /// <param name="startY">in out pParam</param>
		public static void DrawAiscSectionNameColorLegend(System.Drawing.Graphics g, int startX, ref int startY, 
			System.Drawing.Font font, System.Drawing.SolidBrush defaultBrush, int fontHeight)
		{
            AiscNameList.Clear();
			int count = 0;
            foreach (DrGenericMember drGenMem in DbScreen.GenericMember.GetList().GetValueList())
            {
                // Color numbers follow the order in which each section is first met in member-name
                // order, while the legend lists section names alphabetically. Example: member A on
                // "W8" and member B on "L4" give W8 color 0 and L4 color 1, and L4 is drawn first.
                if (drGenMem.SecType == SecPro.AISC_TYPE && !AiscNameList.Contains(drGenMem.SecName))
                {
                    AiscNameList.Add(drGenMem.SecName, count);
                    count++;
                }
            }


			startY += fontHeight;
			g.DrawString("Aisc Section Colors:", font, defaultBrush, startX, startY);

			startY += fontHeight;

            foreach (string itemName in AiscNameList.GetKeyList())
			{
                int nColor = (int)AiscNameList[itemName];
                DrawUtil.DrawLegend(g, itemName, font, defaultBrush, startX, startY, DbScreen.GetColor(nColor), fontHeight);
				startY += fontHeight;
			}
		}

        /// <summary>
        /// Returns the axial force at the I end of each member for a load step.
        /// </summary>
        /// <param name="ls">load step</param>
        /// <returns></returns>
        public static SortedList GetMemberAxialLoads(int ls)
        {
            SortedList memLds = new SortedList();
            string lcPath = LoadCaseUtil.GetLoadCaseFullName();
            // One-element arrays receive the force values; memForce1I[0] is read as the I-end
            // axial force.
            float[] memForce1A = new float[1];
            float[] memForce2A = new float[1];
            float[] memForce3A = new float[1];
            float[] memForce4A = new float[1];
            float[] memForce5A = new float[1];
            float[] memForce6A = new float[1];
            float[] memForce1I = new float[1];
            float[] memForce2I = new float[1];
            float[] memForce3I = new float[1];
            float[] memForce4I = new float[1];
            float[] memForce5I = new float[1];
            float[] memForce6I = new float[1];
            int iflag = 1;
            foreach(DrGenericMember mem in List.GetValueList())
            {
                // The group's sequence number and the member's ObjectNumber identify the member to
                // GetMemForceHistory.
                DrGroup memGrp = DbGroup.GetGroup(mem.Name);
                int seastar_id = mem.ObjectNumber;
                int mem_grp_seq_no = memGrp.SequenceNumber;
                string mem_name = mem.Name;
                ToSeaStar.GetMemForceHistory(lcPath, memForce1A, memForce2A, memForce3A, memForce4A, memForce5A, memForce6A,
                        memForce1I, memForce2I, memForce3I, memForce4I, memForce5I, memForce6I,
                        mem_grp_seq_no, seastar_id, mem_name, ls, iflag);
                // A release of axial force at either end gives zero I-end axial force.
                if (mem.CanI.EndRelease.X || mem.CanJ.EndRelease.X)
                {
                    memForce1I[0] = 0;
                }
                // Keyed by member name; each value is a boxed float.
                memLds.Add(mem.Name, memForce1I[0]);
            }
            return memLds;
        }

        public static SortedList GetMemberASCE10CheckErrorNumbers(int ls)
        {
            SortedList memErrors = new SortedList();

            // Reads a text file in the load-case folder. Rows need at least five fields: field 0
            // is the member name, field 2 the load step, and fields 3 and 4 two counts.
            ReadAsciiFlexibleFormat raf = new ReadAsciiFlexibleFormat(
                LoadCaseUtil.GetLoadCaseFullName() + "\\ASCE10CodeCheckMemErrorNumbers.txt");
            if (raf.OpenFile())
            { // skip the first line as a header.
                // The first line is a header. If it is missing or empty, nothing else is read.
                String[] tokens = raf.GetNextLineDataInArray();
                if (tokens != null && tokens.Length > 0)
                {
                    tokens = raf.GetNextLineDataInArray();
                    while (tokens != null)
                    {
                        if (tokens.Length > 4)
                        {
                            // int.Parse throws on a field that is not an integer. For each member,
                            // a larger first count wins and brings its second count with it;
                            // otherwise only a larger second count is taken. Example: (1,3), then
                            // (1,5) gives (1,5), then (2,0) gives (2,0).
                            if (int.Parse(tokens[2]) == ls)
                            {
                                Int2D intO2 = (Int2D)memErrors[tokens[0]];
                                int Val1 = int.Parse(tokens[3]);
                                int Val2 = int.Parse(tokens[4]);
                                if (intO2 == null)
                                {
                                    memErrors.Add(tokens[0], new Int2D(Val1, Val2));
                                }
                                else if (intO2.X < Val1)
                                {
                                    intO2.Set(Val1, Val2);
                                }
                                else if (intO2.Y < Val2)
                                {
                                    intO2.Set(intO2.X, Val2);
                                }
                            }
                        }
                        tokens = raf.GetNextLineDataInArray();
                    }// end of while
                }// end of if tokens!= null && tokens.length > 0
                // If OpenFile fails, the list comes back empty.
                raf.CloseFile();
            }// end of if readAsciiFile.openFile()
            return memErrors;
        }

        public static ArrayList GetAllMembersConnectedHorizontallyTo(DrNode node)
        {
            // Spreads breadth-first over horizontal members from node. jntNames holds the nodes
            // already expanded, starting with node.
            ArrayList jntNames = new ArrayList();
            jntNames.Add(node.Name);

            ArrayList members = new ArrayList();
            ArrayList members1 = GetMembersConnectedHorizontallyTo(node.Name);
            while (members1.Count > 0)
            {
                members.AddRange(members1);

                ArrayList members2 = new ArrayList();
                foreach (DrGenericMember drGenMem in members1)
                {
                    AddMembersConnectedHorizontallyTo(jntNames, members2, drGenMem.NodeI);
                    AddMembersConnectedHorizontallyTo(jntNames, members2, drGenMem.NodeJ);
                }
                // Each round collects the horizontal members at newly reached nodes. A member
                // already found can be met again from its far node, so the result may list it more
                // than once.
                members1 = members2;
            }
            return members;
        }
        private static void AddMembersConnectedHorizontallyTo(ArrayList validNodes, ArrayList members1, string nodeName)
        {
            if (!validNodes.Contains(nodeName))
            {
                validNodes.Add(nodeName);
                ArrayList members = GetMembersConnectedHorizontallyTo(nodeName);
                if (members.Count > 0) members1.AddRange(members);
            }
        }
        private static ArrayList GetMembersConnectedHorizontallyTo(string nodeName)
        {
            ArrayList horizontalMembers = new ArrayList();
            foreach (DrGenericMember drGenMem in List.GetValueList())
            {
                if (nodeName.Equals(drGenMem.NodeI) || nodeName.Equals(drGenMem.NodeJ))
                {
                    // A member is horizontal when its axis has |z| under 0.05.
                    if (Math.Abs(drGenMem.GetLocal1Dir().Z) < 0.05)
                    {
                        horizontalMembers.Add(drGenMem);
                    }
                }
            }
            return horizontalMembers;
        }

        public SortedList GetLegMembersConnectedTo(DrGenericMember mem0)
        {
            SortedList connectedMembersUp = new SortedList();
            DrNode drNodeI = DbNode.GetNode(mem0.NodeI);
            DrNode drNodeJ = DbNode.GetNode(mem0.NodeJ);

            // Keyed by the lower end's height. The walk then goes down and then up from mem0,
            // adding one member per step, and Add throws if two collected members share that
            // height.
            if (drNodeI.PointT.Z < drNodeJ.PointT.Z)
            {
                connectedMembersUp.Add(drNodeI.PointT.Z, mem0);
            }
            else
            {
                connectedMembersUp.Add(drNodeJ.PointT.Z, mem0);
            }

            DrGenericMember mem = mem0;
            while (mem != null)
            {
                mem = GetNextLegMembersTo(mem, connectedMembersUp, false);
            }

            mem = mem0;
            while (mem != null)
            {
                mem = GetNextLegMembersTo(mem, connectedMembersUp, true);
            }
            return connectedMembersUp;
        }
        private DrGenericMember GetNextLegMembersTo(DrGenericMember mem0, SortedList locz2memberList, bool isUp)
        {
            DrGenericMember topMember = null;
            Double3D dirMem0 = mem0.GetLocal1Dir();

            DrNode drNodeI = DbNode.GetNode(mem0.NodeI);
            DrNode drNodeJ = DbNode.GetNode(mem0.NodeJ);
            // drNodeUpDown is the end of mem0 in the walk direction, and dirMem0 is turned to
            // point from that end back along mem0.
            DrNode drNodeUpDown = drNodeI;
            if (((isUp && drNodeJ.PointT.Z > drNodeI.PointT.Z)
                || (!isUp && drNodeJ.PointT.Z < drNodeI.PointT.Z)))
            {
                drNodeUpDown = drNodeJ;
                dirMem0.MultipliedBy(-1.0);
            }

            // A following leg member must line up within a cosine of 0.8, and the best aligned one
            // is chosen.
            double dotRef = 0.8;
            double zToAdd = 0;
            foreach (DrGenericMember mem1 in List.GetValueList())
            {
                if (mem1.NodeI.Equals(drNodeUpDown.Name))
                {
                    DrNode nodeJ1 = DbNode.GetNode(mem1.NodeJ);
                    if ((isUp && nodeJ1.PointT.Z > drNodeUpDown.PointT.Z)
                        || (!isUp && nodeJ1.PointT.Z < drNodeUpDown.PointT.Z))
                    {
                        // mem1 runs away from the node here, so its direction is negated; a
                        // straight continuation then gives a dot of 1.
                        double dot = -1.0 * mem1.GetLocal1Dir().DotProduct(dirMem0);
                        if (dot > dotRef)
                        {
                            topMember = mem1;
                            dotRef = dot;
                            // zToAdd is the lower of mem1's two end heights, matching how mem0 was
                            // keyed.
                            if (nodeJ1.PointT.Z < drNodeUpDown.PointT.Z)
                            {
                                zToAdd = nodeJ1.PointT.Z;
                            }
                            else
                            {
                                zToAdd = drNodeUpDown.PointT.Z;
                            }
                        }
                    }

                }
                else if (mem1.NodeJ.Equals(drNodeUpDown.Name))
                {
                    DrNode nodeI1 = DbNode.GetNode(mem1.NodeI);
                    if ((isUp && nodeI1.PointT.Z > drNodeUpDown.PointT.Z)
                        || (!isUp && nodeI1.PointT.Z < drNodeUpDown.PointT.Z))
                    {
                        // mem1 runs towards the node here, so its direction already matches
                        // dirMem0 for a straight line.
                        double dot = mem1.GetLocal1Dir().DotProduct(dirMem0);
                        if (dot > dotRef)
                        {
                            topMember = mem1;
                            dotRef = dot;
                            if (nodeI1.PointT.Z < drNodeUpDown.PointT.Z)
                            {
                                zToAdd = nodeI1.PointT.Z;
                            }
                            else
                            {
                                zToAdd = drNodeUpDown.PointT.Z;
                            }
                        }
                    }
                }
            }
            if (topMember != null)
            {
                // Add throws if the height is already a key.
                locz2memberList.Add(zToAdd, topMember);
            }
            return topMember;
        }

        public static Double3D GetDir3(DrGenericMember mem1, DrGenericMember mem2)
        {
            Double3D dirMem1 = mem1.GetLocal1Dir();
            Double3D dirMem2 = mem2.GetLocal1Dir();
            Double3D dir3 = dirMem1.CrossProductUnit(dirMem2);
            if (dir3.Magnitude() < 0.1)
            {
                DrNode node = DbNode.GetNode(mem1.NodeI);
                dirMem2 = DbNode.GetNode(mem2.NodeI).PointT - node.PointT;
                dir3 = dirMem1.CrossProductUnit(dirMem2);
            }
            return dir3;

        }

        /// <summary>
        /// Get the list of duplicate members.
        /// Use the name at index zero as the standard for replacement.
        /// </summary>
        /// <returns></returns>
        public static SortedList GetDuplicateMemberList()
        {
            SortedList memDups = new SortedList();
            IList mems = DbScreen.GenericMember.GetList().GetValueList();
            int n = mems.Count;
            // Compares every pair once, i from the start and j after it, with EqualLocation. For n
            // members that is n(n-1)/2 tests, for example 4950 for 100.
            for (int i = 0; i < n; i++)
            {
                DrGenericMember mem = (DrGenericMember)mems[i];
                ArrayList memDups0 = new ArrayList();
                for (int j = i + 1; j < n; j++)
                {
                    DrGenericMember mem0 = (DrGenericMember)mems[j];
                    if (mem.EqualLocation(mem0))
                    {
                        memDups0.Add(mem0);
                    }
                }
                if (memDups0.Count > 0)
                {
                    memDups.Add(mem.GetName(), memDups0);
                }
            }

            SortedList uniqueNames = new SortedList();
            SortedList groupedMembers = new SortedList();
            // Example: A, B and C share a location. The first pass gives A to [B, C] and B to [C];
            // here A keeps [B, C] and B is skipped, so each duplicate is listed once, under the
            // first name.
            foreach (String memName in memDups.GetKeyList())
            {
                // Members already grouped under an earlier name are skipped, so each duplicate is
                // listed once.
                if (uniqueNames.Contains(memName)) continue;
                uniqueNames.Add(memName, null);
                ArrayList dups = new ArrayList();

                ArrayList memNamesToKeep = (ArrayList)memDups[memName];
                groupedMembers.Add(memName, dups);
                foreach (DrGenericMember mem in memNamesToKeep)
                {
                    if (!uniqueNames.Contains(mem.Name))
                    {
                        dups.Add(mem.Name);
                        uniqueNames.Add(mem.Name, null);
                    }
                }
            }
            return groupedMembers;
        }

		/// <summary>
		/// Returns the members whose names start with any of the given group names.
		/// </summary>
		/// <param name="groupNameList"></param>
		/// <returns></returns>
		public static ArrayList GetMembersIn(ArrayList groupNameList)
		{
			// This is a plain prefix test, so group name "G1" also picks members named "G10...".
			ArrayList selectedMembers = new ArrayList();
            foreach (CapView.Objects.Entity member in List.GetValueList())
			{
				foreach(String grpName in groupNameList)
				{
					if(member.Name.StartsWith(grpName))
					{
						selectedMembers.Add(member);
						break;
					}
				}
			}
			return selectedMembers;
		}

       /// <summary>
        /// Compute brace effective strength and return result.
        /// </summary>
        /// <returns>Nentry</returns>
        public double ComputeBraceEffStrength(string braceName, double currentBraceAxialForce)
        {
			DrGenericMember gm = GetGenericMember(braceName);
			if(gm == null) return 0.0;
            // Tension capacity is yield stress times axial area. Compression uses an allowable
            // stress found from the slenderness.
            double strengthA = 0;
            DrGenericMaterial drGenMat = gm.GetMaterial();
            double fyld = gm.GetCcYieldStress();
            double areaX = gm.GetAxialArea();

            // Zero or positive axial force is treated as tension and gives full yield capacity.
            // Only a negative force takes the buckling branch.
            if (currentBraceAxialForce >= 0)
            {
                strengthA = fyld * areaX;
            }
            else if (currentBraceAxialForce < 0.0)
            {
                double KLM4 = gm.GetSoftKL();
                // The radius of gyration is taken from the tube's moment of inertia whatever
                // SecType is, so for non-tubular sections it depends on what Tube holds.
                double sizeRX = Math.Sqrt(gm.Tube.GetMomentOfInertia() / areaX);

                // Slenderness is GetSoftKL over r. Below Cc, GetFa gives the stress; at or above
                // Cc, the elastic form 12π²E/(23(KL/r)²) is used. Example: E 29000 and KL/r 150
                // give about 6.64.
                double xsLength = KLM4 / sizeRX;
                double xsCc = CivilEngUtil.GetCc(drGenMat.YoungsModulus, fyld);
                double fab = 0;
                if (xsLength < xsCc)
                {
                    fab = CivilEngUtil.GetFa(xsLength, xsCc, fyld);
                }
                else
                {
                     fab = 12.0 * Math.PI * Math.PI * drGenMat.YoungsModulus / (23.0 * xsLength * xsLength);
                    
                    // for the big L/r on buckling
                }
                // The allowable compression stress is capped at yield, so compression capacity
                // never exceeds the tension capacity fyld*areaX.
                if (fab > fyld) fab = fyld;
                strengthA = fab * areaX;
            }
            return strengthA;
        }
    }
}// namespace com.solvetix.CapView.DB.Objects
