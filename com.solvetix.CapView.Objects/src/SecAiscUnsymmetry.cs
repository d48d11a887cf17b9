/*
 * A SecAISC subclass with no members of its own; constructors just chain.
 */
namespace com.solvetix.CapView.Objects
{
	public class SecAiscUnsymmetry : SecAISC
	{	
		public SecAiscUnsymmetry()
		{
		}

		public SecAiscUnsymmetry(SecAISC s) : base(s) 
		{			
		}
		
	}

	
}
