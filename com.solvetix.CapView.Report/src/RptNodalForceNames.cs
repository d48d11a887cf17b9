using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptNodalForceNames.cs.
	/// </summary>
	public class RptNodalForceNames : Rpt
	{
		public object [] NodalForces;
		public RptNodalForceNames ()
		{
			Title2 = "//" + CapPropList.IEF_NODAL_FORCE_NAME_CHANGE;
		} // end of constructor

		public override void SetTitle ()
		{
			Title = "//CAP " + CapPropList.IEF_NODAL_FORCE_NAME_CHANGE + 
				" Report " + GetTitleAppended ();
		} // end of SetTitle

		public override void SetHeaders ()
		{
			Headers = new string [] {"//Nodal_Force_Name", "New_Nodal_Force_Name"};
		} // end of SetHeaders

		public override void GetSelected ()
		{
			NodalForces = DbScreen.NodalForce.GetSelectedList().ToArray();
		} // end of GetSelected

		public override void SetData ()
		{
			// NodalForces is set only by GetSelected, so that call has to come first.
			int n = NodalForces.Length;
			Data = new string [n, 2];
			for (int i = 0; i < n; i ++)
			{
				DrNodalForce nf = (DrNodalForce) NodalForces [i];
				Data [i, 0] = nf.Name;
				// The new name starts as a copy of the current name.
				Data [i, 1] = nf.Name;
			}
		} // end of SetData
	} // end of RptNodalForceNames.cs
} // end of com.solvetix.CapView.Report
