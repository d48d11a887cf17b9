using System.Collections;
using System.Windows.Forms;

using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Reports the member forces of the response spectrum analysis (Resp.Force of the load
	/// case), for all or the selected members.
	/// </summary>
	public class FrmRsMemberForces : FrmRsNodeResponses
	{
		public FrmRsMemberForces() : base("Response Spectrum Member Forces", "Selected members only")
		{
		}

		protected override void ShowReport(bool selectedOnly)
		{
			SortedList forces = new FileRespForce(LoadCaseUtil.GetLoadCaseFullName()).GetAllData();
			if (forces == null || forces.Count == 0)
			{
				MessageBox.Show("No member forces are found in " + FileRespForce.RespForceFileName + ".", "Information");
				return;
			}
			new RptMembersForcesRSA(forces, selectedOnly).ShowAt(this);
		}
	}
}
