using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member local (hydrodynamic) parameters: group, member, then pairs of an identifier and its
	/// value, which becomes the member's local value: cd (drag), cm (inertia), ckm (added mass),
	/// ctd (tangential drag) and mg (marine growth).
	/// </summary>
	public class ReadMemberParameters : ReadMember, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  Identifier1  Value1  Identifier2  Value2 ...\r\n\r\n"
			+ "Where the identifier can be any of cd, cm, ckm, ctd and mg (marine growth).\r\n\r\nExamples:\r\nleg  1001  cd  0.7  cm  2.0  mg  0.125";

		public ReadMemberParameters(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_LOCAL;
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 4;
		}

		/// <summary>
		/// Identifiers are matched regardless of case; an unknown one is skipped with its value.
		/// </summary>
		protected override void SetData(DrGenericMember m, string[] rowDataStr)
		{
			for (int i = 2; i + 1 < rowDataStr.Length; i += 2)
			{
				string identifier = rowDataStr[i].ToLower();
				string value = rowDataStr[i + 1];
				if (identifier == "cd")
				{
					m.IsDragCLocal = true;
					m.WaveCoeffs.Drag = ObjectUtil.ToDouble(value);
				}
				else if (identifier == "cm")
				{
					m.IsInertiaCLocal = true;
					m.WaveCoeffs.Inertia = ObjectUtil.ToDouble(value);
				}
				else if (identifier == "ckm")
				{
					m.IsAddedMassCLocal = true;
					m.WaveCoeffs.AddedMass = ObjectUtil.ToDouble(value);
				}
				else if (identifier == "ctd")
				{
					m.IsDragTCLocal = true;
					m.WaveCoeffs.DragTangential = ObjectUtil.ToDouble(value);
				}
				else if (identifier == "mg")
				{
					m.IsMarineGrowthLocal = true;
					m.MarineGrowth = Unit.ToDbLength(value);
				}
			}
		}
	}
}
