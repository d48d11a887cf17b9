/*
 * Extends the member result with a parsed LocRatio and emits it as a five-column short report row.
 */
using System.Collections;

namespace com.solvetix.CapView.CodeCheck
{
	public class MaxIrLoc: MaxIrLS
	{
		public double LocRatio;
		public MaxIrLoc()
		{
		}
		public MaxIrLoc(string memberName, string seqNo, string locRatio, string ir, string eType):
			base(memberName, seqNo, ir, eType)
		{
			LocRatio = double.Parse(locRatio);
		}

		public void Set(string memberName, string seqNo, string locRatio, string ir, string eType)
		{
			// With four string arguments this resolves to the inherited MaxIrLS.Set, which fills
			// name, step, ratio and equation before LocRatio is parsed.
			Set(memberName, seqNo, ir, eType);
			LocRatio = double.Parse(locRatio);
		}

		public ArrayList ToShortReportArray()
		{
			// The column order is member, ratio, step, equation type and location ratio, all as
			// strings.
			return new ArrayList(new object[]{MemberName, IR.ToString(), LoadStep.ToString(), EquationType,
												 LocRatio.ToString()});
		}
		
	}
}
