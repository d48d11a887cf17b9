/*
 * Adds an AnalysisTime, default 10, to MacroDynParam; it is included in both copying and EqualD.
 */
using com.solvetix.Objects;
namespace com.solvetix.CapView.Objects
{
	using com.solvetix.UtilG;

	public class MacroDyn1Param : MacroDynParam
	{
		

		public double AnalysisTime = 10;


		public MacroDyn1Param()
		{
		}

		public MacroDyn1Param(MacroDyn1Param m) : base(m)
		{
			if (m == null) return;
			this.AnalysisTime = m.AnalysisTime;

		}

		public bool EqualD(MacroDyn1Param s)
		{
			// The cast selects the base class's overload instead of calling this method again.
			if (!base.EqualD((MacroDynParam)s))return false;
			if (!CapObject.EqualD(this.AnalysisTime,s.AnalysisTime)) return false;
			return true;
		}
		
		
	} // class
}
