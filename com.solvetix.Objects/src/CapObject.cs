namespace com.solvetix.Objects {
    public abstract class CapObject {
        public CapObject() { }

        /// <summary>
        /// SeaStar element type codes of the beam-column records in the .bcd file (see the element
        /// types MemberEventData handles as inelastic beam-columns: 12, 13, 14 and 18). Type 13
        /// (level two) carries a third stress level.
        /// </summary>
        public enum ObjectType {
            PlaneTrussMember = 12,
            SpatialTrussMember = 13,
            StraightLineElement = 14,
            Composite1 = 18
        }

        /// <summary>
        /// Moment choices of the beam-column interaction view, in its list order: torsion, M22,
        /// M33, resultant moment and torsion with moment, first at end I (0 to 4), then at end J (5
        /// to 9).
        /// </summary>
        public enum TAB_COL_TYPE {
            Mx1_I, My1_I, Mz1_I, Myz1_I, Mxy1_I,
            Mx1_E, My1_E, Mz1_E, Myz1_E, Mxy1_E
        }

        /// <summary>
        /// Compares values as they would appear once formatted for display, not bit for bit.
        /// </summary>
        protected static bool EqualD(double a, double b) {
            return ObjectUtil.EqualUnderDisplay(a, b);
        }

        protected static bool EqualD(string s1, string s2) {
            return ObjectUtil.Equal(s1, s2);
        }

        protected string To10Chars(double value1) {
            return ObjectUtil.To10Chars(value1);
        }

        protected string To5Chars(double value1) {
            return ObjectUtil.To5Chars(value1);
        }
    }
}
