/*
 * Base fields shared by every curve: unit weight, modulus, and strength STR with a default of
 * 0.05.
 */
namespace com.solvetix.SoilUtil
{
    public abstract class SoilProp
    {
        public double GAMMA;
        public double GMOD;
        public double STR = 0.05;
    }
}
