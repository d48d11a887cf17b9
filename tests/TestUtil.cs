using System;
using System.IO;
using System.Linq;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace Tests
{
  static class TestUtil
  {
    public static string NewFolder()
    {
      string dir = Path.Combine(Path.GetTempPath(), "capTests", Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      return dir;
    }

    /// <summary>
    /// The row of the node given in the last Nodal Responses table of a CapStar.out, split at
    /// its blanks: the name, then the displacements and rotations.
    /// </summary>
    public static string[] NodalResponse(string capStarOut, string node)
    {
      string[] lines = File.ReadAllLines(capStarOut);
      int table = Array.FindLastIndex(lines, l => l.Contains("Nodal Responses"));
      return lines.Skip(table).First(l => l.Trim().StartsWith(node + " ")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// The load case macro of the folder: one static step applying the load pattern once and
    /// printing the responses at its end.
    /// </summary>
    public static void WriteStaticStep(string folder, string pattern)
    {
      DfEditMacro em = new DfEditMacro();
      DfMacroStat stat = new DfMacroStat(MacroStatSegment.STANDARD, em);
      MacroStatSegment segment = (MacroStatSegment)stat.segments[0];
      segment.ndlFFcrcount = 1;
      segment.ndlFFcrStr = new[] { pattern };
      segment.ndlFFcr = new[] { 1.0 };
      segment.ndlFFcrCh = new[] { (char)1 };
      segment.kprin = (char)2;
      em.MacroList.Add(stat);
      em.MacroList.Add(new DfMacroNone());
      em.Write(folder);
    }
  }
}
