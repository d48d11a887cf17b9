/*
 * Holds a named record entry with nr, a record number, a direction code, nodl and the doubles tr
 * and sfac. It supports copying of items and lists, two levels of equality, and a text key built
 * from some fields. EqualD reuses EqualDExceptSFAC and adds only the sfac comparison, so callers
 * can find records that differ in sfac alone.
 */
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class MacroForceDispRec : Macro
    {
        public string RecordName;
        public int nr;
        public int RecordNumber;
        public char kdir;
        public double tr;
        public double sfac;
        public string nodl;

        public void SetDefaults()
        {
            RecordName = null;
            nr = 0;
            RecordNumber = 0;
            kdir = (char)0x00;
            tr = 0.0;
            sfac = 0.0;
            nodl = null;
        }

        /// <summary>
        /// SetDefaults is not called here, but fields start at their C# defaults, which are the
        /// same values it sets.
        /// </summary>
        public MacroForceDispRec()
        {
        }

        public MacroForceDispRec(MacroForceDispRec record)
        {
            if (record != null)
            {
                SetMacroForceDispRec(record);
            }
        }

        private void SetMacroForceDispRec(MacroForceDispRec record)
        {
            RecordName = record.RecordName;
            nr = record.nr;
            RecordNumber = record.RecordNumber;
            kdir = record.kdir;
            tr = record.tr;
            sfac = record.sfac;
            nodl = record.nodl;
        }

        /// <summary>
        /// Copies each element in order. A null element becomes a record with default fields, and
        /// an element of another type throws InvalidCastException.
        /// </summary>
        public static ArrayList NewList(ArrayList aList)
        {
            ArrayList list = new ArrayList();
            foreach (MacroForceDispRec item in aList)
            {
                list.Add(new MacroForceDispRec(item));
            }
            return list;
        }

        public bool EqualDExceptSFAC(Macro macro)
        {
            if (!(macro is MacroForceDispRec))
            {
                return false;
            }
            if (!BasicEquals(macro))
            {
                return false;
            }
            MacroForceDispRec a = (MacroForceDispRec)macro;
            if (nr != a.nr)
            {
                return false;
            }
            if (kdir != a.kdir)
            {
                return false;
            }
            if (RecordNumber != a.RecordNumber)
            {
                return false;
            }
            if (!CapObject.EqualD(RecordName, a.RecordName))
            {
                return false;
            }
            if (!CapObject.EqualD(nodl, a.nodl))
            {
                return false;
            }
            if (!CapObject.EqualD(tr, a.tr))
            {
                return false;
            }
            return true;
        }

        public override bool EqualD(Macro macro)
        {
            if (!EqualDExceptSFAC(macro))
            {
                return false;
            }
            // The cast cannot fail here, because EqualDExceptSFAC already returned false for any
            // other type.
            if (!CapObject.EqualD(sfac, ((MacroForceDispRec)macro).sfac))
            {
                return false;
            }
            return true;
        }

        public string GetID()
        {
            // Joins nodl, the numeric value of kdir, tr, RecordName and nr with spaces, leaving
            // out sfac and RecordNumber. For example, "N1", (char)2, 0.5, "R" and 3 give "N1 2 0.5
            // R 3". A null string adds nothing, and tr is formatted with the current culture.
            return nodl + " " + (int)kdir +
                   " " + tr +
                   " " + RecordName +
                   " " + nr;
        }

    }
}
