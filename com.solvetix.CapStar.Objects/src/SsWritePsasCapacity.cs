/*
 * Appends lower and upper capacity pairs to SSModel.psas in the shared analysis folder. SavePsas
 * opens the file lazily on first use, and Close releases it so a later save reopens it.
 */
namespace com.solvetix.CapStar.Objects
{
	///
	/// Writes capacity limits to a binary result file.
	///
	public class SsWritePsasCapacity
	{
		com.solvetix.UtilG.WriteBinary WritePsasCapacity;
		const int VersionNo = 1;

		public SsWritePsasCapacity()
		{
		}

		public void Close()
		{
			if (WritePsasCapacity != null)
			{
				WritePsasCapacity.Close();
				WritePsasCapacity = null;
			}
		}

		public void Open()
		{
			if (WritePsasCapacity != null)
				return;

			WritePsasCapacity = new com.solvetix.UtilG.WriteBinary(
				com.solvetix.CapStar.Util.CsUtil.ParentAnalysisFolder +"\\SSModel.psas");
			WritePsasCapacity.Open();   
		}

		public void SavePsas(double lower, double upper)
		{
			Open();
			if (WritePsasCapacity != null)
			{
				WritePsasCapacity.Write(lower);
				WritePsasCapacity.Write(upper);
			}
		}
	}
}
