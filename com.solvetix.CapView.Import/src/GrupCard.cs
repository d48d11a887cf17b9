namespace com.solvetix.CapView.Import
{
	/**
	 * A grup card as specified in SACS that specifies loacl Y and Z axes for
	 * a member. 
	 */
	public class GrupCard : SacsOverride
	{
		public string name;
		public string matName;
		public string secName;
		public double memLength=0;
		public double ky;
		public double kz;
		public int CM;
		/// <summary>
		/// A blank character means the tapered flag is not set.
		/// </summary>
		public char tapered = ' ';

		public GrupCard()
		{}

		public GrupCard(GrupCard g) : base(g)
		{
			name = g.name;
			matName = g.matName;
			secName = g.secName;
			memLength = g.memLength;
			ky = g.ky;
			kz = g.kz;
			CM = g.CM;
			tapered = g.tapered;
		}
	}
}
