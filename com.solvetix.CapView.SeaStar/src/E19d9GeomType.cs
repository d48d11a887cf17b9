/*
 * Describes a member geometry by type numbers for the elastic beam, the end connection hinges, the
 * Y and Z shear hinges and the rigid end zones. It adds three hinge groups named PM, each with a
 * yield type, an ultimate type and a location ratio. Write puts the seven type numbers on one row
 * and the three hinge groups on a second row. EqualD and GetIndexFrom deduplicate geometries into
 * a numbered list.
 */
using System.IO;
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E19d9GeomType : SsBase
    {
        public int ElasticBeamType = 0;
        public int EndIConnectionHingeType = 0;
        public int EndJConnectionHingeType = 0;
        public int ShearHingeTypeY = 0;
        public int ShearHingeTypeZ = 0;
        public int EndIRidigEndZoneType = 0;
        public int EndJRidigEndZoneType = 0;
        public int YieldHinge1TypePM = 0;
        public int UltimateHinge1TypePM = 0;
        public double LocationRatioForHinge1PM = 0;
        public int YieldHinge2TypePM = 0;
        public int UltimateHinge2TypePM = 0;
        public double LocationRatioForHinge2PM = 0;
        public int YieldHinge3TypePM = 0;
        public int UltimateHinge3TypePM = 0;
        public double LocationRatioForHinge3PM = 0;

        public E19d9GeomType()
        {
        }

        public void Write(StreamWriter outFile)
        {
            outFile.Write("{0, 5:G}", ElasticBeamType);
            outFile.Write("{0, 5:G}", EndIConnectionHingeType);
            outFile.Write("{0, 5:G}", EndJConnectionHingeType);
            outFile.Write("{0, 5:G}", ShearHingeTypeY);
            outFile.Write("{0, 5:G}", ShearHingeTypeZ);
            outFile.Write("{0, 5:G}", EndIRidigEndZoneType);
            // This WriteLine ends the first row after seven five-wide integers. The second row
            // holds three groups, each a yield type, an ultimate type and a To10Chars ratio.
            outFile.WriteLine("{0, 5:G}", EndJRidigEndZoneType);
            outFile.Write("{0, 5:G}", YieldHinge1TypePM);
            outFile.Write("{0, 5:G}", UltimateHinge1TypePM);
            outFile.Write(To10Chars(LocationRatioForHinge1PM));
            outFile.Write("{0, 5:G}", YieldHinge2TypePM);
            outFile.Write("{0, 5:G}", UltimateHinge2TypePM);
            outFile.Write(To10Chars(LocationRatioForHinge2PM));
            outFile.Write("{0, 5:G}", YieldHinge3TypePM);
            outFile.Write("{0, 5:G}", UltimateHinge3TypePM);
            outFile.WriteLine(To10Chars(LocationRatioForHinge3PM));
        }

        public bool EqualD(E19d9GeomType to)
        {
            // The integers are compared exactly before the three ratios, which go through
            // EqualUnderDisplay. Any single difference returns false.
            if (ElasticBeamType != to.ElasticBeamType || EndIConnectionHingeType != to.EndIConnectionHingeType ||
                EndJConnectionHingeType != to.EndJConnectionHingeType || ShearHingeTypeY != to.ShearHingeTypeY ||
                ShearHingeTypeZ != to.ShearHingeTypeZ || EndIRidigEndZoneType != to.EndIRidigEndZoneType ||
                EndJRidigEndZoneType != to.EndJRidigEndZoneType) return false;
            if (YieldHinge1TypePM != to.YieldHinge1TypePM || UltimateHinge1TypePM != to.UltimateHinge1TypePM) return false;
            if (YieldHinge2TypePM != to.YieldHinge2TypePM || UltimateHinge2TypePM != to.UltimateHinge2TypePM) return false;
            if (YieldHinge3TypePM != to.YieldHinge3TypePM || UltimateHinge3TypePM != to.UltimateHinge3TypePM) return false;
            if (!ObjectUtil.EqualUnderDisplay(LocationRatioForHinge1PM, to.LocationRatioForHinge1PM)) return false;
            if (!ObjectUtil.EqualUnderDisplay(LocationRatioForHinge2PM, to.LocationRatioForHinge2PM)) return false;
            if (!ObjectUtil.EqualUnderDisplay(LocationRatioForHinge3PM, to.LocationRatioForHinge3PM)) return false;
            return true;
        }

        public int GetIndexFrom(ArrayList e19d9GeomTypes)
        {
            // Returns the 1-based position of the first equal geometry. With no match, this
            // instance is appended, so a list of 2 returns 3, and the list then holds this object
            // itself.
            for (int i = 0; i < e19d9GeomTypes.Count; i++)
                if (EqualD((E19d9GeomType)e19d9GeomTypes[i])) return i + 1;
            e19d9GeomTypes.Add(this);
            return e19d9GeomTypes.Count;
        }
    }
}
