using System.Collections;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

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
	public class DbSecAISCProj : DbListOf<DbSecAISCProj>
	{
		public DrSecAISC SecAISC1 = new DrSecAISC();

		public DbSecAISCProj() { }
		public DbSecAISCProj(string name) : base(name) { }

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
		public override string[] GetDbColumnNames()
		{
			return DrSecAISC.DbColumnNames;
		}

		#region The project and the two libraries
		/// <summary>
		/// The project section of the type and dimensions of the one given, whatever its name, or
		/// null.
		/// </summary>
		public DrSecAISC GetSameSize(SecAISC sec)
		{
			foreach (DrSecAISC s in List.GetValueList())
			{
				if (IsSameSize(s, sec)) return s;
			}
			return null;
		}
		/// <summary>
		/// The same for an ET truss section, given back as one.
		/// </summary>
		public SecET GetSameSize(SecET sec)
		{
			DrSecAISC s = GetSameSize((SecAISC)sec);
			return s == null ? null : new SecET(s);
		}
		private static bool IsSameSize(SecAISC a, SecAISC b)
		{
			if (a.SecType != b.SecType || a.SAW_ERW != b.SAW_ERW) return false;
			double[] x = { a.D, a.Tw, a.Bf, a.Tf, a.K, a.Ri, a.Ra, a.Rt, a.Nt, a.Fy, a.Fy3 };
			double[] y = { b.D, b.Tw, b.Bf, b.Tf, b.K, b.Ri, b.Ra, b.Rt, b.Nt, b.Fy, b.Fy3 };
			for (int i = 0; i < x.Length; i++)
			{
				if (!ObjectUtil.EqualUnderDisplay(x[i], y[i])) return false;
			}
			return true;
		}
		/// <summary>
		/// The libraries in the order they are searched: the user's, then the program's.
		/// </summary>
		private static DbSecAISC[] GetLibs()
		{
			return new DbSecAISC[] { DbScreen.AiscUser, DbScreen.AiscProgram };
		}
		/// <summary>
		/// The section of the name from the project, else from the user's library, else from the
		/// program's library; null when none has it.
		/// </summary>
		public DrSecAISC GetFrom3Libs(string name)
		{
			if (name == null) return null;
			if (List.ContainsKey(name)) return (DrSecAISC)List[name];
			foreach (DbSecAISC lib in GetLibs())
			{
				if (lib != null && lib.CashList.ContainsKey(name)) return (DrSecAISC)lib.CashList[name];
			}
			return null;
		}
		/// <summary>
		/// Makes the section of the name the current one (SecAISC1), copying it into the project
		/// from a library when the project does not have it. Returns 1 when the project had it, 2
		/// when copied from the user's library, 3 from the program's, 0 when none has it.
		/// </summary>
		public int GetIfNotCopy(string name)
		{
			if (name == null) return 0;
			if (Get(name)) return 1;
			DbSecAISC[] libs = GetLibs();
			for (int i = 0; i < libs.Length; i++)
			{
				if (libs[i] == null || !libs[i].CashList.ContainsKey(name)) continue;
				if (!Add(new DrSecAISC((SecAISC)libs[i].CashList[name]))) return 0;
				return i + 2;
			}
			return 0;
		}
		/// <summary>
		/// The sections of the type given (name to section) in the two libraries, the user's
		/// replacing the program's of the same name.
		/// </summary>
		public SortedList GetAllSectionsIn2Libs(int secType)
		{
			SortedList list = new SortedList();
			DbSecAISC[] libs = GetLibs();
			for (int i = libs.Length - 1; i >= 0; i--)
			{
				if (libs[i] != null) AddSections(list, libs[i].CashList, secType);
			}
			return list;
		}
		/// <summary>
		/// The same with the project's sections, which replace those of the libraries.
		/// </summary>
		public SortedList GetAllSectionsIn3Libs(int secType)
		{
			SortedList list = GetAllSectionsIn2Libs(secType);
			AddSections(list, List, secType);
			return list;
		}
		private static void AddSections(SortedList list, SortedList from, int secType)
		{
			foreach (DrSecAISC s in from.GetValueList())
			{
				if (s.SecType == secType) list[s.Name] = s;
			}
		}
		#endregion
	}
}
