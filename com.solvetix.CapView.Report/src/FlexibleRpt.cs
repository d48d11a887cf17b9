/*
 * Gives text reports a temporary output file whose name is fixed at construction. OpenStreamWriter
 * creates the writer on that name; CloseAndViewTable closes it and opens it in the table viewer,
 * while CloseReport only closes it.
 */
using System;
using System.IO;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{

	public class FlexibleRpt : RptBase
	{
		protected String OutFileName;
		public WriteToTextFile OutText;

		public FlexibleRpt()
		{
			String tempName = TempFile.GetNextTempFileName();
			OutFileName = tempName;
		}

		public StreamWriter OpenStreamWriter()
		{
			OutText = new WriteToTextFile(OutFileName);
			return OutText.OpenFileToWriteAlways();
		}
		public void CloseReport()
		{
			if (OutText!=null)
				OutText.CloseFileToWrite();
		}
		public void CloseAndViewTable()
		{
			if (OutText!=null)
			{
				OutText.CloseFileToWrite();
				ProjectUtil.ViewTable(OutFileName);
			}
		}

	//end of FlexibleRpt
	}
}
