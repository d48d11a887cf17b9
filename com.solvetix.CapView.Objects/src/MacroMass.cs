/*
 * Keeps two SortedLists keyed by load case name, NodalForces with doubles and MassTypes with int
 * types, plus a scale factor. It supports comparison, updating against a list of case names,
 * binary read and write, and per-case insertion. Read, Set and UpdateNodalLoadForces rebuild both
 * lists with the same keys. The two-argument Put overloads each change one list, and the
 * three-argument Put changes both.
 */
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
    public class MacroMass : Macro
    {
        public SortedList NodalForces = new SortedList();
        public SortedList MassTypes = new SortedList();
        public double SfNodeMass = 1.0;

        public MacroMass()
        {

        }

        /// <summary>
        /// Copies both lists into new SortedList instances, so later adds or removes on either
        /// object leave the other's lists alone. A null source throws NullReferenceException.
        /// </summary>
        public MacroMass(MacroMass m)
        {
            Set(m);
        }

        private void Set(MacroMass m)
        {
            NodalForces = new SortedList(m.NodalForces);
            MassTypes = new SortedList(m.MassTypes);
            SfNodeMass = m.SfNodeMass;
        }

        public override bool EqualD(Macro macro)
        {
            if (!(macro is MacroMass))
            {
                return false;
            }
            MacroMass m = (MacroMass)macro;
            if (NodalForces.Count != m.NodalForces.Count)
            {
                return false;
            }
            // Keys can be compared by index because both lists are sorted by key. MassTypes must
            // hold every key of NodalForces, or unboxing the missing entry throws.
            for (int i = 0; i < NodalForces.Count; i++)
            {
                string key = (string)NodalForces.GetKey(i);
                if (!key.Equals(m.NodalForces.GetKey(i)))
                {
                    return false;
                }
                if (!CapObject.EqualD((double)NodalForces[key], (double)m.NodalForces[key]))
                {
                    return false;
                }
                if ((int)MassTypes[key] != (int)m.MassTypes[key])
                {
                    return false;
                }
            }
            if (!CapObject.EqualD(SfNodeMass, m.SfNodeMass))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds both lists to hold exactly the names in forceCases, keeping each value found
        /// and filling 0.0 or type 0 where none is found. It returns true only when such a fill was
        /// needed. For example, with {A: 2.0, B: 1.5} and cases [A, C], where C has no compatible
        /// entry, the new list is {A: 2.0, C: 0.0} and the result is true.
        /// </summary>
        public bool UpdateNodalLoadForces(IList forceCases)
        {
            SortedList l1 = new SortedList();
            SortedList l2 = new SortedList();
            bool isChanged = false;
            bool isRenamed = false;
            for (int i = 0; i < forceCases.Count; i++)
            {
                string lcName = (string)forceCases[i];
                object lc = NodalForces[lcName];
                if (lc == null)
                {
                    // A name missing from the list is looked up again under the name
                    // GroupBase.GetOtherCompatibleGroupName returns. isRenamed is set even when
                    // that second lookup also fails.
                    lc = NodalForces[GroupBase.GetOtherCompatibleGroupName(lcName)];
                    isRenamed = true;
                }
                if (lc != null)
                {
                    // A repeated name in forceCases makes SortedList.Add throw ArgumentException.
                    l1.Add(lcName, lc);
                }
                else
                {
                    l1.Add(lcName, 0.0);
                    isChanged = true;
                }

                object type = MassTypes[lcName];
                if (type == null)
                {
                    type = MassTypes[GroupBase.GetOtherCompatibleGroupName(lcName)];
                }
                if (type != null)
                {
                    l2.Add(lcName, type);
                }
                else
                {
                    l2.Add(lcName, 0);
                    isChanged = true;
                }
            }

            // Also replaces the lists when cases were dropped or found under their compatible group
            // name, so stale entries go away even when the result is false.
            if (isChanged || isRenamed || NodalForces.Count != l1.Count)
            {
                NodalForces = l1;
                MassTypes = l2;
            }

            return isChanged;
        }

        /// <summary>
        /// Reads the layout Write produces: SfNodeMass, an entry count, then for each entry a name,
        /// a double and an int. Both lists are replaced, and a name repeated in the stream throws
        /// ArgumentException.
        /// </summary>
        public override bool Read(System.IO.BinaryReader inFile)
        {
            SfNodeMass = inFile.ReadDouble();
            int n = inFile.ReadInt32();

            NodalForces = new SortedList();
            MassTypes = new SortedList();

            for (int i = 0; i < n; i++)
            {
                string lc = FileUtil.ReadString(inFile);
                NodalForces.Add(lc, inFile.ReadDouble());
                MassTypes.Add(lc, inFile.ReadInt32());
            }

            return true;
        }

        public override bool Write(System.IO.BinaryWriter outFile)
        {
            outFile.Write(SfNodeMass);
            int n = NodalForces.Count;
            outFile.Write(n);

            // Entries are written in sorted key order, each name followed by its force and its
            // type, which is the order Read expects.
            for (int i = 0; i < n; i++)
            {
                string lc = (string)NodalForces.GetKey(i);
                FileUtil.Write(outFile, lc);
                outFile.Write((double)NodalForces[lc]);
                outFile.Write((int)MassTypes[lc]);
            }

            return true;
        }


        public bool Put(string lc, double sf, int type)
        {
            // Both calls run before their results are combined, so a changed force does not stop
            // the type from being stored.
            bool b1 = Put(lc, sf);
            bool b2 = Put(lc, type);
            return b1 || b2;
        }

        /// <summary>
        /// Returns true when the type was added or replaced, and false when the stored type already
        /// matches.
        /// </summary>
        public bool Put(string lc, int type)
        {
            bool added = true;
            object t = MassTypes[lc];
            if (t == null)
            {
                MassTypes.Add(lc, type);
            }
            else
            {
                if (type != (int)t)
                {
                    MassTypes.Remove(lc);
                    MassTypes.Add(lc, type);
                }
                else
                {
                    added = false;
                }
            }
            return added;
        }

        public bool Put(string lc, double sf)
        {
            bool added = true;
            object o = NodalForces[lc];
            if (o == null)
            {
                NodalForces.Add(lc, sf);
            }
            else
            {
                if (!CapObject.EqualD((double)o, sf))
                {
                    NodalForces.Remove(lc);
                    NodalForces.Add(lc, sf);
                }
                else
                {
                    added = false;
                }
            }
            return added;
        }

        /// <summary>
        /// Replaces both lists with every key of loadList, taking its double value and type 0. A
        /// value that is not a boxed double throws InvalidCastException.
        /// </summary>
        public void Set(SortedList loadList)
        {
            NodalForces.Clear();
            MassTypes.Clear();

            foreach (string key in loadList.GetKeyList())
            {
                double f = (double)loadList[key];
                NodalForces.Add(key, f);
                MassTypes.Add(key, 0);
            }
        }
    }
}
