/*
 * Pairs a public name with a double, copyable and resettable through Set.
 */
namespace com.solvetix.Objects
{
    public class StringDoublePair
    {
        public string Name;
        public double Val;

        public StringDoublePair(StringDoublePair sd) { this.Name = sd.Name; this.Val = sd.Val; }
        public StringDoublePair(string name, double v) { this.Set(name, v); }

        public void Set(string name, double v) { this.Name = name; this.Val = v; }

        /// <summary>
        /// Name is compared by text and Val exactly, so a rounding difference makes two pairs
        /// unequal.
        /// </summary>
        public bool Equals(StringDoublePair data) { return this.Name == data.Name && this.Val == data.Val; }
    }
}
