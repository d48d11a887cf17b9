using System;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Cable element basic properties: group, member, structure node, anchor node, direction
	/// node, output code and force-displacement table ("null" for none). A new element's missing
	/// group is created as a cable group.
	/// </summary>
	public class ReadCableGeneral : ReadRecord<DrCableElem>, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  Structure_Node  Anchor_Node  Dir_Node  Output  FDTable_Name\r\n\r\n"
			+ "Examples:\r\ncable  1001  101  901  902  0  fd1";

		public ReadCableGeneral(string dataFileName) : base(dataFileName, new DbCableElem(), "Cable element")
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_CABLE_BASIC;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 5;
		}

		protected override DrCableElem Copy(DrCableElem stored)
		{
			return new DrCableElem(stored);
		}

		protected override DrCableElem NewRecord()
		{
			return new DrCableElem();
		}

		/// <summary>
		/// Cable-spring elements (MemberUtil.ElementTypes).
		/// </summary>
		protected override int GetElementType(string[] rowDataStr)
		{
			return 9;
		}

		/// <summary>
		/// Throws when the structure node is not in the model.
		/// </summary>
		protected override void SetData(DrCableElem c, string[] rowDataStr)
		{
			c.NodeIConnect = rowDataStr[2];
			if (!DbScreen.Node.Contains(c.NodeIConnect))
				throw new Exception("Structure Node: " + c.NodeIConnect);
			c.NodeJAnchor = rowDataStr[3];
			c.NodeKDirection = ObjectUtil.ToStringNoNullText(rowDataStr[4]);
			if (rowDataStr.Length > 5)
				c.OutputCode = int.Parse(rowDataStr[5]);
			if (rowDataStr.Length > 6)
				c.FDTableName = ObjectUtil.ToStringNoNullText(rowDataStr[6]);
		}
	}
}
