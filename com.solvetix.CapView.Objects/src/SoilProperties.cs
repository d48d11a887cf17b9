using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.SoilUtil;

namespace com.solvetix.CapView.Objects
{
	/*SD FILE
	Soil Properties Data Structure
		char Type - soil type
	store CAP internal code.
 	(short sType) - the type code corresponds to the original input units
 	(string this[SOIL_TYPE_STR_K] and  has type {Clay,Sand})

		char ClayType
		(short sClayType - the clay type code corresponds to the original input units
 		(string this[SOIL_CLAY_TYPE_STR_K] and  has type {Soft_Clay,Stiff_Clay})

		char Cinsolidation - case of clay consolidation
		(short sConsolidation)
		(string this[SOIL_CONSO_TYPE_STR_K] and  has type {Normal_Consolidation,Over_Consolidation,Under_Consolidation})
		double OverPressure - the amount of over/under pressure in over/under consolidated clay
		int SEMILAT - lateral soil curve type code
		int SEMIAXL - axial soil curve type code
		int SEMITIP - tip soil curve type code
		double DEPTH - depth below bottom of drilled shaft to the base of this layer
 	(for single layer model - DEPTH = 0)
	when depth happens to be zero, set it to be small number below
		double DENSITY - uplift density of the soil
		double CU - shear strength for Clay
		double ANGLE - friction angle for Sand

	Lateral soil curve parameters

		double GMOD - modulus of horizontal subgrade reaction
		double COEFJ - empirical coefficient - taken to be 0.5 in capacity calculation
		double EFIF - effective length coefficient - (default value 1.0)
		double SCK - strain at one-half the ultimate resistance for static soil
		double EMPA - empirical velocity coefficient
		double GAP - initial gap size - (default value 1.0)
		double ZCRIT - gap closure depth - (default value 1.0)
		double RL - ratio of cyclic to static resistance at depth z
		double DL - distance from ground surface to top of liquified soil
		double EMPKL - empirical coefficient for clay cyclic p-y loop - (default value 1.0)
		double RR - cyclic radial reduction factor at depth z
		double TR - cyclic circumferential reduction factor at depth z
		double BA - cyclic backbone factor at depth z - (default value 1.0)
		double DA - delta depth below upper boundary of liquified zone
		double SENS - sensitivity - (default value 1.0)
		double STRA - geostatic shear stress at depth z
		double GMODA - island formation modulus scale factor

	Axial soil curve paramters

		double EK0 - coefficient of at-rest earth pressure - (default value 0.8)
		double FKONE - critical range factor
		double FKTWO - residual band thickness factor
		double FKTHERE - ratio of "resilient" peak displacement to "critical" displacement
		double DELTA - interface friction angle for sand

	Tip soil curve parameters

		double BCF - Bca correction factor
		double RRT - radial reduction factor
		double TRT - tip reduction factor
		double AONE - peak displacement factor - (default value 0.1)
		double ATWO - threshold displacement factor - (default value 1.0)
		double ATHREE - critical displacement factor - (default value 1.0)
		double EBVLIM - limiting peak q/qp (default value 0)
		double RT - cyclic reduction factor on tip - (default value 1.0)
	double DT - uplift depth
		double SENST - cyclic tip sensitivity - (default value 1.0)
		double STRT - shear parameter
		double GMODT
		double NH - additional parameter for API2007 SEMIAXL (Not used currently)

	SoilProperties Structure
		short REAL[Depth]
		short REAL[Density]
		short REAL[Cu]
		short REAL[Angle]
		double REAL[OverPressure]
		double REAL[GMOD]
		double REAL[COEFJ]
		double REAL[EFIF]
		double REAL[SCK]
		double REAL[EMPA]
		double REAL[GAP]
		double REAL[ZCRIT]
		double REAL[RL]
		double REAL[DL]
		double REAL[EMPKL]
		double REAL[RR]
		double REAL[TR]
		double REAL[BA]
		double REAL[DA]
		double REAL[SENS]
		double REAL[STRA]
		double REAL[GMODA]
		double REAL[EK0]
		double REAL[FKONE]
		double REAL[FKTWO]
		double REAL[FKTHERE]
		double REAL[DELTA]
		double REAL[BCF]
		double REAL[RRT]
		double REAL[TRT]
		double REAL[AONE]
		double REAL[ATWO]
		double REAL[ATHREE]
		double REAL[EBVLIM]
		double REAL[RT]
	double REAL[DT]
		double REAL[SENST]
		double REAL[STRT]
		double REAL[GMODT]
	double REAL[SFVLIM]

	*/
	/// <summary>
	/// previously SoilPropStruct
	/// </summary>
	public class SoilProperties : CapObject, IComparer
	{
		public const char SOFT_CLAY = '\x0000';
		public const char STIFF_CLAY = '\x0001';

