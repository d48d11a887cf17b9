/*
 * Holds a bending curve of stiffnesses eiy1–eiy4 and moments my1–my3, and writes it in fixed-width
 * layouts, some of them dividing by member-length terms. It also provides the static
 * reduced-stiffness ratios that GAxialStrength uses. Each layout that writes eiy4 and my3 first
 * fills in a zero eiy4 and a my3 below my2 on the object itself, so writing changes its state.
 */
using System.IO;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.CapStar
{
    public class GBendingStrength : SsBase
    {
        // EAs at point 1, 2, 4, 3
        public double eiy1;
        public double eiy2;
        public double eiy3;
        public double eiy4;
        public double my1 ;
        public double my2 ;
        public double my3 ;

        public GBendingStrength()
        {
        }

        public GBendingStrength(GBendingStrength gb)
        {
            Set(gb);
        }

        public void Set(GBendingStrength gb)
        {
            eiy1 = gb.eiy1;
            eiy2 = gb.eiy2;
            eiy3 = gb.eiy3;
            eiy4 = gb.eiy4;

            my1 = gb.my1;
            my2 = gb.my2;
            my3 = gb.my3;
        }

        /// <summary>
        /// Only the moments are scaled; eiy1–eiy4 are left as they are.
        /// </summary>
        public void ForcesMultipledBy(double sf2f)
        {
            my1 *= sf2f;
            my2 *= sf2f;
            my3 *= sf2f;
        }

        #region force for modified x-sec

        public void SetType1ReducedKBecauseOfStiffenedAtOtherEnd()
        {
            eiy2     *= GetType1ReducedKRatio(eiy2     , eiy1);
            eiy3     *= GetType1ReducedKRatio(eiy3     , eiy1);
            eiy4     *= GetType1ReducedKRatio(eiy4     , eiy1);
        }

        public void SetType2ReducedKBecauseOfStiffenedAtOtherEnd()
        {
            eiy2     *= GetType2ReducedKRatio(eiy2     , eiy1);
            eiy3     *= GetType2ReducedKRatio(eiy3     , eiy1);
            eiy4     *= GetType2ReducedKRatio(eiy4     , eiy1);
        }

        public static double GetType1ReducedKRatio(double e2, double e1)
        {
            // Returns 1/(2 − e2/e1). Equal stiffnesses give 1 and e2 = 0 gives 0.5. A ratio of
            // exactly 2 divides by zero, and a ratio above 2 gives a negative factor.
            double ratio = e2 / e1;

            return 1 / (2 - ratio);
        }

        public static double GetType2ReducedKRatio(double e2, double e1)
        {
            // This is the square of the type-1 factor. For example, a ratio of 0.5 gives (1/1.5)²
            // ≈ 0.444, which is a stronger reduction than type 1 whenever that factor is below 1.
            double ratio = GetType1ReducedKRatio(e2, e1);

            return ratio * ratio;
        }
        #endregion

        public bool Equal(GBendingStrength g)
        {
            // eiy4 and my3 are not compared, so objects that differ only in those count as equal.
            return eiy1 == g.eiy1 && eiy2 == g.eiy2 && eiy3 == g.eiy3 && my1 == g.my1 && my2 == g.my2;
        }

        public void Write(StreamWriter outFile)
        {
            // Five fields. eiy4 and my3 are not written.
            Write5(outFile, eiy1, eiy2, eiy3, my1, my2);
        }

        public void WriteCapStar(StreamWriter outFile)
        {
            outFile.WriteLine(To10CharsMax(eiy1) + " "
                + To10CharsMax(eiy2) + " "
                + To10CharsMax(eiy3) + " "
                + To10CharsMax(my1 ) + " "
                + To10CharsMax(my2 ));
        }

        private static void Write5(StreamWriter outFile, double ei1, double ei2, double ei3, double m1, double m2)
        {
            outFile.Write(To10Chars(ei1));
            outFile.Write(To10Chars(ei2));
            outFile.Write(To10Chars(ei3));
            outFile.Write(To10Chars(m1));
            outFile.WriteLine(To10Chars(m2));
        }

        public void Write4E13(StreamWriter outFile)
        {
            // Defaults are set in place: a zero eiy4 becomes eiy3/5, and a my3 below my2 becomes
            // my2 × 1.273/1.2. For example, my2 = 120 gives my3 = 127.3.
            if (eiy4 == 0)
            {
                eiy4 = eiy3 / 5;
            }

            if (my3 < my2)
            {
                my3 = my2 * 1.273 / 1.2;
            }

            Write7(outFile, eiy1, eiy2, eiy3, eiy4, my1, my2, my3);
        }

        private static void Write7(StreamWriter outFile, double ei1, double ei2, double ei3, double ei4, double m1, double m2, double m3)
        {
            outFile.Write(To10Chars(ei1));
            outFile.Write(To10Chars(ei2));
            outFile.Write(To10Chars(ei3));
            outFile.Write(To10Chars(ei4));
            outFile.Write(To10Chars(m1 ));
            outFile.Write(To10Chars(m2 ));
            outFile.WriteLine(To10Chars(m3 ));
        }

        public void Write1E14(StreamWriter outFile, double mLength)
        {
            if (eiy4 == 0)
            {
                eiy4 = eiy3 / 5;
            }

            if (my3 < my2)
            {
                my3 = my2 * 1.273 / 1.2;
            }

            // Stiffnesses are divided by half the member length (length 10 divides by 5), while
            // moments are written unscaled.
            double arm = mLength / 2;

            Write7(outFile, eiy1 / arm, eiy2 / arm, eiy3 / arm, eiy4 / arm, my1, my2, my3);
        }

        public void Write2E14(StreamWriter outFile, double mLength)
        {
            if (eiy4 == 0)
            {
                eiy4 = eiy3 / 5;
            }

            if (my3 < my2)
            {
                my3 = my2 * 1.273 / 1.2;
            }

            // Stiffnesses are divided by L³/24 and moments by L/2. For example, L = 2 gives
            // divisors of 1/3 and 1, so eiy1 is tripled and the moments are unchanged.
            double imf = mLength * mLength * mLength / 24;
            double m = mLength / 2;

            Write7(outFile, eiy1 / imf, eiy2 / imf, eiy3 / imf, eiy4 / imf, my1 / m, my2 / m, my3 / m);
        }

        public void Write1E14Torsion(StreamWriter outFile, double mLength)
        {
            if (eiy4 == 0)
            {
                eiy4 = eiy3 / 5;
            }

            if (my3 < my2)
            {
                my3 = my2 * 1.273 / 1.2;
            }

            // This matches Write1E14 except that the stiffnesses are divided by the full length
            // rather than half of it.
            Write7(outFile, eiy1 / mLength, eiy2 / mLength, eiy3 / mLength, eiy4 / mLength, my1, my2, my3);
        }
    }

}
