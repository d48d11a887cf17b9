/*
 * Adds nothing to SecAISC; both constructors only defer to it.
 */
namespace com.solvetix.CapView.Objects
{
	public class SecAiscSingleSymmetry : SecAISC
	{	

		public SecAiscSingleSymmetry()
		{
		}

		public SecAiscSingleSymmetry(SecAISC s) : base(s) 
		{			
		}
		
	}

}
