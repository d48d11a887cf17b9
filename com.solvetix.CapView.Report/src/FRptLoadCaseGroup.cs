/*
 * Builds one input-data summary for all load cases in the current analysis group. It reads the
 * group named in the global settings and loads each case's macro file from the project folder. It
 * then writes a header and passes the list to the inherited multi-column Report(ArrayList).
 */
using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Report
{
	public class FRptLoadCaseGroup: FRptLoadCases
	{
		public override void Report()
		{
			OutFile = OpenStreamWriter();
			if (OutFile==null)
				return;
			String lcGroupName = UtilG.GS.GetString(Util.CapPropList.ANALYSIS_GROUP_NAME);
			DfAnalysisGroup anlGrp = new DfAnalysisGroup();
			if (!anlGrp.ReadAndCleanupFromGroup(lcGroupName))
				return;

			String dataFolder = UtilG.GS.GetString(Util.CapPropList.PROJECT_LOCATION);
			Object[] lcNames = (Object[])anlGrp.ToSortedArray();
			ArrayList a= new ArrayList();
			// A case whose file fails to read is skipped without a message, so the table can have
			// fewer columns than the group has names.
			foreach (string str in lcNames)
			{
				String fullName = UtilG.FileUtil.GetFullName(dataFolder,str);
				DfEditMacro tEdMac = new DfEditMacro();
				if (tEdMac.Read(fullName))
					a.Add(tEdMac);
			}
			OutFile.WriteLine("//***** Input Data Summary for Load Case Group "+lcGroupName+" *****");
			OutFile.WriteLine("// Units: "+Unit.GetCurrentUnits());

			Report(a);
			CloseAndViewTable();
		} 	}
}
