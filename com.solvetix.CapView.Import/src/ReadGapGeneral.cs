/*
 * Reads gap element rows laid out as in INSTRUCTION, splitting each line on blanks. Each row goes
 * to ReadGap.Import under the name GetMemberName builds from it. SetData requires five columns and
 * fills tolerance, output flag and moving node only when those columns are present.
 */
using System;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for ReadGapGeneral.
	/// </summary>
	public class ReadGapGeneral :ReadGap, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  Node_1 Contact Material Angle Output Node_M\r\n\r\nExamples:\r\ngap\t101 1001 gap1 gap1 0.0 1 null";

		public ReadGapGeneral(string dataFileName) : base(dataFileName)
		{}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_GAP_BASICS;
		}
		
		protected override bool IsDataGood(string [] rowDataStr)
		{
			if (rowDataStr != null && rowDataStr.Length >= 5)
				return true;
			return false;
		}

		protected override bool Import(string[] rowDataStr)
		{
			return Import(rowDataStr, GetMemberName(rowDataStr));			
		}

		protected override string [] ProcessLine(string line)
		{
			return StringUtil.SplitBlank(line);
		}

		protected override  void SetData(DrGapElement g, string[] rowDataStr)
		{
			g.Name = GetMemberName(rowDataStr);
			g.Node1N = rowDataStr[2];
			// A node name not found in DbScreen.Node throws rather than skipping the row, so the
			// exception leaves SetData and Import.
			if (! DbScreen.Node.Contains(g.Node1N))
				throw new Exception("Structure Node: " + g.Node1N);
			g.ContactPlane = rowDataStr[3];
			g.Mat = rowDataStr[4];
			int size = rowDataStr.Length;
			// A six-token row sets Tola only. The eight-token example sets Tola to 0.0,
			// PrintOutput from 1, and Node4M to the text null.
			if (size < 6)
				return;
			g.Tola = Double.Parse(rowDataStr[5]);
			if (size < 7)
				return;
			g.PrintOutput = ObjectUtil.ToBool(rowDataStr[6]);
			if (size < 8)
				return;
			g.Node4M = rowDataStr[7];
			// The moving boundary node is checked with IsValidKNodeName rather than Contains, and
			// a failed check also throws.
			if (! DbScreen.Node.IsValidKNodeName(g.Node4M))
				throw new Exception("Moving Boundary Node: " + g.Node4M);
		}

		public override string GetFirstBadDataLine()
		{
			return "No data check is implemented.";
		}

		void ICapImport.SetDataFile(string dataFile)
		{
			base.SetDataFile(dataFile);
		}
	}
}
