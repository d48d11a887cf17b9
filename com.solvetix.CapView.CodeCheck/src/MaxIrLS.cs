/*
 * Adds the member name and load step to an IRMax ratio. The string overloads parse the step with
 * int.Parse and the ratio with Double.Parse, and both throw on non-numeric text.
 */
namespace com.solvetix.CapView.CodeCheck
{
	public class MaxIrLS:IRMax
	{
		public string MemberName;
		public int LoadStep;
		public MaxIrLS()
		{
		}
		public MaxIrLS(string memberName, string seqNo, string ir, string eType):base(ir, eType)
		{
			MemberName = memberName;
			LoadStep = int.Parse(seqNo);
		}

		public void Set(string memberName, string seqNo, string ir, string eType)
		{
			Set(ir, eType);
			MemberName = memberName;
			LoadStep = int.Parse(seqNo);
		}

		public MaxIrLS(string memberName, int seqNo)
		{
			MemberName = memberName;
			LoadStep = seqNo;
		}
		public void Set(MaxIrLS ir)
		{
			// base.Set copies the equation type and ratio before the member fields are copied.
			base.Set(ir);
			MemberName = ir.MemberName;
			LoadStep = ir.LoadStep;
		}
	}
}
