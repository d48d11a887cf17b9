/*
 * Reads and writes a macro stepping vector in three forms: a binary stream (Read/Write), a
 * fixed-column text macro (WriteMacro/ReadMacro), and a space-separated text form that is only
 * written (WriteMacroCapStar). The vector holds a count Ndgc, a factor Faci, a title MacTitle and
 * a list of components, each with a node name, a dof index and a factor. Binary reading depends on
 * MacroProperties.CurrentDataFormat, which decides whether the title and an explicit count are in
 * the stream. Both the binary read and the fixed-column write look up node names in DbScreen.Node,
 * so that table must already hold the model's nodes.
 */
using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfMacroSteppingVector : MacroSteppingVector
    {
        public DfMacroSteppingVector()
        {
        }

        public DfMacroSteppingVector(MacroSteppingVector sv) : base(sv)
        {
        }

        /// <summary>
        /// Fields are read in this order: Ndgc, Faci, then the title and count for newer formats,
        /// then count node names, then one char array of dofs, then count factors. The components
        /// are then rebuilt from these parallel arrays.
        /// </summary>
        public override bool Read(BinaryReader inFile)
        {
            this.Ndgc = inFile.ReadInt32();
            this.Faci = inFile.ReadDouble();
            char[] nodeNames;
            // Formats at or below 0x3eb store neither a title nor a count, so 20 components are
            // assumed for them.
            int count = 20;
            int i;
            if (MacroProperties.CurrentDataFormat > 0x3eb)
            {
                this.MacTitle = FileUtil.ReadString(inFile);
                count = inFile.ReadInt32();
            }
            // Ndgc outside 0..20 is reset to 0. The loops below are sized by count, not by Ndgc.
            if ((this.Ndgc > 20) || (this.Ndgc < 0))
            {
                this.Ndgc = 0;
            }
            // Bounds count before any array is allocated. On a seekable stream each component
            // needs at least one double, so 80 bytes left allows at most 10 components. On a
            // non-seekable stream only negative counts are rejected.
            if ((count < 0) || (inFile.BaseStream.CanSeek && (count > ((inFile.BaseStream.Length - inFile.BaseStream.Position) / sizeof(double)))))
            {
                throw new InvalidDataException("Invalid stepping vector component count: " + count);
            }
            string[] names = new string[count];
            int end = count;
            if (0 < end)
            {
                i = 0;
                while (true)
                {
                    nodeNames = FileUtil.ReadChars(inFile);
                    names[i] = new string(nodeNames).Trim();
                    // A name missing from the node table is nulled but still consumed, which keeps
                    // the stream aligned. The null makes the filter below drop that component.
                    if (!DbScreen.Node.Contains(names[i]))
                    {
                        names[i] = null;
                    }
                    i++;
                    if (i < end) continue;
                    break;
                }
            }
            // One char array carries every component's dof, with one char per component. The value
            // is 0-based, and the text forms print it plus one.
            nodeNames = FileUtil.ReadChars(inFile);
            // The dof array must have at least count entries. A longer array is accepted and its
            // extra entries are ignored.
            if ((count > 0) && ((nodeNames == null) || (nodeNames.Length < count)))
            {
                throw new InvalidDataException("Stepping vector dof list is shorter than the component count.");
            }
            double[] factor = new double[count];
            end = count;
            if (0 < end)
            {
                i = 0;
                while (true)
                {
                    factor[i] = inFile.ReadDouble();
                    i++;
                    if (i < end) continue;
                    break;
                }
            }
            // Earlier components are discarded, not merged with the new ones.
            this.Components.Clear();
            end = count;
            if (0 < end)
            {
                i = 0;
                while (true)
                {
                    MacroSteppingVectorComp component = new MacroSteppingVectorComp
                    {
                        NodeName = names[i],
                        Dof = nodeNames[i],
                        Factor = factor[i]
                    };
                    // Only components with a nonzero factor and a known name that does not start
                    // with NUL are kept. For example, count 3 with one zero factor yields 2
                    // components.
                    if (((component.Factor != 0.0) && (component.NodeName != null)) && !component.NodeName.StartsWith("\0", System.StringComparison.Ordinal))
                    {
                        this.Components.Add(component);
                    }
                    i++;
                    if (i < end) continue;
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Always writes the newer layout with title and count, whatever CurrentDataFormat is. Ndgc
        /// is first set to the component count so the header matches the list.
        /// </summary>
        public override bool Write(BinaryWriter outFile)
        {
            int count = this.Components.Count;
            this.Ndgc = count;
            outFile.Write(this.Ndgc);
            outFile.Write(this.Faci);
            char[] dofs = new char[count];
            double[] factors = new double[count];
            FileUtil.Write(outFile, this.MacTitle);
            outFile.Write(count);
            int end = count;
            if (0 < end)
            {
                int index = 0;
                do
                {
                    MacroSteppingVectorComp comp = (MacroSteppingVectorComp)this.Components[index];
                    dofs[index] = comp.Dof;
                    factors[index] = comp.Factor;
                    // Each component needs a non-null NodeName, since ToCharArray is called on it.
                    // The name's length is written before its chars.
                    char[] nameChars = comp.NodeName.ToCharArray();
                    outFile.Write(nameChars.Length);
                    outFile.Write(nameChars);
                    index++;
                }
                while (index < end);
            }
            // The count is written a second time, ahead of the dof chars that Read collects into
            // one array.
            outFile.Write(count);
            if (count > 0)
            {
                outFile.Write(dofs);
            }
            end = count;
            if (0 < end)
            {
                int index = 0;
                do
                {
                    outFile.Write(factors[index]);
                    index++;
                }
                while (index < end);
            }
            return true;
        }

        /// <summary>
        /// The header line holds Ndgc in 5 columns, Faci in 10 columns and then the title. Each
        /// component line holds the node's object number, dof plus one, and the factor. For
        /// example, a Dof of 2 is written as 3.
        /// </summary>
        public override void WriteMacro(StreamWriter outFile, bool PrintLabels)
        {
            if (PrintLabels)
            {
                outFile.WriteLine("# J.2.2");
            }
            // Ndgc is synced to the list so the loop below cannot index past the list's end.
            if (this.Components != null)
            {
                this.Ndgc = this.Components.Count;
            }
            outFile.Write("{0, 5:G}", this.Ndgc);
            outFile.Write("{0, 10:G}", base.To10Chars(this.Faci));
            outFile.WriteLine(this.MacTitle);
            int objectNumber = -1;
            int end = this.Ndgc;
            if (0 < end)
            {
                int index = 0;
                do
                {
                    MacroSteppingVectorComp comp = (MacroSteppingVectorComp)this.Components[index];
                    // The node name is replaced by the node's object number, so this form refers
                    // to nodes by number, not by name.
                    objectNumber = DbScreen.Node.GetNodeWithError(comp.NodeName).ObjectNumber;
                    if (PrintLabels)
                    {
                        outFile.WriteLine("# J.2.2.2");
                    }
                    outFile.Write("{0, 5:G}", objectNumber);
                    outFile.Write("{0, 5:G}", comp.Dof + 1);
                    outFile.WriteLine("{0, 10:G}", base.To10Chars(comp.Factor));
                    index++;
                }
                while (index < end);
            }
        }

        /// <summary>
        /// Column layout mirrors WriteMacro: count in 0..4, factor in 5..14, title from 15 on.
        /// </summary>
        public override void ReadMacro(ReadAsciiFixedFormatFile df)
        {
            // The first line is the header. Each of the next Ndgc lines is one component.
            df.GetNextLine();
            this.Ndgc = df.ReadInt(0, 5);
            this.Faci = df.ReadDouble(5, 10);
            if (df.CurrentLine.Length > 15)
            {
                this.MacTitle = df.CurrentLine.Substring(15).Trim();
            }
            this.Components.Clear();
            int end = this.Ndgc;
            if (0 < end)
            {
                int i = 0;
                do
                {
                    MacroSteppingVectorComp component = new MacroSteppingVectorComp();
                    df.GetNextLine();
                    // The file holds the node number, whose text form becomes the node name, as
                    // the import names nodes. Unlike the binary reader, there is no check against
                    // the node table and no drop of zero factors.
                    component.NodeName = df.ReadInt(0, 5).ToString();
                    // This reverses the plus one applied on write, so a 3 in the file becomes Dof
                    // 2.
                    component.Dof = (char)(df.ReadInt(5, 5) - 1);
                    component.Factor = df.ReadDouble(0x0a, 10);
                    this.Components.Add(component);
                    i++;
                }
                while (i < end);
            }
        }

        /// <summary>
        /// Values are separated by single spaces, and a comment line precedes the header and each
        /// component. Unlike WriteMacro, node names are written as names, not object numbers. Dof
        /// is still written 1-based.
        /// </summary>
        public override void WriteMacroCapStar(StreamWriter outFile, bool PrintLabels)
        {
            if (this.Components != null)
            {
                this.Ndgc = this.Components.Count;
            }
            outFile.WriteLine("//Ndgc Faci");
            // A space separates Faci and the title, as CapStar splits the line on spaces.
            outFile.WriteLine(this.Ndgc + " " + this.Faci + " " + this.MacTitle);
            int end = this.Ndgc;
            if (0 < end)
            {
                int index = 0;
                do
                {
                    MacroSteppingVectorComp comp = (MacroSteppingVectorComp)this.Components[index];
                    outFile.WriteLine("//node dof factor");
                    outFile.WriteLine(comp.NodeName + " " + (comp.Dof + 1) + " " + comp.Factor);
                    index++;
                }
                while (index < end);
            }
        }
    }
}
