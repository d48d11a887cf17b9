/*
 * Writes a SeaStar inelastic beam-column element: the base first card, then a fixed 0.1 and 0, and
 * last the member's rotation angle in radians plus the principal angle that E04List sets from the
 * element's material.
 */
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar;

public class E04InelasticBeamColumn : BeamColumnElement, IWrite
{
    private DfEditMacro editMacro;

    public E04InelasticBeamColumn()
    {
    }

    public E04InelasticBeamColumn(GenericMember generic, DfEditMacro em, Double12D moments)
        : base(generic)
    {
        Moments = moments;
        editMacro = em;
    }

    public int Write(StreamWriter outFile, int grpElemType)
    {
        int result = WriteFirstCard(outFile, editMacro);
        outFile.Write(To10Chars(0.1));
        outFile.Write("{0, 5:G}", 0);
        double val = genMember.AngleInRadMSR() + PrincipalAngleinRad;
        outFile.WriteLine(To10Chars(val));
        return result;
    }
}
