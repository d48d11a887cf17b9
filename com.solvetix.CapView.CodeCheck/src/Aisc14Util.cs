/*
 * Picks the generic members to code-check by passing a type-code list and two flags, chosen by
 * applicableType, to DbGenericMember.GetMemberSortedList, and returns that result's value list.
 */
using System.Collections;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc14Util
    {
        /// <summary>
        /// These twelve type codes form the filter for modes 0, 1, 3 and 4.
        /// </summary>
        public static int[] CurrentAiscImplementedTypes = { 
            1, 16,
            4, 0,
            5, 7,
            11, 13,
            6, 3, 
            17, 18 };

        public static IList GetMemberListForCodeCheck(int applicableType, IList gmList)
        {
            // Modes 0, 1, 3 and 4 pass the list with flag pairs (false, false), (true, false),
            // (false, true) and (true, true). Mode 2 passes null with (true, true). Any other
            // value returns a new empty ArrayList without calling GetMemberSortedList.
            if (applicableType == 0)
            {
                return DbGenericMember.GetMemberSortedList(CurrentAiscImplementedTypes, false, false, gmList).GetValueList();
            }
            else if (applicableType == 1)
            {
                return DbGenericMember.GetMemberSortedList(CurrentAiscImplementedTypes, true, false, gmList).GetValueList();
            }
            else if (applicableType == 2)
            {
                return DbGenericMember.GetMemberSortedList(null, true, true, gmList).GetValueList();
            }
            else if (applicableType == 3)
            {
                return DbGenericMember.GetMemberSortedList(CurrentAiscImplementedTypes, false, true, gmList).GetValueList();
            }
            else if (applicableType == 4)
            {
                return DbGenericMember.GetMemberSortedList(CurrentAiscImplementedTypes, true, true, gmList).GetValueList();
            }
            return new ArrayList();
        }
    }
}
