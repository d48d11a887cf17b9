/*
 * Holds three hinge fiber material values, FY, EH and STOL. It copies them from another instance,
 * writes them as one row, and deduplicates instances into a numbered list.
 */
using System.IO;
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E19d2d1HingeFiberMatType1 : SsBase
    {
        public double FY = 0, EH = 0, STOL = 0;

        public E19d2d1HingeFiberMatType1()
        {
        }

        public E19d2d1HingeFiberMatType1(E19d2d1HingeFiberMatType1 matType)
        {
            Set(matType);
        }

        public void Set(E19d2d1HingeFiberMatType1 matType)
        {
            // Copying from null keeps the current values, so the copy constructor given null
            // leaves all three at 0.
            if (matType == null) return;
            FY = matType.FY;
            EH = matType.EH;
            STOL = matType.STOL;
        }

        public void Write(StreamWriter outFile)
        {
            outFile.Write(To10Chars(FY));
            outFile.Write(To10Chars(EH));
            outFile.WriteLine(To10Chars(STOL));
        }

        public bool EqualD(E19d2d1HingeFiberMatType1 to)
        {
            if (!ObjectUtil.EqualUnderDisplay(FY, to.FY)) return false;
            if (!ObjectUtil.EqualUnderDisplay(EH, to.EH)) return false;
            if (!ObjectUtil.EqualUnderDisplay(STOL, to.STOL)) return false;
            return true;
        }

        public int GetIndexFrom(ArrayList hingeTypes)
        {
            // Returns i + 1 for the first entry whose three values compare equal. Otherwise it
            // appends this instance and returns the new count.
            for (int i = 0; i < hingeTypes.Count; i++)
                if (EqualD((E19d2d1HingeFiberMatType1)hingeTypes[i])) return i + 1;
            hingeTypes.Add(this);
            return hingeTypes.Count;
        }

    }
}
