using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Dynamic analysis parameters.
	/// </summary>
	public class DfMacroEign:MacroEign
	{
		// Constructors
		public DfMacroEign()
			:base()
		{
		}

		public DfMacroEign(DfMacroEign me):base(me)
		{
		}

		// Methods - binary i/o

		/// <summary>
		/// Reads object from binary file
		/// </summary>
		/// <param name="inFile">Binary file for reading</param>
		public override bool Read(BinaryReader inFile)
		{
			MacTitle=FileUtil.ReadString(inFile);
			// The integers skipped here sit in the stream between the named fields, so the reads
			// must stay in this order. Ifpr and Ifss are read with BinaryReader.ReadChar, while
			// Write uses FileUtil.Write.
			inFile.ReadInt32();
			Ifpr=inFile.ReadChar();
			Nitr=inFile.ReadInt32();
			inFile.ReadInt32();
			Ifss=inFile.ReadChar();
			Nf=inFile.ReadInt32();
			Coft=inFile.ReadDouble();
			Shift=inFile.ReadDouble();
			return true;
		}
        /// <summary>
        /// Writes object to a binary file.
        /// </summary>
        /// <param name="outFile">Binary file to write to.</param>
        public override bool Write(BinaryWriter outFile)
		{
			// Write emits only Ifpr, Nitr, Ifss, Nf, Coft and Shift after the base part. Read also
			// consumes MacTitle and two extra integers, so the base write must supply exactly
			// those.
			base.Write(outFile);

			// I-66.2
			FileUtil.Write(outFile,Ifpr);
			outFile.Write(Nitr);
			FileUtil.Write(outFile,Ifss);
			
			// I-67.2
			outFile.Write(Nf);
			outFile.Write(Coft);
			outFile.Write(Shift);
			return true;
		}

		/// <summary>
        /// Writes the string to the given StreamWriter as an AmlFile Macro (65)
        /// readable by Capview.
		/// </summary>
		/// <param name="outFile">File to write to</param>
		/// <param name="PrintLabels">Print the labels and "what follows" while writing.</param>
		public override void WriteMacro(StreamWriter outFile,bool PrintLabels)
		{
			//////////////////////////////////////////////////////////
			//I.1
			//////////////////////////////////////////////////////////
			base.WriteMacro(outFile,PrintLabels);

			//////////////////////////////////////////////////////////
			//I.2
			//////////////////////////////////////////////////////////
			if(PrintLabels)
			{
				outFile.WriteLine("# M");
				outFile.WriteLine("# M.1");
			}
			outFile.Write("{0, 5:G}",(int)Ifpr);
			outFile.Write("{0, 5:G}",Nitr);
			outFile.WriteLine("{0, 5:G}",(int)Ifss);
		}

		/// <summary>
        /// Writes the string to the given StreamWriter as an AmlFile macro (65).
		/// </summary>
		/// <param name="outFile">File to write to</param>
		/// <param name="PrintLabels">Print the labels and "what follows" while writing.</param>
		public override void WriteMacroCapStar(StreamWriter outFile,bool PrintLabels)
		{
			//////////////////////////////////////////////////////////
			//I.1
			//////////////////////////////////////////////////////////
			base.WriteMacroCapStar(outFile,PrintLabels);

			//////////////////////////////////////////////////////////
			//I.2
			//////////////////////////////////////////////////////////
			outFile.WriteLine(Nf.ToString() + " " + Coft.ToString() + " " + Shift.ToString() + " " 
				+ ((int)Ifpr).ToString() + " " + Nitr.ToString() + " " + ((int)Ifss).ToString() + " 0.0");
		}

        /// <summary>
        /// Reads a macro from a legacy text file.
        /// </summary>
        /// <param name="df">Fixed format ascii file.</param>
		public override void ReadMacro(ReadAsciiFixedFormatFile df)
		{
			base.ReadMacro(df);
			df.GetNextLine();
			// Ifpr, Nitr and Ifss sit in fixed 5-character columns at offsets 0, 5 and 10,
			// matching WriteMacro.
			Ifpr=(char)df.ReadInt(0,5);
			Nitr=df.ReadInt(5,5);
			Ifss=(char)df.ReadInt(10,5);
		}
	}
	
}
