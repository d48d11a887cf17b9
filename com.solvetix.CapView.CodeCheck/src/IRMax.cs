/*
 * Pairs an interaction ratio with the name of the equation that produced it. The default IR of
 * -0.01 sits below any zero or positive ratio.
 */
using System;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for IRMax.
	/// </summary>
	public class IRMax
	{
		public string EquationType;
		public double IR = -0.01;

		public IRMax()
		{
		}
		public IRMax(string ir, string eType)
		{
			Set(ir, eType);
		}
		public void Set(string ir, string eType)
		{
			// Double.Parse follows the current culture and throws on non-numeric text before
			// EquationType is assigned.
			IR = Double.Parse(ir);
			EquationType = eType;
		}
		public IRMax(double ir, string eType)
		{
			IR = ir;
			EquationType = eType;
		}
		public void Set(IRMax ir)
		{
			EquationType = ir.EquationType;
			IR = ir.IR;
		}
	}
}
