/*
 * Imports node rows into the node table, with a subclass supplying parsing through IsDataGood,
 * SetData and Superpose. Import builds a candidate from the stored node, fills it from the row and
 * compares the two. Identical data can be confirmed once for the whole import. Differing data, or
 * data to be superposed, is written after a yes-to-all style prompt, and new names are added after
 * a similar prompt. The updateAll, addAll, confirmImport and IsImportCanceled flags carry the
 * answers across rows.
 */
using System;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

using System.Windows.Forms;

namespace com.solvetix.CapView.Import
{
	/// <summary> Summary description for ReadFixedNodes.
	/// </summary>
	public abstract class ReadFixedNodes:ReadFixed
	{
		public DbNode dbNode = new DbNode();

		public ReadFixedNodes(string dataFileName):base(dataFileName)
		{}

		protected abstract bool IsDataGood(string [] rowDataStr);

		protected abstract override bool ProcessLineData();

		protected abstract bool SetData(DrNode n, string[] rowDataStr);

		protected virtual void Superpose(DrNode n, object existing)
		{}

		protected bool Import(string[] rowDataStr, string name)
		{
			if (dbNode.Get(name))
			{
				DrNode newOne = new DrNode((DrNode)dbNode.ODr);
				// b1 true means the row overrides the stored node; false means it is superposed
				// onto it through Superpose.
				bool b1 = SetData(newOne, rowDataStr);
				// b2 is true when the candidate filled from the row matches the stored node.
				bool b2 = ((Entity)dbNode.ODr).Equal(newOne);
				// The non-short-circuit & evaluates both sides. The confirmation appears at most
				// once per import, since any answer but No sets confirmImport.
				if ((!confirmImport) & b2)
				{
					string message = null;
					if (!b1)
						message = "The new data for Node '" + newOne.Name + "' are the same as those in database. \r\nDo you want to continue for the data import? \r\nClick 'Yes' to superpose the data to the existing mass. \nClick 'No' to exit the import.";
					else
						message = "The new data for Node '" + newOne.Name + "' are the same as those in database. \r\nDo you want to continue for the rest of data import? \r\nClick 'Yes' to skip the data import for this record. \nClick 'No' to exit the rest of import.";

					DialogResult r = MessageUtil.Confirmation(message);
					if (System.Windows.Forms.DialogResult.No.Equals(r)) 
					{
						IsImportCanceled = true;
						return false;
					}
					else
						confirmImport = true;
				}

				// An override with identical data (b1 and b2 both true) falls through to return
				// false, so the record is skipped without a write.
				if (! b2 || !b1) 
				{
					bool b = true;
					if (!updateAll)
					{
						string message = null;
						if (b1)
							message = "Do you want to override the data of Node " + newOne.Name + "? ";
						else 
							message = "Do you want to superpose the new data to Node '" + newOne.Name + "? ";
						message += "\r\nTo exit the import, click the 'Cancel' button.";
						DialogResult result = new FrmMessageBoxYesToAll(message).ShowDialog();
						if (System.Windows.Forms.DialogResult.OK.Equals(result))
							updateAll = true;
						else if (System.Windows.Forms.DialogResult.Cancel.Equals(result))
						{
							IsImportCanceled = true;
							return false;
						}
						else if (System.Windows.Forms.DialogResult.No.Equals(result))
							b = false;
					}

					if (updateAll | b)
					{
						// Superpose receives the stored node as the existing value and merges it
						// into the candidate before the candidate is saved.
						if (!b1) // superpose
							Superpose(newOne, dbNode.ODr);

						DbEntity.UpdateQuery(newOne, true);
						// The candidate, not the stored record, is written back through Replace.
						return dbNode.Replace(newOne);
					}
				}
			}
			else
			{
				bool b = true;
				if (!addAll)
				{
					DialogResult result = new FrmMessageBoxYesToAll("Do you want to add new Node, '" + name + "'?").ShowDialog();
					if (System.Windows.Forms.DialogResult.OK.Equals(result))
						addAll = true;
					else if (System.Windows.Forms.DialogResult.Cancel.Equals(result))
					{
						IsImportCanceled = true;
						return false;
					}
					else if (System.Windows.Forms.DialogResult.No.Equals(result))
						b = false;
				}

				if (addAll | b)
				{
					DrNode drNode = new DrNode();				
					SetData(drNode, rowDataStr);
					DbEntity.UpdateQuery(drNode, true);
					if (dbNode.Add(drNode))
						return true;		
				}
			}
			return false;
		}
	}
}
