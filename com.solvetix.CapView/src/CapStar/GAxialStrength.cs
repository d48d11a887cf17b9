/*
 * Holds a four-point axial curve of stiffnesses ea1–ea4 and forces f1–f4, and writes it in several
 * fixed-width layouts. The values can be copied, have their forces scaled, or have ea2–ea4 reduced
 * by the ratios from GBendingStrength. Write4E13 and Write1E14 fill in a zero ea4 and a low f3 on
 * the object itself before writing, so calling them changes its state.
 */
using System.IO;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.CapStar
{
    public class GAxialStrength : SsBase
    {
        // EAs at point 1, 2, 4, 3
        public double ea1 ;
        public double ea2 ;
        public double ea3 ;
        public double ea4 ;

        public double f1  ;
        public double f2  ;
        public double f3  ;
        public double f4  ;

        public GAxialStrength()
        {

        }

        public GAxialStrength(GAxialStrength ga)
        {
            Set(ga);
        }

        public void Set(GAxialStrength ga)
        {
            ea1 = ga.ea1;
            ea2 = ga.ea2;
            ea3 = ga.ea3;
            ea4 = ga.ea4;

            f1  = ga.f1 ;
            f2  = ga.f2 ;
            f3  = ga.f3 ;
            f4  = ga.f4 ;
        }

        /// <summary>
        /// Only the forces are scaled; ea1–ea4 are left as they are.
        /// </summary>
        public void ForcesMultipledBy(double sf2f)
        {
            f1 *= sf2f;
            f2 *= sf2f;
            f3 *= sf2f;
            f4 *= sf2f;
        }

        #region force for modified x-sec

        public void SetType1ReducedKBecauseOfStiffenedAtOtherEnd()
        {
            // ea1 is the reference for every ratio. For example, ea1 = 100 and ea2 = 50 give a
            // ratio of 0.5 and a factor of 1/1.5, so ea2 becomes about 33.3.
            ea2 *= GBendingStrength.GetType1ReducedKRatio(ea2, ea1);
            ea3 *= GBendingStrength.GetType1ReducedKRatio(ea3, ea1);
            ea4 *= GBendingStrength.GetType1ReducedKRatio(ea4, ea1);
        }

        public void SetType2ReducedKBecauseOfStiffenedAtOtherEnd()
        {
            ea2 *= GBendingStrength.GetType2ReducedKRatio(ea2, ea1);
            ea3 *= GBendingStrength.GetType2ReducedKRatio(ea3, ea1);
            ea4 *= GBendingStrength.GetType2ReducedKRatio(ea4, ea1);
        }
        #endregion

        public bool Equal(GAxialStrength g)
        {
            // ea4 is not compared, so two objects that differ only in ea4 count as equal.
            return ea1    == g.ea1    && ea2    == g.ea2    && ea3 == g.ea3
            && f1     == g.f1     && f2     == g.f2     && f3  == g.f3
            && f4     == g.f4;
        }

        /// <summary>
        /// Six fields: ea1–ea3, f1, f2 and f4. ea4 and f3 are not written.
        /// </summary>
        public void Write(StreamWriter outFile)
        {
            outFile.Write(To10Chars(ea1));
            outFile.Write(To10Chars(ea2));
            outFile.Write(To10Chars(ea3));
            outFile.Write(To10Chars(f1 ));
            outFile.Write(To10Chars(f2 ));
            outFile.WriteLine(To10Chars(f4 ));
        }

        public void WriteCapStar(StreamWriter outFile)
        {
            outFile.WriteLine(To10CharsMax(ea1) + " "
                + To10CharsMax(ea2) + " "
                + To10CharsMax(ea3) + " "
                + To10CharsMax(f1 ) + " "
                + To10CharsMax(f2 ) + " "
                + To10CharsMax(f4 ));
        }

        public void Write4E13(StreamWriter outFile)
        {
            // Defaults are set in place: a zero ea4 becomes ea3/5 (500 gives 100), and an f3 below
            // f2 becomes f2 × 1.5/1.45 (f2 = 145 gives 150).
            if (ea4 == 0)
            {
                ea4 = ea3 / 5;
            }

            if (f3 < f2)
            {
                f3 = f2 * 1.5 / 1.45;
            }

            outFile.Write(To10Chars(ea1));
            outFile.Write(To10Chars(ea2));
            outFile.Write(To10Chars(ea3));
            outFile.Write(To10Chars(ea4));
            outFile.Write(To10Chars(f1));
            outFile.Write(To10Chars(f2));
            outFile.WriteLine(To10Chars(f3));
        }

        public void Write1E14(StreamWriter outFile, double mLength)
        {
            if (ea4 == 0)
            {
                ea4 = ea3 / 5;
            }

            if (f3 < f2)
            {
                f3 = f2 * 1.5 / 1.45;
            }

            // Stiffnesses are divided by the member length while forces are written unscaled, so a
            // zero length produces infinite or NaN fields.
            outFile.Write(To10Chars(ea1 / mLength));
            outFile.Write(To10Chars(ea2 / mLength));
            outFile.Write(To10Chars(ea3 / mLength));
            outFile.Write(To10Chars(ea4 / mLength));
            outFile.Write(To10Chars(f1));
            outFile.Write(To10Chars(f2));
            outFile.WriteLine(To10Chars(f3));
        }
    }
}
