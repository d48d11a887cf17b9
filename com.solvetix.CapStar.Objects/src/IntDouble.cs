namespace com.solvetix.CapStar.Objects
{
	///<summary>
	/// To be used for storing integer and double combinations.
	///</summary>
	public struct IntDouble
	{
		/// <summary>
		/// The nodal DOF
		/// </summary>
		public int DOF;

		/// <summary>
		/// The scale factor
		/// </summary>
		public double SF;

		/// <summary>
		/// The default constructor.
		/// </summary>
		/// <param name="dof">The nodal DOF.</param>
		/// <param name="sf">The scale factor.</param>
		public IntDouble(int dof, double sf)
		{
			// DOF is stored exactly as given; no range is checked.
			DOF = dof;
		
			SF = sf;
		}
	}
}
