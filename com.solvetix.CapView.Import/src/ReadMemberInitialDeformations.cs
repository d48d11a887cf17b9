using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member initial deformations: group, member, rotations 2 and 3 and torsion rotations at
	/// ends I and J (radians), then optionally the axial, shear 2 and shear 3 displacements at
	/// ends I and J.
	/// </summary>
	public class ReadMemberInitialDeformations : ReadMember12D, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  I_Rotation_2  J_Rotation_2  I_Rotation_3  J_Rotation_3  [I_Torsion  J_Torsion  I_Axial  J_Axial  I_Shear_2  J_Shear_2  I_Shear_3  J_Shear_3]\r\n\r\n"
			+ "Examples:\r\nleg  1001  0.001  -0.001  0.0  0.0";

		public ReadMemberInitialDeformations(string dataFileName) : base(dataFileName, "the initial deformations")
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_DEFORMATIONS;
		}

		protected override Double12D Get(string name)
		{
			return DbScreen.MemberDeformations.GetDeformations(name);
		}

		protected override void Put(string name, Double12D values)
		{
			DbScreen.MemberDeformations.ReplaceOrAdd(name, values);
			DbScreen.MemberDeformations.SetIsDataChanged(true);
		}

		/// <summary>
		/// Rotations first, then lengths.
		/// </summary>
		protected override double ToDb(int i, string value)
		{
			return i < 6 ? ObjectUtil.ToDouble(value) : Unit.ToDbLength(value);
		}
	}
}
