/*
 * Reads one input line per element of a template element group and builds an FeTemplate for each,
 * named from that line's first field, while a status window shows progress.
 */
using System.Collections;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Input
{
    
    public class ReadTemplate : ReadElement
    {
        public ReadTemplate(FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile) : base(group, inpFile, outFile)
        {
           
        }

        public ArrayList Get(ArrayList nodes)
        {
            ArrayList list = new ArrayList();
            string[] data = null;

            FrmStatusReport STATREP = new FrmStatusReport("Reading Template Element Data ...", Group.nels);

            for (int i = 0; i < Group.nels; i++)
            {
                // This read also passes comment lines to the output file; only the first field of
                // the data line is used.
                data = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
                STATREP.Next();
                FeTemplate s = new FeTemplate(Group);
                s.Name = data[0] ;

                list.Add(s);
            }
            STATREP.Exit();
            return list;
        }
    }
}