		public const char CLAY_TYPE = '\x0000';
		public const char SAND_TYPE = '\x0001';

		public const char NORMAL_CONSOLIDATION = '\x0000';
		public const char UNDER_CONSOLIDATION = '\x0001';
		public const char OVER_CONSOLIDATION = '\x0002';

		public double Depth;
		public double Density;
		public double Cu;
		public double Angle;
		public char Type;
		public char sType;
		public char ClayType;
		public char sClayType;
		public char Consolidation;
		public char sConsolidation;
		public double OverPressure;
		public double GMOD;
		public double COEFJ = 0.5;
		public int SEMILAT;
		public double EFIF;
		public double SCK;
		public double EMPA;
		public double GAP = 1.0;
		public double ZCRIT;
		public double RL = 1.0;
		public double DL;
		public int SEMIAXL;
		public double EMPKL = 1.0;
		public double RR = 1.0;
		public double TR = 1.0;
		public double FKONE = 0.01;
		public double FKTWO = 1.0;
		public double FKTHERE = 1.0;
		public double BA = 1.0;
		public double DA;
		public double SENS = 1.0;
		public double STRA;
		public double GMODA;
		public double EK0 = 0.8;
		public double DELTA;
		public double SFVLIM;
		public int SEMITIP;
		public double BCF;
		public double RRT = 1.0;
		public double TRT;
		public double AONE = 0.1;
		public double ATWO = 1.0;
		public double ATHREE = 1.0;
		public double EBVLIM;
		public double RT = 1.0;
		public double DT;
		public double SENST = 1.0;
		public double STRT;    //shear parameter
		public double GMODT;   //tip uplift secant modulus
		public string RefNode;  // how node's name is referenced here
		public string ToBasicIdentifier()
		{
            string s = "";
			if (Type == CLAY_TYPE)
            {
				s += "Clay";
			}
			else
            {
                s += "Sand";
			}
			return s;
		}

		/// <summary>
		/// most commonly used constructor
		/// </summary>
		public SoilProperties()
		{
			SetDefaults();
		}

