using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// A library of AISC sections kept in the database folder given (the program's or the user's
	/// library); each instance has its own list.
	/// </summary>
	public class DbSecAISC : DbListHasName
	{
		public SortedList CashList = new SortedList();
		private bool isDataChanged, isDataChangedBk;

		public DrSecAISC SecAISC = new DrSecAISC();

		/// <summary>
		/// Reads the library of the folder, and then gets the section named, if any.
		/// </summary>
		public DbSecAISC(string name, string dataBaseName) : base(null, dataBaseName)
		{
			CreateList();
			if (name != null) Get(name);
		}
		public override SortedList GetList()
		{
			return CashList;
		}
		public override void SetList(SortedList list)
		{
			CashList = list;
		}
		public override object NewObject(object obj)
		{
			return new DrSecAISC((DrSecAISC)obj);
		}
		public override object NewObject(DataRow dr)
		{
			return new DrSecAISC(dr);
		}
		public override object NewObject(string[] dr)
		{
			return new DrSecAISC(dr);
		}
		public override object ODr
		{
			get { return SecAISC; }
			set { SecAISC = (DrSecAISC)value; }
		}
		public override void SetIsDataChanged(bool flag)
		{
			DbHasName.SetIsDataChanged0(ref isDataChanged, ref isDataChangedBk, flag);
		}
		public override bool GetIsDataChanged()
		{
			return DbHasName.GetIsDataChanged0(isDataChanged, isDataChangedBk);
		}
		public override string[] GetDbColumnNames()
		{
			return DrSecAISC.DbColumnNames;
		}
		/// <summary>
		/// The library is read from its CSV file.
		/// </summary>
		public override void CreateList()
		{
			SetList(GetListFromCsvFile(GetCsvFileName()));
		}
	}

	/// <summary>
	/// The AISC sections of the project.
	/// </summary>
	public class DbSecAISCProj : DbListHasName
	{
		public static SortedList List = new SortedList();
		public static bool IsDataChanged = false;
		public static bool IsDataChangedBk = false;

		public DrSecAISC SecAISC1 = new DrSecAISC();

		public DbSecAISCProj() { }
		public DbSecAISCProj(string name) : base(name) { }

		public override SortedList GetList()
		{
			return List;
		}
		public override void SetList(SortedList list)
		{
			List = list;
		}
		public override object NewObject(object obj)
		{
			return new DrSecAISC((SecAISC)obj);
		}
		public override object NewObject(DataRow dr)
		{
			return new DrSecAISC(dr);
		}
		public override object NewObject(string[] dr)
		{
			return new DrSecAISC(dr);
		}
		public override object ODr
		{
			get { return SecAISC1; }
			set { SecAISC1 = (DrSecAISC)value; }
		}
		public override void SetIsDataChanged(bool flag)
		{
			DbHasName.SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
		}
		public override bool GetIsDataChanged()
		{
			return DbHasName.GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
		}
		public override string[] GetDbColumnNames()
		{
			return DrSecAISC.DbColumnNames;
		}
	}
}
