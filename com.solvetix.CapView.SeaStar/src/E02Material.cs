/*
 * Converts a generic material into a SeaStar record and writes it as one line of Young's modulus,
 * Poisson's ratio and thermal coefficient, followed by the riser properties. Materials are
 * compared through the base class, and span properties are filled in only for members whose
 * SecType is 1.
 */
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
namespace com.solvetix.CapView.SeaStar;

public class E02Material : SsLbMaterial, IEqual, IWrite
{
    public E02Material()
    {
    }

    public E02Material(GenericMaterial genMat)
        : base(genMat)
    {
    }

    public override void ConvertFrom(GenericMaterial genMat)
    {
        base.ConvertFrom(genMat);
    }

    public int Write(StreamWriter outFile, int grpElemType)
    {
        outFile.Write("     ");
        outFile.Write(To10Chars(Prop.YoungModulus));
        outFile.Write(To10Chars(Prop.PoissonsRatio));
        outFile.WriteLine(To10Chars(Prop.ThermalEC));
        RiserProp.Write(outFile);
        return 0;
    }

    public bool Equal(object mat)
    {
        // Null and any object that is not an SsLbMaterial compare unequal.
        if (!(mat is SsLbMaterial))
        {
            return false;
        }
        return base.Equal((SsLbMaterial)mat);
    }

    public void SetSpanProperties(DrGenericMember member)
    {
        if (member.SecType == 1)
        {
            SsLbMaterial.SetSpanProperties(member.GetAiscExpandedAtMidPoint(), Prop, RiserProp);
        }
    }
}
