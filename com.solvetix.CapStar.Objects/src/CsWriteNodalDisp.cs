/*
 * Writes displacement records to a binary file through WriteBinary. WriteHeaders is the method
 * here that calls Open, so it runs first; then each WriteMain call appends the time followed by
 * the displacement array.
 */
using com.solvetix.UtilG;
namespace com.solvetix.CapStar.Objects {
public class CsWriteNodalDisp : WriteBinary {

		const int VersionNo = 0;
		public int NoOfEquations1;

		public CsWriteNodalDisp(string fileName): base(fileName)
		{
		}

		public bool WriteHeaders(int nOfEquations1)
		{
			if (!Open())
				return false;

			return true;
		}


		public void WriteMain(int stepNo, double time, double[] disp)
		{
			Write(time);
			Write(disp);
		}
	}
}