		/// <summary>
		/// old SoilType.CLAY and SoilType.SAND;
		/// let's keep the type code the same as SoilType
		/// </summary>
		/// <param name="soilType"></param>
		public SoilProperties(int soilType)
		{
			SetDefaults();
			// Codes other than 0, 1 and 2 leave the soft clay defaults from SetDefaults in place.
			if (soilType == 0)
            {
				Type = CLAY_TYPE;
				ClayType = SOFT_CLAY;
			}
			else if (soilType == 1)
            {
				Type = CLAY_TYPE;
				ClayType = STIFF_CLAY;
			}
			else if (soilType == 2)
            {
				Type = SAND_TYPE;
			}
		}
		/// <summary>
		/// A null argument skips SetDefaults too, so the fields keep only their initializers. Type
		/// and the other char codes are then '\0', which equals CLAY_TYPE.
		/// </summary>
		public SoilProperties(SoilProperties soilProp)
		{
			if (soilProp != null)
				SetSoilProperties(soilProp);
		}
		/// <param name="soilProp0">should be a shallower one</param>
		/// <param name="soilProp1">should be a deeper one</param>
		/// <param name="depth">depthfor the interpolated SoilProperties</param>
		public SoilProperties(SoilProperties soilProp0, SoilProperties soilProp1, double depth)
		{
			SetDefaults();
			if (soilProp0 == null)
			{
				if (soilProp1 != null)
					SetSoilProperties(soilProp1); //use the deeper one
			}
			else //soilProp0 != null
			{
				SetSoilProperties(soilProp0); //first use the shallower one
				// When depth equals the shallower layer's depth, or there is no deeper layer, the
				// result is a copy of the shallower layer with Depth reset.
				if (soilProp1 != null && depth != Depth)
				{
					double dd = soilProp1.Depth - Depth;

					// Two layers at the same depth would divide by zero here, so the shallower
					// layer is kept as it is.
					if (dd != 0)
					{
						// f is the fraction of the way from the shallower layer to the deeper one.
						// For example, with depths 10 and 20 and a query at 14, f is 0.4. f is not
						// clamped, so depths outside the pair extrapolate.
						double f = (depth - Depth) / dd;
						// Clay and sand cannot be blended, so the nearer layer wins. An f of
						// exactly 0.5 keeps the shallower layer.
						if (soilProp1.Type != Type)
						{
							if (f > 0.5)
								SetSoilProperties(soilProp1);
						}
						else
						{
							// Only Density, Cu and Angle are interpolated linearly. For example,
							// with f = 0.4 and Cu going from 100 to 200, Cu becomes 140.
							Density += (soilProp1.Density - Density) * f;
							Cu += (soilProp1.Cu - Cu) * f;
							Angle += (soilProp1.Angle - Angle) * f;
						}
					}
				}

			}
			// Set last, because SetSoilProperties above overwrites Depth with the source layer's
			// depth.
			Depth = depth;

		}

		public void SetSoilProperties(SoilProperties soilProp)
		{            
			Depth = soilProp.Depth;
			Density = soilProp.Density;
			Cu = soilProp.Cu;
			Angle = soilProp.Angle;
			Type = soilProp.Type;
			sType = soilProp.sType;
			ClayType = soilProp.ClayType;
			sClayType = soilProp.sClayType;
			Consolidation = soilProp.Consolidation;
			sConsolidation = soilProp.sConsolidation;
			OverPressure = soilProp.OverPressure;
			GMOD = soilProp.GMOD;
			COEFJ = soilProp.COEFJ;
			SEMILAT = soilProp.SEMILAT;
			EFIF = soilProp.EFIF;
			SCK = soilProp.SCK;
			EMPA = soilProp.EMPA;
			GAP = soilProp.GAP;
			ZCRIT = soilProp.ZCRIT;
			RL = soilProp.RL;
			DL = soilProp.DL;
			SEMIAXL = soilProp.SEMIAXL;
			EMPKL = soilProp.EMPKL;
			RR = soilProp.RR;
			TR = soilProp.TR;
			FKONE = soilProp.FKONE;
			FKTWO = soilProp.FKTWO;
			FKTHERE = soilProp.FKTHERE;
			BA = soilProp.BA;
			DA = soilProp.DA;
			SENS = soilProp.SENS;
			STRA = soilProp.STRA;
			GMODA = soilProp.GMODA;
			EK0 = soilProp.EK0;
			DELTA = soilProp.DELTA;
			SFVLIM = soilProp.SFVLIM;
			SEMITIP = soilProp.SEMITIP;
			BCF = soilProp.BCF;
			RRT = soilProp.RRT;
			TRT = soilProp.TRT;
			AONE = soilProp.AONE;
			ATWO = soilProp.ATWO;
			ATHREE = soilProp.ATHREE;
			EBVLIM = soilProp.EBVLIM;
			RT = soilProp.RT;
			DT = soilProp.DT;
			SENST = soilProp.SENST;
			STRT = soilProp.STRT;
			GMODT = soilProp.GMODT;
			RefNode = soilProp.RefNode;
		}


