/*
 * Joint override import in which each row gives the node, member, fixity and chord length in fixed
 * positions. The base class does the lookup and the prompting, and this class passes the whole
 * row, together with the reader's Unit, to xJointOverride.SetAll.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for ReadJointOverrideAll.
	/// </summary>
	public class ReadJointOverrideAll: ReadJointOverride, ICapImport
	{
		public const String INSTRUCTION = "NodeName" + 
										"  ChordName" +
										"  FixityC" +
										"  ChordLength" +
										"\r\n\r\n" + 
										"Where\r\n\r\n" +
										"FixityC - set to 0.7 for the default value.\r\nChordLength - set to 0.0 for the default value.\r\n\r\n" +
										"Examples:\r\n" +
										"101  brace-1660  0.7  0";

		public ReadJointOverrideAll(string dataFileName): base(dataFileName)
		{}

		#region ICapImport Members

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_JOINT_OVERRIDE_ALL;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			// At least three tokens are needed: node, member and fixity.
			return rowDataStr != null && rowDataStr.Length > 2;
		
		}

		protected override void SetData(xJointOverride m, string[] rowDataStr)
		{
			m.SetAll(rowDataStr, this.Unit);
		}
		#endregion


	}
}
