/*
 * Holds a mutable integer pair with component-wise addition and subtraction that return new
 * instances, an in-place Set, a quarter-turn rotation and value comparisons.
 */
namespace com.solvetix.Objects {
    public class Int2D {
        public int X;
        public int Y;

        public Int2D() { }
        public Int2D(int x, int y) { X = x; Y = y; }
        public Int2D(string x, string y) {
                X = int.Parse(x);
                Y = int.Parse(y);
        }
        public Int2D(Int2D i) { X = i.X; Y = i.Y; }
        public static Int2D operator +(Int2D a, Int2D b) => new Int2D(a.X + b.X, a.Y + b.Y);
        public static Int2D operator -(Int2D a, Int2D b) => new Int2D(a.X - b.X, a.Y - b.Y);
        public void Set(int x, int y) { X = x; Y = y; }
        /// <summary>
        /// Swaps the components and negates the new Y, so (1,0) becomes (0,-1) and (0,1) becomes
        /// (1,0).
        /// </summary>
        public Int2D Rot90() => new Int2D(Y, -X);
        public bool Equals(Int2D i) => (X == i.X && Y == i.Y);
        /// <summary>
        /// True only when both components equal i, so Equals(0) tests for the origin.
        /// </summary>
        public bool Equals(int i) => (X == i && Y == i);
    }
}
