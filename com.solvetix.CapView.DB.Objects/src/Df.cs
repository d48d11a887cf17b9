/*
 * Base for flat-file tables: an instance-level SortedList of string arrays keyed by name and one
 * change flag, with virtual read, write and file-name hooks that do nothing by default.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects {
	public class Df:ReadAsciiFlexibleFormat, IDx, IDbHasList,IDxNoList{
		public  SortedList List=new SortedList(); 
		public bool IsDataChanged;

		public SortedList  GetList() {
			return List;
		}
		public void SetList(SortedList list) {
			this.List=list;
		}
		/// <summary>
		/// Assigns only when the value differs, which ends the same as a plain assignment.
		/// </summary>
		public void SetIsDataChanged(bool flag) {
			if(flag!=IsDataChanged){
				IsDataChanged=flag;
			}
		}
		public bool GetIsDataChanged() {
			return IsDataChanged;
		}
		public virtual string GetDataFileName(){
			return null;
		}

        /// <summary>
        /// Default write stores nothing, clears the change flag and reports zero records.
        /// </summary>
        public virtual int WriteData(){
			SetIsDataChanged(false);
			return 0;
		}

		public virtual int ReadData(){
			return 0;
		}
        /// <summary>
        /// Null gives null, and so does an absent name, since the SortedList indexer returns null
        /// for missing keys.
        /// </summary>
        public virtual String[] Get(String name)
        {
            if (name == null) return null;
            return (String[])List[name];
        }
        public void ShowAllRecords()
        {
            MessageTextBox m=new MessageTextBox(GetNameListString(", "),"All records ("+List.Count+") in "+GetDataFileName());
        }
        public string GetNameListString(string separator)
        {
            return StringUtil.GetNameListString(List.GetKeyList(),separator);
        }
	}
}
