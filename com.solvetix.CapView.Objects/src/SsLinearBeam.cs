using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// SsLinearBeam is equivalent of Member (Pipe). 
	/// </summary>
	public class SsLinearBeam : SsBeam
	{		
		/// <summary>
		/// Adds nothing to SsBeam. Both constructors just pass through.
		/// </summary>
		public SsLinearBeam(){}
		public SsLinearBeam(GenericMember generic) : base(generic){}
	}
}
