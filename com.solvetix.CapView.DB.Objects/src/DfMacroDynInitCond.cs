/*
 * Holds one initial-condition record (a direction, a velocity and an acceleration at a node) and
 * converts it between binary, fixed-column text and space-separated text. kdir is stored
 * zero-based and written one-based. The node is kept by name in the binary and CapStar forms but
 * written as its ObjectNumber in fixed-column text.
 */
using System.IO;
using com.solvetix.CapView;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Initial condition record of a dynamic analysis.
	/// </summary>
	public class DfMacroDynInitCond : MacroDynInitCond
	{
		#region Constructors

		public DfMacroDynInitCond():base()
		{
		}

		public DfMacroDynInitCond(DfMacroDynInitCond record):base(record)
		{
		}
        public DfMacroDynInitCond(MacroDynInitCond record): base(record)
        {
        }
		#endregion

		#region Binary I/O methods

		/// <summary>
		/// Reads object from binary file
		/// </summary>
		/// <param name="inFile">Binary file for reading</param>
		public override bool Read(BinaryReader inFile)
		{
			// Formats below 1000 carry a leading nr that Write never emits, so written data always
			// uses the newer layout.
			if (MacroProperties.CurrentDataFormat < 1000)
			{
				nr=inFile.ReadInt32();
			}
			kdir = FileUtil.ReadChar(inFile);
			velocity = inFile.ReadDouble();
			acceleration = inFile.ReadDouble();
			AppliedNodeName = FileUtil.ReadString(inFile);
			return true;
		}

        /// <summary>
        /// Writes object to a binary file.
        /// </summary>
        /// <param name="outFile">Binary file to write to.</param>
        public override bool Write(BinaryWriter outFile)
		{
			FileUtil.Write(outFile,kdir);
			outFile.Write(velocity);
			outFile.Write(acceleration);
			FileUtil.Write(outFile,AppliedNodeName);
			return true;
		}

        public override void WriteMacro(StreamWriter outFile,bool PrintLabels)
		{
			outFile.Write("{0, 5:G}",kdir+1);
			outFile.Write(To10Chars(velocity));
			outFile.Write(To10Chars(acceleration));
            DrNode node = DbScreen.Node.GetNodeWithError(AppliedNodeName);
			outFile.WriteLine("{0, 5:G}",node.ObjectNumber);
		}

        public override void WriteMacroCapStar(StreamWriter outFile, bool PrintLabels)
		{
			int kdirPlus1=kdir+1;
			outFile.WriteLine(" " + kdirPlus1.ToString() + " " + velocity.ToString() + " " + acceleration.ToString() + " " + AppliedNodeName);
		}

        public override void ReadMacro(ReadAsciiFixedFormatFile df)
		{
			df.GetNextLine();
			// A text direction of 1 to 6 becomes kdir 0 to 5.
			kdir=(char)(df.ReadInt(0,5)-1);
			velocity=df.ReadDouble(5,10);
			acceleration=df.ReadDouble(15,10);
			int nodeNumberTmp = df.ReadInt(25,5);
            // The node number text becomes AppliedNodeName; for example, 17 gives "17". WriteMacro
            // later resolves that name through DbScreen.Node.
            AppliedNodeName = nodeNumberTmp.ToString();
		}
		#endregion
	}
}
