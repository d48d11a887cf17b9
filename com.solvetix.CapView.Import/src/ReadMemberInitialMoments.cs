using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Member initial moments and shears: group, member, moments 2 and 3 at ends I and J, then
	/// optionally torsions, axial forces and shears 2 and 3 at ends I and J.
	/// </summary>
	public class ReadMemberInitialMoments : ReadMember12D, ICapImport
	{
		public const string INSTRUCTION = "GrpName  MemName  Moment2I  Moment2J  Moment3I  Moment3J  [TorsionI  TorsionJ  AxialI  AxialJ  Shear2I  Shear2J  Shear3I  Shear3J]\r\n\r\n"
			+ "Examples:\r\nleg  1001  10.0  -10.0  5.0  -5.0";

		public ReadMemberInitialMoments(string dataFileName) : base(dataFileName, "the initial moments")
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_MEMBER_MOMENTS;
		}

		protected override Double12D Get(string name)
		{
			return DbScreen.MemberMoments.GetMoments(name);
		}

		protected override void Put(string name, Double12D values)
		{
			DbScreen.MemberMoments.ReplaceOrAdd(name, values);
			DbScreen.MemberMoments.SetIsDataChanged(true);
		}

		/// <summary>
		/// Moments and torsions first, then forces.
		/// </summary>
		protected override double ToDb(int i, string value)
		{
			return i < 6 ? Unit.ToDbMoment(value) : Unit.ToDbForce(value);
		}
	}
}
