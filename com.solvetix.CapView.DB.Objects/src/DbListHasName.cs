using System.Collections;
using System.Collections.Generic;
using com.solvetix.CapView.DB.Objects.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Objects
{
    ///<summary> 
    /// DbListHasName - super class for loading DbList<XXX> for its child Db<XXX>.
    /// </summary>
    public abstract class DbListHasName : DbHasName, IDbHasList
    {
        #region Constructor and Destructor

        public DbListHasName()
            : base()
        {
        }

        public DbListHasName(DataRow dr)
            : base(dr)
        {
        }

        public DbListHasName(string name)
            : base(name)
        {
        }

        public DbListHasName(string name, string dataBaseName)
            : base(name, dataBaseName)
        {
        }

        #endregion Constructor and Destructor

        #region Data Acquisition and Settings

        public abstract SortedList GetList();

        public abstract void SetList(SortedList list);

        /** Close connection in this class.
     * @see CapView.Objects.IDbBase#close() 
     */

        public virtual void CloseProject()
        {
            // The connection is closed first, then the cached list is emptied so a later project
            // cannot see stale records.
            base.Close();
            if (GetList() != null)
            {
                GetList().Clear();
            }
        }

        /**
     * Create the List of Objects in this DbListXXX class. For example, for DbListMaterial class,
     * list is a list of DbMaterial objects.
     */

        public virtual void CreateList()
        {
            InitializeDBAccess();
            RecreateList();
        }

        public void RecreateList()
        {
            // The list is rebuilt wholesale from the database, discarding any in-memory changes
            // not yet saved.
            SortedList tmpList = GetListDB();
            SetList(tmpList);
        }

        ///<summary> 
        ///Get array of objects of the list.
        ///
        ///@return ArrayList of objects of the list.
        ///</summary>

        public ArrayList GetArrayList()
        {
            ArrayList tmpList = new ArrayList();
            foreach (object objX in GetList().GetValueList())
            {
                tmpList.Add(objX);
            }
            return tmpList;
        }

        ///<summary> 
        ///Get array of objects with name starting with string prefixed.
        ///
        ///@return ArrayList of objects of the list.
        ///</summary>

        public ArrayList GetArrayListWithNameWStartingWith(string prefixed)
        {
            ArrayList tmpList = new ArrayList();
            foreach (HasName objX in GetList().GetValueList())
            {
                if (objX.Name.StartsWith(prefixed))
                {
                    tmpList.Add(objX);
                }
            }
            return tmpList;
        }

        ///<summary> 
        ///////////////////////////////////////////////////////////////////////
        ///Sept. 29, 2016 - Delete all objects in list with name starting with the string prefixed.
        /// 
        /// Input:
        /// prefixed - string of object name used for search.
        ///
        /// @return - int of number of objects in this list with name starting with the string prefixed.
        ///</summary>

        public int DeleteObjectsWithNameStartingWith(string prefixed)
        {
            // Matches are collected first because deleting while enumerating the SortedList's
            // value list would invalidate the enumeration.
            ArrayList tmpList = new ArrayList();
            foreach (HasName objX in GetList().GetValueList())
            {
                if (objX.Name.StartsWith(prefixed))
                {
                    tmpList.Add(objX);
                }
            }
            // The first failed delete stops the loop and returns -1, leaving earlier deletions in
            // place.
            int dNum = 0;
            foreach (HasName objX in tmpList)
            {
                bool result = Delete(objX);
                if (!result)
                {
                    return -1;
                }
                dNum++;
            }
            return dNum;
        }

        ///<summary> 
        ///Get list of names of the objects in this list.
        ///
        ///@return SortedList of names of the objects in this list.
        ///</summary>

        public override IList GetNameList()
        {
            return GetList().GetKeyList();
        }

        public string[] GetNameArray()
        {
            return GetNameArray(GetNameList());
        }

        ///<summary> 
        ///Get SortedList of names of the objects in this list.
        ///
        ///@return SortedList of names of the objects in this list.
        ///</summary>

        public SortedList GetSortedListNames()
        {
            return StringUtil.ToSortedList(GetNameList());
        }

        #endregion Data Acquisition and Settings

        #region Database Usages

        ///<summary> 
        ///Get the object from the database based on its name.
        ///
        ///<para>
        ///Input:
        ///</para>
        ///<para>
        ///nameX - the object's name.
        ///</para>
        ///<para>
        ///Output:
        ///</para>
        ///<para>
        ///the object data///// is stored in the object class itself.
        ///</para>
        ///<para>
        ///@return - the True if the object was found in the database.
        ///</para>
        ///</summary>
        
        public override bool Get(string recordName)
        {
            // A null name is rejected here because SortedList.IndexOfKey throws on a null key.
            if (recordName == null)
            {
                return false;
            }
            // With direct updates against an active MDB the lookup goes to the database; otherwise
            // only the in-memory list is searched.
            if (CapPropList.DirectUpdateDB && Db.CapMdbActive)
            {
                return base.Get(recordName);
            }
            SortedList tmpList = GetList();
            int index = tmpList.IndexOfKey(recordName);
            if (index > -1)
            {
                ODr = tmpList.GetValueList()[index];
                Name = recordName;
                return true;
            }
            return false;
        }

        ///<summary> 
        ///////////////////////////////////////////////////////////////////////////////
        /// Sept 16, 2002 - Include GetNextAvailableName().
        /// Sept 21, 2016 - Modify to use Get(name).
        ///
        /// <para>
        /// Input:
        /// </para>
        ///<para>
        /// loadName0 - the name of the initially loaded object.
        /// </para>
        /// Output:
        /// the first name of the object which does not exist in the DB.
        ///</summary>
        
        public string GetNextAvailableName(string loadName0)
        {
            string loadName = loadName0;
            int num = 1;
            // Suffixes are appended to the original name, not chained: "Beam" tries "Beami1", then
            // "Beami2", until Get fails. Get also loads the found record into this object as a
            // side effect.
            while (Get(loadName))
            {
                loadName = loadName0 + "i" + num;
                num++;
            }
            return loadName;
        }

        ///<summary> 
        ///Get records stored in this list with part of its name ending with a given String.
        ///
        ///<para>
        ///@param String recordName - the name of the record with its end part given.
        ///</para>
        ///<para>
        ///@return ArrayList of records with part of thier name ending with a given String
        ///</para>
        ///</summary>
        ///
        public virtual ArrayList GetEndWith(string recordNameEndString)
        {
            ArrayList objList = new ArrayList();
            foreach (IDrHasName dr in GetList().GetValueList())
            {
                if (dr.GetName().EndsWith(recordNameEndString))
                {
                    objList.Add(dr);
                }
            }
            return objList;
        }

        ///<summary> 
        ///Get records stored in this list with part of its name starting with a given String.
        ///
        ///<para>
        ///@param String recordName - the name of the record with its start part given.
        ///</para>
        ///<para>
        ///@return ArrayList of records with part of thier name starting with a given String
        ///</para>
        ///</summary>
        ///
        public ArrayList GetNamesStartWith(string recordNameStartString)
        {
            ArrayList objList = new ArrayList();
            foreach (IDrHasName dr in GetList().GetValueList())
            {
                if (dr.GetName().StartsWith(recordNameStartString))
                {
                    objList.Add(dr);
                }
            }
            return objList;
        }

        ///<summary> 
        ///Get records stored in this list with part of its name starting with a given String.
        ///
        ///<para>
        ///@param String recordName - the name of the record with its start part given.
        ///</para>
        ///<para>
        ///@return HasName - the first record found with name starting with a given String.
        ///</para>
        ///</summary>
        ///
        public HasName GetTheFirstOneWithNameStartWith(string recordNameStartString)
        {
            foreach (HasName dr in GetList().GetValueList())
            {
                if (dr.GetName().StartsWith(recordNameStartString))
                {
                    return dr;
                }
            }
            return null;
        }

        ///<summary> 
        ///Get full name given as select2-select3, for any record in the list
        ///with select3 as its name suffix.
        ///
        ///<para>
        ///@param: select3 - the partial name of the record in the list. If this select3
        ///string is located, the whole record name is assembled and returned.
        ///</para>
        ///<para>
        ///@return - the whole name of a record if select3 is part of its name;
        ///null if select3 does not belong to any record name.
        ///</para>
        ///</summary>

        public string GetFullNameWith(string firstName)
        {
            // Only a match after a hyphen counts, so "A" matches "G-A" but not "GA"; the first
            // match in key order wins.
            string keyStr = "-" + firstName;
            foreach (string name in GetNameList())
            {
                if (name.EndsWith(keyStr))
                {
                    return name;
                }
            }
            return null;
        }

        ///<summary> 
        /// Delete database record.
        /// </summary>
        
        public override bool Delete()
        {
            // The name is kept before the base delete, which may change Name, so the in-memory
            // entry can still be found afterward.
            string nameStr = Name;
            bool result = base.Delete(CapPropList.DirectUpdateDB);
            if (result)
            {
                SortedList listX = GetList();
                int index = listX.IndexOfKey(nameStr);
                if (index >= 0)
                {
                    object obj = listX[nameStr];
                    // The removed object is pushed onto undo before it leaves the list, so undo
                    // can restore it.
                    if (DbScreen.UndoProj.CurrentListActive)
                    {
                        DbScreen.UndoProj.Add(obj);
                    }
                    listX.RemoveAt(index);
                }
            }
            return result;
        }

        ///<summary> 
        ///Set name/drHasName in the SortedList if it does not already exist.
        ///
        ///<para>
        ///@return true - if the name/ODr has been added to the SortedList.
        ///</para>
        ///<para>
        ///false - if it already exists, no action is taken.
        ///</para>
        ///</summary>
        
        public override bool Add()
        {
            bool result = false;
            SortedList listX = GetList();
            // Duplicates are refused; Add returns false and leaves the list and undo state
            // unchanged.
            int index = listX.IndexOfKey(Name);
            if (index < 0)
            {
                HasName hasName = (HasName)ODr;
                // The stored object's own name is forced to match the list key so key and Name
                // never disagree.
                if (!Name.Equals(hasName.Name))
                {
                    hasName.Name = Name;
                }
                SetIsDataChanged(true);
                if (DbScreen.UndoProj.CurrentListActive)
                {
                    // Undo records a delete as the inverse of this add.
                    DbScreen.UndoProj.Delete(hasName);
                }
                listX.Add(Name, hasName);
                result = true;
            }
            return result;
        }

        ///<summary> 
        ///Add (name, obj) to the SortedList if name does not already exists.
        ///It does not add the data object to the database.
        ///
        ///<para>
        ///@return true
        ///</para>
        ///</summary>
        
        public virtual bool AddQuick()
        {
            // Unlike Add there is no duplicate check, so SortedList.Add throws on an existing
            // name, and no undo or data-changed flag is set.
            GetList().Add(Name, ODr);
            return true;
        }
        /// <summary>
        /// AddQuick of the record given.
        /// </summary>
        public bool AddQuick(object obj)
        {
            ODr = obj;
            Name = ((HasName)obj).Name;
            return AddQuick();
        }

        ///<summary> 
        ///Update the ODr and the arguements of this class and the database.
        ///
        ///<para>
        ///Input:
        ///</para>
        ///<para>
        ///Object type XXX Class instance, one that holds the same name in the list.
        ///</para>
        ///<para>
        ///Output:
        ///</para>
        ///<para>
        ///drHasName - the name, dmName and dmID on Database updated.
        ///</para>
        ///</summary>
        
        public override bool Replace()
        {
            bool result = true;
            if (CapPropList.DirectUpdateDB)
            {
                result = base.Replace();
            }
            if (result)
            {
                HasName hasMaterial = (HasName)ODr;
                // The indexer returns null for an unknown name, which is handled below with a
                // message instead of an exception.
                ISet hasListSet = (ISet)GetList()[hasMaterial.Name];
                if (hasListSet != null)
                {
                    if (DbScreen.UndoProj.CurrentListActive)
                    {
                        // A copy of the old state goes to undo before Set overwrites the stored
                        // object in place.
                        DbScreen.UndoProj.Replace(NewObject(hasListSet));
                    }
                    hasListSet.Set(hasMaterial);
                    SetIsDataChanged(true);
                    return true;
                }
                else
                {
                    MessageBox.Show("Cannot replace the properties of object " + hasMaterial.Name);
                }
            }
            return false;
        }

        ///<summary> 
        ///Update the database record of a record in the database.
        ///
        ///<para>
        ///Input:
        ///</para>
        ///<para>
        ///drHasName - the DbXXX object not yet in the DB.
        ///</para>
        ///<para>
        ///Output:
        ///</para>
        ///<para>
        ///drHasName - the name, dmName and dmID on Database updated.
        ///</para>
        ///</summary>
        
        public virtual bool ReplaceOnlyNeeded(HasName hasName)
        {
            // Get loads the stored record into this object so ReplaceDBOnlyNeeded can compare
            // against it.
            Get(hasName.Name);
            return ReplaceDBOnlyNeeded(hasName);
        }

        ///<summary> 
        ///Set name/hasName in the SortedList.
        ///
        ///<para>
        ///@return true - if the balue of the name has been replaced with hasName.
        ///</para>
        ///<para>
        ///false - if the balue of the name has not been replaced with hasName.
        ///</para>
        ///</summary>
        
        public override bool Replace(HasName hasNameX)
        {
            bool result = true;
            if (CapPropList.DirectUpdateDB)
            {
                result = base.Replace(hasNameX);
            }
            if (result)
            {
                // No null check here: an unknown name makes hasListSet null and the Set call below
                // throws.
                ISet hasListSet = (ISet)GetList()[hasNameX.Name];
                if (DbScreen.UndoProj.CurrentListActive)
                {
                    DbScreen.UndoProj.Replace(NewObject(hasListSet));
                }
                hasListSet.Set(hasNameX);
                SetIsDataChanged(true);
                return true;
            }
            return false;
        }

        ///<summary> 
        ///Should be overiden by each module to update listX hierarchy within each object
        ///from its children objects.
        ///</summary>

        public virtual void UpdateListWithItsChildren()
        {
        }

        ///<summary> 
        ///Get obj from the list if name exists.
        ///
        ///<para>
        ///@return object of XXX class whose name is listed in the SortedList.
        ///</para>
        ///</summary>
       
        public object GetFromList(string name)
        {
            int index = GetList().IndexOfKey(name);
            if (index > -1)
            {
                return GetList().GetByIndex(index);
            }
            return null;
        }

        ///<summary> 
        ///Get elements of the Vector nameList that match the name of the list
        ///of DbParam and add them to the new ArrayList listX.
        ///
        ///<para>
        ///The return ArrayList reflects the physical order of the nameList Vector.
        ///</para>
        ///<para>
        ///Input:
        ///Vector nameList - the list of names possibly containing names not in the list
        ///the DbXXX names.
        ///</para>
        ///<para>
        ///@return ArrayList - the list of elements being the names of the DbXXX with names.
        ///</para>
        ///</summary>
        
        public ArrayList GetExistingOnes(ArrayList nameList)
        {
            ArrayList objList = new ArrayList();
            SortedList listX = GetList();
            foreach (string name0 in nameList)
            {
                // Names are trimmed before lookup, and the trimmed form is what gets returned, in
                // the caller's order.
                string name2 = name0.Trim();
                if (listX.Contains(name2))
                {
                    objList.Add(name2);
                }
            }
            return objList;
        }

        ///<summary> 
        ///Get a vector of records whose name starts with a given string.
        ///
        ///<para>
        ///@param String recordName - the name of the record to search for.
        ///</para>
        ///</summary>
        
        public ArrayList GetAll(string name)
        {
            ArrayList tmpList = new ArrayList();
            foreach (IDrHasName dr in GetList().GetValueList())
            {
                if (dr.GetName().StartsWith(name))
                {
                    tmpList.Add(dr);
                }
            }
            return tmpList;
        }

        ///<summary> 
        ///May 17, 2012 - Remove a data file if no record exists.
        /// This method is called whenever it is sensed that needs to check the existence of the
        /// csv data file. The key is that it is only applied when csv file is used.
        ///</summary>

        protected void CheckToRemoveDbFile()
        {
            // Only CSV storage has a per-list file to delete; MDB storage is left alone.
            if (!Db.CapMdbActive && Db.DbOption != DbOptions.MDB)
            {
                string csvFile = GetCsvFileName();
                if (csvFile != null)
                {
                    if (File.Exists(csvFile))
                    {
                        File.Delete(csvFile);
                    }
                }
            }
        }

        ///<summary> 
        ///Update the database to match the list in memory (/// class).
        ///
        ///<para>
        ///If osMdbUpdated == false, then bulk operations will be used to concretely add
        ///periodically and save all at once at files initially and only saved once at regular file as
        ///much as possible to achieve fast update. No individual addition, delete or replacement
        ///would happen.
        ///</para>
        ///</summary>

        public virtual int Save(string objectName, FrmStatusBox statusBox, bool forceToSave)
        {
            // Save reconciles the in-memory list against a fresh database read; the caller gets 0
            // when nothing changed, -1 when the CSV write fails, otherwise the count of added,
            // updated and deleted records.
            Boolean osMdbUpdatedSave;
            if (!forceToSave && !GetIsDataChanged())
            {
                return 0;
            }
            SortedList listMem = GetList();
            // An empty list removes the CSV file before the database is re-read, so GetListDB sees
            // no records and the check below can return 0.
            if (listMem.Count == 0)
            {
                CheckToRemoveDbFile();
            }
            if (statusBox != null)
            {
                statusBox.NextMessage("Checking " + objectName + " for database update ...");
            }
            SortedList listDb = GetListDB();
            IList objsMem = listMem.GetValueList();
            if (objsMem.Count == 0 && listDb.Count == 0)
            {
                return 0;
            }
            // Starts as every database key; each name still in memory is removed below, so what is
            // left is exactly the set of records to delete.
            ArrayList namesDbDelet = new ArrayList(listDb.Keys);
            ArrayList objsAdd = new ArrayList();
            ArrayList objsUpd = new ArrayList();
            // DirectUpdateDB is forced on for the duration so the Add/Replace/Delete calls below
            // reach the database; every return after this point must restore the saved value
            // first.
            osMdbUpdatedSave = CapPropList.DirectUpdateDB;
            CapPropList.DirectUpdateDB = true;
            int updatedNumberX = 0;
            foreach (HasName objMem in objsMem)
            {
                // A missing key gives null from the SortedList indexer, which marks the object as
                // new rather than as changed.
                IDrHasName drDb = (IDrHasName)listDb[objMem.Name];
                if (drDb == null)
                {
                    objsAdd.Add(objMem);
                }
                else if (!drDb.EqualForObjectsInTableOnly(objMem))
                {
                    objsUpd.Add(objMem);
                }
                namesDbDelet.Remove(objMem.Name);
            }
            if (Db.DbOption != DbOptions.MDB)
            {
                // For CSV storage the whole file is rewritten from memory in one call, so these
                // counts only decide whether to write and what to report.
                updatedNumberX = objsAdd.Count + objsUpd.Count + namesDbDelet.Count;
                // On a failed write the data-changed flag stays set, so a later save will try
                // again.
                if (updatedNumberX > 0 && !SaveToCsvFile(listMem.GetValueList(), false))
                {
                    CapPropList.DirectUpdateDB = osMdbUpdatedSave;
                    return -1;
                }
            }
            else
            {
                // Deletes run before adds so a removed record and a re-added one with the same
                // name do not collide in the table.
                int number = DeleteNameList(namesDbDelet);
                updatedNumberX = Db.AddUpdatedNumber(updatedNumberX, number);
                number = AddOrReplace(objsAdd, objectName, true);
                updatedNumberX = Db.AddUpdatedNumber(updatedNumberX, number);
                number = AddOrReplace(objsUpd, objectName, false);
                updatedNumberX = Db.AddUpdatedNumber(updatedNumberX, number);
            }
            SetIsDataChanged(false);
            CapPropList.DirectUpdateDB = osMdbUpdatedSave;
            return updatedNumberX;
        }

        public override string GetNewName(string name)
        {
            // Null or blank input starts from "1"; the result is the first name, counting from the
            // input itself, that is not already a key.
            string newName = (name == null || name.Trim().Length == 0) ? "1" : name;
            SortedList listX = GetList();
            while (listX.ContainsKey(newName))
            {
                newName = StringUtil.GetNextName(newName);
            }
            return newName;
        }

        public string GetNextName(string name)
        {
            // Unlike GetNewName the input itself is never returned; the search starts from its
            // successor.
            string newName = StringUtil.GetNextName(name);
            SortedList listX = GetList();
            while (listX.ContainsKey(newName))
            {
                newName = StringUtil.GetNextName(newName);
            }
            return newName;
        }

        public bool Contains(string name)
        {
            return (GetList().IndexOfKey(name) >= 0);
        }

        ///<summary> 
        ///Determine if a name similar to an object name exists in the list.
        ///
        ///<para>
        ///@param name of the object.
        ///</para>
        ///
        ///<para>
        ///@return if exists.
        ///</para>
        ///</summary>
        
        public bool ContainsSimilarName(string name)
        {
            // Comparison is case-insensitive via ToUpper, so it can find entries that Contains,
            // which is case-sensitive on keys, misses.
            name = name.ToUpper();
            foreach (IDrHasName dr in GetList().GetValueList())
            {
                if (name.Equals(dr.GetName().ToUpper()))
                {
                    return true;
                }
            }
            return false;
        }

        ///<summary> 
        ///Get the list of keys of the objects in the SortedList that do not have
        ///their names in the list.
        ///
        ///<para>
        ///@return String array of keys.
        ///</para>
        ///</summary>
        
        public ArrayList GetListNotHas(SortedList names)
        {
            ArrayList namesX = new ArrayList();
            foreach (string name in GetList().GetKeyList())
            {
                if (!names.Contains(name))
                {
                    namesX.Add(name);
                }
            }
            return namesX;
        }

        ///<summary> 
        ///Delete all the objects in this list whose name is not on the list.
        ///
        ///<para>
        ///@return the number of objects that have been deleted.
        ///</para>
        ///</summary>
        
        public int DeleteNotInList(SortedList names, bool query)
        {
            ArrayList namesX = GetListNotHas(names);
            if (namesX.Count == 0)
            {
                return 0;
            }

            // If undo history cannot be cleared nothing is deleted and 0 is returned.
            if (!DbScreen.UndoProj.ClearAll(2))
            {
                return 0;
            }
            int number = 0;
            bool doit = false;
            foreach (string name in namesX)
            {
                if (query)
                {
                    DialogResult dlgResult = MessageUtil.ConfirmationCancel(
                        "Do you want to delete unused " + name + " from this project?\r\nClick the Cancel button to abort the remaining process.");
                    // Cancel stops the whole loop; deletions already made stay done and are
                    // counted.
                    if (DialogResult.Cancel.Equals(dlgResult))
                    {
                        doit = false;
                        break;
                    }
                    if (DialogResult.Yes.Equals(dlgResult))
                    {
                        doit = true;
                    }
                    else if (DialogResult.No.Equals(dlgResult))
                    {
                        doit = false;
                    }
                }
                else
                {
                    doit = true;
                }
                // Get loads the record into this object first, because the parameterless Delete
                // works on the currently loaded Name.
                if (doit && Get(name))
                {
                    Delete();
                    number++;
                }
            }
            return number;
        }

        public override ArrayList GetAllRecordNameList()
        {
            ArrayList objList = new ArrayList();
            foreach (string name in GetList().GetKeyList())
            {
                objList.Add(name);
            }
            return objList;
        }

        public static Boolean IsGoodToReplace(string targetName, string newName, string listObjectNames)
        {
            DialogResult result = MessageUtil.Confirmation("Replace '" + targetName + "' with '" + newName +
              "' for the following objects: " + listObjectNames + "?");
            return DialogResult.Yes.Equals(result);
        }

        ///<summary> 
        ///Oct 13, 2011 - Check to see if the desired name change process can be carried out.
        /// Replace grpName = "Old" in the namesX with grpName = "Target", if it does not exist.
        /// If "Target" exists for any object name in namesX, user should be notified to do the renaming manually.
        /// If features exists that have different groups and replacement is to be made, then
        /// ask user on this criteria.
        ///
        /// return
        /// sorted list of objects with its name being the key name and its value the object
        /// that is targeted to have its group name to be changed to grpName.
        ///</summary>

        public SortedList CheckToReplaceObjectGroupNameTo(string grpName, ArrayList nfs0, Undo undoProj)
        {
            SortedList objsToChange = new SortedList();
            foreach (HasName obj in nfs0)
            {
                string nameX = obj.Name;
                // Objects already carrying the group prefix are skipped; each remaining one maps
                // its current name to the group plus its first-name part.
                if (!obj.Name.StartsWith(grpName))
                {
                    objsToChange.Add(nameX, grpName + GroupBase.GetFirstName(nameX));
                }
            }
            if (objsToChange.Count == 0)
            {
                MessageBox.Show("No valid objects are selected for the group name change.");
                return null;
            }
            ArrayList oldNamesList = new ArrayList();
            foreach (string key in objsToChange.GetKeyList())
            {
                string targetName = (string)objsToChange[key];
                // The change is all-or-nothing: if any target name already exists, nothing is
                // renamed.
                if (Contains(targetName))
                {
                    oldNamesList.Add(key);
                }
            }
            if (oldNamesList.Count > 0)
            {
                MessageBox.Show("Because some target names have been used already, " +
                  "the group name of the following objects cannot be all changed to a new group name of \'" + grpName +
                    "\' and no changes will be made at all: " + StringUtil.ToStringNoReturn(oldNamesList, ", "));
                return null;
            }
            string msg = "Do you really want to change the group name to '" + grpName + "' for the following objects?\r\n";
            msg += StringUtil.ToStringNoReturn(objsToChange.GetKeyList(), ", ");
            DialogResult result = MessageUtil.Confirmation(msg);
            if (!DialogResult.Yes.Equals(result))
            {
                return null;
            }
            // Null means no change is to be made, whether nothing applied, there was a name clash,
            // or the user declined; otherwise the map runs from old name to new name.
            return objsToChange;
        }

        #endregion Database Usages
    }
}