		public void SetDefaults()
		{
			// All char codes become 0, which is SOFT_CLAY, CLAY_TYPE and NORMAL_CONSOLIDATION at
			// once, so the default is a normally consolidated soft clay.
			Depth = Density = Cu = Angle = 0;
			Type = sType = ClayType = sClayType = Consolidation = sConsolidation = 
                SOFT_CLAY;
			
			OverPressure = 0;
			GMOD = 0;
			COEFJ = 0.5;
			SEMILAT = 0;
			EFIF = 0;
			SCK = 0.0;
			EMPA = 0;
			GAP = 1.0;
			ZCRIT = 0.0;
			RL = 1.0;
			DL = 0;
			SEMIAXL = 0;
			EMPKL = 1.0;
			RR = 1.0;
			TR = 1.0;
			FKONE = 0.01;
			FKTWO = 1.0;
			FKTHERE = 1.0;
			BA = 1.0;
			DA = 0.0;
			SENS = 1.0;
			STRA = 0.0;
			GMODA = 0.0;
			EK0 = 0.8;
			DELTA = 0.0;
			SFVLIM = 0.0;
			SEMITIP = 0;
			BCF = 0.0;
			RRT = 1.0;
			TRT = 0.0;
			AONE = 0.1;
			ATWO = 1.0;
			ATHREE = 1.0;
			EBVLIM = 0.0;
			RT = 1.0;
			DT = 0.0;
			SENST = 1.0;
			STRT = 0.0;    //shear parameter
			GMODT = 0.0;   //tip uplift secant modulus
			RefNode = null;
		}

		/// <summary>
		/// Compares field by field with the shared EqualD helpers. GMODT is not part of the
		/// comparison.
		/// </summary>
		public bool EqualD(SoilProperties soilProp)
		{
			if (!EqualD(this.Depth, soilProp.Depth))
				return false;
			if (!EqualD(this.Density, soilProp.Density))
				return false;
			if (!EqualD(this.Cu, soilProp.Cu) ||
				!EqualD(this.Angle, soilProp.Angle))
				return false;
			if (this.Type != soilProp.Type ||
				this.sType != soilProp.sType)
				return false;
			if (this.ClayType != soilProp.ClayType ||
				this.sClayType != soilProp.sClayType)
				return false;
			if (this.Consolidation != soilProp.Consolidation ||
				this.sConsolidation != soilProp.sConsolidation)
				return false;
			if (this.SEMILAT != soilProp.SEMILAT ||
				this.SEMIAXL != soilProp.SEMIAXL ||
				this.SEMITIP != soilProp.SEMITIP)
				return false;

			if (!EqualD(this.OverPressure, soilProp.OverPressure))
				return false;
			if (!EqualD(this.GMOD, soilProp.GMOD) ||
				!EqualD(this.COEFJ, soilProp.COEFJ) ||
				!EqualD(this.EFIF, soilProp.EFIF))
				return false;

			if (!EqualD(this.SCK, soilProp.SCK) ||
				!EqualD(this.EMPA, soilProp.EMPA) ||
				!EqualD(this.GAP, soilProp.GAP))
				return false;
			if (!EqualD(this.ZCRIT, soilProp.ZCRIT))
				return false;
			if (!EqualD(this.RL, soilProp.RL) ||
				!EqualD(this.DL, soilProp.DL))
				return false;

			if (!EqualD(this.EMPKL, soilProp.EMPKL) ||
				!EqualD(this.RR, soilProp.RR) ||
				!EqualD(this.TR, soilProp.TR))
				return false;
			if (!EqualD(this.FKONE, soilProp.FKONE) ||
				!EqualD(this.FKTWO, soilProp.FKTWO) ||
				!EqualD(this.FKTHERE, soilProp.FKTHERE))
				return false;
			if (!EqualD(this.BA, soilProp.BA) ||
				!EqualD(this.DA, soilProp.DA) ||
				!EqualD(this.SENS, soilProp.SENS))
				return false;
			if (!EqualD(this.STRA, soilProp.STRA) ||
				!EqualD(this.GMODA, soilProp.GMODA) ||
				!EqualD(this.EK0, soilProp.EK0))
				return false;
			if (!EqualD(this.DELTA, soilProp.DELTA) ||
				!EqualD(this.SFVLIM, soilProp.SFVLIM))
				return false;
			if (!EqualD(this.BCF, soilProp.BCF) ||
				!EqualD(this.RRT, soilProp.RRT) ||
				!EqualD(this.TRT, soilProp.TRT))
				return false;
			if (!EqualD(this.AONE, soilProp.AONE) ||
				!EqualD(this.ATWO, soilProp.ATWO) ||
				!EqualD(this.ATHREE, soilProp.ATHREE))
				return false;

			if (!EqualD(this.EBVLIM, soilProp.EBVLIM))
				return false;
			if (!EqualD(this.RT, soilProp.RT) || !EqualD(this.DT, soilProp.DT))
				return false;
			if (!EqualD(this.SENST, soilProp.SENST) || !EqualD(this.STRT, soilProp.STRT))
				return false;

			if (!EqualD(this.RefNode, soilProp.RefNode))
				return false;
			return true;
		}
		public string GetRefNodeNoNull()
		{
			if (RefNode == null)
				return "";
			return RefNode;
		}


