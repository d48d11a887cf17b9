/*
 * Holds partial factors for permanent, variable and transient loads, along with the load steps
 * that end the permanent and variable phases. UpdateForces takes cumulative forces at the current
 * step and at those two boundary steps. It splits them into the three load portions by
 * subtraction, scales each portion by its factor and sums them. Set and the copy constructor copy
 * all five fields. Equals compares them exactly, and EqualD compares the factors through
 * ObjectUtil.EqualUnderDisplay.
 */
using com.solvetix.Objects;

namespace com.solvetix.SpecialFiles
{
	public class IsoPartialActionFactors
	{
		public int LsPermanent = 0;
		public int LsVariable = 0;
		public double GammafGT = 1.3;
		public double GammafQT = 1.3;
		public double GammafT = 1.0;
		public IsoPartialActionFactors()
		{}
		public IsoPartialActionFactors(int lsPermanent,int lsVariable,
			double gammafGT,double gammafQT,double gammafT)
		{
			LsPermanent = lsPermanent;
			LsVariable = lsVariable;
			GammafGT = gammafGT;
			GammafQT = gammafQT;
			GammafT = gammafT;
		}
		public IsoPartialActionFactors(IsoPartialActionFactors prf)
		{ Set(prf); }

		public void Set(IsoPartialActionFactors prf)
		{
			LsPermanent = prf.LsPermanent;
			LsVariable = prf.LsVariable;
			GammafGT = prf.GammafGT;
			GammafQT = prf.GammafQT;
			GammafT = prf.GammafT;
		}
		public bool Equals(IsoPartialActionFactors prf)
		{
			return LsPermanent == prf.LsPermanent && 
				LsVariable == prf.LsVariable && 
				GammafGT == prf.GammafGT && 
				GammafQT == prf.GammafQT && 
				GammafT == prf.GammafT;
		}
		public bool EqualD(IsoPartialActionFactors prf)
		{
			return LsPermanent == prf.LsPermanent && 
				LsVariable == prf.LsVariable && 
				EqualD(GammafGT, prf.GammafGT) && 
				EqualD(GammafQT, prf.GammafQT) && 
				EqualD(GammafT, prf.GammafT);
		}
		public bool EqualD(double d1,double d2)
		{ return ObjectUtil.EqualUnderDisplay(d1, d2); }

		public double GetGammafGT()
		{
			// Returns the factor of the first phase present: GammafGT when a permanent step is
			// set, else GammafQT when a variable step is set, else GammafT.
			if(LsPermanent >= 0) 
				return GammafGT;
			else if(LsVariable >= 0)
				return GammafQT;
			else
				return GammafT;
		}

		public Double12D UpdateForces(int lsCurrent, 
			Double12D ForcesAtCurrentLS,
			Double12D ForcesAtPermanentLS, 
			Double12D ForcesAtVariableLS)
		{
			Double12D ForcesPermanentLoads = null;
			Double12D ForcesVariableLoads = null;
			Double12D ForcesTransientLoads = null;
			// A missing result for a boundary step is taken from the current forces when the
			// current step is that boundary step.
			if(ForcesAtPermanentLS == null && lsCurrent == LsPermanent)
				ForcesAtPermanentLS = ForcesAtCurrentLS;
			if(ForcesAtVariableLS == null && lsCurrent == LsVariable)
				ForcesAtVariableLS = ForcesAtCurrentLS;
			if(LsPermanent >= 0)
			{
				// Before the permanent boundary step, the whole current result counts as
				// permanent.
				if(lsCurrent < LsPermanent)
					ForcesPermanentLoads = ForcesAtCurrentLS;
				else
					ForcesPermanentLoads = ForcesAtPermanentLS;
			}
			if(LsVariable >= 0)
			{
				if(lsCurrent < LsVariable)
				{
					ForcesVariableLoads = ForcesAtCurrentLS;
					if(ForcesPermanentLoads != null)
						ForcesVariableLoads -= ForcesPermanentLoads;
				}
				else
				{
					ForcesVariableLoads = ForcesAtVariableLS;
					if(ForcesPermanentLoads != null)
						ForcesVariableLoads -= ForcesPermanentLoads;
				}
			}
			// Example with LsPermanent 0, LsVariable 1, lsCurrent 2 and forces F0, F1, F2:
			// permanent is F0, variable is F1-F0 and transient is F2-F1. With the default factors
			// the output is 1.3*F0 + 1.3*(F1-F0) + 1.0*(F2-F1).
			if(lsCurrent > LsVariable)
			{
				ForcesTransientLoads = ForcesAtCurrentLS;
				if(ForcesVariableLoads != null)
					ForcesTransientLoads -= ForcesVariableLoads;
				if(ForcesPermanentLoads != null)
					ForcesTransientLoads -= ForcesPermanentLoads;
			}
			Double12D ForcesOut = new Double12D();
			if(ForcesPermanentLoads != null)
				ForcesOut += ForcesPermanentLoads * GammafGT;
			if(ForcesVariableLoads != null)
				ForcesOut += ForcesVariableLoads * GammafQT;
			if(ForcesTransientLoads != null)
				ForcesOut += ForcesTransientLoads * GammafT;
			return ForcesOut;
		}
	
	}
}
