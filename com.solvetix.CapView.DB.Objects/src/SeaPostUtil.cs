/*
 * Looks up a member by name in the group, generic-member and cable-element tables, then passes the
 * resulting numbers to SeaPostFiles or ToSeaStar to read results for the current load case between
 * startsn and endsn.
 */
namespace com.solvetix.CapView.DB.Objects {
    using System.Collections;
    using System.Collections.Generic;

    using com.solvetix.Objects;
    using com.solvetix.UtilG;
    using com.solvetix.CapView.Util;

    public static class SeaPostUtil {
        public static ArrayList GetAllComponents(string capMemberName, int startsn, int endsn) {
            string loadCasePath = LoadCaseUtil.GetLoadCaseFullName();
            // The element list is built first and passed on with the same load-case path and step
            // range.
            List<int> m_elems = GetElemList(loadCasePath, capMemberName, startsn, endsn);
            return SeaPostFiles.GetAllComponents(loadCasePath, startsn, endsn, m_elems);
        }

        public static List<int> GetElemList(string loadCasePath, string capMemberName, int startsn, int endsn) {
            int groupNo = DbGroup.GetGroupNumber(capMemberName);
            string memberName = MemberUtil.GetMemberName4C(capMemberName);
            int objectNumber = GetObjectNumber(capMemberName);
            // A negative object number means neither lookup matched; the name is then replaced by
            // the pile-element name before preparing.
            if (objectNumber < 0) {
                memberName = DbPileElem.GetSeaStarName(capMemberName);
            }
            return SeaPostFiles.SeaPostPrepare(loadCasePath, groupNo, objectNumber, memberName);
        }

        public static int GetObjectNumber(string capMemberName) {
            // Generic members are tried first, and cable elements only when that gives a negative
            // number, so a negative result means both lookups returned negative.
            int objectNumber = DbScreen.GenericMember.GetObjectNumber(capMemberName);
            if (objectNumber < 0) {
                objectNumber = DbScreen.CableElem.GetObjectNumber(capMemberName);
            }
            return objectNumber;
        }

        public static int GetForces(float[] x, float[] y, string capMemberName, int forceComponent, int startsn, int endsn) {
            int groupNo = DbGroup.GetGroupNumber(capMemberName);
            string memberName = MemberUtil.GetMemberName4C(capMemberName);
            int objectNumber = GetObjectNumber(capMemberName);

            // x and y are filled by ToSeaStar.GetMemForces, and the int it returns is passed
            // through unchanged.
            return ToSeaStar.GetMemForces(LoadCaseUtil.GetLoadCaseFullName(), x, y, groupNo, 0, objectNumber, memberName, forceComponent, startsn, endsn);
        }
    }
}