		/// <summary>
		/// Orders layers by Depth so they can be sorted from shallow to deep. Both arguments must
		/// be SoilProperties, or the cast throws.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			return ((SoilProperties)x).Depth.CompareTo(((SoilProperties)y).Depth);
		}

		/// <summary>
		/// Assigns target and raises isReset only on a real change. isReset is never cleared here,
		/// so one flag can collect several calls.
		/// </summary>
		public void Reset(ref double target, double source, ref bool isReset)
		{
			if (target != source)
			{
				target = source;
				isReset = true;
			}
		}
		public void Reset(ref int target, int source, ref bool isReset)
		{
			if (target != source)
			{
				target = source;
				isReset = true;
			}
		}
		/// <summary>
		/// Only clay axial curves (SEMIAXL 1) are checked. Every other case answers false.
		/// </summary>
		public bool NeedToResetToCAPOriginalDefault()
		{
			if (SEMIAXL == 1)//clay axial
			{
				if (RR != 1.0)
					return true;
				if (FKONE != 0.01)
					return true;
			}
			else
				return false;
			return false;
		}

		/// <summary>
		/// reset only RR and FKONE to CAP's default (not the standard defined by other codes)
		/// that's what CAP has been doing.
		/// </summary>
		/// <returns></returns>
		public bool ResetToCAPOriginalDefault()
		{
			bool result = false;
			Reset(ref RR, 1.0, ref result);
			Reset(ref FKONE, 0.01, ref result);
			return result;
		}

