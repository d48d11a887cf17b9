using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the member material imports: rows start with the material name.
	/// </summary>
	public abstract class ReadMaterial : ReadRecord<DrGenericMaterial>
	{
		public ReadMaterial(string dataFileName) : base(dataFileName, new DbGenericMaterial(), "Material")
		{
		}

		protected override DrGenericMaterial Copy(DrGenericMaterial stored)
		{
			return new DrGenericMaterial(stored);
		}

		protected override DrGenericMaterial NewRecord()
		{
			DrGenericMaterial m = new DrGenericMaterial();
			m.SetDefaults();
			return m;
		}

		protected override string GetRecordName(string[] rowDataStr)
		{
			return rowDataStr[0];
		}

		protected override bool IsUnchanged(DrGenericMaterial stored, DrGenericMaterial changed)
		{
			return stored.EqualD(changed);
		}
	}
}
