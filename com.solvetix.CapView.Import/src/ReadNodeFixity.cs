/*
 * Reads node fixity rows into node records through ReadRecord's update-or-add flow, keyed by the
 * first column, setting the translational and rotational fixities from six flag columns.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Node fixities: name and six flags, 1 fixed and 0 free, for X, Y, Z, RX, RY and RZ.
	/// </summary>
	public class ReadNodeFixity : ReadNode, ICapImport
	{
		public const string INSTRUCTION = "NodeName  X_DOF  Y_DOF  Z_DOF  RX_DOF  RY_DOF  RZ_DOF\r\n\r\nExamples:\r\n111  1  1  1  1  1  1\r\n209  1  1  1  0  0  0";

		public ReadNodeFixity(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_NODE_FIXITY;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			// All seven columns are required; a shorter row is rejected before SetData indexes up
			// to column 6.
			return rowDataStr != null && rowDataStr.Length >= 7;
		}

		protected override void SetData(DrNode n, string[] rowDataStr)
		{
			// Columns 1 to 3 give X, Y and Z, and columns 4 to 6 give RX, RY and RZ.
			n.DofT = new Bool3D(ObjectUtil.ToBool(rowDataStr[1]), ObjectUtil.ToBool(rowDataStr[2]), ObjectUtil.ToBool(rowDataStr[3]));
			n.DofR = new Bool3D(ObjectUtil.ToBool(rowDataStr[4]), ObjectUtil.ToBool(rowDataStr[5]), ObjectUtil.ToBool(rowDataStr[6]));
		}
	}
}
