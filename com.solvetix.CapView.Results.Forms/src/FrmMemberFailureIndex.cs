using System;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The failure index of the member ends of a list over a range of load steps, from the end
	/// forces of the analysis and the member strengths saved by SeaStar (SSModel.bcd): with
	/// t = |P| / Pc the axial ratio and m the resultant of the bending moment ratios, the index
	/// 1 + m - M(t) is 1 on the strength surface M of the member, less inside it. The
	/// capacities are the ultimate ones, or the yield ones for the demand/capacity ratios.
	/// </summary>
	public class FrmMemberFailureIndex : FrmLsHistoryBase
	{
		private static readonly string[] Components = { "I End", "J End" };
		private bool YieldCapacities;

		public FrmMemberFailureIndex(Form parent, bool yieldCapacities)
			: base(parent, yieldCapacities ? "Member Demand/Capacity Ratio" : "Member Failure Index", "Member List:", Components, DbScreen.GenericMember)
		{
			YieldCapacities = yieldCapacities;
		}

		private float[] ReadForce(string name, int comp, int startsn, int endsn)
		{
			float[] f = new float[endsn - startsn + 1];
			SeaPostUtil.GetForces(new float[f.Length], f, name, comp, startsn, endsn);
			return f;
		}

		protected override bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y)
		{
			DrGenericMember member = (DrGenericMember)DbScreen.GenericMember.GetEntity(name);
			MemberStrength strength = new MemberStrength();
			strength.MemberLength = member.GetMemberTrueLength();
			if (strength.GetMember(((MemberGroup)DbGroup.GetGroup(name)).SequenceNumber, member.ObjectNumber) == 0)
				return false;
			bool iEnd = comp == 0;
			Double4D capacity = YieldCapacities ? strength.GetYieldForces(iEnd) : strength.GetUltimateForces(iEnd);
			int first = iEnd ? 1 : 7;
			float[] axial = ReadForce(name, first, startsn, endsn);
			float[] moment2 = ReadForce(name, first + 4, startsn, endsn);
			float[] moment3 = ReadForce(name, first + 5, startsn, endsn);
			for (int i = 0; i < y.Length; i++)
			{
				double t = Math.Min(Ratio(axial[i], capacity.A), 1);
				double m2 = Ratio(moment2[i], capacity.C);
				double m3 = Ratio(moment3[i], capacity.D);
				y[i] = (float)(1 + Math.Sqrt(m2 * m2 + m3 * m3) - strength.Moment(t));
			}
			return true;
		}

		private static double Ratio(double demand, double capacity)
		{
			return capacity == 0 ? 0 : Math.Abs(demand / capacity);
		}
	}
}
