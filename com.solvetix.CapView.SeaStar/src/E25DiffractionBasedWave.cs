/*
 * Writes one diffraction-based wave element as two fixed-width text lines: a line of node and file
 * references, then a line of six factors. The node name is looked up in the node table. A negative
 * result counts as an error, but both lines are still written and a message box names the element.
 * The two file-number fields default to zero, and the list writer sets them before each Write.
 */
using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;


namespace com.solvetix.CapView.SeaStar
{
	public class E25DiffractionBasedWave : IWrite
	{
		public DrDiffractionBasedWave drDbw;
		/// <summary>
		/// A 1-based position in the group's file list, or 0 when no file applies; at most one of
		/// this field and FileNumber4MeanDrift is nonzero.
		/// </summary>
		public int FileNumber4WaveFrequency = 0;
		public int FileNumber4MeanDrift = 0;

		public E25DiffractionBasedWave()
		{
		}

		public E25DiffractionBasedWave(DrDiffractionBasedWave dbw)
		{
			this.drDbw = dbw;
		}

		public int Write(StreamWriter outFile, int grpElemType)
		{
			int err = 0;

			int nodeNumber = NodeNumber(((DiffractionBasedWave)(this.drDbw)).NodeN);

			// A negative number means the lookup failed; the record is still written with that
			// value, so the error count is the only signal to the caller.
			if (nodeNumber<0)
			{
				err++;
			}

			outFile.Write("{0, 5:G}", ((Entity)(this.drDbw)).ObjectNumber);
			outFile.Write("{0, 5:G}", nodeNumber);
			outFile.Write("{0, 5:G}", FileNumber4WaveFrequency);
			outFile.Write("{0, 5:G}", FileNumber4MeanDrift);
			outFile.Write("{0, 5:G}", ((DiffractionBasedWave)(this.drDbw)).LDIS);
			// A constant zero written as a 10-character field between LDIS and KTHO.
			outFile.Write(ObjectUtil.To10Chars(0d));
			outFile.WriteLine("{0, 5:G}", ((DiffractionBasedWave)(this.drDbw)).KTHO);

			// FFAC.Data must hold at least six entries, indices 0 to 5, which fill the second
			// line.
			outFile.Write(ObjectUtil.To10Chars(((DiffractionBasedWave)(this.drDbw)).FFAC.Data[0]));
			outFile.Write(ObjectUtil.To10Chars(((DiffractionBasedWave)(this.drDbw)).FFAC.Data[1]));
			outFile.Write(ObjectUtil.To10Chars(((DiffractionBasedWave)(this.drDbw)).FFAC.Data[2]));
			outFile.Write(ObjectUtil.To10Chars(((DiffractionBasedWave)(this.drDbw)).FFAC.Data[3]));
			outFile.Write(ObjectUtil.To10Chars(((DiffractionBasedWave)(this.drDbw)).FFAC.Data[4]));
			outFile.WriteLine(ObjectUtil.To10Chars(((DiffractionBasedWave)(this.drDbw)).FFAC.Data[5]));

			if (err>0)
			{
				MessageBox.Show("An error is found in Lumped Node element "+ ((HasName)(this.drDbw)).Name);
			}

			return err;
		}

		private int NodeNumber(string nodeName)
		{
			return DbScreen.Node.GetNodeKNumberWithError(nodeName);
		}


	}//end class
}//end namespace
