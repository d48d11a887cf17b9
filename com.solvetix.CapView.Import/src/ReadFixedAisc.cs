using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the fixed-column section imports: adds or updates the project's AISC sections.
	/// </summary>
	public abstract class ReadFixedAisc : ReadFixed
	{
		protected DbSecAISCProj dbAisc = DbScreen.AiscProject;

		public ReadFixedAisc(string dataFileName) : base(dataFileName)
		{
		}

		protected abstract bool IsDataGood(string[] rowDataStr);

		protected abstract bool Import(string[] rowDataStr);

		protected abstract bool SetData(DrSecAISC sec, string[] rowDataStr);

		/// <summary>
		/// Imports one section row: an existing section is replaced after confirmation, a new one
		/// added after confirmation.
		/// </summary>
		protected bool Import(string[] rowDataStr, string name)
		{
			DrSecAISC sec = new DrSecAISC();
			bool exists = dbAisc.Get(name);
			string message = exists ? "Do you want to override the data of AISC section '" + name + "'?"
				: "Do you want to add new AISC section '" + name + "'?";
			bool all = exists ? updateAll : addAll;
			bool b = true;
			if (!all)
			{
				DialogResult result = new FrmMessageBoxYesToAll(message).ShowDialog();
				if (DialogResult.OK.Equals(result))
				{
					if (exists) updateAll = true;
					else addAll = true;
				}
				else if (DialogResult.Cancel.Equals(result))
				{
					IsImportCanceled = true;
					return false;
				}
				else if (DialogResult.No.Equals(result))
					b = false;
			}
			if (!b)
				return false;
			SetData(sec, rowDataStr);
			return exists ? dbAisc.Replace(sec) : dbAisc.Add(sec);
		}
	}
}
