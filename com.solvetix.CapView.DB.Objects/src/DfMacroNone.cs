/*
 * Ends a macro listing: after the base output it writes an optional "# A" label, then the STOP
 * line, which is written whether or not labels are on.
 */
using System;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
  public class DfMacroNone : MacroNone
  {
    public DfMacroNone() {
    }

    public DfMacroNone(DfMacroNone m) : base(m)
    {
    }

    public override void WriteMacro(StreamWriter outFile, Boolean PrintLabels)
    {
        base.WriteMacro(outFile, PrintLabels);

        if (PrintLabels)
          outFile.WriteLine("# A");

        outFile.WriteLine(" STOP");
    }

  }
}
