using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Base of the lists kept as one XML file in the project: records (IXmlRecord) keyed by name,
	/// read with ReadData0 of each list and written by its WriteData.
	/// </summary>
	public abstract class Dx : IDx, IDxNoList
	{
		public SortedList List = new SortedList();
		private bool isDataChanged;

		public abstract object NewXmlRecord(IXmlRecord record);
		public virtual string GetDataFileName()
		{
			return null;
		}

		/// <summary>
		/// Full name of a data file of the project (of its backup while the backup is saved).
		/// </summary>
		public static string GetDataFileName(string fileName)
		{
			return DbHasName.GetDataFileName(fileName);
		}

		public SortedList GetList()
		{
			return List;
		}
		/// <summary>
		/// True when a record of that name is in the list.
		/// </summary>
		public bool Contains(string name)
		{
			return name != null && List.ContainsKey(name);
		}
		public IList GetNameList()
		{
			return List.GetKeyList();
		}
		public object Get(string name)
		{
			return name == null ? null : List[name];
		}
		public void SetIsDataChanged(bool flag)
		{
			isDataChanged = flag;
		}
		public bool GetIsDataChanged()
		{
			return isDataChanged;
		}

		/// <summary>
		/// Replaces the record of the same name, or adds it; undo gets the inverse action.
		/// </summary>
		public void Replace(IXmlRecord record)
		{
			string name = record.GetName();
			IXmlRecord old = (IXmlRecord)List[name];
			if (old == null)
			{
				if (DbScreen.UndoProj.CurrentListActive) DbScreen.UndoProj.Delete(record);
				List.Add(name, NewXmlRecord(record));
			}
			else
			{
				if (DbScreen.UndoProj.CurrentListActive) DbScreen.UndoProj.Replace(NewXmlRecord(old));
				old.Set(record);
			}
			SetIsDataChanged(true);
		}
		public bool Delete(string name)
		{
			IXmlRecord old = (IXmlRecord)Get(name);
			if (old == null) return false;
			if (DbScreen.UndoProj.CurrentListActive) DbScreen.UndoProj.Add(old);
			List.Remove(name);
			SetIsDataChanged(true);
			return true;
		}
		/// <summary>
		/// Records holding only default values are dropped, since they read back like absent ones.
		/// </summary>
		public void RemoveEmptyRecords()
		{
			ArrayList empty = new ArrayList();
			foreach (IXmlRecord record in List.GetValueList())
			{
				if (record.IsAllDefault()) empty.Add(record.GetName());
			}
			foreach (string name in empty) List.Remove(name);
		}

		#region File
		/// <summary>
		/// Returns -1 when the file does not exist, otherwise the number of records read.
		/// </summary>
		public virtual int ReadData()
		{
			string fileName = DbHasName.GetDataFileName(GetDataFileName());
			if (!File.Exists(fileName)) return -1;
			List.Clear();
			XmlTextReader reader = new XmlTextReader(fileName);
			reader.XmlResolver = null;
			ReadData0(reader);
			reader.Close();
			SetIsDataChanged(false);
			return List.Count;
		}
		public virtual void ReadData0(XmlTextReader reader)
		{
		}
		public virtual int WriteData()
		{
			SetIsDataChanged(false);
			return 0;
		}
		public static string GetAttribute(XmlTextReader reader, string name)
		{
			return reader.GetAttribute(name);
		}
		/// <summary>
		/// Reads the text of the current element and stops on its end tag.
		/// </summary>
		public static string GetElementText(XmlTextReader reader)
		{
			return reader.ReadString();
		}
		public static double GetElementDouble(XmlTextReader reader)
		{
			return ObjectUtil.ToDouble(GetElementText(reader));
		}
		public static int GetElementInt(XmlTextReader reader)
		{
			return ObjectUtil.ToInt(GetElementText(reader));
		}
		#endregion

		public static bool IsGoodToReplace(string targetName, string newName, string listObjectNames)
		{
			return DbListHasName.IsGoodToReplace(targetName, newName, listObjectNames);
		}
		public void ShowAllRecords()
		{
			new MessageTextBox(GetNameListString(", "), "All records (" + List.Count + ") in " + GetDataFileName());
		}
		public string GetNameListString(string separator)
		{
			return StringUtil.GetNameListString(List.GetKeyList(), separator);
		}
	}
}
