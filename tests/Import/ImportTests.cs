/*
 * Runs the import readers on small in-memory rows and checks what they leave in the static project
 * lists, along with a few import helpers that are called directly. The Import helper sets a
 * reader's unit system, turns off its questions and streams a string through ProcessFileContinued,
 * as if the rows were one section of a file. Tests that touch the database lists first set
 * Db.DbOption to 1, turn off CapMdbActive and clear the list they check, because those lists are
 * static and shared between tests. Other tests call protected or plain methods directly, through
 * small subclasses or on hand-built objects.
 */
using System;
using System.IO;
using System.Text;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class ImportTests
  {
    /// <summary>
    /// Reads the rows as ReadSmart has each table reader read its section: no questions asked.
    /// </summary>
    static void Import(Read reader, int unit, string rows)
    {
      // The unit number picks the system the row values are in; unit 2 is converted from kip and
      // inch as the tests below show.
      reader.SetNewUnit(unit);
      reader.SetNoQuery();
      FrmStatusBox status = new FrmStatusBox("Import");
      try
      {
        // The rows are UTF-8 encoded into a memory stream so the reader takes them through the
        // same path as a file section.
        reader.ProcessFileContinued(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(rows))), status);
      }
      finally
      {
        // Exit runs in finally so the status box is closed even when the reader throws, which two
        // tests below expect.
        status.Exit();
      }
    }

    [Fact]
    public void GridLoadSettingsOfAnotherPowerLawExponentAreNotEqual()
    {
      ControlGridLoadImport changed = new ControlGridLoadImport();
      changed.HellmanExponent = 0.2;
      // A default object against one with only HellmanExponent set to 0.2 must not compare equal.
      Assert.False(new ControlGridLoadImport().EqualD(changed));
    }

    [Fact]
    public void GridLoadRowShorterThanTheFirstLeavesItsMissingFieldsZero()
    {
      ControlGridLoadImport grid = new ControlGridLoadImport();
      grid.SetDefaults(grid);
      System.Collections.ArrayList rows = new System.Collections.ArrayList { new[] { "1", "2", "3", "4", "5" }, new[] { "6", "7" } };
      // The first row fixes the width at five fields; the two-field second row should come back
      // padded to {6, 7, 0, 0, 0}.
      com.solvetix.SpecialFiles.FileGridLoadData data = grid.ImportDataFromDoubleList(rows, new UnitSystem(1), 0);
      Assert.Equal(new double[] { 6, 7, 0, 0, 0 }, (double[])((System.Collections.ArrayList)data.Hydrodynamics[1])[0]);
    }

    [Fact]
    public void MemberCodeCheckRowsSetTheCanAtTheNamedEnd()
    {
      // Each test gets its own project folder, and the member list is emptied so leg-1001 is the
      // only member the rows can match.
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, TestUtil.NewFolder());
      Db.DbOption = 1;
      Db.CapMdbActive = false;
      DbGenericMember.List.Clear();
      DrGenericMember m = new DrGenericMember();
      m.Name = "leg-1001";
      m.NodeI = "1";
      m.NodeJ = "2";
      DbGenericMember.List.Add(m.Name, m);

      // Unit 2 is kip and inch: 6 in is 0.5 ft, 36 ksi is 36*144 ksf.
      Import(new ReadMemberCcGapSizes(null), 2, "//Member Gap Sizes between Braces\r\nleg 1001 2 6 3\r\n");
      // The gap row names end 2, so its 6 in and 3 in become 0.5 ft and 0.25 ft on CanJ while CanI
      // stays 0. This can row names end 1, so 24 in becomes LcETL 2 ft on CanI.
      Import(new ReadMemberCcCanLc(null), 2, "leg 1001 1 24\r\n");
      // Yes sets the local yield flag, and 36 ksi is stored as 36*144 = 5184 ksf.
      Import(new ReadMemberCcFy(null), 2, "leg 1001 Yes 36\r\n");
      m = (DrGenericMember)DbGenericMember.List["leg-1001"];
      Assert.Equal(0.5, m.CanJ.GapTo2ndBrace, 9);
      Assert.Equal(0.25, m.CanJ.GapTo3rdBrace, 9);
      Assert.Equal(0, m.CanI.GapTo2ndBrace);
      Assert.Equal(2, m.CanI.LcETL, 9);
      Assert.True(m.IsLocalYieldStress);
      Assert.Equal(36 * 144, m.YieldStress, 6);

      // An end number of 3 is neither end of the member, so the reader must throw with a message
      // saying so.
      Exception e = Assert.ThrowsAny<Exception>(() => Import(new ReadMemberCcCanLc(null), 2, "leg 1001 3 24\r\n"));
      Assert.Contains("not an end", e.Message);
    }

    [Fact]
    public void SlipSlideRowKeepsAllTwentyNodes()
    {
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, TestUtil.NewFolder());
      Db.DbOption = 1;
      Db.CapMdbActive = false;
      string nodes = string.Join(" ", new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 });
      // The row holds nine leading values and then twenty node names; the checks below require
      // every node to be kept, including the last one, "20".
      Import(new ReadGroupSlipSlides(null), 1, "gss20 1 0.5 0.25 1.1 0.5 1000 0.01 0.05 " + nodes + "\r\n");
      Assert.True(DbStatic.GroupSS.Get("gss20"));
      GroupSlipSlide g = (GroupSlipSlide)DbStatic.GroupSS.ODr;
      Assert.Equal(20, g.SlideNodes.Count);
      Assert.Equal("20", g.SlideNodes[19]);
    }

    [Fact]
    public void PlateMaterialYieldStressIsReadAsAStress()
    {
      Db.DbOption = 1;
      Db.CapMdbActive = false;
      DbQuadMat.List.Clear();
      // Unit 2 is kip and inch: 36 ksi is 36*144 ksf, while 0.000284 kip/in^3 is 0.000284*1728 kip/ft^3.
      Import(new ReadPlateMaterial(null), 2, "mat1 29000 0.3 0.0 0.0 0.000284 36\r\n");
      DrQuadMat m = (DrQuadMat)DbQuadMat.List["mat1"];
      Assert.Equal(0.000284 * 1728, m.WeigthDensity, 9);
      Assert.Equal(36 * 144, m.YieldStress, 6);
    }

    [Fact]
    public void FiberE18RowWithTooManySegmentsNamesTheSegmentColumn()
    {
      Db.DbOption = 1;
      Db.CapMdbActive = false;
      DbStatic.GroupFiber.GetList().Clear();
      // Twenty-five segments is too many for this reader, and the exception text must name the
      // NumberOfSegments column.
      Exception e = Assert.ThrowsAny<Exception>(() => Import(new ReadGroupFiberE18(null), 1, "f18 0 2 25\r\n"));
      Assert.Contains("NumberOfSegments", e.Message);
    }

    [Fact]
    public void SoilCurveRowsWithFewTripletsAreStoredWithAllTheirPoints()
    {
      Db.DbOption = 1;
      Db.CapMdbActive = false;
      DbSoilPyMat.List.Clear();
      Import(new ReadSoilPyCurves(null), 1, "Soil  0.1  1.5  0.0  10.0  1.5  0.0\r\n");
      // The p-y row holds two triplets and the t-z row three; after the string round trip, the
      // last triplet of each must still be there.
      Import(new ReadSoilTzCurves(null), 1, "Soil  0.2  2.5  0.0  20.0  2.5  0.0  30.0  2.5  0.0\r\n");
      // the record as it is written to and read back from the project database
      DrSoilPyMat s = new DrSoilPyMat(((DrSoilPyMat)DbSoilPyMat.List["Soil"]).ConvertToStrings());
      Assert.Equal(new[] { 10.0, 1.5, 0 }, s.py[1].ToArray());
      Assert.Equal(new[] { 30.0, 2.5, 0 }, s.tqz[2].ToArray());
    }

    [Fact]
    public void SacsAxialAdhesionRatioFollowsTheCapacityProfile()
    {
      // Capacity 2 per ft of depth, with profile points at 3 and 4 ft inside the range above the
      // reference depth 5; both sides use OD 3 and no ID.
      SacsSoilAxialAdhesion a = new SacsSoilAxialAdhesion();
      a.AdhesionProfile.Add(new Double2D(0, 0));
      a.AdhesionProfile.Add(new Double2D(3, 6));
      a.AdhesionProfile.Add(new Double2D(4, 8));
      a.AdhesionProfile.Add(new Double2D(10, 20));
      // 2..5 ft holds (4+10)/2*3 = 21 and 5..6 ft holds 11, against 10 over 4 ft: (21+11)*3/(4*10*3)
      Assert.Equal(0.8, a.GetAccumulatedFactor(5, 3, 2, 3, 0, 6, 3, 0), 9);
    }

    /// <summary>
    /// These subclasses expose the protected SetFrom so single rows can be fed straight to the load
    /// condition readers against a hand-built macro list.
    /// </summary>
    class LoadCondition : ReadLcStaticLoadCondition
    {
      public LoadCondition() : base(null) { }
      public int Set(DfEditMacro em, params string[] row) { return SetFrom(row, em); }
    }

    class LoadPatterns : ReadLcStatNodalLoadPatterns
    {
      public LoadPatterns() : base(null) { }
      public int Set(DfEditMacro em, params string[] row) { return SetFrom(row, em); }
    }

    [Fact]
    public void StatRowsGoToTheFirstSegmentOfTheNumberedStatMacro()
    {
      // Macro 1 is a none macro and macro 2 the stat macro, whose first segment starts with two
      // nodal load patterns, both applied with factor 1.
      DfEditMacro em = new DfEditMacro();
      em.MacroList.Add(new DfMacroNone());
      DfMacroStat stat = new DfMacroStat((DfEditMacro)null);
      em.MacroList.Add(stat);
      MacroStatSegment s = (MacroStatSegment)stat.segments[0];
      s.ndlFFcrcount = 2;
      s.ndlFFcrStr = new[] { "LP1-", "LP2-" };
      s.ndlFFcrCh = new[] { '\u0001', '\u0001' };
      s.ndlFFcr = new[] { 1.0, 1.0 };

      // Flags as the report writes them (the character) or as their codes.
      Assert.Equal(1, new LoadCondition().Set(em, "a.lcd", "STAT", "2", "1", "\u0001", "0.5", "1", "0", "\0", "0", "0",
        "2", "0", "0", "1", "1", "3"));
      Assert.Equal('\u0001', s.weight);
      Assert.Equal('\u0001', s.buoyancy);
      Assert.Equal(0.5, s.facby);
      Assert.Equal('\0', s.ndlFFcrCh[0]);
      Assert.Equal(3, s.ndlFFcr[1]);
      Assert.Equal(-1, new LoadCondition().Set(em, "a.lcd", "STAT", "2", "1", "1", "0", "0", "0", "0", "0", "0", "1", "0", "1", "1"));
      // Macro 1 is not a stat macro, so this row is rejected with -1.
      Assert.Equal(-1, new LoadCondition().Set(em, "a.lcd", "STAT", "1", "1", "1", "0", "0", "0", "0", "0", "0", "2", "0"));

      // Listed patterns are applied, the others not; an unknown name changes nothing.
      Assert.Equal(-1, new LoadPatterns().Set(em, "a.lcd", "STAT", "2", "LP1-", "2", "LP9-", "1"));
      Assert.Equal('\0', s.ndlFFcrCh[0]);
      // LP1- is listed with factor 2 and LP2- is not, so only the first pattern ends up applied.
      Assert.Equal(1, new LoadPatterns().Set(em, "a.lcd", "STAT", "2", "LP1-", "2", ""));
      Assert.Equal(new[] { '\u0001', '\0' }, s.ndlFFcrCh);
      Assert.Equal(2, s.ndlFFcr[0]);
      Assert.Equal(2, new LoadPatterns().Set(em, "a.lcd", "STAT", "2", "LP1-", "2"));
    }

    [Fact]
    public void StatMacroDeckReadsTheTemperatureFactorsFromTheTemperatureLine()
    {
      Db.DbOption = 1;
      Db.CapMdbActive = false;
      DbLoadPatternTemperature.List.Clear();
      DbLoadPatternTemperature.List.Add("T1-", new DrLoadPatternTemperature { Name = "T1-" });
      // Reading uses the same data format the writer uses, so the deck written below can be read
      // back.
      MacroProperties.CurrentDataFormat = MacroProperties.DataFormatVersion;
      DfMacroStatSegment s = new DfMacroStatSegment(MacroStatSegment.STANDARD, new DfEditMacro());
      s.ndlTFCount = 1;
      s.ndlTFNames = new[] { "T1" };
      s.ndlTFChks = new[] { '\u0001' };
      s.ndlTFSFs = new[] { 2.5 };
      string file = Path.Combine(TestUtil.NewFolder(), "stat.inp");
      // Disposing the writer flushes and closes the file before the deck reader opens it.
      using (StreamWriter w = new StreamWriter(file)) s.WriteMacro(w, false);

      ReadAsciiFixedFormatFile deck = new ReadAsciiFixedFormatFile(file);
      Assert.True(deck.OpenFile());
      DfMacroStatSegment read = new DfMacroStatSegment(MacroStatSegment.STANDARD, new DfEditMacro());
      read.ReadMacro(deck);
      deck.CloseFile();
      // Only the temperature factor 2.5 written on the temperature line is checked after the read.
      Assert.Equal(new[] { 2.5 }, read.ndlTFSFs);
    }

    [Fact]
    public void RisaFileNeedsNodesAndMembers()
    {
      string file = Path.Combine(TestUtil.NewFolder(), "m.r3d");
      File.WriteAllText(file, "RISA-3D Version\r\n[.UNITS] <1>\r\n0 1;\r\n[NODES] <2>\r\n\"N1\" 0 0 0;\r\n\"N 2\" 0 10 0;\r\n[END_NODES]\r\n");
      // A file with units and nodes but no member section must not pass the check; appending a
      // member section makes it pass.
      Assert.False(new ImportRISA3D(file).CheckDataToProceed());
      File.AppendAllText(file, "[.MEMBERS_MAIN_DATA] <1>\r\n\"M1\" \"N1\" \"N 2\" \"\" 0 \"PIPE_2.0\";\r\n[.END_MEMBERS_MAIN_DATA]\r\n");
      Assert.True(new ImportRISA3D(file).CheckDataToProceed());
    }
  }
}
