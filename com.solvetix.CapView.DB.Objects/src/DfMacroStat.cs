/*
 * Holds a static-analysis macro as an ordered list of DfMacroStatSegment entries and moves it
 * between binary storage, fixed-column macro text and the space-separated form. The nsas count
 * mirrors that list. Read and ReadMacro set it when they rebuild the list, Write resets it from
 * segments.Count, and the macro-text loops iterate up to nsas. The query methods scan each segment
 * for nonzero load fields or collect per-segment factors.
 */
using System;
using System.Collections;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
  public class DfMacroStat : MacroStat
  {
    /// <summary>
    /// The editor handed to every segment this object creates; the constructor taking a MacroStat
    /// leaves it null.
    /// </summary>
    DfEditMacro EdMacro;
    /// <summary>
    /// Starts the list with one default segment built on the given editor.
    /// </summary>
    public DfMacroStat(DfEditMacro em)
    {
      EdMacro = em;
      DfMacroStatSegment ss = new DfMacroStatSegment(em);
      segments.Add(ss);
    }

    public DfMacroStat(Int32 defaultCase, DfEditMacro em)
    {
      EdMacro = em;
      DfMacroStatSegment ss = new DfMacroStatSegment(defaultCase, em);
      segments.Add(ss);
    }

    public DfMacroStat(MacroStat m) : base(m)
    {
    }

    /// <summary>
    /// Replaces all segments with one whose nodal-load arrays take every name after index 0 of
    /// nodalLoadNames. For example, names [a, b, c] give nd 2 holding b and c, with zero chars and
    /// zero factors. The list needs at least one entry, because nd is Count - 1.
    /// </summary>
    public void SetStandard(ArrayList nodalLoadNames)
    {
      Type = 2;
      MacTitle = "Standard Static Analysis";
      segments.Clear();
      DfMacroStatSegment ss = new DfMacroStatSegment(EdMacro);
      Int32 nd = nodalLoadNames.Count - 1;
      ss.unbls = 0.1;
      ss.ndlFFcrcount = nd;
      ss.ndlFFcrStr = new String[nd];
      ss.ndlFFcrCh = new Char[nd];
      ss.ndlFFcr = new Double[nd];
      for (Int32 i = 0; i < nd; i++)
      {
        ss.ndlFFcrStr[i] = (String)nodalLoadNames[i + 1];
        ss.ndlFFcrCh[i] = (Char)0;
        ss.ndlFFcr[i] = 0;
      }
      segments.Add(ss);
      // Both counters are set to the single segment just added.
      nsas = 1;
      lastnsas = 1;
      sas = 0;
    }

    /// <summary>
    /// Reads the title, then nsas segments. When the count read is zero or less, the existing
    /// segments stay, though nsas still takes the value read.
    /// </summary>
    public override Boolean Read(BinaryReader inFile)
    {
      MacTitle = FileUtil.ReadString(inFile);
      nsas = inFile.ReadInt32();
      lastnsas = nsas;

      if (nsas > 0)
      {
        segments.Clear();
        for (Int32 i = 0; i < nsas; i++)
        {
          DfMacroStatSegment mss = new DfMacroStatSegment(EdMacro);
          mss.Read(inFile);
          segments.Add(mss);
        }
      }

      return true;
    }

    public override Boolean Write(BinaryWriter outFile)
    {
      // The base part is written first. The count is then taken from the list, so it matches the
      // segments that follow.
      base.Write(outFile);
      nsas = segments.Count;
      outFile.Write(nsas);
      lastnsas = nsas;

      for (Int32 i = 0; i < nsas; i++)
      {
        // Each stored segment is copied into a new DfMacroStatSegment bound to EdMacro before
        // writing.
        Macro ms = new DfMacroStatSegment((MacroStatSegment)segments[i], EdMacro);
        ms.Write(outFile);
      }

      return true;
    }

    public override void WriteMacro(StreamWriter outFile, Boolean PrintLabels)
    {
      // Delegates with a newly built xSubModel.
      WriteMacro(outFile, PrintLabels, new xSubModel());
    }

    /// <summary>
    /// Works like the three-argument form but passes the four factors on to each segment. The
    /// header counts segments.Count while the loop runs to nsas, so the two must agree before
    /// printing.
    /// </summary>
    public void WriteMacro(StreamWriter outFile, Boolean PrintLabels, xSubModel subModel, Double sfSelfWeight, Double sfWindLoad, Double lfNesc250WiLoad, Double lfNesc250TpLoad)
    {
      WriteMacro0(outFile, PrintLabels, subModel);
      for (Int32 i = 0; i < nsas; i++)
      {
        if (PrintLabels)
          outFile.WriteLine("# Segment number {0} of {1}", i + 1, nsas);
        ((DfMacroStatSegment)segments[i]).WriteMacro(outFile, PrintLabels, subModel, sfSelfWeight, sfWindLoad, lfNesc250WiLoad, lfNesc250TpLoad);
      }
    }

    public void WriteMacro(StreamWriter outFile, Boolean PrintLabels, xSubModel subModel)
    {
      WriteMacro0(outFile, PrintLabels, subModel);
      for (Int32 i = 0; i < nsas; i++)
      {
        if (PrintLabels)
          outFile.WriteLine("# Segment number {0} of {1}", i + 1, nsas);
        ((DfMacroStatSegment)segments[i]).WriteMacro(outFile, PrintLabels, subModel);
      }

    }
    /// <summary>
    /// Shared header: base output, an optional "# J.1" label, then the segment count in 5 columns
    /// and five spaces before the title. ReadMacro reads the count back from columns 0 to 4 of this
    /// line.
    /// </summary>
    void WriteMacro0(StreamWriter outFile, Boolean PrintLabels, xSubModel subModel)
    {
      base.WriteMacro(outFile, PrintLabels);
      if (PrintLabels)
          outFile.WriteLine("# J.1");

      Int32 n = segments.Count;
      outFile.Write("{0, 5:G}     ", n);
      outFile.WriteLine(MacTitle);
    }

    /// <summary>
    /// Uses segments.Count throughout, and writes a "//" segment line whether or not labels are on.
    /// </summary>
    public override void WriteMacroCapStar(StreamWriter outFile, Boolean PrintLabels)
    {
      base.WriteMacroCapStar(outFile, PrintLabels);
      Int32 n = segments.Count;

      outFile.WriteLine(n.ToString() + " " + MacTitle);
      for (Int32 i = 0; i < n; i++)
      {
        outFile.WriteLine("//Segment number {0} of {1}", i + 1, n);
        ((DfMacroStatSegment)segments[i]).WriteMacroCapStar(outFile, PrintLabels);
      }

    }

    /// <summary>
    /// After the base part, one line gives the segment count. Each new segment then reads its own
    /// lines, and the finished list replaces the old one.
    /// </summary>
    public override void ReadMacro(ReadAsciiFixedFormatFile df)
    {
      base.ReadMacro(df);

      df.GetNextLine();

      Int32 numSegments = df.ReadInt(0, 5);

      ArrayList arr = new ArrayList();
      for (Int32 i = 0; i < numSegments; i++)
      {
        MacroStatSegment viewStatSeg = new DfMacroStatSegment(EdMacro);
        viewStatSeg.ReadMacro(df);
        arr.Add(viewStatSeg);
      }

      this.segments = arr;
      nsas = arr.Count;
    }

    /// <summary>
    /// This scan and the two after it return true at the first segment whose field is nonzero, and
    /// false when none is or the list is empty.
    /// </summary>
    public Boolean GravityLoad()
    {
      for (Int32 i = 0; i < segments.Count; i++)
      {
        Macro m = (MacroStatSegment)segments[i];
        if (((DfMacroStatSegment)m).weight != 0)
          return true;
      }
      return false;
    }

    public Boolean BuoyancyLoad()
    {
      for (Int32 i = 0; i < segments.Count; i++)
      {
        Macro m = (MacroStatSegment)segments[i];
        if (((DfMacroStatSegment)m).buoyancy != 0)
          return true;
      }
      return false;
    }

    public Boolean StaticCurrent()
    {
      for (Int32 i = 0; i < segments.Count; i++)
      {
        Macro m = (MacroStatSegment)segments[i];
        if (((DfMacroStatSegment)m).statCurrent != 0)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Returns one entry per segment in list order, each being whatever that segment's
    /// GetStaticLoadFactors returns.
    /// </summary>
    public ArrayList GetStaticLoadFactors()
    {
      ArrayList factors = new ArrayList();
      for (Int32 i = 0; i < this.segments.Count; i++)
      {
        DfMacroStatSegment d = (DfMacroStatSegment)segments[i];
        factors.Add(d.GetStaticLoadFactors());
      }
      return factors;
    }

    /// <summary>
    /// Sums each segment's self-weight factor. For example, segments giving 1.0 and 0.5 return 1.5,
    /// and an empty list returns 0.
    /// </summary>
    public double GetSelftWeightTotalLoadFactor()
    {
      double selfWeightFactor = 0;
      for (int i = 0; i < this.segments.Count; i++)
      {
        DfMacroStatSegment d = (DfMacroStatSegment)segments[i];
        selfWeightFactor += d.GetSelfWeightLoadFactor();
      }
      return selfWeightFactor;
    }
  }
}
