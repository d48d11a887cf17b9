/*
 * Root of the named objects: a public Name field with accessors, an instance and a static validity
 * check, a helper that swaps the part of the name before the first dash, and virtual Equal and
 * GetDataCheckMessage that subclasses may override.
 */
using com.solvetix.Objects;
using System.Collections;

namespace com.solvetix.CapView.Objects
{
    public class HasName : CapObject, IHasName
    {
        public const string DcName = "Name";
        
        public string Name;

        public HasName()
        {
        }

        public HasName(string name)
        {
            Name = name;
        }

        /// <summary>
        /// A null argument leaves Name null.
        /// </summary>
        public HasName(HasName hasName)
        {
            if (hasName != null)
            {
                Name = hasName.Name;
            }
        }

        public void SetName(string name)
        {
            Name = name;
        }

        public string GetName()
        {
            return Name;
        }

        public bool IsValidName()
        {
            return IsValidName(Name);
        }

        /// <summary>
        /// Replaces the text before the first dash and keeps the dash and the rest, so "A-3" with
        /// "B" becomes "B-3". Returns false and leaves Name unchanged when it is null or has no
        /// dash after position 0, as in "A" or "-3".
        /// </summary>
        public bool ReplaceFamilyName1(string newFamilyName)
        {
            if (Name != null)
            {
                int k = Name.IndexOf("-");
                if (k > 0)
                {
                    Name = newFamilyName + Name.Substring(k);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The foreach casts every element to HasName, so an element of another type throws
        /// InvalidCastException; the result has one name per element, in the same order.
        /// </summary>
        public static ArrayList GetNameList(ArrayList hasNames)
        {
            ArrayList list = new ArrayList();
            foreach (HasName hasName in hasNames)
            {
                list.Add(hasName.Name);
            }
            return list;
        }

        /// <summary>
        /// The name is trimmed first, so leading and trailing spaces pass but an inner space fails;
        /// characters outside the list, such as "-", "_", "." and "&amp;", are allowed, and a tab
        /// is not checked.
        /// </summary>
        public static bool IsValidName(string name)
        {
            if (name == null) return false;
            name = name.Trim();
            if (name.Length == 0) return false;
            if (name.IndexOf(" ") > -1) return false;
            if (name.IndexOf("~") > -1) return false;
            if (name.IndexOf("`") > -1) return false;
            if (name.IndexOf("!") > -1) return false;
            if (name.IndexOf("@") > -1) return false;
            if (name.IndexOf("#") > -1) return false;
            if (name.IndexOf("$") > -1) return false;
            if (name.IndexOf("%") > -1) return false;
            if (name.IndexOf("^") > -1) return false;
            if (name.IndexOf("*") > -1) return false;
            if (name.IndexOf("(") > -1) return false;
            if (name.IndexOf(")") > -1) return false;
            if (name.IndexOf("=") > -1) return false;
            if (name.IndexOf("+") > -1) return false;
            if (name.IndexOf("{") > -1) return false;
            if (name.IndexOf("[") > -1) return false;
            if (name.IndexOf("}") > -1) return false;
            if (name.IndexOf("]") > -1) return false;
            if (name.IndexOf("|") > -1) return false;
            if (name.IndexOf("\\") > -1) return false;
            if (name.IndexOf(":") > -1) return false;
            if (name.IndexOf(";") > -1) return false;
            if (name.IndexOf("'") > -1) return false;
            if (name.IndexOf("<") > -1) return false;
            if (name.IndexOf(",") > -1) return false;
            if (name.IndexOf(">") > -1) return false;
            if (name.IndexOf("?") > -1) return false;
            if (name.IndexOf("/") > -1) return false;
            return true;
        }

        /// <summary>
        /// Falls back to Equals; GroupQuad overrides it with a field-by-field comparison.
        /// </summary>
        public virtual bool Equal(HasName e)
        {
           return this.Equals(e);
        }

        /// <summary>
        /// The base returns null.
        /// </summary>
        public virtual string GetDataCheckMessage()
        {
            return null;
        }
    }
}
