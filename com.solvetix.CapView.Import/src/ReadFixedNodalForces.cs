/*
 * Imports nodal force rows one at a time. A subclass's ProcessLineData validates and fills rows
 * through IsDataGood and SetData, and Import decides whether the row updates a stored force or
 * adds a new one. Updates either overwrite or sum force and moment, depending on what SetData
 * returns. Adds first check that the row's node exists and create its load case when missing. The
 * updateAll, addAll and IsImportCanceled flags carry the user's yes-to-all and cancel answers from
 * row to row.
 */
using System;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

using System.Windows.Forms;

namespace com.solvetix.CapView.Import
{
	/// <summary> Summary description for ReadFixedNodalForces.
	/// </summary>
	public abstract class ReadFixedNodalForces:ReadFixed
	{
		/// <summary>
		/// Lookup cursor for nodal forces: a successful Get leaves the matched record in ODr, which
		/// Import then reads, edits and replaces.
		/// </summary>
		public DbNodalForce dbNF = new DbNodalForce();
		/// <summary>
		/// Load case table from DbStatic, used only to add a case that GetLoadCase did not find.
		/// </summary>
		private DbNodalForceCase dbLoadCase = DbStatic.NFC;

		public ReadFixedNodalForces(string dataFileName):base(dataFileName)
		{}

		protected abstract bool IsDataGood(string [] rowDataStr);

		protected abstract override bool ProcessLineData();

		protected abstract bool SetData(DrNodalForce nf, string[] rowDataStr);

		protected virtual void Superpose(DrNodalForce nf, object existing)
		{}

		protected bool Import(string[] rowDataStr, string name)
		{
			// A row that fails validation is skipped before the lookups below.
			if (!IsDataGood(rowDataStr))
				return false;
			if (dbNF.Get(name))
			{
				// newOne is built from the stored record, and SetData then writes the row's values
				// onto it.
				DrNodalForce newOne = new DrNodalForce((DrNodalForce)dbNF.ODr);
				// True means the row's force and moment replace the stored ones; false means they
				// are added onto the stored vectors.
				bool onlyUpdate = SetData(newOne, rowDataStr);
				bool b = true;
				if (!updateAll)
				{
					// OK from this dialog stands for yes to all: updateAll is set and later
					// existing forces are updated without asking.
					DialogResult result = new FrmMessageBoxYesToAll("Nodal Force, '" + newOne.Name  + "', already exists. Do you want to update this load together with all the remaining ones?").ShowDialog();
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

				// b stays true unless the dialog returned No, so a No skips only this record while
				// the import goes on.
				if (updateAll | b)
				{
					DrNodalForce old = (DrNodalForce)dbNF.ODr;
					if (onlyUpdate) 
					{
						old.Force = newOne.Force;
						old.Moment = newOne.Moment;
					}
					else
					{
						old.Force.Add(newOne.Force);
						old.Moment.Add(newOne.Moment);
					}
					DbEntity.UpdateQuery(old, true);
					return dbNF.Replace();
				}
			}
			else
			{
				bool b = true;
				if (!addAll)
				{
					DialogResult result = new FrmMessageBoxYesToAll("Do you want to add new Nodal Force, '" + name + "'?").ShowDialog();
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
					// The second column names the node; an unknown node skips the row with a
					// message instead of adding a force for it.
					if (! DbScreen.Node.Contains(rowDataStr[1]))
					{
						MessageBox.Show("Specified node, " + rowDataStr[1] + ", doesn't exist. Skip import of this record", "Data Error");
						return false;
					}

					// The first column yields the load case name, and the case is created and
					// stored before the force that refers to it is added.
					string loadCaseName = GroupBase.GetGroupName(rowDataStr[0]);
					DrNodalForceCase drLoadCase = DbNodalForceCase.GetLoadCase(loadCaseName);
					if (drLoadCase == null)
					{
						drLoadCase = new DrNodalForceCase();
						drLoadCase.Name = loadCaseName;
						dbLoadCase.Add(drLoadCase);
					}
					DrNodalForce drNodalForce = new DrNodalForce();				
					SetData(drNodalForce, rowDataStr);
					DbEntity.UpdateQuery(drNodalForce, true);
					if (dbNF.Add(drNodalForce))
						return true;
				}
			}
			return false;
		}

	}
}
