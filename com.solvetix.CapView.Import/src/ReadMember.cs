using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the member imports: rows start with the group and member names; a new member's
	/// missing group is created as a beam group.
	/// </summary>
	public abstract class ReadMember : ReadRecord<DrGenericMember>
	{
		public ReadMember(string dataFileName) : base(dataFileName, new DbGenericMember(), "Member")
		{
		}

		protected override DrGenericMember Copy(DrGenericMember stored)
		{
			return new DrGenericMember(stored);
		}

		protected override DrGenericMember NewRecord()
		{
			return new DrGenericMember();
		}

		protected override int GetElementType(string[] rowDataStr)
		{
			return (int)EnMemberElementType.BEAM;
		}
	}
}
