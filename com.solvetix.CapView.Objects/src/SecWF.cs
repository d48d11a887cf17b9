
namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Summary description for geWF.
	/// </summary>
	public class SecWF : SecWFBase
    {
        /// <summary>
        /// Type code stored in SecType by every constructor so the section reports itself as
        /// wide-flange.
        /// </summary>
        public const int SubType = 1;
        public const string TypeLabel = "WF";

        #region Constructors and Cinfiguration
        public SecWF(){ SecType = SubType; }
        public SecWF(SecAISC s)
            : base(s)
        {
            SecType = SubType;
        }

        /// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="depth">the depth of I-shape section, total height of the section.</param>
		/// <param name="webThickness">the web thichness.</param>
		/// <param name="flangeWide">the flange width.</param>
		/// <param name="flangeThickness">the flange thickness.</param>
		/// <param name="filletRadius">the fillet radius.</param>
		public SecWF(double depth,
					  double webThickness,
					  double flangeWide,
					  double flangeThickness,
					  double filletRadius) : base(
                                    depth,
                                    webThickness,
                                    flangeWide,
                                    flangeThickness,
                                    filletRadius)
		{
            SecType = SubType;
		}
        #endregion Constructors and Cinfiguration

        ///
        /// <returns> the type label
        /// </returns>
		public override string GetTypeLabel()
		{
			return TypeLabel;
		}
	}
}
