/*
 * Abstract SoilCurve subtype adding three public arrays, ZV, TV and TD, left unallocated.
 */
namespace com.solvetix.SoilUtil;

public abstract class SoilTz(double piled, double zm, int codeType) : SoilCurve(piled, zm, codeType)
{
    public double[] ZV;

    public double[] TV;

    public double[] TD;
}
