/*
 * Reads node mass rows into node records through ReadRecord's update-or-add flow, keyed by the
 * first column, replacing both mass triples from six columns.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Node masses: name, the three translational and the three rotational masses.
	/// </summary>
	public class ReadNodeMass : ReadNode, ICapImport
	{
		public const string INSTRUCTION = "NodeName  Xt_Mass  Yt_Mass  Zt_Mass  Xr_Mass  Yr_Mass  Zr_Mass\r\n\r\nExamples:\r\n111  1  2  3  4  5  6\r\n209  1  2  3  4  5  6";

		public ReadNodeMass(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_NODE_MASS;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			// Seven columns are required, so a row without all six masses is rejected before any
			// is set.
			return rowDataStr != null && rowDataStr.Length >= 7;
		}

		protected override void SetData(DrNode n, string[] rowDataStr)
		{
			// Translational and rotational masses go through separate Unit conversions, one for
			// each triple.
			n.MassT = new Double3D(Unit.ToDbMass(rowDataStr[1]), Unit.ToDbMass(rowDataStr[2]), Unit.ToDbMass(rowDataStr[3]));
			n.MassR = new Double3D(Unit.ToDbRotMass(rowDataStr[4]), Unit.ToDbRotMass(rowDataStr[5]), Unit.ToDbRotMass(rowDataStr[6]));
		}
	}
}
