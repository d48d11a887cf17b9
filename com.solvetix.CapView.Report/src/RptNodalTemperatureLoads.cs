/*
 * Lists the selected nodal temperature loads, one row per load. Each load name is split into a
 * group name and a load name, and the temperature is shown beside them. GetSelected must run
 * before SetData, since SetData reads the array it fills; if it has not run, the table has no
 * rows.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description RptNodalTemperatureLoads.
	/// </summary>
	public class RptNodalTemperatureLoads : Rpt
	{
		public object [] NodalTemperatures;
		public RptNodalTemperatureLoads ()
		{
			Title2 = "//" + CapPropList.IEF_NODAL_TEMP_LOADS;
		} // end of Constructor

		public override void GetSelected ()
		{
			NodalTemperatures = DbScreen.NodalTemperat.GetSelectedList().ToArray();
		} // end of GetSelected

		public override void SetTitle ()
		{
			Title = "//CAP Temperature Load Report " + GetTitleAppended ();
		} // end of SetTitle	
	
		public override void SetHeaders ()
		{
			Headers = new string [] {"//Group_Name", 
									"Load_Name",
									"Temperature(deg)"};
		} // end of SetHeaders

		public override void SetData ()
		{
			int n = (NodalTemperatures == null) ? 0 : NodalTemperatures.Length;
			Data = new string [n, 3];
			for (int i = 0; i < n; i ++)
			{
				DrNodalTemperature nt = (DrNodalTemperature) NodalTemperatures [i];
				Data [i, 0] = GetGroupName (nt.Name);
				Data [i, 1] = GetMemberName (nt.Name);
				// The temperature is shown as stored, without unit conversion.
				Data [i, 2] = ToDisplayString (nt.Temperature);
			}
		} // end of SetData
	} // end of RptNodalTemperatureLoads
} // end of com.solvetix.CapView.Report
