/*
 * Reads node coordinate rows into node records through ReadRecord's update-or-add flow, keyed by
 * the first column; X, Y and Z go through Unit into database lengths.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Node coordinates: name, X, Y and Z, then optionally the six fixities as one code, e.g.
	/// 111000 fixes the translations.
	/// </summary>
	public class ReadNodeCoordinates : ReadNode, ICapImport
	{
		public const string INSTRUCTION = "NodeName  X  Y  Z  [Fixity]\r\n\r\nExamples:\r\n111  -75.000  50.000  70.000  111111\r\n209  -75.000  50.000  50.000";

		public ReadNodeCoordinates(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_NODE_COORDINATES;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 4;
		}

		protected override void SetData(DrNode n, string[] rowDataStr)
		{
			n.PointT = new Double3D(Unit.ToDbLength(rowDataStr[1]), Unit.ToDbLength(rowDataStr[2]), Unit.ToDbLength(rowDataStr[3]));
			// A four-column row leaves DofT and DofR as copied from the stored node, or as
			// NewRecord made them.
			if (rowDataStr.Length > 4)
			{
				// One code carries all six fixities, split below into translations and rotations.
				Bool6D fixity = new Bool6D(rowDataStr[4]);
				n.DofT = new Bool3D(fixity.X, fixity.Y, fixity.Z);
				n.DofR = new Bool3D(fixity.Rx, fixity.Ry, fixity.Rz);
			}
		}
	}
}
