/*
 * Holds one generic soil material: a name, scalar parameters, six scale factors and two fixed
 * arrays of TABLE_LIMIT tables, with NYPoints and NZPoints as the used counts. The constructor
 * must fill every table slot before SetDefaults or EqualD, which both dereference all slots.
 * SetDefaults resets values in place and leaves Name unchanged. EqualD compares everything with
 * tolerance.
 */
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/// <summary> Summary description for SoilGenMaterial.
	/// </summary>
	public class SoilGenMaterial:CapObject
	{
		#region Fields

		#region name
		public string Name;
		#endregion name

		#region generic properties
		public double Gamma, GMod;
	    public double BetaL, BetaA, LamdaL, LamdaA, SigDefL, SigDefA, Exponent;
		#endregion generic properties

		#region table properties
		public int NYPoints, NZPoints;        // Number of Valid tables. <= TABLELIMIT
		public const int TABLE_LIMIT = 9;    // 9 Pairs of Y/Py and Tz/Qz
		/// <summary>
		/// The constructor fills every slot with a table. SetDefaults and EqualD read every slot.
		/// </summary>
		public SoilTable[] Py = new SoilTable[TABLE_LIMIT];
		public SoilTable[] Tqz = new SoilTable[TABLE_LIMIT];
        #endregion table properties

        /// <summary>
        /// Start at 1 here and are reset to 1 by SetDefaults. The other generic parameters stay 0
        /// until SetDefaults sets BetaL, BetaA and Exponent to 1.
        /// </summary>
        public double Sfy = 1, Sfz = 1;
        public double Sfvp = 1, Sfvt = 1;
	    public double Sfdp = 1, Sfdt = 1;

 		#endregion Field

		/// <summary>
		/// Constructor.
		/// </summary>
		public SoilGenMaterial()
		{
			// The constructor does not call SetDefaults, so BetaL, BetaA and Exponent start at 0
			// rather than 1.
			for (int i = 0; i < TABLE_LIMIT; i++)
			{
				Py[i] = new SoilTable();
				Tqz[i] = new SoilTable();
			}
		}
        public void SetDefaults()
        {
            Gamma = GMod = LamdaA = LamdaL = SigDefL = SigDefA = 0;
            BetaL = BetaA = Exponent = 1;
            NYPoints = NZPoints = 0;
            Sfy = Sfz = Sfvp = Sfvt = Sfdp = Sfdt = 1;
            for (int i = 0; i < TABLE_LIMIT; i++)
            {
                // Existing table objects are zeroed in place rather than replaced, so outside
                // references to them stay valid.
                Py[i].Yv = Py[i].Pv = Py[i].Pd = Tqz[i].Yv = Tqz[i].Pv = Tqz[i].Pd = 0;
            }
       }
        public bool EqualD(SoilGenMaterial s)
        {
            if (!EqualD(Name, s.Name))
                return false;
            if (!EqualD(Gamma, s.Gamma) || !EqualD(GMod, s.GMod) ||
                !EqualD(LamdaA, s.LamdaA) || !EqualD(LamdaL, s.LamdaL) ||
                !EqualD(SigDefL, s.SigDefL) || !EqualD(SigDefA, s.SigDefA))
                return false;
            if (!EqualD(BetaL, s.BetaL) || !EqualD(BetaA, s.BetaA) ||
                !EqualD(Exponent, s.Exponent))
                return false;
            // Counts are compared exactly.
            if (NYPoints != s.NYPoints || NZPoints != s.NZPoints)
                return false;
            if (!EqualD(Sfy, s.Sfy) || !EqualD(Sfz, s.Sfz) ||
                !EqualD(Sfvp, s.Sfvp) || !EqualD(Sfvt, s.Sfvt) ||
                !EqualD(Sfdp, s.Sfdp) || !EqualD(Sfdt, s.Sfdt))
                return false;
            // All nine slots are compared, including those beyond NYPoints or NZPoints, so
            // leftover values past the counts make two materials unequal.
            for (int i = 0; i < TABLE_LIMIT; i++)
            {
                if (!EqualD(Py[i].Yv, s.Py[i].Yv) || !EqualD(Py[i].Pv, s.Py[i].Pv) || !EqualD(Py[i].Pd, s.Py[i].Pd) ||
                    !EqualD(Tqz[i].Yv, s.Tqz[i].Yv) || !EqualD(Tqz[i].Pv, s.Tqz[i].Pv) || !EqualD(Tqz[i].Pd, s.Tqz[i].Pd))
                    return false;
            }
            return true;
        }
	}
}
