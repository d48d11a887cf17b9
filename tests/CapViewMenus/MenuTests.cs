using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Import;
using com.solvetix.CapView.Import.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The main window's own menu handlers, behind the licence check: the form is made and never
  /// shown, so its Load (and the check) does not run; what Load sets is set here.
  /// </summary>
  public class MenuTests
  {
    [Fact]
    public void SaveAsCopiesTheFrameThenStopsAtTheLicenceGate()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      string target = TestUtil.NewFolder();
      using (Timer dialogs = new Timer { Interval = 200 })
      {
        // fills the Save As dialog (name Frame_Copy) and presses OK; closes any other box
        dialogs.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
          {
            if (f is FrmProjectSaveAs)
            {
              ((TextBox)typeof(FrmBuildNewProject).GetField("txtLocation", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Text = target;
              f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }
            else if (f != main) f.Close();
          }
        };
        dialogs.Start();
        // After the copy the handler closes (saves) the old project, which needs the licence
        // holder that only the check makes.
        TargetInvocationException stop = Assert.Throws<TargetInvocationException>(() => MenuTestUtil.Call(main, "mniSaveAs_Click", null, EventArgs.Empty));
        Assert.Contains("LicHolderIsValid", stop.InnerException.StackTrace);
      }
      string copy = Path.Combine(target, "Frame_Copy");
      Assert.EndsWith("Frame_Copy", GS.GetString(CapPropList.PROJECT_LOCATION));
      string[] nodes = File.ReadAllLines(Path.Combine(copy, "capDB", "Node.csv")).Where(l => l.Trim().Length > 0).ToArray();
      Assert.Equal(6, nodes.Length - 1);
      Assert.True(File.Exists(Path.Combine(copy, "capDB", "GenericMember.csv")));
      main.Dispose();
    }

    [Fact]
    public void AddNodeAndAddMemberMenusJoinTheNewNodeToTheFrame()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      string shown = "";
      using (Timer boxes = new Timer { Interval = 200 })
      {
        // message boxes (the library's own forms) are closed and their text kept
        boxes.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "System.Windows.Forms").ToArray())
          {
            string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            // the user agrees to make the new group
            if (text.StartsWith("The group, TOP-,")) f.Controls.OfType<Button>().First(b => b.Text.Contains("Yes")).PerformClick();
            else { shown += text + "\n"; f.Close(); }
          }
        };
        boxes.Start();
        MenuTestUtil.Call(main, "mniAddNode_Click", null, EventArgs.Empty);
        FrmAddNode addNode = MenuTestUtil.Field<FrmAddNode>(main, "frmAddNode1");
        DataGridView grid = addNode.Controls.OfType<DataGridView>().First();
        // the grid takes the length unit of the project's unit system (Kip, Inch); nodes keep feet
        Assert.Equal("Inch (in)", grid.Rows[0].Cells[1].Value);
        grid.Rows[1].Cells[1].Value = "7";
        grid.Rows[2].Cells[1].Value = "120";
        grid.Rows[4].Cells[1].Value = "30";
        Assert.True((bool)MenuTestUtil.Call<FrmAddNode>(addNode, "Apply"));
        Assert.Equal(10, DbNode.GetNode("7").PointT.X, 9);
        Assert.Equal(2.5, DbNode.GetNode("7").PointT.Z, 9);
        addNode.Close();

        // a tube member from the first picked node to the second
        DbScreen.LatestSelected.Add(DbNode.GetNode("7"));
        DbScreen.LatestSelected.Add(DbNode.GetNode("4"));
        MenuTestUtil.Call(main, "mniAddMember_Click", null, EventArgs.Empty);
        FrmAddMember addMember = MenuTestUtil.Field<FrmAddMember>(main, "frmAdd");
        MenuTestUtil.Field<ComboBox>(addMember, "cmbGroup").Text = "TOP";
        MenuTestUtil.Field<TextBox>(addMember, "txtMemberName").Text = "1";
        // in inches too, the project's unit: 24 in is 2 ft
        MenuTestUtil.Field<TextBox>(addMember, "txtOutsideDiameter").Text = "24";
        MenuTestUtil.Field<TextBox>(addMember, "txtThickness").Text = "1";
        addMember.Add();
        Assert.Equal("", shown);
        DrGenericMember m = (DrGenericMember)DbGenericMember.List["TOP-1"];
        Assert.Equal(new[] { "7", "4" }, new[] { m.NodeI, m.NodeJ });
        Assert.Equal(2, m.Tube.OutsideDiameter, 9);
        Assert.NotNull(DbGroup.List["TOP-"]);
        addMember.Close();
      }
      main.Dispose();
    }

    /// <summary>
    /// Runs the handler while a WinForms timer fills, once, the dialog for which fill gives an
    /// action (run after the tick, so the timer goes on closing boxes shown meanwhile) and closes
    /// every other window but the main one, and after a minute that dialog too. A fault the
    /// action leaves unhandled closes the dialog. A status box stays: its job writes to it and
    /// closes it itself.
    /// </summary>
    internal static void Dialogs(FrmCapView main, Func<Form, Action> fill, Action handler)
    {
      bool filled = false;
      DateTime limit = DateTime.Now.AddMinutes(1);
      using (Timer dialogs = new Timer { Interval = 200 })
      {
        dialogs.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && !(f is FrmStatusBox)).ToArray())
          {
            Action action = DateTime.Now > limit ? null : fill(f);
            if (action == null) f.Close();
            else if (!filled) f.BeginInvoke((Action)(() => { try { action(); } catch (Exception) { f.Close(); } }));
            filled |= action != null;
          }
        };
        dialogs.Start();
        handler();
      }
      Assert.True(filled);
    }

    [Fact]
    public void TheFrameRecordsOutliveAFullCollection()
    {
      // in a process of its own: VSTest's test host sets Mono's legacy unhandled-exception policy,
      // under which an OleDb object that a record made, throwing when finalized, would go unseen
      ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(MenuTests).Assembly.Location + "\"");
      start.UseShellExecute = false;
      Process run = Process.Start(start);
      Assert.True(run.WaitForExit(60000));
      Assert.Equal(0, run.ExitCode);
    }

    /// <summary>What the test above runs: the Frame's records, then a full collection; or, given an
    /// argument, what the test below runs.</summary>
    static int Main(string[] args)
    {
      if (args.Length > 0) return DxfImportAfterTheExamplesAreUnpacked();
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      GC.Collect();
      GC.WaitForPendingFinalizers();
      return DbNode.List.Count == 6 ? 0 : 1;
    }

    [Fact]
    public void DxfImportMenuRunsInTheSessionThatUnpackedTheExamples()
    {
      // UnzipExamples unpacks beside the program, so the job runs in a process of its own started
      // from this folder, left as fresh as a new install: the example zips without their folders
      foreach (string d in Directory.GetDirectories(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Examples")))
        Directory.Delete(d, true);
      ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(MenuTests).Assembly.Location + "\" dxf");
      start.UseShellExecute = false;
      Process run = Process.Start(start);
      Assert.True(run.WaitForExit(120000));
      Assert.Equal(0, run.ExitCode);
    }

    /// <summary>
    /// What the test above runs: the examples unpacked as Load does, then Project > New Project >
    /// Import > DXF of one line, which the new project opened gets as two nodes.
    /// </summary>
    static int DxfImportAfterTheExamplesAreUnpacked()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      MenuTestUtil.Call(main, "UnzipExamples");
      string file = Path.Combine(TestUtil.NewFolder(), "line.dxf");
      File.WriteAllLines(file, new[] { "0", "SECTION", "2", "ENTITIES",
        "0", "LINE", "8", "0", "10", "0", "20", "0", "30", "0", "11", "0", "21", "0", "31", "10", "0", "ENDSEC", "0", "EOF" });
      Dialogs(main, f => !(f is FrmImportAutoCadDxf) ? null : (Action)(() =>
      {
        MenuTestUtil.Field<TextBox>(f, "txtFile").Text = file;
        f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
      }), () => MenuTestUtil.Call(main, "mniDxfImport_Click", null, EventArgs.Empty));
      return DbNode.List.Count == 2 ? 0 : 1;
    }

    [Fact]
    public void SacsStructureImportMenuAddsTheMembersToTheFrame()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      string file = Path.Combine(TestUtil.NewFolder(), "sacinp.tst");
      // Fixed columns: GRUP name 6-8, OD 18-23, WT 24-29 (inches, EN), E G Fy 31-45; MEMBER joints
      // 8-11 and 12-15, group 17-19. The joints are the Frame's nodes 2 and 4.
      File.WriteAllLines(file, new[] {
        "OPTIONS      EN SD",
        "SECT",
        "GRUP",
        "GRUP TB1         12.000 0.500 29.0011.6036.00",
        "MEMBER",
        "MEMBER    2   4 TB1",
        "JOINT",
        "END" });
      Dialogs(main, f => !(f is FrmImportSacsData) ? null : (Action)(() =>
      {
        ((TextBox)typeof(FrmImportFile).GetField("txtFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Text = file;
        MenuTestUtil.Field<ComboBox>(f, "cmbData").SelectedIndex = 4;
        f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
      }), () => MenuTestUtil.Call(main, "mniSacsStructure_Click", null, EventArgs.Empty));
      // the Frame's six members and the new tube between its nodes 2 and 4
      Assert.Equal(7, DbGenericMember.List.Count);
      DrGenericMember tube = DbGenericMember.List.GetValueList().Cast<DrGenericMember>().Single(m => m.NodeI == "2" && m.NodeJ == "4");
      Assert.Equal(1, tube.Tube.OutsideDiameter, 9);
      Assert.Equal(0.5 / 12, tube.Tube.WallThickness, 9);
      main.Dispose();
    }

    [Fact]
    public void GeneralDataCheckMenuWritesEachMaterialFindingOnce()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      DrGenericMaterial bad = new DrGenericMaterial();
      bad.Name = "BADMAT";
      bad.YoungsModulus = 4176000;
      DbGenericMaterial.List["BADMAT"] = bad;
      // the log is shown in an editor that does not run here (a box says so)
      ResultMenuTests.ClosingBoxes(() => MenuTestUtil.Call(main, "mniDataCheckGeneral_Click", null, EventArgs.Empty));
      string[] log = File.ReadAllLines(LoadCaseUtil.GetFullName("SSModel.err"));
      Assert.Single(log, l => l == "Material Warning: Material BADMAT has zero or negative Yield Stress.");
      main.Dispose();
    }

    /// <summary>
    /// The Frame solved by CapStar through Analysis > SeaStar Run: the example's load case
    /// Static.lcd has no step, so a pattern TOP of 100 kip down at node 6 and 10 kip in +X at
    /// node 4 and a static step applying it once, printing the responses at its end; or, given a
    /// macro, that macro alone.
    /// </summary>
    internal static FrmCapView SolvedFrame(Macro macro = null)
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      string loadCase = Path.Combine(GS.GetString(CapPropList.PROJECT_LOCATION), "Static.lcd");
      MenuTestUtil.TopPatternAppliedOnce("6", new Double3D(0, 0, -100));
      DrNodalForce push = new DrNodalForce("TOP-2");
      push.Node = "4";
      push.Force = new Double3D(10, 0, 0);
      new DbNodalForce().Add(push);
      if (macro != null)
      {
        DfEditMacro em = new DfEditMacro();
        em.MacroList.Add(macro);
        em.MacroList.Add(new DfMacroNone());
        em.Write(loadCase);
      }

      string capStar = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CapStar.exe");
      string folder = Environment.CurrentDirectory;
      try
      {
        // CapStar chosen, "Perform Analysis Run", Run Now
        Dialogs(main, f => !(f is FrmRunSeaStar) ? null : (Action)(() =>
        {
          MenuTestUtil.Field<ComboBox>(f, "cmbSeaStar").Text = capStar;
          MenuTestUtil.Field<ComboBox>(f, "cmbRunSeaStar").SelectedIndex = 1;
          MenuTestUtil.Field<Button>(f, "btnApply").PerformClick();
        }), () => MenuTestUtil.Call(main, "mniSeaStarRun_Click", null, EventArgs.Empty));
      }
      finally
      {
        // the run makes the load case the current folder
        Environment.CurrentDirectory = folder;
      }
      // CapStar runs as its own process: wait for the end of its output, at most a minute
      string output = Path.Combine(loadCase, "CapStar.out");
      DateTime limit = DateTime.Now.AddMinutes(1);
      while (!(File.Exists(output) && File.ReadAllText(output).Contains("Total Elapsed Time")) && DateTime.Now < limit)
        System.Threading.Thread.Sleep(200);
      Assert.Contains("Total Elapsed Time", File.ReadAllText(output));
      return main;
    }

    [Fact]
    public void SeaStarRunMenuExportsTheFrameAndCapStarSolvesIt()
    {
      FrmCapView main = SolvedFrame();
      string loadCase = Path.Combine(GS.GetString(CapPropList.PROJECT_LOCATION), "Static.lcd");
      // the columns' W14X90 with the area of the table, 26.5 in2 (0.184028 ft2)
      string column = File.ReadAllLines(Path.Combine(loadCase, "CapStar.inp")).Single(l => l.StartsWith("COL-1 "));
      Assert.Equal(0.184028, double.Parse(column.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[9]), 6);
      string output = Path.Combine(loadCase, "CapStar.out");
      // Node 6 holds the column COL-3 and the beam BM-2 only: the column's axial force and the
      // beam's shear at that end take the 100 kip between them.
      string[] lines = File.ReadAllLines(output);
      Func<string, double[]> endJ = name => lines[Array.FindLastIndex(lines, l => l.Trim().StartsWith(name + " ")) + 1]
        .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(double.Parse).ToArray();
      Assert.Equal(-100, endJ("COL-3")[0] + endJ("BM-2")[2], 4);
      main.Dispose();
    }

    [Fact]
    public void MultipleRunsKeepsTheLoadCaseTheUserUncheckedWhenTheWindowIsResized()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      MenuTestUtil.Call(main, "mniMultipleRuns_Click", null, EventArgs.Empty);
      FrmPerformMultipleRuns runs = Application.OpenForms.OfType<FrmPerformMultipleRuns>().Single();
      // the Frame's one load case, Static.lcd, preselected; the user leaves it out
      MenuTestUtil.Field<CheckBox[]>(runs, "loadCaseChks").Single().Checked = false;
      runs.Width += 40;
      Assert.False(MenuTestUtil.Field<CheckBox[]>(runs, "loadCaseChks").Single().Checked);
      runs.Dispose();
      main.Dispose();
    }

    [Fact]
    public void ClosingTheProjectClosesAnAddDialogueThatIsNotActive()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      CatalogsBase catalogs = MenuTestUtil.Field<CatalogsBase>(main, "FrmCatalogs2");
      // opened as the catalogue's tree opens them; the one made last is the active one
      catalogs.FrmAddMemberDGV1 = new FrmAddMemberDGV(main);
      main.SelectedItemsInfoToAdd(catalogs.FrmAddMemberDGV1);
      catalogs.FrmAddCatenaryDGV1 = new FrmAddCatenaryDGV(main);
      main.SelectedItemsInfoToAdd(catalogs.FrmAddCatenaryDGV1);
      // the step of closing the project that closes the main window's forms
      MenuTestUtil.Call(main, "CloseMainFrameForms");
      Assert.True(catalogs.FrmAddMemberDGV1.IsDisposed);
      catalogs.FrmAddCatenaryDGV1.Dispose();
      main.Dispose();
    }
  }
}
