/*
 * Gives report classes shared lookups and formatting. The node, group and member-name helpers each
 * pass their argument straight to a database or utility class and return its answer.
 * ToDisplayString and ToDisplayStringShort turn values into report text. Each instance also
 * carries a UnitSystem built from the unit-system property when the object is created.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report
{
    public class RptBase
    {
        public int GetNodeNumber(string nodeName)
        {
            return DbScreen.Node.GetNodeNumber(nodeName);
        }

        public int GetKNodeNumber(string nodeName)
        {
            return DbScreen.Node.GetNodeKNumberWithError(nodeName);
        }

        public DrNode GetNode(string nodeName)
        {
            return DbNode.GetNode(nodeName);
        }

        /// <summary>
        /// Only a boxed double takes the ObjectUtil.Format path; a boxed float or int is not a
        /// double here, so it goes to ObjectUtil.ToString.
        /// </summary>
        public static string ToDisplayString(object data)
        {
            if (data is double)
            {
                return ObjectUtil.Format(((double) data));
            }

            return ObjectUtil.ToString(data);
        }

        public static string ToDisplayStringShort(object data)
        {
            return ObjectUtil.ToDisplayStringShort(data);
        }

        public DrGroup GetGroup(string memberName)
        {
            return DbGroup.GetGroup(memberName);
        }

        protected string GetMemberName(string soilName)
        {
            return MemberUtil.GetMemberName(soilName);
        }

        protected string GetGroupName(string soilName)
        {
            return GroupBase.GetGroupName(soilName);
        }

		public UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
    }
}
