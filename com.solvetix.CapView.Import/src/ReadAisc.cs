using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the special (AISC) section imports into the project's sections; rows start with
	/// the section name.
	/// </summary>
	public abstract class ReadAisc : Read
	{
		protected DbSecAISCProj dbAisc = DbScreen.AiscProject;

		public ReadAisc(string dataFileName) : base(dataFileName)
		{
		}

		protected abstract void SetData(DrSecAISC s, string[] rowDataStr);

		protected override bool Import(string[] rowDataStr)
		{
			return Import(rowDataStr, rowDataStr[0]);
		}

		/// <summary>
		/// Sets the properties Area I22 I33 J ShearAy ShearAz JS S22 S33 JZ Z22 Z33 WaveDiameter
		/// DisplayDiameter from the row, starting at index start; properties missing from the row
		/// keep their values.
		/// </summary>
		protected void SetDataBasic(SecAISC s, string[] rowDataStr, int start)
		{
			int n = rowDataStr.Length - start;
			if (n > 0) s.Ax = Unit.ToDbArea(rowDataStr[start]);
			if (n > 1) s.I22 = Unit.ToDbMomOfInertia(rowDataStr[start + 1]);
			if (n > 2) s.I33 = Unit.ToDbMomOfInertia(rowDataStr[start + 2]);
			if (n > 3) s.J = Unit.ToDbMomOfInertia(rowDataStr[start + 3]);
			if (n > 4) s.Ay = Unit.ToDbArea(rowDataStr[start + 4]);
			if (n > 5) s.Az = Unit.ToDbArea(rowDataStr[start + 5]);
			if (n > 6) s.JS = Unit.ToDbVolume(rowDataStr[start + 6]);
			if (n > 7) s.S22 = Unit.ToDbVolume(rowDataStr[start + 7]);
			if (n > 8) s.S33 = Unit.ToDbVolume(rowDataStr[start + 8]);
			if (n > 9) s.JZ = Unit.ToDbVolume(rowDataStr[start + 9]);
			if (n > 10) s.Z22 = Unit.ToDbVolume(rowDataStr[start + 10]);
			if (n > 11) s.Z33 = Unit.ToDbVolume(rowDataStr[start + 11]);
			if (n > 12) s.WaveDiameter = Unit.ToDbLength(rowDataStr[start + 12]);
			if (n > 13) s.DisplayDiameter = Unit.ToDbLength(rowDataStr[start + 13]);
		}

		/// <summary>
		/// An existing section is edited (a copy, so unset fields keep their values) and replaced
		/// after confirmation when the row changes it; a new one is added after confirmation.
		/// </summary>
		protected bool Import(string[] rowDataStr, string name)
		{
			if (dbAisc.Get(name))
			{
				DrSecAISC s = new DrSecAISC((SecAISC)dbAisc.ODr);
				SetData(s, rowDataStr);
				if (!((SecAISC)dbAisc.ODr).Equal(s))
				{
					bool doUpdate = true;
					if (!updateAll)
					{
						DialogResult dr = new FrmMessageBoxYesToAll("Do you want to update Section '" + s.Name + "'?").ShowDialog();
						if (DialogResult.OK.Equals(dr))
							updateAll = true;
						else if (DialogResult.Cancel.Equals(dr))
						{
							IsImportCanceled = true;
							return false;
						}
						else if (DialogResult.No.Equals(dr))
							doUpdate = false;
					}
					if (updateAll | doUpdate)
						return dbAisc.Replace(s);
				}
				else if (!confirmImport)
				{
					DialogResult dr = MessageUtil.Confirmation("Skip the data update to Section '" + s.Name + "' since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?");
					if (DialogResult.No.Equals(dr))
						IsImportCanceled = true;
					else
						confirmImport = true;
				}
			}
			else
			{
				bool doNew = true;
				if (!addAll)
				{
					DialogResult dr = new FrmMessageBoxYesToAll("Do you want to add new Section '" + name + "'?").ShowDialog();
					if (DialogResult.OK.Equals(dr))
						addAll = true;
					else if (DialogResult.Cancel.Equals(dr))
					{
						IsImportCanceled = true;
						return false;
					}
					else if (DialogResult.No.Equals(dr))
						doNew = false;
				}
				if (addAll | doNew)
				{
					DrSecAISC s = new DrSecAISC();
					SetData(s, rowDataStr);
					return dbAisc.Add(s);
				}
			}
			return false;
		}
	}
}
