/*
 * Writes one shim record: its number, nodes I, J and K, the print flag, and an axial stiffness
 * read from the settings. A negative node number from a lookup counts as an error. The record is
 * still written with that value, and the user then gets one message for the element.
 */
using System.IO;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Shim: A special beam element which only produces transverse shear and torsional resistance.
	/// </summary>
	public class E11Shim: SsBeam, IWrite
	{
		public E11Shim()
		{

		}

		public E11Shim(DrGenericMember generic): base(generic)
		{
		}

		public int Write(StreamWriter outFile, int grpElemType)
		{
			int errorCount = 0;
			int nodeI = this.NodeNumber(NodeI);
			if (nodeI < 0)
				errorCount ++;
			int nodeJ = this.NodeNumber(NodeJ);
			if (nodeJ < 0)
				errorCount ++;
			int nodeK = DbScreen.Node.GetNodeKNumberWithError(this.NodeK);
			if (nodeK < 0)
				errorCount ++;
			outFile.Write("{0, 5:G}", this.ObjectNumber);
			outFile.Write("{0, 5:G}", nodeI);
			outFile.Write("{0, 5:G}", nodeJ);
			outFile.Write("{0, 5:G}", nodeK);
			outFile.Write("{0, 5:G}", this.PrintResults());					// Print results
			// Reads the shim stiffness setting, with 1e10 passed as the default value.
			double eal = GS.GetDouble(CapPropList.SHIM_ELEMENT_EAL, 1e10);
			outFile.WriteLine(To10Chars(eal));					// EAL

			if (errorCount > 0)
			{
				System.Windows.Forms.MessageBox.Show("An error is found in a Shim element with SeaStar ID "+ this.ObjectNumber.ToString());
			}
			return errorCount;
		}

		private int NodeNumber(string nodeName)
		{
			return DbScreen.Node.GetNodeNumber(nodeName);
		}
	}
}
