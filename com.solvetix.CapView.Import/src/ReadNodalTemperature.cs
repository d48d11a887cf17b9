using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Nodal temperature loads as RptNodalTemperatureLoads writes them: load pattern, load name
	/// and temperature, then optionally the node (by default the load name, as loads are named
	/// pattern-node). A new load needs its node and gets its load pattern when missing.
	/// </summary>
	public class ReadNodalTemperature : ReadRecord<DrNodalTemperature>, ICapImport
	{
		public const string INSTRUCTION = "LoadPattern  LoadName  Temperature  [NodeName]\r\n\r\n"
			+ "Where NodeName is the loaded node, by default LoadName.\r\n\r\nExamples:\r\nT1  111  50.0\r\nT1  t209  50.0  209";

		public ReadNodalTemperature(string dataFileName) : base(dataFileName, new DbNodalTemperature(), "Nodal Temperature")
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_NODAL_TEMP_LOADS;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 3;
		}

		protected override DrNodalTemperature Copy(DrNodalTemperature stored)
		{
			return new DrNodalTemperature(stored);
		}

		protected override DrNodalTemperature NewRecord()
		{
			return new DrNodalTemperature();
		}

		protected override bool PrepareNew(string[] rowDataStr)
		{
			if (!NodeExists(GetNodeName(rowDataStr)))
				return false;
			if (DbLoadPatternTemperature.GetLoadPatternIndex(rowDataStr[0]) < 0)
			{
				DrLoadPatternTemperature pattern = new DrLoadPatternTemperature();
				pattern.SetDefaults();
				pattern.Name = rowDataStr[0];
				DbStatic.LPTemperature.Add(pattern);
			}
			return true;
		}

		protected override void SetData(DrNodalTemperature t, string[] rowDataStr)
		{
			if (t.Node == null)
				t.Node = GetNodeName(rowDataStr);
			t.Temperature = ObjectUtil.ToDouble(rowDataStr[2]);
		}

		private static string GetNodeName(string[] rowDataStr)
		{
			return rowDataStr.Length > 3 ? rowDataStr[3] : rowDataStr[1];
		}
	}
}
