namespace com.solvetix.Objects {
    public abstract class CapObject {
        public CapObject() { }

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
