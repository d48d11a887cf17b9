/*
 * Truss element with two tolerances, toly and tolu, both defaulting to 1e-3. Conversion from a
 * GenericMember is left entirely to SsTruss.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class SsNLTruss : SsTruss
	{
		public double toly = 1e-3;
        public double tolu = 1e-3;
		
		#region constructors

        public SsNLTruss()
        {
        }
        public SsNLTruss(GenericMember generic) : base(generic)
        {
        }

        #endregion constructors

        #region func

        public override void ConvertFrom(GenericMember generic)
        {
            base.ConvertFrom(generic);
        }

        #endregion func
    }
}
