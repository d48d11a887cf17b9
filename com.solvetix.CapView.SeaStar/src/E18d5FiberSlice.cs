/*
 * Groups fibers into a cross-section slice with GJ, GAy and GAz values and writes it as a
 * count-and-stiffness row followed by one row per fiber. It also rotates the fibers and
 * deduplicates slices into a shared numbered list. E18d5d1Fibers must hold only E18d5d1Fiber
 * objects, because each method that reads it casts its items.
 */
using System;
using System.IO;
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E18d5FiberSlice : SsBase
    {
        public double GJ = 0, GAy = 0, GAz = 0;
        public ArrayList E18d5d1Fibers = new ArrayList();

        public E18d5FiberSlice()
        {
        }

        public void Write(StreamWriter outFile)
        {
            outFile.Write("{0, 5:G}", E18d5d1Fibers.Count);
            outFile.Write(To10Chars(GJ));
            outFile.Write(To10Chars(GAy));
            outFile.WriteLine(To10Chars(GAz));
            outFile.WriteLine("#E.18.5.1 Fiber Definitions");
            for (int i = 0; i < E18d5d1Fibers.Count; i++)
                ((E18d5d1Fiber)E18d5d1Fibers[i]).Write(outFile);
        }

        public bool EqualD(E18d5FiberSlice to)
        {
            // Counts are compared first, so the loop never indexes past the shorter list. Fibers
            // are matched by position, so the same fibers in another order compare unequal.
            if (E18d5d1Fibers.Count != to.E18d5d1Fibers.Count) return false;
            if (!ObjectUtil.EqualUnderDisplay(GJ, to.GJ)) return false;
            if (!ObjectUtil.EqualUnderDisplay(GAy, to.GAy)) return false;
            if (!ObjectUtil.EqualUnderDisplay(GAz, to.GAz)) return false;
            for (int i = 0; i < E18d5d1Fibers.Count; i++)
                if (!((E18d5d1Fiber)E18d5d1Fibers[i]).EqualD((E18d5d1Fiber)to.E18d5d1Fibers[i])) return false;
            return true;
        }

        public int GetIndexFrom(ArrayList e18d5FiberSlices)
        {
            // Returns the 1-based position of the first equal slice. With no match, this instance
            // itself is appended, so a list of 3 returns 4, and later changes to this object also
            // change the stored entry.
            for (int i = 0; i < e18d5FiberSlices.Count; i++)
                if (this.EqualD((E18d5FiberSlice)e18d5FiberSlices[i])) return i + 1;
            e18d5FiberSlices.Add(this);
            return e18d5FiberSlices.Count;
        }

        public void RotateBy(double angleInDegree)
        {
            // Converts degrees to radians once and gives the same cos and sin to every fiber.
            double angleInRadian = angleInDegree * Math.PI / 180;
            double sinutheta = Math.Sin(angleInRadian);
            double cosutheta = Math.Cos(angleInRadian);
            foreach (E18d5d1Fiber fiber in E18d5d1Fibers)
                fiber.RotateCoorBy(cosutheta, sinutheta);
        }
    }
}
