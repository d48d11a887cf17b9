using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Nodal force loads: load pattern, node, forces X, Y, Z and moments X, Y, Z, then optionally
	/// the force's name in the pattern (by default the node's). A new load needs its node and
	/// gets its load pattern when missing.
	/// </summary>
	public class ReadNodalForces : ReadRecord<DrNodalForce>, ICapImport
	{
		public const string INSTRUCTION = "LoadPattern  NodeName  X_Force  Y_Force  Z_Force  X_Moment  Y_Moment  Z_Moment  [Force_Name]\r\n\r\n"
			+ "Examples:\r\nLP1  111  10.0  0.0  -5.0  0.0  0.0  0.0\r\nLP1  209  10.0  0.0  -5.0  0.0  0.0  0.0  f209";

		public ReadNodalForces(string dataFileName) : base(dataFileName, new DbNodalForce(), "Nodal Force")
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_NODAL_FORCES;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 8;
		}

		protected override string GetRecordName(string[] rowDataStr)
		{
			return GroupBase.GetGroupNameWithDash(rowDataStr[0]) + (rowDataStr.Length > 8 ? rowDataStr[8] : rowDataStr[1]);
		}

		protected override DrNodalForce Copy(DrNodalForce stored)
		{
			return new DrNodalForce(stored);
		}

		protected override DrNodalForce NewRecord()
		{
			return new DrNodalForce();
		}

		protected override bool PrepareNew(string[] rowDataStr)
		{
			if (!NodeExists(rowDataStr[1]))
				return false;
			DbStatic.NFC.AddLoadCaseWhenNeeded(rowDataStr[0]);
			return true;
		}

		protected override void SetData(DrNodalForce nf, string[] rowDataStr)
		{
			nf.Node = rowDataStr[1];
			nf.Force = new Double3D(Unit.ToDbForce(rowDataStr[2]), Unit.ToDbForce(rowDataStr[3]), Unit.ToDbForce(rowDataStr[4]));
			nf.Moment = new Double3D(Unit.ToDbMoment(rowDataStr[5]), Unit.ToDbMoment(rowDataStr[6]), Unit.ToDbMoment(rowDataStr[7]));
		}
	}
}
