using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Renames nodal force loads, as RptNodalForceNames lists them: the load's name and its new
	/// name, which may move the load to another load pattern (added when missing).
	/// </summary>
	public class ReadNodalForceNames : Read, ICapImport
	{
		public const string INSTRUCTION = "Nodal_Force_Name  New_Nodal_Force_Name\r\n\r\nExamples:\r\nLP1-111  LP1-f111\r\nLP1-209  LP2-209";

		private DbNodalForce dbNF = new DbNodalForce();

		public ReadNodalForceNames(string dataFileName) : base(dataFileName)
		{
		}

		public string GetInstruction()
		{
			return INSTRUCTION;
		}

		public string GetLabel()
		{
			return CapPropList.IEF_NODAL_FORCE_NAME_CHANGE;
		}

		public override string GetUnitLabel()
		{
			return GetNoUnitLabel();
		}

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 2;
		}

		/// <summary>
		/// Skips, with a message, a load not in the project and a new name in use.
		/// </summary>
		protected override bool Import(string[] rowDataStr)
		{
			string name = rowDataStr[0], newName = rowDataStr[1];
			if (name.Equals(newName))
			{
				ConfirmSkipUnchanged("Nodal Force", name);
				return false;
			}
			if (!dbNF.Get(name))
			{
				status.NextMessage("Skip the data of undefined nodal force " + name + ": " + CurrentLine);
				return false;
			}
			if (dbNF.Contains(newName))
			{
				status.NextMessage("Skip the data since nodal force " + newName + " exists already: " + CurrentLine);
				return false;
			}
			if (!Confirm(ref updateAll, "Do you want to rename Nodal Force '" + name + "' to '" + newName + "'?\r\nTo exit the import, click the 'Cancel' button."))
				return false;
			DrNodalForce nf = new DrNodalForce((DrNodalForce)dbNF.ODr);
			dbNF.Delete(name);
			DbStatic.NFC.AddLoadCaseWhenNeeded(newName);
			nf.Name = newName;
			return dbNF.Add(nf);
		}
	}
}
