/*
 * Reads, writes and prints one macro record in three forms: binary storage whose layout depends on
 * the stored data format, fixed-column macro text, and a space-separated line. Every form carries
 * the same fields: an id, the kdir char, the two doubles tr and sfac, and the node reference nodl.
 * kdir is held zero-based in memory and written one-based in both text forms.
 */
using System;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfMacroForceDispRec : MacroForceDispRec
    {
        public DfMacroForceDispRec()
        {
        }

        public DfMacroForceDispRec(DfMacroForceDispRec record) : base(record)
        {
        }

        public DfMacroForceDispRec(MacroForceDispRec record) : base(record)
        {
        }

        /// <summary>
        /// The layout depends on MacroProperties.CurrentDataFormat. Below 1000, only the int nr
        /// comes before the shared fields. From 1000 a name string comes first, and above 1007 an
        /// int RecordNumber follows it. For example, format 1005 reads the name and then kdir, with
        /// no number.
        /// </summary>
        public override Boolean Read(BinaryReader inFile)
        {
            if (MacroProperties.CurrentDataFormat < 1000)
            {
                this.nr = inFile.ReadInt32();
            }
            else
            {
                RecordName = FileUtil.ReadString(inFile);
                if (MacroProperties.CurrentDataFormat > 1007)
                    RecordNumber = inFile.ReadInt32();
            }

            this.kdir = FileUtil.ReadChar(inFile);
            this.tr = inFile.ReadDouble();
            this.sfac = inFile.ReadDouble();
            this.nodl = FileUtil.ReadString(inFile);

            return true;
        }

        /// <summary>
        /// Always writes the name-plus-number layout, so it lines up with Read only when
        /// CurrentDataFormat is above 1007.
        /// </summary>
        public override Boolean Write(BinaryWriter outFile)
        {
            FileUtil.Write(outFile, RecordName);
            outFile.Write(RecordNumber);
            FileUtil.Write(outFile, kdir);
            outFile.Write(tr);
            outFile.Write(sfac);
            FileUtil.Write(outFile, nodl);

            return true;
        }

        public override void WriteMacro(StreamWriter outFile, Boolean PrintLabels)
        {
            // The columns are 5, 5, 10, 10 and 5 characters wide, the same widths ReadMacro
            // parses. kdir is shifted to one-based, so 0 prints as 1.
            outFile.Write("{0, 5:G}", nr);
            outFile.Write("{0, 5:G}", kdir + 1);
            outFile.Write(this.To10Chars(tr));
            outFile.Write(this.To10Chars(sfac));
            // nodl holds a node name here, so it is looked up through DbScreen and the node's
            // object number is printed instead.
            DrNode node = DbScreen.Node.GetNodeWithError(nodl);
            outFile.WriteLine("{0, 5:G}", node.ObjectNumber);
        }

        public override void WriteMacroCapStar(StreamWriter outFile, Boolean PrintLabels)
        {
            Int32 k = kdir + 1;
            outFile.WriteLine(nr.ToString() + " " + k.ToString() + " " + tr.ToString() + " " + sfac.ToString() + " " + nodl);
        }

        public override void ReadMacro(ReadAsciiFixedFormatFile df)
        {
            df.GetNextLine();
            this.nr = df.ReadInt(0, 5);
            // The text column is one-based, so subtracting 1 restores the in-memory value; for
            // example, 3 becomes char 2.
            this.kdir = (char)(df.ReadInt(5, 5) - 1);
            this.tr = df.ReadDouble(10, 10);
            this.sfac = df.ReadDouble(20, 10);
            // The node column holds a number, which is stored back in nodl as its decimal string.
            Int32 num = df.ReadInt(30, 5);
            this.nodl = num.ToString();
        }

    }
}
