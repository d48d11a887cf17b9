/*
 * Wraps MacroSave with copy constructors; its WriteMacro override only passes through to the base,
 * so the output is unchanged.
 */
using System;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfMacroSave : MacroSave
    {
        public DfMacroSave()
        {
        }

        public DfMacroSave(DfMacroSave ms) : base(ms)
        {
        }

        public override void WriteMacro(StreamWriter outFile, Boolean PrintLabels)
        {
            base.WriteMacro(outFile, PrintLabels);
        }
    }
}
