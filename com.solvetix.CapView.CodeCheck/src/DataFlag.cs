namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Positions of the member end force components in the Double6D data of an EndForce:
	/// axial force, the two shears, torsion and the two bending moments.
	/// </summary>
	public static class DataFlag
	{
		public const int P = 0;
		public const int VY = 1;
		public const int VZ = 2;
		public const int T = 3;
		public const int MY = 4;
		public const int MZ = 5;
	}
}
