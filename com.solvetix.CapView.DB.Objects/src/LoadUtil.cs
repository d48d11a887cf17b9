using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Values of MemberLoad.LoadType.
	/// </summary>
	public enum EMemberLoadType { Concentrated = 0, Distributed = 1 }
	/// <summary>
	/// Values of MemberLoad.CoordinateSystem.
	/// </summary>
	public enum ELoadCoordinate { Global = 0, Local = 1 }
	/// <summary>
	/// The end of a member whose side the section forces are seen from.
	/// </summary>
	public enum EHalf { I = 0, J = 1 }

	/// <summary>
	/// Statics of a member of length L under loads in its local axes (1 along the member from I
	/// to J). A load is taken as a force. The "member forces at x" are the end I load share
	/// (equivalent nodal load: the same direction as the load) carried to x less the loads before
	/// x, so they are the share at I for x = 0 and minus the share at J for x = L. The shares of
	/// a beam clamped at both ends come from the cubic shape functions of the beam.
	/// </summary>
	public static class LoadUtil
	{
		private static readonly double[] GaussPoints = { -Math.Sqrt(0.6), 0, Math.Sqrt(0.6) };
		private static readonly double[] GaussWeights = { 5.0 / 9.0, 8.0 / 9.0, 5.0 / 9.0 };

		/// <summary>
		/// The global direction of the degree of freedom (1 to 3 forces, 4 to 6 moments) in the
		/// local axes.
		/// </summary>
		public static Double3D ToLocalDirection(int dof, RotationMatrix rot)
		{
			Double3D g = new Double3D();
			int i = (dof - 1) % 3;
			if (i == 0) g.X = 1; else if (i == 1) g.Y = 1; else g.Z = 1;
			return rot.GetToMultiplyV3ByThis(g);
		}

		#region Load shares at I
		/// <summary>
		/// Share at end I of a force at a on a beam clamped at both ends: force and moment.
		/// </summary>
		private static Double6D ClampedShareAtI(double length, double a, Double3D p)
		{
			double s = a / length;
			double n1 = 1 - 3 * s * s + 2 * s * s * s;
			double n2 = length * (s - 2 * s * s + s * s * s);
			return new Double6D((1 - s) * p.X, n1 * p.Y, n1 * p.Z, 0, -n2 * p.Z, n2 * p.Y);
		}
		private static Double6D CantileverShareAtI(double a, Double3D p)
		{
			return new Double6D(new Double3D(p), new Double3D(a, 0, 0).CrossProduct(p));
		}
		/// <summary>
		/// Share at I on a beam simply supported (pinned) at both ends: force only.
		/// </summary>
		private static Double6D SimpleShareAtI(double length, double a, Double3D p)
		{
			return new Double6D(p * ((length - a) / length), new Double3D());
		}
		/// <summary>Supports of the member: 0 clamped at both ends, 1 fixed at I only, 2 fixed at J only, 3 pinned at both.</summary>
		private static Double6D ShareAtI(int support, double length, double a, Double3D p)
		{
			switch (support)
			{
				case 0: return ClampedShareAtI(length, a, p);
				case 1: return CantileverShareAtI(a, p);
				case 2: return new Double6D();
				default: return SimpleShareAtI(length, a, p);
			}
		}
		/// <summary>
		/// The support case of a member from its end releases: an end with a bending moment
		/// released is free to turn; both free gives a pinned beam (3), one free a
		/// cantilever from the other (1 fixed at I, 2 fixed at J), none a clamped beam (0). The
		/// bending moments (Ry, Rz) count; a torsion release (Rx) does not.
		/// </summary>
		public static int GetSupport(Bool6D releaseI, Bool6D releaseJ)
		{
			bool freeI = IsMomentReleased(releaseI), freeJ = IsMomentReleased(releaseJ);
			if (freeI && freeJ) return 3;
			if (freeI) return 2;
			if (freeJ) return 1;
			return 0;
		}
		private static bool IsMomentReleased(Bool6D r)
		{
			if (r == null) return false;
			return r.Ry || r.Rz;
		}
		/// <summary>
		/// Member forces at x from a force load in the local direction dir: concentrated (value
		/// qI at a) or distributed (from qI at a to qJ over c), on the supports GetSupport gives.
		/// </summary>
		public static Double6D GetMemberForces(bool distributed, double x, double length, double a, double qI, double c,
			double qJ, Double3D dir, int support)
		{
			if (length <= 0) return new Double6D();
			if (!distributed)
			{
				Double3D p = dir * qI;
				return ForcesAt(x, ShareAtI(support, length, a, p), new double[] { a }, new Double3D[] { p });
			}
			return DistributedForcesAt(x, length, a, qI, c, qJ, dir, support);
		}
		#endregion

		/// <summary>
		/// Member forces at x from the share at I and the forces p at the points a given.
		/// </summary>
		private static Double6D ForcesAt(double x, Double6D shareAtI, double[] a, Double3D[] p)
		{
			Double3D f = shareAtI.GetFirst3();
			Double3D m = shareAtI.GetLast3();
			Double3D before = new Double3D();
			for (int k = 0; k < a.Length; k++)
			{
				if (a[k] >= x) continue;
				before.Add(p[k]);
				m.Subtract(new Double3D(a[k], 0, 0).CrossProduct(p[k]));
			}
			m.Add(new Double3D(x, 0, 0).CrossProduct(before - f));
			f.Subtract(before);
			return new Double6D(f, m);
		}

		#region Concentrated loads
		public static Double6D GetMemberForcesFromConcentratedLoadOnClampedEnds(double x, double length, double a, Double3D load)
		{
			return ForcesAt(x, ClampedShareAtI(length, a, load), new double[] { a }, new Double3D[] { load });
		}
		public static Double6D GetMemberForcesFromConcentratedLoadOnCantileverFixI(double x, double length, double a, Double3D load)
		{
			return ForcesAt(x, CantileverShareAtI(a, load), new double[] { a }, new Double3D[] { load });
		}
		public static Double6D GetMemberForcesFromConcentratedLoadOnCantileverFixJ(double x, double length, double a, Double3D load)
		{
			return ForcesAt(x, new Double6D(), new double[] { a }, new Double3D[] { load });
		}
		/// <summary>
		/// The shares of a force on a simply supported beam at I (X) and J (Y).
		/// </summary>
		public static Double2D GetTwoEndShearsFromConcentratedLoadSimple(double length, double a, double load)
		{
			return new Double2D(load * (length - a) / length, load * a / length);
		}
		#endregion

		#region Distributed loads
		/// <summary>
		/// The load from a, over c (to the end when not positive), going linearly from qI to qJ,
		/// as forces at Gauss points in the direction given.
		/// </summary>
		private static void Discretize(double length, double a, double qI, double c, double qJ, Double3D dir,
			out double[] at, out Double3D[] loads)
		{
			if (c <= 0) c = length - a;
			at = new double[GaussPoints.Length];
			loads = new Double3D[GaussPoints.Length];
			for (int k = 0; k < GaussPoints.Length; k++)
			{
				double t = (GaussPoints[k] + 1) / 2;
				at[k] = a + t * c;
				loads[k] = dir * ((qI + (qJ - qI) * t) * GaussWeights[k] * c / 2);
			}
		}
		/// <summary>
		/// Forces at x from a distributed load: the part of the load before x is split at x so
		/// that both parts integrate exactly.
		/// </summary>
		private static Double6D DistributedForcesAt(double x, double length, double a, double qI, double c, double qJ, Double3D dir, int support)
		{
			if (c <= 0) c = length - a;
			double[] at; Double3D[] loads;
			Discretize(length, a, qI, c, qJ, dir, out at, out loads);
			Double6D share = new Double6D();
			for (int k = 0; k < at.Length; k++)
				share.Add(ShareAtI(support, length, at[k], loads[k]));
			double split = Math.Max(a, Math.Min(x, a + c));
			double qSplit = c == 0 ? qI : qI + (qJ - qI) * (split - a) / c;
			Double3D[] before; double[] atBefore;
			Discretize(length, a, qI, split - a, qSplit, dir, out atBefore, out before);
			if (split <= a) before = new Double3D[0];
			if (split <= a) atBefore = new double[0];
			// All points of the first part lie before x.
			return ForcesAt(x, share, atBefore, before);
		}
		public static Double6D GetMemberForcesFromDistributedLoadOnClampedEnds(double x, double length, double a, double qI, double c, double qJ, Double3D dir)
		{
			return DistributedForcesAt(x, length, a, qI, c, qJ, dir, 0);
		}
		public static Double6D GetMemberForcesFromDistributedLoadOnCantileverFixI(double x, double length, double a, double qI, double c, double qJ, Double3D dir)
		{
			return DistributedForcesAt(x, length, a, qI, c, qJ, dir, 1);
		}
		public static Double6D GetMemberForcesFromDistributedLoadOnCantileverFixJ(double x, double length, double a, double qI, double c, double qJ, Double3D dir)
		{
			return DistributedForcesAt(x, length, a, qI, c, qJ, dir, 2);
		}
		public static Double2D GetTwoEndShearsFromDistributedLoadSimple(double length, double a, double qI, double c, double qJ)
		{
			double[] at; Double3D[] loads;
			Discretize(length, a, qI, c, qJ, new Double3D(1, 0, 0), out at, out loads);
			Double2D r = new Double2D();
			for (int k = 0; k < at.Length; k++)
			{
				Double2D s = GetTwoEndShearsFromConcentratedLoadSimple(length, at[k], loads[k].X);
				r.X += s.X;
				r.Y += s.Y;
			}
			return r;
		}
		#endregion

		#region Global end forces
		/// <summary>
		/// Local end forces to global; a moment load has its shares in the first three of each end.
		/// </summary>
		public static Double12D GetGlobalFromLocalForces(Double12D local, RotationMatrix rot, bool isMoment)
		{
			Double6D i = local.GetDouble6D(0), j = local.GetDouble6D(6);
			Double6D gi = new Double6D(), gj = new Double6D();
			if (isMoment)
			{
				gi.Moment = rot.MultipliedBy(i.GetFirst3());
				gj.Moment = rot.MultipliedBy(j.GetFirst3());
			}
			else
			{
				gi.Force = rot.MultipliedBy(i.GetFirst3());
				gi.Moment = rot.MultipliedBy(i.GetLast3());
				gj.Force = rot.MultipliedBy(j.GetFirst3());
				gj.Moment = rot.MultipliedBy(j.GetLast3());
			}
			return new Double12D(gi, gj);
		}
		public static Double12D GetGlobalFixedEndForcesFromLocalConcentratedLoadOnClampedEnds(double length, RotationMatrix rot,
			double a, Double3D localLoad, bool isMoment)
		{
			Double6D fI = GetMemberForcesFromConcentratedLoadOnClampedEnds(0, length, a, localLoad);
			Double6D fJ = GetMemberForcesFromConcentratedLoadOnClampedEnds(length, length, a, localLoad);
			fJ.Multiply(-1);
			return GetGlobalFromLocalForces(new Double12D(fI, fJ), rot, isMoment);
		}
		#endregion

		#region Forces along a member from its end forces
		/// <summary>
		/// The forces at the ratio of the length from I of a member with the end forces given and
		/// no span loads. Seen from I (EHalf.I), on the part from I to the section, the forces on
		/// the member's ends (the solver's: I -axial, J +axial in tension) give the member forces
		/// above (tension positive): minus the end I forces going linearly to the end J ones. Seen
		/// from J (EHalf.J) they change sign, as load shares at the ends (the gravity ones) need.
		/// </summary>
		public static void SetMidForces(Double6D f, Double12D endForces, int half, double ratio)
		{
			if (endForces == null)
			{
				f.Set(0);
				return;
			}
			double sign = half == (int)EHalf.I ? -1 : 1;
			for (int k = 0; k < 6; k++)
			{
				f.Data[k] = sign * ((1 - ratio) * endForces.Data[k] - ratio * endForces.Data[k + 6]);
			}
		}
		public static Double6D GetMidForcesFrom(Double12D endForces, int half, double ratio)
		{
			Double6D f = new Double6D();
			SetMidForces(f, endForces, half, ratio);
			return f;
		}
		#endregion
	}
}
