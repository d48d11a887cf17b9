using System;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Node slaving (equal displacements): master node, slaved node and six flags (1 slaved) for
	/// X, Y, Z, RX, RY and RZ. The slaving is named after the slaved node, e.g. "209-1".
	/// </summary>
	public class ReadEQSlaveNode : ReadRecord<DrEQSlave>, ICapImport
	{
		public const string INSTRUCTION = "Master_Node  Slaved_Node  X_DOF  Y_DOF  Z_DOF  RX_DOF  RY_DOF  RZ_DOF\r\n\r\n"
			+ "Examples:\r\n111  209  1  1  1  0  0  0";

		public ReadEQSlaveNode(string dataFileName) : base(dataFileName, new DbEQSlave(), "Slaved Node")
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_NODE_SLAVING;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 8;
		}

		protected override string GetRecordName(string[] rowDataStr)
		{
			return rowDataStr[1] + "-1";
		}

		protected override DrEQSlave Copy(DrEQSlave stored)
		{
			return new DrEQSlave(stored);
		}

		protected override DrEQSlave NewRecord()
		{
			return new DrEQSlave();
		}

		protected override bool IsUnchanged(DrEQSlave stored, DrEQSlave changed)
		{
			return stored.EqualD(changed);
		}

		/// <summary>
		/// Throws when a node is not in the model.
		/// </summary>
		protected override void SetData(DrEQSlave s, string[] rowDataStr)
		{
			s.MasterNodeName = rowDataStr[0];
			s.SlavedNodeName = rowDataStr[1];
			if (!DbScreen.Node.Contains(s.MasterNodeName))
				throw new Exception("Master Node: " + s.MasterNodeName);
			if (!DbScreen.Node.Contains(s.SlavedNodeName))
				throw new Exception("Slaved Node: " + s.SlavedNodeName);
			// A new Bool6D: a copy shares the stored record's flags.
			s.IsSlaved = new Bool6D();
			for (int i = 0; i < 6; i++)
				s.IsSlaved.Data[i] = ObjectUtil.ToBool(rowDataStr[2 + i]);
		}
	}
}
