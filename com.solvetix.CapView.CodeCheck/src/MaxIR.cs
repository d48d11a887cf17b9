/*
 * Extends the member result with the end id, case name, nominal end and load case, and formats it
 * as report rows. ToArrayWithLoadCase differs from ToArray only by the added load case column.
 */
namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Summary description for MaxIR.
	/// </summary>
	public class MaxIR:MaxIrLS
	{
		public string EndId;
		public string CaseName;
		public string NominalEnd;
		public string LoadCase;

		public MaxIR()
		{
		}
		public MaxIR(string memberName, string endId, int seqNo):base(memberName, seqNo)
		{
			EndId = endId;
		}
		public MaxIR(MaxIR m)
		{
			Set(m);
		}
		public void Set(MaxIR m)
		{
			// The cast selects MaxIrLS.Set, which copies the member name, load step, ratio and
			// equation type.
			base.Set((MaxIrLS)m);
			EndId = m.EndId;
			CaseName = m.CaseName;
			NominalEnd = m.NominalEnd;
			LoadCase = m.LoadCase;
		}
		public void Set(IRMax irMax, string cName, string nominalEnd)
		{
			// Copies only the ratio, equation, case name and nominal end. The member name, load
			// step, end id and load case are left as they were.
			IR = irMax.IR;
			EquationType = irMax.EquationType;
			CaseName = cName;
			NominalEnd = nominalEnd;
		}
		public string[] ToArray()
		{
			// The first column joins member, end id and nominal end; for example, "M1", "1" and
			// "I" give "M1-1I".
			return new string[]{MemberName+"-"+EndId+NominalEnd, IR.ToString(), LoadStep.ToString(), CaseName, EquationType};
		}
		public string[] ToArrayWithLoadCase()
		{
			return new string[]{MemberName+"-"+EndId+NominalEnd, IR.ToString(), LoadCase, LoadStep.ToString(), CaseName, EquationType};
		}

	}
}
