namespace com.solvetix.Objects
{
    /// <summary>
    /// Three flags, one a direction; true means fixed (restrained). The text form is three
    /// characters, '1' for true and '0' for false, for example "110".
    /// </summary>
    public class Bool3D
    {
        public bool X;
        public bool Y;
        public bool Z;

        public Bool3D()
        {
        }
        public Bool3D(bool x, bool y, bool z)
        {
            Set(x, y, z);
        }
        public Bool3D(Bool3D b)
        {
            Set(b.X, b.Y, b.Z);
        }
        /// <summary>
        /// Only the character '1' is true; missing characters are false.
        /// </summary>
        public Bool3D(string s)
        {
            X = s.Length > 0 && s[0] == '1';
            Y = s.Length > 1 && s[1] == '1';
            Z = s.Length > 2 && s[2] == '1';
        }

        public void Set(bool x, bool y, bool z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        public void Set(Bool3D b)
        {
            Set(b.X, b.Y, b.Z);
        }
        public void SetAllTo(bool b)
        {
            Set(b, b, b);
        }
        public void SetDefaults()
        {
            SetAllTo(false);
        }
        public bool IsAllTrue()
        {
            return X && Y && Z;
        }
        public bool IsAllFalse()
        {
            return !X && !Y && !Z;
        }
        /// <summary>
        /// Sets each flag that is set in b. A null b changes nothing.
        /// </summary>
        public void OR(Bool3D b)
        {
            if (b == null) return;
            X = X || b.X;
            Y = Y || b.Y;
            Z = Z || b.Z;
        }
        public bool Equals(Bool3D b)
        {
            return X == b.X && Y == b.Y && Z == b.Z;
        }
        public int IntX()
        {
            return X ? 1 : 0;
        }
        public int IntY()
        {
            return Y ? 1 : 0;
        }
        public int IntZ()
        {
            return Z ? 1 : 0;
        }
        public string ToNumberString()
        {
            return IntX().ToString() + IntY() + IntZ();
        }
    }
}
