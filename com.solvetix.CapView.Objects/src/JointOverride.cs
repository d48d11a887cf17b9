using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Per-joint override of chord end fixity C and chord length; the name is the two joint labels
    /// joined by "-".
    /// </summary>
    public class JointOverride : HasName
    {
        public const double FixityCDEF = 0.7;
        public const double ChordLengthDEF = 0.0;

        //JJ-NN Values of J and N are the joint numbers (defaults labels). If the second node (N) is none, then only one joint number is listed.
        //C The parameter C governs the degree of end fixity of the chord members, and typically assumes a value between 0. 0 and 1. 0. 
        //A value of zero (0.0) indicates a simply supported end, while a value of one (1.0) indicates full fixity. 
        //Empirical testing has indicated a median value for C typically close to 0.5.
        //D CHORD LENGTH
        //Provide a value only if this joint is between two diagonals. In some cases this overrides the default chord length used in the model. 
        //Enter “0.” to use the model nodal coordinates to establish the chord dimension.
        
        public double ChordLength;
        public double FixityC = FixityCDEF;

        #region Constructor
        public JointOverride()
        {
        }

        public JointOverride(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// No null check: a null source throws.
        /// </summary>
        public JointOverride(JointOverride gms)
        {
            SetBasic(gms);
        }

        public void SetBasic(JointOverride gms)
        {
            Name = gms.Name;
            FixityC = gms.FixityC;
            ChordLength = gms.ChordLength;
        }

        /// <summary>
        /// Exact comparison with the defaults, so any stored value that is not exactly 0.7 or 0.0
        /// counts as an override.
        /// </summary>
        public bool IsAllDefault()
        {
            if (FixityC != FixityCDEF)
                return false;
            if (ChordLength != ChordLengthDEF)
                return false;
            return true;
        }

        public JointOverride(string[] strs, UnitSystem unit)
        {
            SetAll(strs, unit);
        }

        //SetFromStrs
        public void SetAll(string[] strs, UnitSystem unit)
        {
            Name = strs[0] + "-" + strs[1];
            int len = strs.Length;
            if (len > 2)
                SetFixityC(ObjectUtil.ToDouble(strs[2]));
            if (len > 3)
                SetChordLength(unit.ToDbLength(strs[3]));
        }

        public void SetToDefaults()
        {
            FixityC = FixityCDEF;
            ChordLength = 0;
        }

        public bool EqualUnderDisplay(JointOverride gms)
        {
            if (gms == null)
                return false;
            if (!ObjectUtil.EqualUnderDisplay(FixityC, gms.FixityC))
                return false;
            if (!ObjectUtil.EqualUnderDisplay(ChordLength, gms.ChordLength))
                return false;
            return true;
        }

        /// <summary>
        /// Zero is read as "not given" and replaced by 0.7, so a fixity of exactly 0 cannot be
        /// stored through this setter.
        /// </summary>
        public void SetFixityC(double vFixityC)
        {
            if (vFixityC == 0)
            {
                FixityC = FixityCDEF;
            }
            else
            {
                FixityC = vFixityC;
            }
        }

        public void SetChordLength(double vChordLength)
        {
            ChordLength = vChordLength;
        }
        #endregion
    }
}
