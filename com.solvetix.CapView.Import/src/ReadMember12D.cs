using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the imports of twelve end values a member (I and J values of moment or rotation
	/// 2, moment or rotation 3, torsion, axial, shear 2 and shear 3): group, member and the
	/// values, of which a row may give only the first ones. The member must exist; a changed
	/// record is stored after confirmation.
	/// </summary>
	public abstract class ReadMember12D : Read
	{
		private string Kind;

		protected ReadMember12D(string dataFileName, string kind) : base(dataFileName)
		{
			Kind = kind;
		}

		protected abstract Double12D Get(string name);

		protected abstract void Put(string name, Double12D values);

		/// <summary>
		/// Value i (0 to 11) in the database units.
		/// </summary>
		protected abstract double ToDb(int i, string value);

		protected override bool IsDataGood(string[] rowDataStr)
		{
			return rowDataStr != null && rowDataStr.Length >= 6;
		}

		protected override bool Import(string[] rowDataStr)
		{
			string name = GetMemberName(rowDataStr);
			if (!DbScreen.GenericMember.Contains(name))
			{
				status.NextMessage("Skip the data of undefined member " + name + ": " + CurrentLine);
				return false;
			}
			Double12D stored = Get(name);
			Double12D values = new Double12D(stored);
			for (int i = 0; i < 12 && i + 2 < rowDataStr.Length; i++)
				values.Data[i] = ToDb(i, rowDataStr[i + 2]);
			if (values.EqualD(stored))
			{
				ConfirmSkipUnchanged(Kind + " of Member", name);
				return false;
			}
			if (!Confirm(ref updateAll, "Do you want to update " + Kind + " of Member '" + name + "'?\r\nTo exit the import, click the 'Cancel' button."))
				return false;
			Put(name, values);
			return true;
		}
	}
}
