/*
 * Shared base for importing joint override rows keyed by a node and a member. Import checks the
 * row and confirms that both the node and the member exist. It then builds a new xJointOverride
 * from the one DbScreen.DxJointOv returns for the "node-member" key, and lets a subclass's SetData
 * overlay the row. The result is stored only when it differs under EqualUnderDisplay and the user
 * agrees. SetNoQuery sets both flags, so changed rows are stored without prompts and unchanged
 * rows pass silently.
 */
using System;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Read Joint override from file.
	/// </summary>
	public abstract class ReadJointOverride : Read
	{

		protected bool AllowToAddMembers = false;
        public DbNode dbNode = new DbNode();
		public DbGenericMember dbMember = new DbGenericMember();
		private DbGroup dbGroup = new DbGroup();

		public ReadJointOverride(string dataFileName): base(dataFileName)
		{}

		public override void SetNoQuery()
		{
			updateAll = true;
			confirmImport = true;
		}

		/// <summary>
		/// True exactly when both flags are set, whether by SetNoQuery or by the user choosing Yes
		/// to all and giving the first confirmation.
		/// </summary>
		public override bool IsQuery()
		{
			return confirmImport && updateAll;
		}

		/// <summary>
		/// Builds the lookup key from the first two tokens; for example, node 101 and member
		/// brace-1660 give "101-brace-1660". The row must have at least two tokens.
		/// </summary>
		public string GetJOName(string[] rowDataStr)
		{
			return rowDataStr[0] + "-" + rowDataStr[1];
		}

		protected override string[] ProcessLine(string line)
		{
			return StringUtil.SplitBlank(line);
		}

        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

		/// <summary>
		/// Empty here; a subclass maps the row onto m.
		/// </summary>
		protected virtual void SetData(xJointOverride m, string[] rowDataStr)
		{
		}


		protected override bool Import(string[] rowDataStr)
		{
            String joName = GetJOName(rowDataStr);
			string nName = rowDataStr[0];
			string mName = rowDataStr[1];
		
			if(!this.IsDataGood(rowDataStr))
				return false;

			// Answering Yes skips the row; any other answer cancels the import.
			if(!dbNode.Get(nName))
			{ 
				DialogResult dialogResult = MessageUtil.Confirmation("Node " + nName + " does not exist. Skip the data. Do you want to continue the import?");
				if(DialogResult.Yes.Equals(dialogResult))
				{return false;}
				else 
				{
					IsImportCanceled = true;
					return false;
				}
			}
			if(!dbMember.Get(mName))
			{
				DialogResult dialogResult = MessageUtil.Confirmation("Member " + mName + " does not exist. Skip the data. Do you want to continue the import?");
				if(DialogResult.Yes.Equals(dialogResult))
				{return false;}
				else 
				{
                    IsImportCanceled = true;
					return false;
				}
			}

			
			// mOs is the override for this key from the screen-level list, and jOrNew starts from
			// it, so fields the row does not set keep mOs's values.
			xJointOverride jOrNew, mOs = DbScreen.DxJointOv.GetxJointOverride(joName);
			jOrNew = new xJointOverride(mOs);
			SetData(jOrNew, rowDataStr);

			if(!jOrNew.EqualUnderDisplay(mOs)) 
			{
				bool updateO = true;
				if(!updateAll) 
				{
					DialogResult dialogResult = new FrmMessageBoxYesToAll("Do you want to update Joint-Brace , '" + 
						joName + "' for its override properties?").ShowDialog();

					if(DialogResult.OK.Equals(dialogResult))
						updateAll = true;
					else if (DialogResult.Cancel.Equals(dialogResult)) {
						this.IsImportCanceled = true;
						return false;
					}
					else if (DialogResult.No.Equals(dialogResult))
						updateO = false;
				} 
				if(updateAll || updateO)
				{
					// An override already listed under that name is updated in place through
					// SetBasic; otherwise the new object is added under its own Name.
					if(DbScreen.DxJointOv.List.Contains(mOs.Name))
						mOs.SetBasic(jOrNew);
					else DbScreen.DxJointOv.List.Add(jOrNew.Name, jOrNew);
					// Passes the member and the node that the Get calls above loaded.
					DbEntity.UpdateQuery(dbMember.GenMember, true);
                    DbEntity.UpdateQuery(dbNode.Node, true);
					return true;
				}
			} 
			else if(!confirmImport) 
			{
				DialogResult dialogResult = MessageUtil.Confirmation("Skip the data update to Joint-Brace " + 
					 joName + " since this record of data are the same as those in database." +
					"\r\nDo you want to continue for the rest of data import?'");
				if(DialogResult.No.Equals(dialogResult))
					IsImportCanceled = true;
				else confirmImport = true;
			}
		
			return false;
		}
	}
}
