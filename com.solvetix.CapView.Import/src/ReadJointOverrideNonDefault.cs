/*
 * Joint override import in which a row carries identifier/value pairs after the node and member.
 * Only the named settings change, and all others keep the values that the base class's new
 * override started from.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Summary description for com.solvetix.CapView.Import.ReadJointOverrideNonDefault.
	/// </summary>
	public class ReadJointOverrideNonDefault: ReadJointOverride, ICapImport
	{
		public const String INSTRUCTION = "NodeName" + 
										"  MemberName" +
										"  Identifier1" +
										"  Value1 Identifier2 Value2 ...\r\n\r\n" + 
										"Where the identifier can be any of the following:\r\n" + 
										"\r\nFixityC - use 0.7 for the default value.\r\nChordLength - use 0.0 for the default value.\r\n\r\n" +
										"Examples:\r\n" +
										"101  cant  1660   FixityC  0.7  ChordLength\t0";

		public ReadJointOverrideNonDefault(string dataFileName): base(dataFileName)
		{}
	
		#region ICapImport Members

		public String GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_JOINT_OVERRIDE_NONDEFAULT;
		}
		#endregion

		protected override bool IsDataGood(string[] rowDataStr)
		{
			// At least four tokens means at least one identifier/value pair.
			return rowDataStr != null && rowDataStr.Length > 3;
		}

		protected override void SetData(xJointOverride m, string[] rowDataStr)
		{
			m.Name = GetJOName(rowDataStr);
			// Walks the pairs from index 2 while a value follows the identifier. For "101 m1
			// FixityC 0.7 ChordLength 0", it handles i = 2 and i = 4 and stops at 6, and a
			// trailing identifier with no value is ignored.
			for (int i = 2; 
				rowDataStr.Length > i + 1; i+= 2)
			{
				SetData(m, rowDataStr, i); // the value of i is passed to i2 for default value assignment purpose
			}
		}

		private void SetData(xJointOverride m, string[] rowDataStr, int i2)
		{
			
			String identifier = rowDataStr[i2];
			// Identifiers are matched case-sensitively, and unknown ones are ignored. FixityC is
			// taken as a plain number, while ChordLength is converted to database length units.
			if ("FixityC".Equals(identifier))
			{
                m.SetFixityC(ObjectUtil.ToDouble(rowDataStr[i2 + 1]));
			}
			else if ("ChordLength".Equals (identifier))
			{
                m.SetChordLength(Unit.ToDbLength(rowDataStr[i2 + 1]));
			}

		}
	}
}
