using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
	public class E26LumpedNode : IWrite
	{
		/// <summary>
		/// The three matrix numbers are written as they stand and default to 0.
		/// </summary>
		public int StifMatrixNo=0;
		public int MassMatrixNo=0;
		public int DampMatrixNo=0;
		public DrLumpedNode drLn;

		public E26LumpedNode()
		{
		}

		public E26LumpedNode(DrLumpedNode ln)
		{
			this.drLn = ln;
		}

		public int Write(StreamWriter outFile, int grpElemType)
		{
			int err = 0;
			
			int nodeNumber = NodeNumber(((LumpedNode)(this.drLn)).NodeN);

			if (nodeNumber<0)
			{
				err++;
			}

			// A null name writes 0 without a lookup; a failed lookup yields a negative number,
			// which counts as an error and is still written.
			int nodeI = (((LumpedNode)(this.drLn)).NodeI == null) ? 0 : NodeNumber(((LumpedNode)(this.drLn)).NodeI);

			if (nodeI<0)
			{
				err++;
			}
			int nodeJ = (((LumpedNode)(this.drLn)).NodeJ == null) ? 0 : NodeNumber(((LumpedNode)(this.drLn)).NodeJ);

			if (nodeJ<0)
			{
				err++;
			}

			int nodeK = (((LumpedNode)(this.drLn)).NodeK == null) ? 0 : NodeNumber(((LumpedNode)(this.drLn)).NodeK);
			if (nodeK<0)
			{
				nodeK=0;
			}

			outFile.Write("{0, 5:G}", ((Entity)(this.drLn)).ObjectNumber);
			outFile.Write("{0, 5:G}", nodeNumber);
			outFile.Write("{0, 5:G}", nodeI);
			outFile.Write("{0, 5:G}", nodeJ);
			// A constant zero field between node J and node K.
			outFile.Write("{0, 5:G}", 0);
			outFile.Write("{0, 5:G}", nodeK);
			outFile.Write(ObjectUtil.To10Chars(((LumpedNode)(this.drLn)).AngleZInDeg));
			outFile.Write("{0, 5:G}", StifMatrixNo);
			outFile.Write("{0, 5:G}", MassMatrixNo);
			outFile.Write("{0, 5:G}", DampMatrixNo);
			outFile.Write("{0, 5:G}", ((LumpedNode)(this.drLn)).LargeDispCode);
			outFile.Write("{0, 5:G}", ((LumpedNode)(this.drLn)).OutputCode);
			outFile.WriteLine("{0, 5:G}", ((LumpedNode)(this.drLn)).DampingFlag);

			// The line is already written; the return value counts the failed lookups, from 0 to
			// 3.
			if (err>0)
			{
				MessageBox.Show("An error is found in Lumped Node element "+ ((HasName)(this.drLn)).Name);
			}

			return err;
		}

		private int NodeNumber(string nodeName)
		{
			return DbScreen.Node.GetNodeKNumberWithError(nodeName);
		}
	}
}//End namespece
