using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/*
	SD File
	Soil P-Y Material Data Structure

	gamma - soil moist unit weight
	gamma is distinguished from uplift density because the former might include
	the effects of groundwater;  however, we're not enforcing this distinction
	until som load combinations are developed
	gMod - effective modulus of horizontal subgrade reaction
	betaL - lateral cyclic backbone weakening factor
	62.3 seconds is the ratio of "conventional" laboratory loading frequencies,
	and actual design storms.
	lamdaA - axial rate effect parameter in s-ln(cycles)
	sigDefA - distribution parameter for axial uncertainty (standard deviation)
	exponent - exponent for non-deconstructed load test analysis
	sfy - scale factor for y degraded and "virgin" branches
	this is roughly analogous to an invariant modifcation of oh, rm and rs
	for clays.  sfy could be used to imbed system/member effects in py models
	sfz - scale factor for z degraded and "virgin" branches
	sfvp - scale factor for py model viscous damping
	sfvt - scale factor for tz model viscous damping
	sfdp - depth scale factor for py model
	sfdt - depth scale factor for tz model
	nYPoints - number of points in py a table.
	nZPoints - number of points in tz a table.
	double REAL[y1]
	double REAL[y2]
	double REAL[y3]
	double REAL[y4]
	double REAL[y5]
	double REAL[y6]
	double REAL[y7]
	double REAL[y8]
	double REAL[y9]
	double REAL[pv1]
	This is repeated for pv2 - pv9, then (naturally) py1 - py9
	double REAL[pd1]
	This is repeated for pd2 - pd9
	double REAL[z1]
	This is repeated for z2 - z9
	double REAL[tqv1]
	This is repeated for tqv2 - tqv9, then (naturally) tq1 - tq9
	double REAL[tqd1]
	This is repeated for tqd2 - tqd9
	*/
	/// <summary>
	/// py depth and tqz depth are not enumerated properly CAP's code, where the depths are
	/// not in ascending order, and may have invalid depths beyond the knots
	/// </summary>
	public class SoilPyMat : HasName, ISet
	{
		public const int TABLE_LIMIT = 9;

		public double gamma;
		public double gMod;
		public double betaL;
		public double betaA;
		public double lamdaL;
		public double lamdaA;
		public double sigDefL;
		public double sigDefA;
		public double exponent;
		public double sfy;
		public double sfz;
		public double sfvp;
		public double sfvt;
		public double sfdp;
		public double sfdt;
		public int nYPoints;
		public int nZPoints;
		public Double3D[] py = new Double3D[TABLE_LIMIT];
		public Double3D[] tqz = new Double3D[TABLE_LIMIT];

		public SoilPyMat()
		{
			SetDefaults();
		}
		public SoilPyMat(SoilPyMat mat) : base(mat)
		{
			if (mat != null)
				SetSoilPyMat(mat);
		}
		public void Set(Object mat)
		{
			if (mat is SoilPyMat)
				SetSoilPyMat((SoilPyMat)mat);
		}
		public void SetSoilPyMat(SoilPyMat mat)
		{
			gamma = mat.gamma;
			gMod = mat.gMod;
			betaL = mat.betaL;
			betaA = mat.betaA;
			lamdaL = mat.lamdaL;
			lamdaA = mat.lamdaA;
			sigDefL = mat.sigDefL;
			sigDefA = mat.sigDefA;
			exponent = mat.exponent;
			sfy = mat.sfy;
			sfz = mat.sfz;
			sfvp = mat.sfvp;
			sfvt = mat.sfvt;
			sfdp = mat.sfdp;
			sfdt = mat.sfdt;
			nYPoints = mat.nYPoints;
			nZPoints = mat.nZPoints;
			// Copies each row into a new Double3D so later edits to one material never reach the
			// other. The source rows must not be null.
			for (int i = 0; i < TABLE_LIMIT; i++)
			{
				py[i] = new Double3D(mat.py[i]);
				tqz[i] = new Double3D(mat.tqz[i]);
			}
		}
		public void SetDefaults()
		{
			gamma = 0;
			gMod = 0;
			betaL = 0;
			betaA = 0;
			lamdaL = 0;
			lamdaA = 0;
			sigDefL = 0;
			sigDefA = 0;
			exponent = 0;
			sfy = 1.0;
			sfz = 1.0;
			sfvp = 1.0;
			sfvt = 1.0;
			sfdp = 1.0;
			sfdt = 1.0;
			nYPoints = 0;
			nZPoints = 0;
			for (int i = 0; i < TABLE_LIMIT; i++)
			{
				if (py[i] == null)
					py[i] = new Double3D();
				if (tqz[i] == null)
					tqz[i] = new Double3D();
				py[i].SetDefaults();
				tqz[i].SetDefaults();
			}
		}
		/// <summary>
		/// Input beyond TABLE_LIMIT is dropped. pv and pd must be at least as long as yv. A null yv
		/// clears the table.
		/// </summary>
		public void SetPy(double[] yv, double[] pv, double[] pd)
		{
			int length = yv == null ? 0 : yv.Length;
			if (length > TABLE_LIMIT)
				length = TABLE_LIMIT;
			for (int i = 0; i < length; i++)
			{
				py[i] = new Double3D(yv[i], pv[i], pd[i]);
			}
			// Each row past the input gets its own instance, so changing one of them leaves the
			// other padded rows alone.
			for (int i = length; i < TABLE_LIMIT; i++)
			{
				py[i] = new Double3D();
			}
			SetNYPoints();
		}

		public void SetTqz(double[] zv, double[] tqv, double[] tqd)
		{
			int length = zv == null ? 0 : zv.Length;
			if (length > TABLE_LIMIT)
				length = TABLE_LIMIT;
			for (int i = 0; i < length; i++)
			{
				tqz[i] = new Double3D(zv[i], tqv[i], tqd[i]);
			}
			for (int i = length; i < TABLE_LIMIT; i++)
			{
				tqz[i] = new Double3D();//0.0 can't use Double3D's static instances, since their values might be changed
			}
			SetNZPoints();
		}

		/// <summary>
		/// number of leading points with a positive depth.
		/// </summary>
		/// <returns></returns>
		public int FindFirstZeroPoint(Double3D[] array)
		{
			int num = 0;
			for (int i = 0; i < array.Length; i++)
			{
				if (!(array[i].X > 0.0))
					break;
				else
					num = i + 1;
			}
			return num;
		}

		public void SetNYPoints()
		{
			nYPoints = FindFirstZeroPoint(this.py);
		}
		/// <summary>
		/// Recounts from the table each time, so the stored count may be out of date until a getter
		/// is called.
		/// </summary>
		public int GetNYPoints()
		{
			SetNYPoints();
			return nYPoints;
		}
		public void SetNZPoints()
		{
			nZPoints = FindFirstZeroPoint(this.tqz);
		}
		public int GetNZPoints()
		{
			SetNZPoints();
			return nZPoints;
		}
		public bool EqualD(SoilPyMat s)
		{
			if (!EqualD(Name, s.Name))
				return false;
			return EqualDExceptName(s);
		}
		public bool EqualDExceptName(SoilPyMat s)
		{
			if (!EqualD(gamma, s.gamma) ||
				!EqualD(gMod, s.gMod) ||
				!EqualD(betaL, s.betaL) ||
				!EqualD(betaA, s.betaA) ||
				!EqualD(lamdaL, s.lamdaL) ||
				!EqualD(lamdaA, s.lamdaA) ||
				!EqualD(sigDefL, s.sigDefL) ||
				!EqualD(sigDefA, s.sigDefA) ||
				!EqualD(exponent, s.exponent) ||
				!EqualD(sfy, s.sfy) ||
				!EqualD(sfz, s.sfz) ||
				!EqualD(sfvp, s.sfvp) ||
				!EqualD(sfvt, s.sfvt) ||
				!EqualD(sfdp, s.sfdp) ||
				!EqualD(sfdt, s.sfdt))
				return false;

			if (nYPoints != s.nYPoints || nZPoints != s.nZPoints)
				return false;

			for (int i = 0; i < TABLE_LIMIT; i++)
			{
				if (!py[i].EqualD(s.py[i]) || !tqz[i].EqualD(s.tqz[i]))
					return false;
			}
			return true;
		}

		public bool EqualForObjectsInTableOnly(HasName hn)
		{
			return this.EqualD((SoilPyMat)hn);
		}
		/// <summary>
		/// Starts at 0, so curves with only negative values give 0.
		/// </summary>
		public static double GetMaxDegraded(Double3D[] soilCurve)
		{
			double maxDegraded = 0;
			foreach (Double3D dd in soilCurve)
			{
				if (dd != null && dd.Z > maxDegraded)
					maxDegraded = dd.Z;
			}
			return maxDegraded;
		}
		public static double GetMaxVirgin(Double3D[] soilCurve)
		{
			double maxVirgin = 0;
			foreach (Double3D dd in soilCurve)
			{
				if (dd != null && dd.Y > maxVirgin)
					maxVirgin = dd.Y;
			}
			return maxVirgin;
		}
		/// <summary>
		/// Takes the Z of the last row with a positive X, scanning from the end so trailing zero
		/// rows are skipped. It gives 0 when there is none.
		/// </summary>
		public static double GetLastDegraded(Double3D[] soilCurve)
		{
			for (int i = soilCurve.Length - 1; i >=0; i--)
			{
				if (soilCurve[i] != null && soilCurve[i].X > 0)
					return soilCurve[i].Z;
			}
			return 0;
		}
		public static double GetLastVirgin(Double3D[] soilCurve)
		{
			for (int i = soilCurve.Length - 1; i >= 0; i--)
			{
				if (soilCurve[i] != null && soilCurve[i].X > 0)
					return soilCurve[i].Y;
			}
			return 0;
		}
    }
}
