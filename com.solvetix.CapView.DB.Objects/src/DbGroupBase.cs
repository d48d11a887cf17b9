/*
 * Base for tables whose records are groups of elements, where an element belongs to a group when
 * its name begins with the group's dashed name. Subclasses supply every element record and name
 * through GetListInAllGroup and GetListNamesInAllGroup. The static prefix filters then find a
 * group's members, and the empty-group helpers, combo filling and name check build on them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	public abstract class DbGroupBase : DbListHasName
	{
		public abstract IList GetListInAllGroup();
		public abstract IList GetListNamesInAllGroup();

		public DbGroupBase() {}
		public  DbGroupBase(string name) : base(name) {}
		public DbGroupBase(DataRow dr) : base(dr) {}

		#region get members of a group
        public virtual ArrayList GetListInGroup1(string groupName)
        {
            return GetListInGroup(groupName, GetListInAllGroup());
        }
        /// <summary>
        /// Keeps the records of list whose Name starts with the dashed form of groupName. Example:
        /// with a dashed name of "A-", "A-1" and "A-12" match but "AB-1" does not. An empty list or
        /// a null dashed name gives an empty result.
        /// </summary>
        public static ArrayList GetListInGroup(string groupName, IList list)
        {
            ArrayList rList = new ArrayList();
            if (list == null || list.Count == 0)
            {
                return rList;
            }
            groupName = GroupBase.GetGroupNameWithDash(groupName);
            if (groupName == null) 
            {
                return rList;
            }
            foreach (HasName en in list)
            {
                if (en.Name.StartsWith(groupName))
                {
                    rList.Add(en);
                }
            }
            return rList;
        }
        public virtual ArrayList GetListNamesInGroup(string groupName)
        {
            return GetListNamesInGroup(groupName, GetListNamesInAllGroup());
        }
        /// <summary>
        /// Name-only twin of GetListInGroup; list must hold strings.
        /// </summary>
        public static ArrayList GetListNamesInGroup(string groupName, IList list)
        {
            ArrayList rList = new ArrayList();
            if (list == null || list.Count == 0)
            {
                return rList;
            }
            groupName = GroupBase.GetGroupNameWithDash(groupName);
            foreach (string name in list)
            {
                if (name.StartsWith(groupName))
                {
                    rList.Add(name);
                }
            }
            return rList;
        }

		/// <summary>
		/// Group names of this table after GroupBase.GetGroupName, each kept once in first-seen
		/// order.
		/// </summary>
		public ArrayList GetNameListWithoutDash()
		{
			ArrayList list = new ArrayList();
			IList allNameList = GetNameList();
			if (allNameList!=null && allNameList.Count>0)
			{
				foreach (string name in allNameList)
				{
					string tmp = GroupBase.GetGroupName(name);
					if (!list.Contains(tmp)) list.Add(GroupBase.GetGroupName(name));
				}
			}
			return list;
		}
		#endregion

        /// <summary>
        /// Collects the groups with no record in any element table by prefix; all element records
        /// are fetched once for the whole scan.
        /// </summary>
        public virtual ArrayList GetEmptyGroups()
        {
            ArrayList eList = new ArrayList();
			IList allRecords = GetListInAllGroup();
            foreach (GroupBase grp in GetList().GetValueList())
            {
				if (GetListInGroup(grp.NameDashAdded, allRecords).Count == 0)
					eList.Add(grp);
			}

			return eList; 
        }

		#region RemoveEmptyGroups
		/// <summary>
		/// Deletes every empty group without asking.
		/// </summary>
		public virtual void RemoveEmptyGroups()
		{
			foreach (GroupBase grp in GetEmptyGroups())
			{
				this.Delete(grp);
			}
		}
		#endregion

		#region Delete Empty Groups
		/// <summary>
		/// Does nothing when no group is empty or when DbScreen.UndoProj.ClearAll(2) returns false.
		/// With query set, it deletes only after the user answers Yes.
		/// </summary>
		public virtual void DeleteEmptyGroups(bool query)
		{
			ArrayList eList = GetEmptyGroups();
			if (eList.Count == 0) return;
			if (!DbScreen.UndoProj.ClearAll(2)) return;
			bool proceed = false;
			if (query)
			{
				if (MessageBox.Show("Do you really want to delete all the groups that contain no members?",
					"Confirmation", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
					proceed = true;
			}
			else proceed = true;
			if (proceed)
			{
				foreach (GroupBase grp in eList)
				{
					this.Delete(grp);
				}
			}
		}
		#endregion

		#region Show Empty Group
		public virtual void ShowEmptyGroups()
		{
			ArrayList eList = GetEmptyGroups();
			ShowEmptyGroups(eList);
		}
		public void ShowEmptyGroups(ArrayList aList)
		{
			string listStr = aList.Count.ToString() + "  Records: ";
			ArrayList fList = new ArrayList();
			foreach (GroupBase grp in aList)
			{
				fList.Add(grp.Name);
			}
			listStr += StringUtil.GetNameListString (fList, ", ");
			new MessageTextBox (listStr, "Empty Group Records (" + aList.Count.ToString() + ") in " + this.GetTableName());
		}

		#endregion

		#region Combo
        /// <summary>
        /// Lists each name cut at its last dash with "*" appended, so "grp1-" and "grp1-2" both
        /// give "grp1*". A name with no dash, or with its only dash at the start, keeps its full
        /// text before the "*". The first entry is selected when any exist.
        /// </summary>
        public override void PopulateComboEndWildcard(ComboBox cmb)
        {
            cmb.Items.Clear();
            IList nameList = GetNameList();
            if (nameList != null && nameList.Count > 0)
            {
                ArrayList strList = new ArrayList();
                foreach (string name in nameList)
                {
                    int index = name.LastIndexOf("-");
                    if (index > 0)
                        strList.Add(name.Substring(0, index) + "*");
                    else strList.Add(name + "*");
                }
                cmb.Items.AddRange(strList.ToArray());
            }
            if (nameList != null && nameList.Count > 0)
            {
                cmb.SelectedIndex = 0;
            }
        }
		#endregion
		/// <summary>
		/// Accepts a non-empty name that passes HasName.IsValidName and has either no dash or a
		/// single dash as its last character. For example, "grp1-" and "grp1" pass, while "a-b" and
		/// "a-b-" fail because their first dash is not last.
		/// </summary>
		public static bool IsValid(string groupName)
		{
			if (groupName == null || groupName.Length == 0) return false;
            if (!HasName.IsValidName(groupName)) return false; // check illegal character like space

            int pos = groupName.IndexOf("-");
            if (pos > -1)
            {
                if (pos == groupName.Length - 1)
                    return true;
                else return false;
            }
            return true;
		}
    }
}
