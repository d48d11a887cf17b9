using com.solvetix.CapStar.Objects;
using static com.solvetix.CapStar.Objects.CmWAT;
namespace com.solvetix.CapStar.Objects
{
    /// <summary>
    /// Static water settings; the private constructor prevents instances.
    /// </summary>
    public sealed class CmWAT
    {
        private CmWAT()
        {
        }

        public static double[] DIR = { 0, 0, -1 };
        public static double DIRIW = -1; 
        public static int IW = 2;  // water level direction, line location  
        public static double WLEV = 0;  // water level, rest mean water level 
        public static double WDEN = .064; // water density, lb/ft3 
        /// <summary>
        /// This is WDEN / GRA, that is 0.064 / 32.2; it must be kept consistent if either of them
        /// changes.
        /// </summary>
        public static double WMAS = 0.001987577639751553; // water mass(density / gravity) 
        public static double GRA = 32.2; // gravity 
        public static int KGBUOY = 0;  // FLAG for gas mass consideration, 0=not, 1=yes  12/19/99
        public static int KGCRNT = 0;  // FLAG for ocean current,  0=no current, 1=full, 2=SEA code 
        public static int KGSWT = 0;  // FLAG for Submerge Weight ( One Time Only ) 

        /// <summary>
        /// A point is wet when it lies on the water side of WSCOR. With DIR below zero that means
        /// below the surface, and a point exactly on the surface counts as dry. With DIR at zero or
        /// above it means at or above the surface.
        /// </summary>
        public static bool PTWET(double PTCOR, double WSCOR, double DIR)
        {
            if (DIR < 0) 
            {
                if (PTCOR >= WSCOR) return false;
            }
            else if (DIR >= 0) 
            {
                if (PTCOR < WSCOR) return false;
            }
            return true;
        }

    };
}
