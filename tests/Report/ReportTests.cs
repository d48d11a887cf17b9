/*
 * Checks that report classes write the rows and headings expected, working on the static in-memory
 * lists rather than a database. The file-based tests call NewProject to point the project at a
 * fresh folder and clear the group, member and pile lists. They then add objects, mark members
 * selected, call SaveTo on a report and filter the written lines with DataLines. The load
 * condition tests build a macro in memory, call SetHeaders before AddTo, and check the headers and
 * row cells from column 13 on.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class ReportTests
  {
    /// <summary>
    /// Returns the path of report.txt in the new folder; the file is only written later by a
    /// report's SaveTo. The three lists are static, so clearing them keeps objects from earlier
    /// tests out of the reports.
    /// </summary>
    static string NewProject()
    {
      string folder = TestUtil.NewFolder();
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, folder);
      Db.DbOption = 1;
      // A project without cap.mdb, as opening one finds it.
      Db.CapMdbActive = false;
      DbGroup.List.Clear();
      DbGenericMember.List.Clear();
      DbPileElem.List.Clear();
      return Path.Combine(folder, "report.txt");
    }

    /// <summary>
    /// Keeps only the lines that start with the prefix, so headings drop out unless the prefix
    /// matches them, as "//Group_Name" does in the fiber test.
    /// </summary>
    static string[] DataLines(string file, string prefix)
    {
      return System.Array.FindAll(File.ReadAllLines(file), l => l.StartsWith(prefix));
    }

    [Fact]
    public void GroupReportWritesTheSelectedMembersGroupsInTheImportLayout()
    {
      string file = NewProject();
      DrGroup g = new DrGroup();
      g.Name = "g1-";
      g.ElementType = 3;
      g.SaveResults = 1;
      g.ColorRep = Color.Red;
      g.NumOfGaussPoints = 4;
      g.SequenceNumber = 7;
      g.NumOfElements = 2;
      DbGroup.List.Add(g.Name, g);
      // g1-101 is the only selected member, and its name begins with the group's name g1-.
      DrGenericMember m = new DrGenericMember();
      m.Name = "g1-101";
      m.QuerySelected = true;
      DbGenericMember.List.Add(m.Name, m);

      new RptGroup().SaveTo(file, false);

      // Element types count from 1 in the file, and the colour is its ARGB value.
      string zero = RptBase.ToDisplayString(0.0);
      // The group name is written without its trailing dash. After SaveResults 1, two zeros and
      // the colour come Gauss points 4, sequence 7 and element count 2, with zeros between.
      Assert.Equal(new[] { "g1\t4\t1\t" + zero + "\t" + zero + "\t" + Color.Red.ToArgb() + "\t0\t4\t0\t7\t2" },
        DataLines(file, "g1"));
    }

    [Fact]
    public void PsasForceDisplacementReportsSplitShaftAndTipElements()
    {
      string file = NewProject();
      // Only names ending in 2 are tips, so Soil-901 is a shaft element and Soil-902 a tip
      // element.
      foreach (string name in new[] { "Soil-901", "Soil-902" })
      {
        DrPileElem p = new DrPileElem();
        p.Name = name;
        p.MatName = "sm1";
        p.IsTip = name.EndsWith("2");
        p.QuerySelected = true;
        DbPileElem.List.Add(p.Name, p);
      }

      new RptPsasForceDisp().SaveTo(file, false);
      string[] shaft = DataLines(file, "Soil\t");
      new RptPsasForceDispTip().SaveTo(file, false);
      // The tip read expects a single line, so the second SaveTo must replace the file's contents
      // rather than add to them.
      string[] tip = DataLines(file, "Soil\t");

      Assert.Single(shaft);
      // The name is split at its dash into "Soil" and "901", followed by material sm1; shaft rows
      // have 12 columns and tip rows 9.
      Assert.StartsWith("Soil\t901\tsm1\t0\t", shaft[0]);
      Assert.Equal(12, shaft[0].Split('\t').Length);
      Assert.Single(tip);
      Assert.StartsWith("Soil\t902\tsm1\t0\t", tip[0]);
      Assert.Equal(9, tip[0].Split('\t').Length);
    }

    [Fact]
    public void FiberE18GroupReportHeadsItsColumnsAsTheImportNamesThem()
    {
      string file = NewProject();
      DrGroup g = new DrGroup();
      g.Name = "f18-";
      g.ElementType = CapObjectTypes.GROUP_TYPE_FIBER18;
      DbGroup.List.Add(g.Name, g);
      DrGenericMember m = new DrGenericMember();
      m.Name = "f18-1";
      m.QuerySelected = true;
      DbGenericMember.List.Add(m.Name, m);
      DrGroupFiber f = new DrGroupFiber();
      f.Name = "f18-";
      f.ConnHingeCode = 2;
      f.NumberOfSegments = 5;
      // The fiber list is static, so it is emptied before the one entry is added.
      DbStatic.GroupFiber.GetList().Clear();
      DbStatic.GroupFiber.Add(f);

      new RptGroupFiberE18().SaveTo(file, false);

      Assert.Equal(new[] { "//Group_Name\tNoOfFibers\tConnHingeCode\tNumberOfSegments" }, DataLines(file, "//Group_Name"));
      // No fibers are added, so NoOfFibers is 0; this report keeps the group name's trailing dash.
      Assert.Equal(new[] { "f18-\t0\t2\t5" }, DataLines(file, "f18"));
    }

    [Fact]
    public void StatLoadConditionReportHeadsEachPatternsFlagThenFactorAsTheImportReadsThem()
    {
      DfEditMacro em = new DfEditMacro();
      DfMacroStat stat = new DfMacroStat((DfEditMacro)null);
      em.MacroList.Add(stat);
      MacroStatSegment s = (MacroStatSegment)stat.segments[0];
      s.ndlFFcrcount = s.ndlDFcrcount = 1;
      s.ndlFFcrStr = new[] { "LP1-" };
      s.ndlFFcrCh = new[] { '\u0001' };
      s.ndlFFcr = new[] { 2.5 };
      s.ndlDFcrStr = new[] { "DP1-" };
      s.ndlDFcrCh = new[] { '\0' };
      s.ndlDFcr = new[] { 0.5 };
      RptLcGroupStatLoadCondition r = new RptLcGroupStatLoadCondition();
      r.SetHeaders();
      ArrayList rows = new ArrayList();
      r.AddTo(rows, em, "a.lcd");

      Assert.Equal(new[] { "LFCheck(0)", "LF(0)", "DFCheck(0)", "DF(0)" }, r.Headers.Skip(13));
      // The flags are written as one-character strings and the factors through ToString, so the
      // expected values follow the current culture.
      Assert.Equal(new object[] { "\u0001", 2.5.ToString(), "\0", 0.5.ToString() }, ((ArrayList)rows[0]).GetRange(13, 4).ToArray());
    }

    [Fact]
    public void StatLoadConditionReportHeadsTwoMacrosRowsOnce()
    {
      DfEditMacro em = new DfEditMacro();
      DfMacroStat stat = new DfMacroStat((DfEditMacro)null);
      em.MacroList.Add(stat);
      // The same macro is added twice, yet the headers hold one LFCheck/LF pair, so the pattern
      // columns are not repeated for each macro row.
      em.MacroList.Add(stat);
      MacroStatSegment s = (MacroStatSegment)stat.segments[0];
      s.ndlFFcrcount = 1;
      s.ndlFFcrStr = new[] { "LP1-" };
      s.ndlFFcrCh = new[] { '\u0001' };
      s.ndlFFcr = new[] { 2.5 };
      RptLcGroupStatLoadCondition r = new RptLcGroupStatLoadCondition();
      r.SetHeaders();
      ArrayList rows = new ArrayList();
      r.AddTo(rows, em, "a.lcd");

      Assert.Equal(new[] { "LFCheck(0)", "LF(0)" }, r.Headers.Skip(13));
    }

    [Fact]
    public void SpecialSectionDimensionReportWritesABasicSectionWithAllItsProperties()
    {
      string file = NewProject();
      DrSecAISC s = new DrSecAISC();
      s.Name = "GB1";
      s.SecType = 2;
      s.Ax = 1;
      s.DisplayDiameter = 2;
      DbScreen.AiscProject.Add(s);
      DrGenericMember m = new DrGenericMember();
      m.Name = "g1-101";
      m.SecType = 1;
      m.SecName = "GB1";
      m.QuerySelected = true;
      DbGenericMember.List.Add(m.Name, m);

      // the same fourteen properties as the basic data report, after the name and type
      new RptSecAiscBasic(false).SaveTo(file, false);
      string basic = DataLines(file, "GB1")[0];
      new RptSecAiscAll().SaveTo(file, false);
      // The whole line must match, so both reports give GB1 the same columns in the same order.
      Assert.Equal(new[] { basic }, DataLines(file, "GB1"));
    }
  }
}
