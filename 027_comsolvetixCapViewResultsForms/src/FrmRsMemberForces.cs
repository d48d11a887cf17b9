using System;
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
	public class FrmRsMemberForces : FrmResultsInputBase
	{
		private CheckBox chkSelected;

		public FrmRsMemberForces()
		{
			Text = "Response Spectrum Member Forces";
			chkSelected = AddWide(new CheckBox());
			chkSelected.Text = "Selected members only";
			AddButton("&Report", new EventHandler(btnReport_Click));
		}

		private void btnReport_Click(object sender, EventArgs e)
		{
			SortedList forces = new FileRespForce(LoadCaseUtil.GetLoadCaseFullName()).GetAllData();
			if (forces == null || forces.Count == 0)
			{
				MessageBox.Show("No member forces are found in " + FileRespForce.RespForceFileName + ".", "Information");
				return;
			}
			new RptMembersForcesRSA(forces, chkSelected.Checked).ShowAt(this);
		}
	}
}
