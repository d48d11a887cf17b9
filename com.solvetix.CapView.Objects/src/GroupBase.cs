/*
 * Base for named, colored groups whose subclasses must copy another object in Set. Static helpers
 * cut and build names around the dash character, and ToValidGroupName turns a valid name into the
 * form with exactly one dash, placed at the end.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public abstract class GroupBase : HasNameColor, ISet
    {
        public abstract void Set(object o);

        public GroupBase()
        {
        }

        public GroupBase(string name):base(name)
        {
        }

        public string NameDashAdded
        {
            get { return AddDashIfNot(Name); }
        }

        /// <summary>
        /// Returns "A-" for both "A" and "A-"; a null name throws.
        /// </summary>
        public static string AddDashIfNot(string name)
        {
            if (name.EndsWith("-"))
            {
                return name;
            }
            return name + "-";
        }

        /// <summary>
        /// Removes one trailing dash only, so "A--" gives "A-".
        /// </summary>
        public string NameWithoutDash
        {
            get
            {
                if (Name.EndsWith("-"))
                {
                    return Name.Substring(0, Name.Length - 1);
                }
                return Name;
            }
        }

        /// <summary>
        /// Returns the text after the first dash when that dash is not at position 0: "G-12" gives
        /// "12", "G-1-2" gives "1-2", and "-12" or "G" come back unchanged.
        /// </summary>
        public static string GetFirstName(string fullName)
        {
            var k = fullName.IndexOf("-");
            if (k > 0)
            {
                return fullName.Substring(k + 1);
            }
            return fullName;
        }

        /// <summary>
        /// Toggles the trailing dash: "A-" gives "A" and "A" gives "A-"; with a trailing dash,
        /// LastIndexOf finds that same dash, so inner dashes stay.
        /// </summary>
        public static string GetOtherCompatibleGroupName(string groupName)
        {
            string anotherName = null;
            if (groupName.EndsWith("-"))
            {
                anotherName = groupName.Substring(0, groupName.LastIndexOf('-'));
            }
            else
            {
                anotherName = groupName + "-";
            }
            return anotherName;
        }

        /// <summary>
        /// Null or blank input is returned as is; otherwise the text before the first dash, so
        /// "G-1-2" gives "G" and "-1" stays "-1".
        /// </summary>
        public static string GetGroupName(string fullName)
        {
            if (fullName == null || fullName.Trim().Length == 0)
            {
                return fullName;
            }
            var k = fullName.IndexOf("-");
            if (k > 0)
            {
                return fullName.Substring(0, k);
            }
            return fullName;
        }

        /// <summary>
        /// Cuts at the last dash instead, so "G-1-2" gives "G-1".
        /// </summary>
        public static string GetGroupNameFromLastDashIndex(string fullName)
        {
            var k = fullName.LastIndexOf("-");
            if (k > 0)
            {
                return fullName.Substring(0, k);
            }
            return fullName;
        }


        /// <summary>
        /// Element types of the groups of special members, as MemberUtil.ElementTypes lists them.
        /// </summary>
        public enum eMembers { WaveDfi = 19 }

        /// <summary>
        /// Keeps the first dash, so "G-1" gives "G-", and appends one when there is none or it
        /// leads, so "G" gives "G-" and "-1" gives "-1-".
        /// </summary>
        public static string GetGroupNameWithDash(string fullName)
        {
            if (fullName == null || fullName.Trim().Length == 0)
            {
                return fullName;
            }
            var k = fullName.IndexOf("-");
            if (k > 0)
            {
                return fullName.Substring(0, k + 1);
            }
            return fullName + "-";
        }

        /// <summary>
        /// Returns null for a name IsValidName rejects or whose first dash is not its last
        /// character, so "G" gives "G-", "G-" stays, and "G-1" or "G--" give null.
        /// </summary>
        public static string ToValidGroupName(string groupName)
        {
            if (!IsValidName(groupName))
            {
                return null;
            }
            if (groupName.IndexOf("-") < 0)
            {
                groupName += "-";
            }
            if (groupName.IndexOf("-") < groupName.Length - 1)
            {
                return null;
            }
            return groupName;
        }
    }
}
