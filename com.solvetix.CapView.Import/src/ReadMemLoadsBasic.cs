using System;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member loads: load name (pattern and name), member, type (CONC or DIST), degree of freedom
	/// (Fx, Fy, Fz, Mx, My or Mz), coordinate system (GLOBAL or LOCAL), distance from end I, value
	/// at the start, loaded length and value at the end; a concentrated load is a force or
	/// moment, a distributed one per length. A new load needs its member and gets its load
	/// pattern when missing.
	/// </summary>
	public class ReadMemLoadsBasic : ReadRecord<DrMemberLoad>, ICapImport
	{
		public const string INSTRUCTION = "LoadName  MemberName  Type  DOF  Coor_Sys  Distance2I  Force_I_Value  Loading_Length  Force_J_Value\r\n\r\n"
			+ "Examples:\r\nML-1  leg-1001  CONC  Fx  GLOBAL  5.0  10.0  0.0  0.0\r\nML-2  leg-1001  DIST  Fz  LOCAL  0.0  1.0  20.0  2.0";

		private static readonly string[] DofLabels = { "FX", "FY", "FZ", "MX", "MY", "MZ" };

		public ReadMemLoadsBasic(string dataFileName) : base(dataFileName, new DbMemberLoad(), "Member Load")
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_LOADS;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 9;
		}

		protected override string GetRecordName(string[] rowDataStr)
		{
			return rowDataStr[0];
		}

		protected override DrMemberLoad Copy(DrMemberLoad stored)
		{
			return new DrMemberLoad(stored);
		}

		protected override DrMemberLoad NewRecord()
		{
			return new DrMemberLoad();
		}

		protected override bool PrepareNew(string[] rowDataStr)
		{
			if (!DbScreen.GenericMember.Contains(rowDataStr[1]))
			{
				status.NextMessage("Skip the data of undefined member " + rowDataStr[1] + ": " + CurrentLine);
				return false;
			}
			DbStatic.NFC.AddLoadCaseWhenNeeded(rowDataStr[0], 1);
			return true;
		}

		/// <summary>
		/// Throws when the degree of freedom is not one of the labels.
		/// </summary>
		protected override void SetData(DrMemberLoad ml, string[] rowDataStr)
		{
			ml.MemberName = rowDataStr[1];
			ml.LoadType = rowDataStr[2].ToUpper().StartsWith("C") ? (int)EMemberLoadType.Concentrated : (int)EMemberLoadType.Distributed;
			ml.DOF = Array.IndexOf(DofLabels, rowDataStr[3].ToUpper()) + 1;
			if (ml.DOF == 0)
				throw new Exception("Degree of freedom: " + rowDataStr[3]);
			ml.CoordinateSystem = rowDataStr[4].ToUpper().StartsWith("G") ? (int)ELoadCoordinate.Global : (int)ELoadCoordinate.Local;
			ml.Distance2I = Unit.ToDbLength(rowDataStr[5]);
			bool isForce = ml.DOF <= 3;
			if (ml.LoadType == (int)EMemberLoadType.Concentrated)
			{
				ml.ForceValueI = isForce ? Unit.ToDbForce(rowDataStr[6]) : Unit.ToDbMoment(rowDataStr[6]);
				ml.ForceLength = 0;
				ml.ForceValueJ = 0;
			}
			else
			{
				ml.ForceValueI = isForce ? Unit.ToDbForcePerLength(rowDataStr[6]) : Unit.ToDbForce(rowDataStr[6]);
				ml.ForceLength = Unit.ToDbLength(rowDataStr[7]);
				ml.ForceValueJ = isForce ? Unit.ToDbForcePerLength(rowDataStr[8]) : Unit.ToDbForce(rowDataStr[8]);
			}
		}
	}
}
