/*
 * Records a gap size between two named braces and matches entries by brace names. EqualD compares
 * both names with ObjectUtil.Equal and the size with ObjectUtil.EqualUnderDisplay. IsTheSame
 * accepts the pair in either order, while IsAssociatedWith accepts a match on either name alone.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class MembersGapSize
    {
        //J1-J2-J GAP
        public string BraceAName;
        public string BraceBName; //"A=B" means applied to all, otherwise two joints
        public double GapSize;

        #region Constructor
        public MembersGapSize()
        {
        }

        public MembersGapSize(string brace1Name, string brace2Name)
        {
            BraceAName = brace1Name;
            BraceBName = brace2Name;
        }

        public MembersGapSize(string brace1Name, string brace2Name, double gapSize)
        {
            BraceAName = brace1Name;
            BraceBName = brace2Name;
            GapSize = gapSize;
        }

        public MembersGapSize(MembersGapSize mgs)
        {
            // With a null argument, the names stay null and the gap stays 0.
            if (mgs != null)
                Set(mgs);
        }

        public void Set(MembersGapSize mgs)
        {
            BraceAName = mgs.BraceAName;
            BraceBName = mgs.BraceBName;
            GapSize = mgs.GapSize;
        }

        public bool EqualD(MembersGapSize mgs)
        {
            if (!ObjectUtil.Equal(BraceAName, mgs.BraceAName)) return false;
            if (!ObjectUtil.Equal(BraceBName, mgs.BraceBName)) return false;
            if (!ObjectUtil.EqualUnderDisplay(GapSize, mgs.GapSize)) return false;
            return true;
        }

        //            {
        //                A       B
        //                J1-J2     J3 
        //                J1-J3     J2 
        //                J2-J3     J1 
        //            }
        public bool IsTheSame(string brace1Name, string brace2Name)
        {
            // Order does not matter: with A = "J1-J2" and B = "J3", calling IsTheSame("J3",
            // "J1-J2") fails the first test, then matches A to brace2Name and B to brace1Name and
            // returns true.
            if (ObjectUtil.Equal(BraceAName, brace1Name))
            {
                if (ObjectUtil.Equal(BraceBName, brace2Name))
                {
                    return true;
                }
            }
            else if (ObjectUtil.Equal(BraceAName, brace2Name))
            {
                if (ObjectUtil.Equal(BraceBName, brace1Name))
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsAssociatedWith(string braceName)
        {
            // Returns true when either stored name matches, so an entry is associated with both of
            // its braces.
            if (ObjectUtil.Equal(BraceAName, braceName))
            {
                return true;
            }
            if (ObjectUtil.Equal(BraceBName, braceName))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