		/// <summary>
		/// assume clayTzRr's default is 0.8 (api2000)
		/// otherwise, eg., API2014 uses 0.7
		/// and rr won't used any more
		/// </summary>
		/// <returns></returns>
		public bool NeedToResetToAPI2005Default()
		{
			if (Type == CLAY_TYPE)
			{
				if (SEMIAXL == 1)//clay axial
				{
					// RR anywhere from 0.7 to 0.9 is accepted as the default, since different
					// codes use different default values.
					if (RR > 0.9 || RR < 0.7)
						return true;
					if (FKONE != 0.01)
						return true;
					if (FKTWO != 0.0)
						return true;
					if (FKTHERE != 0.02)
						return true;
				}
			}
			else
			{
				if (SEMIAXL == 1)//sand axial
				{
					if (RR != 1.0)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// resets RR, FKONE, FKTWO and FKTHERE to the API 2005 defaults;
		/// for clay, a changed value also forces a new recording of SEMIAXL.
		/// </summary>
		/// <param name="clayTzRr">RR is used for clayTz but not for sandTz, see the code</param>
		/// <returns></returns>
		public bool ResetToAPI2005(double clayTzRr)
		{
			// A zero clayTzRr means no value was given, so 0.8 is used.
			if (clayTzRr == 0)
				clayTzRr = 0.8;// The default in api2000
			bool result = false;
			if (Type == CLAY_TYPE)
			{
				Reset(ref RR, clayTzRr, ref result);
				Reset(ref FKONE, 0.01, ref result);
				Reset(ref FKTWO, 0.0, ref result);
				Reset(ref FKTHERE, 0.02, ref result);
				// SEMIAXL is forced to 1 when any value changed or a non-0.8 RR is asked for, so
				// the new values take effect through SetTo(ClayTz).
				if (result || clayTzRr != 0.8)
					Reset(ref SEMIAXL, 1, ref result);

			}
			else
			{
				Reset(ref RR, 1.0, ref result);

			}
			return result;
		}


		/// <summary>
		/// two most magic classes!
		/// The general idea is that the user always override defaults.
		///   if narrow defaults is chosen and changed, user then 
		///       needs to go make the changes again.  No need to track the changes here,
		///	      annoying as it's.
		/// </summary>
		/// <param name="clayTz"></param>
		public void SetTo(ClayTz clayTz)
		{
			if (SEMIAXL == 0)				
			{
				if (clayTz.CodeType < 2)					
				{
					clayTz.RR = 1.0;
				}				
				else
				{
					clayTz.FKONE = 0.01;
					clayTz.FKTWO = 0.0;
					clayTz.FTHREE = 0.02;
					clayTz.RR = 0.8;				
				}
			}
			else if (SEMIAXL == 1)
			{
				if (EMPKL != 0)
					clayTz.EMPKL = this.EMPKL;
				if (RR != 0)
					clayTz.RR = this.RR; //very weird. should be rr of a delta, but left as this in api2000
				if (TR != 0)
					clayTz.TR = this.TR;
				if (FKONE != 0)
					clayTz.FKONE = this.FKONE;
				clayTz.FKTWO = this.FKTWO;
				if (FKTHERE != 0)
					clayTz.FTHREE = this.FKTHERE;
				// BA is stored into RA.
				if (BA != 0)
					clayTz.RA = this.BA;
				clayTz.DA = this.DA;
				if (SENS != 0)
					clayTz.SENS = this.SENS;
				clayTz.STRA = this.STRA;
				clayTz.GMODA = this.GMODA;
			}
		}

		public void SetTo(SoftClayPy clayPy)
		{
			// GMOD is copied whatever SEMILAT is. The rest is copied only for SEMILAT 1.
			if (GMOD != 0)
				clayPy.GMOD = this.GMOD;
			if (SEMILAT == 1)
			{
				if (this.EFIF != 0)
					clayPy.EFIF = this.EFIF;
				clayPy.GAP = this.GAP;
				clayPy.ZCRIT = this.ZCRIT;
				if (this.RL != 0)
					clayPy.RL = this.RL;
				clayPy.DL = this.DL;
				if (EMPA != 0)
					clayPy.EMPA = this.EMPA;
				clayPy.SCK = this.SCK;
			}
		}
		public void SetTo(StifClayPy clayPy)
		{
			if (GMOD != 0)
				clayPy.GMOD = this.GMOD;
			if (SEMILAT == 1)
			{
				if (EFIF != 0)
					clayPy.EFIF = this.EFIF;
				clayPy.GAP = this.GAP;
				clayPy.ZCRIT = this.ZCRIT;
				if (this.RL != 0)
					clayPy.RL = this.RL;
				clayPy.DL = this.DL;
				if (this.EMPA != 0)
					clayPy.EMPA = this.EMPA;
				clayPy.SCK = this.SCK;
			}
		}
	

		public void SetTo(ClayQz clayQz)
		{
			if (SEMITIP == 1)
			{
				if (this.BCF != 0)
					clayQz.BCF = this.BCF;
				if (this.RRT != 0)
					clayQz.RRT = this.RRT;
				clayQz.TRT = this.TRT;
				if (this.AONE != 0)
					clayQz.AONE = this.AONE;
				clayQz.ATWO = this.ATWO;
				clayQz.ATHREE = this.ATHREE;
				if (this.RT != 0)
					clayQz.RT = this.RT;
				clayQz.DT = this.DT;
				if (this.SENST != 0)
					clayQz.SENST = this.SENST;
				if (this.GMODT != 0)
					clayQz.GMODT = this.GMODT;
				// STRT is stored into the curve's CU field.
				if (this.STRT != 0)
					clayQz.CU = this.STRT;//redirection legacy
			}
		}

		public void SetTo(SandTz sandTz)
		{
			if (SEMIAXL == 1)
			{
				if (this.EK0 != 0)
					sandTz.EK0 = this.EK0;
				if (this.FKONE != 0)
					sandTz.FKONE = this.FKONE;
				if (this.BA != 0)
					sandTz.RA = this.BA;
				sandTz.DA = this.DA;
				if (this.SENS != 0)
					sandTz.SENS = this.SENS;
				if (this.STRA != 0)
					sandTz.STRA = this.STRA;
				if (DELTA != 0)
					sandTz.DELTA = this.DELTA;
				else if (sandTz.DELTA == 0) //in case the sandTz has a zero delta, for some reason
					sandTz.DELTA = sandTz.STR - 5;//assume 5 degree less for concrete
				sandTz.GMODA = this.GMODA;
				if (this.SFVLIM != 0)
					sandTz.SFVLIM = this.SFVLIM;
			}
		}

		/// <summary>
		/// Every value here is copied only when it is nonzero, so zero can never override a curve
		/// value.
		/// </summary>
		public void SetTo(SandPy sandPy)
		{
			if (SEMILAT == 1)
			{
				if (this.GAP != 0)
					sandPy.GAP = this.GAP;
				if (this.RL != 0)
					sandPy.RL = this.RL;
				if (this.DL != 0)
					sandPy.DL = this.DL;
				if (this.SCK != 0)
					sandPy.SCK = this.SCK;
				if (this.ZCRIT != 0)
					sandPy.ZCRIT = this.ZCRIT;
			}
		}

		public void SetTo(SandQz sandQz)
		{
			if (SEMITIP == 1)
			{
				if (this.BCF != 0)
					sandQz.BCF = this.BCF;
				if (this.RRT != 0)
					sandQz.RRT = this.RRT;
				sandQz.TRT = this.TRT;
				if (this.AONE != 0)
					sandQz.AONE = this.AONE;
				if (this.ATWO != 0)
					sandQz.ATWO = this.ATWO;
				if (this.ATHREE != 0)
					sandQz.ATHREE = this.ATHREE;
				if (this.RT != 0)
					sandQz.RT = this.RT;
				sandQz.DT = this.DT;
				if (this.SENST != 0)
					sandQz.SENST = this.SENST;
				if (this.GMODT != 0)
					sandQz.GMODT = this.GMODT;
				if (this.EBVLIM != 0)
					sandQz.EBVLIM = this.EBVLIM;
				if (this.STRT != 0)
					sandQz.STRT = this.STRT;
			}
		}

		/// <summary>
		/// Returns the depth as text when this layer references nodeName, and null otherwise.
		/// nodeName must not be null.
		/// </summary>
		public string isNodeUsedBy(String nodeName)
		{
			if (this.RefNode != null && nodeName.Equals(RefNode))
			{
				return ""+Depth;
			}
			return null;
		}
	}
}
