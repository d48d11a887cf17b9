namespace com.solvetix.Objects
{
    /// <summary>
    /// Six flags in the order X, Y, Z, Rx, Ry, Rz. The text form (ToString and the string
    /// constructor) is six characters, '1' for true and '0' for false, for example "111000".
    /// </summary>
    public class Bool6D
    {
        public bool[] Data = new bool[6];

        public bool X { get { return Data[0]; } set { Data[0] = value; } }
        public bool Y { get { return Data[1]; } set { Data[1] = value; } }
        public bool Z { get { return Data[2]; } set { Data[2] = value; } }
        public bool Rx { get { return Data[3]; } set { Data[3] = value; } }
        public bool Ry { get { return Data[4]; } set { Data[4] = value; } }
        public bool Rz { get { return Data[5]; } set { Data[5] = value; } }

        private static readonly string[] DofNames = { "X", "Y", "Z", "Rx", "Ry", "Rz" };

        public Bool6D()
        {
        }
        public Bool6D(bool x, bool y, bool z, bool rx, bool ry, bool rz)
        {
            Set(x, y, z, rx, ry, rz);
        }
        /// <summary>
        /// All three translations take translation, all three rotations take rotation.
        /// </summary>
        public Bool6D(bool translation, bool rotation)
        {
            Set(translation, translation, translation, rotation, rotation, rotation);
        }
        public Bool6D(Bool3D translation, Bool3D rotation)
        {
            Set(translation.X, translation.Y, translation.Z, rotation.X, rotation.Y, rotation.Z);
        }
        public Bool6D(Bool6D b)
        {
            Set(b);
        }
        /// <summary>
        /// Bit i of bits sets flag i, so "111000" read as bits 0 to 2 (7) fixes X, Y and Z.
        /// </summary>
        public Bool6D(int bits)
        {
            for (int i = 0; i < 6; i++)
            {
                Data[i] = (bits & (1 << i)) != 0;
            }
        }
        /// <summary>
        /// Only the character '1' is true; missing characters are false.
        /// </summary>
        public Bool6D(string s)
        {
            for (int i = 0; i < 6 && i < s.Length; i++)
            {
                Data[i] = s[i] == '1';
            }
        }

        public void Set(bool b)
        {
            for (int i = 0; i < 6; i++)
            {
                Data[i] = b;
            }
        }
        /// <summary>
        /// The three translations to t and the three rotations to r.
        /// </summary>
        public void Set(bool t, bool r)
        {
            Set(t, t, t, r, r, r);
        }
        public void Set(bool x, bool y, bool z, bool rx, bool ry, bool rz)
        {
            Data[0] = x;
            Data[1] = y;
            Data[2] = z;
            Data[3] = rx;
            Data[4] = ry;
            Data[5] = rz;
        }
        public void Set(Bool6D b)
        {
            for (int i = 0; i < 6; i++)
            {
                Data[i] = b.Data[i];
            }
        }
        public void SetDefaults()
        {
            Set(false);
        }
        public Bool3D GetFirstBool3D()
        {
            return new Bool3D(Data[0], Data[1], Data[2]);
        }
        public Bool3D GetLastBool3D()
        {
            return new Bool3D(Data[3], Data[4], Data[5]);
        }

        public bool IsAllTrue()
        {
            for (int i = 0; i < 6; i++)
            {
                if (!Data[i]) return false;
            }
            return true;
        }
        public bool IsAllFalse()
        {
            for (int i = 0; i < 6; i++)
            {
                if (Data[i]) return false;
            }
            return true;
        }
        /// <summary>
        /// As an end release: only Ry and Rz released.
        /// </summary>
        public bool IsNoRestraintAgainstRotation()
        {
            return Equals(new Bool6D(false, false, false, false, true, true));
        }
        /// <summary>
        /// As an end release: all three rotations released, no translation.
        /// </summary>
        public bool IsFullyPinned()
        {
            return Equals(new Bool6D(false, false, false, true, true, true));
        }

        /// <summary>
        /// Sets each flag that is set in b. A null b changes nothing.
        /// </summary>
        public void OR(Bool6D b)
        {
            if (b == null) return;
            for (int i = 0; i < 6; i++)
            {
                Data[i] = Data[i] || b.Data[i];
            }
        }
        /// <summary>
        /// A nonzero entry of i sets the flag. A null i changes nothing.
        /// </summary>
        public void OR(Int6D i)
        {
            if (i == null) return;
            for (int j = 0; j < 6; j++)
            {
                Data[j] = Data[j] || i.Data[j] != 0;
            }
        }
        /// <summary>
        /// Turns every flag over.
        /// </summary>
        public void Reverse()
        {
            for (int i = 0; i < 6; i++)
            {
                Data[i] = !Data[i];
            }
        }

        /// <summary>
        /// Swaps Y with Z and Ry with Rz, for a member whose local axes 2 and 3 change places.
        /// </summary>
        public void SwapYAndZAndMyAndMz()
        {
            bool b = Data[1];
            Data[1] = Data[2];
            Data[2] = b;
            b = Data[4];
            Data[4] = Data[5];
            Data[5] = b;
        }

        public bool Equal(Bool6D b)
        {
            return Equals(b);
        }
        public bool Equals(Bool6D b)
        {
            for (int i = 0; i < 6; i++)
            {
                if (Data[i] != b.Data[i]) return false;
            }
            return true;
        }

        public override string ToString()
        {
            string s = "";
            for (int i = 0; i < 6; i++)
            {
                s += Data[i] ? "1" : "0";
            }
            return s;
        }
        /// <summary>
        /// The names of the flags that are false, for example "Rx Rz".
        /// </summary>
        public string ToStringForDOFs()
        {
            string s = "";
            for (int i = 0; i < 6; i++)
            {
                if (!Data[i]) s += (s.Length > 0 ? " " : "") + DofNames[i];
            }
            return s;
        }
    }
}
