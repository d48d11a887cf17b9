/*
 * Holds a member's fatigue values for the brace and chord sides at two groups of points, in four
 * arrays, together with its S-N curve number and angle. A member can be copied with a scale
 * factor, or have another member's scaled values added to it in place. It can also report its
 * largest value or the combined 0 to 15 index of that value, in the same column order as the
 * fatigue report.
 */
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Stress on the end of a member
	/// </summary>
	public class FatigueMember
	{
		public int memId;
		public int SnCurve = 1;
		public float ThetaSCF;
		public Float4D BraceSide0;
		public Float4D ChordSide0;
		public Float4D BraceSide1;
		public Float4D ChordSide1;

        // Constructors
        public FatigueMember()
        {
        }

        /// <summary>
        /// Only this constructor creates the four side arrays. The parameterless one leaves them
        /// null, and GetMaxMemberIndex and Add would then throw.
        /// </summary>
        public FatigueMember(int memIdWithSign)
		{
			memId = memIdWithSign;
			BraceSide0 = new Float4D();
			ChordSide0 = new Float4D();
			BraceSide1 = new Float4D();
			ChordSide1 = new Float4D();
		}

		/// <summary>
		/// Copies a member with every side scaled by sf; the source's four arrays must not be null.
		/// </summary>
		public FatigueMember(FatigueMember fatMem, float sf )
		{
			this.memId = fatMem.memId;
			SnCurve = fatMem.SnCurve;
			ThetaSCF = fatMem.ThetaSCF;
			BraceSide0 = new Float4D(fatMem.BraceSide0, sf);
			ChordSide0 = new Float4D(fatMem.ChordSide0, sf);
			BraceSide1 = new Float4D(fatMem.BraceSide1, sf);
			ChordSide1 = new Float4D(fatMem.ChordSide1, sf);
		}

        /// <summary>
        /// Starts from min and only raises it, so a min above all values comes back unchanged; null
        /// sides are skipped, so an object from the parameterless constructor still works here.
        /// </summary>
        public float GetMax(float min)
        {
            float maxF = min;
            if (BraceSide0 != null) maxF = BraceSide0.GetMax(maxF);
            if (ChordSide0 != null) maxF = ChordSide0.GetMax(maxF);
            if (BraceSide1 != null) maxF = BraceSide1.GetMax(maxF);
            if (ChordSide1 != null) maxF = ChordSide1.GetMax(maxF);
            return maxF;
        }

        /// <summary>
        /// Combined index offsets are 0 for BraceSide0, 4 for ChordSide0, 8 for BraceSide1 and 12
        /// for ChordSide1, e.g. a maximum at ChordSide1 index 2 gives 14.
        /// </summary>
        public int GetMaxMemberIndex()
        {
            int maxI = BraceSide0.GetMaxMemberIndex();
            float maxV = BraceSide0.Data[maxI];
            int testI = BraceSide1.GetMaxMemberIndex();
            float testV = BraceSide1.Data[testI];
            // Strict comparisons: on a tie the side checked first keeps the index, in the order
            // BraceSide0, BraceSide1, ChordSide0, ChordSide1.
            if (testV > maxV)
            {
                maxV = testV;
                maxI = testI + 8;
            }
            testI = ChordSide0.GetMaxMemberIndex();
            testV = ChordSide0.Data[testI];
            if (testV > maxV)
            {
                maxV = testV;
                maxI = testI + 4;
            }
            testI = ChordSide1.GetMaxMemberIndex();
            testV = ChordSide1.Data[testI];
            if (testV > maxV)
            {
                maxI = testI + 12;
            }
            return maxI;
        }

		/// <summary>
		/// Adds the other member's values, scaled by sf, into this one in place; memId, SnCurve and
		/// ThetaSCF stay as they are.
		/// </summary>
		public void Add(FatigueMember fatMem, float sf)
		{
			BraceSide0.Add(fatMem.BraceSide0, sf);
			ChordSide0.Add(fatMem.ChordSide0, sf);
			BraceSide1.Add(fatMem.BraceSide1, sf);
			ChordSide1.Add(fatMem.ChordSide1, sf);
		}
	}
}
