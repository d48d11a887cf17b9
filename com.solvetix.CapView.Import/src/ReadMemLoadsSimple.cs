using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member loads in the simple form: load name, member, degree of freedom, coordinate system
	/// and a value per length distributed uniformly over the whole member.
	/// </summary>
	public class ReadMemLoadsSimple : ReadMemLoadsBasic, ICapImport
	{
		public new const string INSTRUCTION = "LoadName  MemberName  DOF  Coor_Sys  Force_Value\r\n\r\n"
			+ "Where DOF is Fx, Fy, Fz, Mx, My or Mz, Coor_Sys is GLOBAL or LOCAL and Force_Value is the "
			+ "force (or moment) per length over the whole member length.\r\n\r\nExamples:\r\nML-1  leg-1001  Fz  GLOBAL  -0.5";

		public ReadMemLoadsSimple(string dataFileName) : base(dataFileName)
		{
		}

		public new string GetInstruction()
		{
			return INSTRUCTION;
		}

		public new string GetLabel()
		{
			return "Member Loads (Uniform over Members)";
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 5;
		}

		/// <summary>
		/// A distributed load from end I over the member's length; throws when the member is not
		/// in the model.
		/// </summary>
		protected override void SetData(DrMemberLoad ml, string[] rowDataStr)
		{
			DrGenericMember m = DbGenericMember.GetGenericMember(rowDataStr[1]);
			if (m == null)
				throw new Exception("Member " + rowDataStr[1] + " is not defined.");
			base.SetData(ml, new string[] { rowDataStr[0], rowDataStr[1], "DIST", rowDataStr[2], rowDataStr[3], "0", rowDataStr[4], "0", rowDataStr[4] });
			ml.ForceLength = m.GetMemberTrueLength();
		}
	}
}
