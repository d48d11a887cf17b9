/*
 * Names the material type and number for the axial, Y-Y moment and Z-Z moment actions of a
 * connection hinge. It writes them as one row of six five-wide fields and deduplicates hinges into
 * a numbered list by comparing all six values exactly.
 */
using System.IO;
using System.Collections;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E18d6ConnectionHinge : SsBase
    {
        public int AxialMaterialType = 1, AxialMaterialNumber = 0;
        public int YYMomentMaterialType = 1, YYMomentMaterialNumber = 0;
        public int ZZMomentMaterialType = 1, ZZMomentMaterialNumber = 0;

        public E18d6ConnectionHinge()
        {
        }

        public void Write(StreamWriter outFile)
        {
            outFile.Write("{0, 5:G}", AxialMaterialType);
            outFile.Write("{0, 5:G}", AxialMaterialNumber);
            outFile.Write("{0, 5:G}", YYMomentMaterialType);
            outFile.Write("{0, 5:G}", YYMomentMaterialNumber);
            outFile.Write("{0, 5:G}", ZZMomentMaterialType);
            outFile.WriteLine("{0, 5:G}", ZZMomentMaterialNumber);
        }

        public bool EqualD(E18d6ConnectionHinge to)
        {
            if (AxialMaterialType != to.AxialMaterialType || AxialMaterialNumber != to.AxialMaterialNumber ||
                YYMomentMaterialType != to.YYMomentMaterialType || YYMomentMaterialNumber != to.YYMomentMaterialNumber ||
                ZZMomentMaterialType != to.ZZMomentMaterialType || ZZMomentMaterialNumber != to.ZZMomentMaterialNumber) return false;
            return true;
        }

        public int GetIndexFrom(ArrayList e18d6ConnectionHinges)
        {
            // Returns the 1-based position of the first hinge whose six values are all equal.
            // Otherwise this instance is appended and the new count, which is its position, is
            // returned.
            for (int i = 0; i < e18d6ConnectionHinges.Count; i++)
                if (EqualD((E18d6ConnectionHinge)e18d6ConnectionHinges[i])) return i + 1;
            e18d6ConnectionHinges.Add(this);
            return e18d6ConnectionHinges.Count;
        }
    }
}
