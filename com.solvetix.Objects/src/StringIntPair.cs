/*
 * Pairs a public name with an int, copyable and resettable through Set.
 */
namespace com.solvetix.Objects
{
    public class StringIntPair
    {
        public string Name;
        public int Val;

        public StringIntPair(StringIntPair si) { this.Name = si.Name; this.Val = si.Val; }
        public StringIntPair(string name, int v) { this.Set(name, v); }

        public void Set(string name, int v) { this.Name = name; this.Val = v; }

        /// <summary>
        /// True only when both the name text and the integer value match.
        /// </summary>
        public bool Equals(StringIntPair data) { return this.Name == data.Name && this.Val == data.Val; }
    }
}
