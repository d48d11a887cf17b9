/*
 * Prints a macro header as one title comment line: prefixed with "#" in macro text only when
 * labels are on, and with "//" in the space-separated form every time.
 */
using System;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfMacroHeader : MacroHeader
    {
        public DfMacroHeader()
        {
        }

        public DfMacroHeader(DfMacroHeader m) : base(m)
        {
        }

        public override void WriteMacro(StreamWriter outFile, Boolean PrintLabels)
        {
            if (PrintLabels)
                outFile.WriteLine("# " + MacTitle);
        }

        public override void WriteMacroCapStar(StreamWriter outFile, Boolean PrintLabels)
        {
            outFile.WriteLine("//" + MacTitle);
        }

    }
}
