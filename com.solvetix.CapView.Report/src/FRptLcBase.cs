/*
 * Declares a report class with an empty constructor that adds nothing to FRptLoadCases.
 */
using com.solvetix.CapView.Util;


namespace com.solvetix.CapView.Report {
	public class FRptLcBase : FRptLoadCases {
		public FRptLcBase() {
		}
	}

}
