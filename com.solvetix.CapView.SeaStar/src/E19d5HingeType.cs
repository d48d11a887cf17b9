/*
 * Describes a hinge type as a TL value plus a list of fibers, written as a count-and-TL row
 * followed by one row per fiber. It also rotates the fibers and deduplicates hinge types into a
 * numbered list. E19d5d1Fibers holds E18d5d1Fiber objects, and each method that reads the list
 * casts its items to that type.
 */
using System;
using System.IO;
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E19d5HingeType : SsBase
    {
        public double TL = 0;
        public ArrayList E19d5d1Fibers = new ArrayList();

        public E19d5HingeType()
        {
        }

        public void Write(StreamWriter outFile)
        {
            outFile.Write("{0, 5:G}", E19d5d1Fibers.Count);
            outFile.WriteLine(To10Chars(TL));
            outFile.WriteLine("#E.19.5.1 Fiber Definitions");
            for (int i = 0; i < E19d5d1Fibers.Count; i++)
                ((E18d5d1Fiber)E19d5d1Fibers[i]).Write(outFile);
        }

        public bool EqualD(E19d5HingeType to)
        {
            if (!ObjectUtil.EqualUnderDisplay(TL, to.TL)) return false;
            // TL is checked first, then the counts, before the loop, so indexing stays in range.
            // Fibers match by position.
            if (E19d5d1Fibers.Count != to.E19d5d1Fibers.Count) return false;
            for (int i = 0; i < E19d5d1Fibers.Count; i++)
            {
                E18d5d1Fiber fibera = (E18d5d1Fiber)E19d5d1Fibers[i];
                E18d5d1Fiber fiberb = (E18d5d1Fiber)to.E19d5d1Fibers[i];
                if (!(fibera.EqualD(fiberb))) return false;
            }
            return true;
        }

        public int GetIndexFrom(ArrayList hingeTypes)
        {
            // Returns the 1-based position of the first equal hinge type. Otherwise this instance
            // is appended and gets the new count as its number.
            for (int i = 0; i < hingeTypes.Count; i++)
                if (EqualD((E19d5HingeType)hingeTypes[i])) return i + 1;
            hingeTypes.Add(this);
            return hingeTypes.Count;
        }

        public void RotateBy(double angleInDegree)
        {
            // A 90-degree rotation gives cos 0 and sin 1, which moves a fiber at (1, 0) to (0,
            // -1).
            double angleInRadian = angleInDegree * Math.PI / 180;
            double sinutheta = Math.Sin(angleInRadian);
            double cosutheta = Math.Cos(angleInRadian);
            foreach (E18d5d1Fiber fiber in E19d5d1Fibers)
                fiber.RotateCoorBy(cosutheta, sinutheta);
        }
    }
}
