/*
 * Selects members and sections for the ASCE10 check, which covers angle and double-angle sections.
 * Member lists are filtered by CurrentImplementedTypes, and each section is wrapped in the ASCE10
 * subclass that matches its SecType.
 */
using System.Collections;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
namespace com.solvetix.CapView.CodeCheck
{
	public class ASCE10Util
	{
		public static int[] CurrentImplementedTypes = {(int)ASTYPE.ANGLE, (int)ASTYPE.D_ANGLES};
		/// <summary>
		/// Types 0 and 1 differ only in the first bool passed to GetMemberSortedList; any other
		/// value returns an empty list rather than null.
		/// </summary>
		public static System.Collections.IList GetMemberListForCodeCheck(int applicableType, IList gmList)
		{
			switch (applicableType)
			{
				case 0:
					return DbGenericMember.GetMemberSortedList(CurrentImplementedTypes, false, false,gmList).GetValueList();
				case 1:
					return DbGenericMember.GetMemberSortedList(CurrentImplementedTypes, true,false, gmList).GetValueList();
				default:
					return new System.Collections.ArrayList();
			}
		}
		public static SecAISC GetExpandedASCE10Secion(SecAISC sec)
		{
			switch (sec.SecType)
			{
				case (int) ASTYPE.ANGLE:
					return new ASCE10SecAngle(sec);
				case (int) ASTYPE.D_ANGLES:
					return new ASCE10SecDAngles(sec);
				case (int) ASTYPE.RECTANGLE:
					return new ASCE10SecRectangular(sec);
				default:
					return new SecAISC(sec);
			}
		}
	}
}
