/*
 * Form for group records that lets the inherited delete run only when a group with a name is
 * selected and no members are found in it; otherwise it shows an error box and deletes nothing.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	public class FrmDbGroupBase : FrmDb
	{
		public FrmDbGroupBase()
		{	InitializeComponent();	}

		protected override void Dispose( bool disposing )
		{	base.Dispose( disposing );	}

		#region Windows Form Designer generated code
        private void InitializeComponent()
        {
            // 
            // FrmDbGroupBase
            // 
            this.Name = "FrmDbGroupBase";
            this.Text = "";

        }
		#endregion
 
		protected override void btnDelete_Click(object sender, System.EventArgs e)
		{
			DbGroupBase db = (DbGroupBase)DB;
			GroupBase dr = (GroupBase)(DB.ODr);
			if(dr == null || dr.Name == null)
			{
				MessageBox.Show("Cannot delete an invlaid group.","Error!");
				return;
			}
			// Members of every group are fetched first, then filtered by this group's
			// NameDashAdded, and the base delete runs only on an empty result.
			IList members = db.GetListInAllGroup();
            ArrayList list = DbGroupBase.GetListInGroup(dr.NameDashAdded, members);
			if(list.Count == 0)
				base.btnDelete_Click (sender, e);
			else
				MessageBox.Show("Remove first all associated members before delete this group case.","Error!");
		}
        
	}
}
