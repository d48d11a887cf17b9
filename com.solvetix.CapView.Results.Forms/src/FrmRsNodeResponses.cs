using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Reports the nodal displacements and accelerations of the response spectrum analysis
	/// (CapResp.out of the load case), for all or the selected nodes.
	/// </summary>
	public class FrmRsNodeResponses : FrmResultsInputBase
	{
		private CheckBox chkSelected;

		public FrmRsNodeResponses() : this("Response Spectrum Nodal Responses", "Selected nodes only")
		{
		}

		protected FrmRsNodeResponses(string title, string selectedOnly)
		{
			Text = title;
			chkSelected = AddWide(new CheckBox());
			chkSelected.Text = selectedOnly;
			AddButton("&Report", new EventHandler(btnReport_Click));
		}

		protected virtual void ShowReport(bool selectedOnly)
		{
			SortedList responses = new FileCapRespNode(LoadCaseUtil.GetLoadCaseFullName()).GetAllData();
			if (responses == null)
			{
				MessageBox.Show("No nodal responses are found in " + FileCapRespNode.RespForceFileName + ".", "Information");
				return;
			}
			new RptNodesRSDisAcc(responses, selectedOnly).ShowAt(this);
		}

		private void btnReport_Click(object sender, EventArgs e)
		{
			ShowReport(chkSelected.Checked);
		}
	}
}
