/*
 * Works like E02Material, except that the written line has no thermal coefficient and equality
 * uses the base EqualD comparison. Span properties are still set only for members with SecType 1.
 */
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
namespace com.solvetix.CapView.SeaStar;

public class E03Material : SsLbMaterial, IEqual, IWrite
{
    public E03Material()
    {
    }

    public E03Material(GenericMaterial genMat)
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
        // No line break comes before RiserProp, so its output continues on the modulus line.
        RiserProp.Write(outFile);
        return 0;
    }

    public bool Equal(object mat)
    {
        // Null and non-SsLbMaterial arguments compare unequal.
        if (!(mat is SsLbMaterial))
        {
            return false;
        }
        return base.EqualD((SsLbMaterial)mat);
    }

    public void SetSpanProperties(DrGenericMember member)
    {
        if (member.SecType == 1)
        {
            SsLbMaterial.SetSpanProperties(member.GetAiscExpandedAtMidPoint(), Prop, RiserProp);
        }
    }
}
