/*
 * Adapts NESC250BCD to IXmlRecord and maps a case name plus a wind angle to an analysis folder
 * name and back again.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	public class xNESC250BCD : NESC250BCD, IXmlRecord
    {
		public double WindAgnleInDeg;

        #region constructors
		public xNESC250BCD() { }

		public xNESC250BCD(xNESC250BCD nesc) : base(nesc) { }

		public xNESC250BCD(String name) : base(name) { }
        #endregion constructors

        #region NamedObject methods
		public void Set(IXmlRecord ixml) { Set((NESC250BCD)ixml); }

		public object NewObject(object obj) { return new xNESC250BCD((xNESC250BCD)obj); }

		public bool EqualUnderDisplay(IXmlRecord anotherRecord) {
            return EqualUnderDisplay((NESC250BCD)anotherRecord);
        }
        #endregion NamedObject methods

		public String GetAnalysisFolderName()
		{
			// The angle is formatted with at least three digits, so 45 gives "045" and 7.6 rounds
			// to "008".
			return GetAnalysisFolderLeadingName() + WindAgnleInDeg.ToString("000") + ".acd";
		}

		public String GetAnalysisFolderLeadingName()
		{
			return Name + AcdInputFile.DesignFileNameExtension;
		}

		/// <summary>
		/// Returns the text before the last "_D", so "Case1_D045" gives "Case1"; a null name, or
		/// one without "_D", gives null.
		/// </summary>
		public static String GetNameFromFolderName(String acFolderName)
		{
            if (acFolderName == null) return null;
			int pos = acFolderName.LastIndexOf("_D");
			if (pos < 0) return null;
			return acFolderName.Substring(0, pos);
		}
        bool IXmlRecord.IsAllDefault()
        {
			return base.IsAllDefault();
        }
    }
}
