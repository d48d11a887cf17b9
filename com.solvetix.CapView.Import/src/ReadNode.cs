using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Base of the node imports: rows start with the node name.
	/// </summary>
	public abstract class ReadNode : ReadRecord<DrNode>
	{
		public ReadNode(string dataFileName) : base(dataFileName, new DbNode(), "Node")
		{
		}

		protected override DrNode Copy(DrNode stored)
		{
			return new DrNode(stored);
		}

		protected override DrNode NewRecord()
		{
			return new DrNode();
		}

		protected override string GetRecordName(string[] rowDataStr)
		{
			return rowDataStr[0];
		}
	}
}
