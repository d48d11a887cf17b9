using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.Util;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The Loads menu's generators on the Frame example.
  /// </summary>
  public class LoadsMenuTests
  {
    [Fact]
    public void LoadConversionMenuAppliesTheScaledSelectedLoadsAsANewPattern()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      // a pattern TOP of 100 kip down at node 6, selected
      DrNodalForceCase top = new DrNodalForceCase();
      top.Name = "TOP-";
      new DbNodalForceCase().Add(top);
      DrNodalForce load = new DrNodalForce("TOP-6");
      load.Node = "6";
      load.Force = new Double3D(0, 0, -100);
      new DbNodalForce().Add(load);
      load.QuerySelected = true;

      MenuTestUtil.Call(main, "mniLoadConversion_Click", null, EventArgs.Empty);
      FrmNodalLoadConversion convert = Application.OpenForms.OfType<FrmNodalLoadConversion>().Single();
      // the pattern Half: each component from itself, times 0.5
      MenuTestUtil.Field<TextBox>(convert, "txtLoadCase").Text = "Half";
      foreach (string box in new[] { "txtXF", "txtYF", "txtZF", "txtXM", "txtYM", "txtZM" })
        MenuTestUtil.Field<TextBox>(convert, box).Text = "0.5";
      ApplySavingTheNewPattern(convert);
      Assert.Equal(-50, ((DrNodalForce)DbNodalForce.List["Half-6"]).Force.Z, 9);
      Assert.True(convert.IsDisposed);
      main.Dispose();
    }

    /// <summary>
    /// Presses the generator's Apply: the table of the new loads is closed; the user saves the
    /// new pattern.
    /// </summary>
    static void ApplySavingTheNewPattern(Form generator)
    {
      using (Timer boxes = new Timer { Interval = 200 })
      {
        boxes.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
          {
            Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Contains("Yes"));
            if (yes != null) yes.PerformClick();
            else f.Close();
          }
        };
        boxes.Start();
        MenuTestUtil.Field<Button>(generator, "btnApply").PerformClick();
      }
    }

    /// <summary>
    /// The Frame's brace BR-1 (node 1 at the origin to node 5 at (20, 0, 15): 25 ft) made a 2 ft
    /// tube of wall 0.05 ft, selected.
    /// </summary>
    static DrGenericMember SelectedBraceTube()
    {
      DrGenericMember brace = (DrGenericMember)DbGenericMember.List["BR-1"];
      brace.SecType = DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX;
      brace.Tube = new SecTube(2.0, 0.05);
      brace.QuerySelected = true;
      return brace;
    }

    /// <summary>Loads > Generate Wind Load, pattern WIND: 10 ft/s at the angle given on the selected
    /// member, whose drag coefficient is 0.7.</summary>
    static void WindOnSelected(FrmCapView main, DrGenericMember member, string angle)
    {
      member.IsDragCLocal = true;
      member.WaveCoeffs.Drag = 0.7;
      MenuTestUtil.Call(main, "mniGenerateWindLoad_Click", null, EventArgs.Empty);
      Form wind = Application.OpenForms.OfType<FrmMemberCurrentLoad>().Single();
      MenuTestUtil.Field<TextBox>(wind, "txtLcName").Text = "WIND";
      MenuTestUtil.Field<ComboBox>(wind, "cmbApplicable").Text = "Selected Members Only";
      MenuTestUtil.Field<ComboBox>(wind, "cmbSpeed").SelectedIndex = 1;
      MenuTestUtil.Field<TextBox>(wind, "txtSpeed").Text = "10";
      MenuTestUtil.Field<TextBox>(wind, "txtAngle").Text = angle;
      ApplySavingTheNewPattern(wind);
    }

    [Fact]
    public void WindLoadMenuLoadsTheBraceByItsDiameter()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      WindOnSelected(main, SelectedBraceTube(), "90");
      // 10 ft/s along +Y, normal to the brace (in the XZ plane): 0.5 rho Cd V^2 L D with the
      // Frame's water, rho = 0.064 / 32.2 kip-s2/ft4: 0.5 * 0.0019876 * 0.7 * 100 * 25 * 2
      // = 3.478261 kip, half at each end along +Y
      foreach (string load in new[] { "WIND-1", "WIND-5" })
      {
        Double3D force = ((DrNodalForce)DbNodalForce.List[load]).Force;
        Assert.Equal(1.739130, force.Y, 6);
        Assert.Equal(0, force.X, 9);
        Assert.Equal(0, force.Z, 9);
      }
      main.Dispose();
    }

    [Fact]
    public void WindLoadMenuLoadsTheW14X90ColumnByItsDepth()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      DrGenericMember column = (DrGenericMember)DbGenericMember.List["COL-1"];
      column.QuerySelected = true;
      WindOnSelected(main, column, "0");
      // 10 ft/s along +X on the 15 ft column, across its depth d = 14 in (1.16667 ft in
      // SecAISC.csv): 0.5 rho Cd V^2 L d (rho = 0.064 / 32.2 as for the brace)
      // = 0.5 * 0.0019876 * 0.7 * 100 * 15 * 1.16667 = 1.217395 kip, half at each end
      Assert.Equal(0.608697, ((DrNodalForce)DbNodalForce.List["WIND-1"]).Force.X, 6);
      main.Dispose();
    }

    [Fact]
    public void CanWeightMenuAddsAHeavierCansExtraWeightDown()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      // a can of wall 0.1 ft, 3 ft long, at the brace's node 1
      DrGenericMember brace = SelectedBraceTube();
      brace.CanI.Tube = new SecTube(2.0, 0.1);
      brace.CanI.Length = 3;
      brace.CanI.MatName = "STEEL";
      MenuTestUtil.Call(main, "mniNodalLoadCan_Click", null, EventArgs.Empty);
      Form can = Application.OpenForms.OfType<FrmCanLoadGeneration>().Single();
      MenuTestUtil.Field<TextBox>(can, "txtLcName").Text = "CAN";
      ApplySavingTheNewPattern(can);
      // the steel (0.49 kcf) between the tube's and the can's bore, 1.9 and 1.8 ft, over 3 ft:
      // 0.49 * pi / 4 * (1.9^2 - 1.8^2) * 3 = 0.427178 kip, down
      Assert.Equal(-0.427178, ((DrNodalForce)DbNodalForce.List["CAN-1"]).Force.Z, 6);
      main.Dispose();
    }

    [Fact]
    public void StaticLoadsEditorSetsTheFactorOfThePatternTheLoadSummaryApplies()
    {
      // 100 kip down at node 6, the step applying TOP x 1.0
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      MenuTestUtil.TopPatternAppliedOnce("6", new Double3D(0, 0, -100));
      object shown = null;
      bool closed = false;
      // Analysis > Edit Analysis > Static Loads: TOP to 2, Apply
      MenuTests.Dialogs(main, f => !(f is FrmEditLcStaticLoads) ? null : (Action)(() =>
      {
        DataGridViewCell top = MenuTestUtil.Field<DataGridView>(f, "dgv1").Rows[0].Cells["TOP"];
        shown = top.Value;
        top.Value = "2";
        MenuTestUtil.Field<Button>(f, "btnApply").PerformClick();
        closed = !f.Visible;
      }), () => MenuTestUtil.Call(main, "mniEditLcStatLoads_Click", null, EventArgs.Empty));
      Assert.Equal(1.0, double.Parse((string)shown));
      Assert.True(closed);

      // Summary Load: its table file, named by the box that says the table viewer does not run
      // here ("Cannot run>EXCEL.EXE file. Check ...")
      string box = ResultMenuTests.ClosingBoxes(() => MenuTestUtil.Call(main, "mniSummaryLoad_Click", null, EventArgs.Empty));
      string file = box.Split(' ')[2].TrimEnd('.');
      string[] total = File.ReadAllLines(file).Single(l => l.StartsWith("TOTAL SUM")).Split('\t');
      Assert.Equal(-200, double.Parse(total[3]), 9);
      main.Dispose();
    }

    /// <summary>
    /// Add Member, split configuration: the selected member split at half its length by a new node 7.
    /// </summary>
    static void SplitAtHalfByNode7(FrmCapView main)
    {
      MenuTestUtil.Call(main, "mniAddMember_Click", null, EventArgs.Empty);
      FrmAddMember add = MenuTestUtil.Field<FrmAddMember>(main, "frmAdd");
      MenuTestUtil.Field<ComboBox>(add, "cmbConfiguration").SelectedIndex = 6;
      MenuTestUtil.Field<TextBox>(add, "txtSplitValue").Text = "0.5";
      MenuTestUtil.Field<TextBox>(add, "txtNode").Text = "7";
      add.Add();
      // the dialogue keeps its configuration for the next one: back to a single member
      MenuTestUtil.Field<ComboBox>(add, "cmbConfiguration").SelectedIndex = 0;
      add.Close();
    }

    [Fact]
    public void SplitInTheAddMemberMenuTakesAnUnusedNodeName()
    {
      // The new-node name check of the add dialogues (Generation > Catenary, Add Member): the
      // beam BM-1 (node 4 to 5, 20 ft) split at half its length by a new node 7
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      DbScreen.LatestSelected.Add(DbGenericMember.List["BM-1"]);
      DbScreen.LatestSelected.Add(DbNode.GetNode("4"));
      string shown = "";
      using (Timer boxes = new Timer { Interval = 200 })
      {
        boxes.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "System.Windows.Forms").ToArray())
          {
            shown += f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) + "\n";
            f.Close();
          }
        };
        boxes.Start();
        SplitAtHalfByNode7(main);
      }
      Assert.DoesNotContain("Require a valid new node name.", shown);
      Assert.Equal(10, DbNode.GetNode("7").PointT.X, 9);
      Assert.Equal(7, DbGenericMember.List.Count);
      main.Dispose();
    }

    [Fact]
    public void SplitInTheAddMemberMenuKeepsTheJCanOnTheJSidePieceOnly()
    {
      // BM-1 (node 4 to 5) with a J can a tenth of its length, split at half by node 7: the
      // piece 4-7 ends far before the can and has none, the piece 7-5 keeps it whole
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      DrGenericMember bm = (DrGenericMember)DbGenericMember.List["BM-1"];
      double can = bm.GetMemberTrueLength() / 10;
      bm.CanJ.Length = can;
      DbScreen.LatestSelected.Add(bm);
      DbScreen.LatestSelected.Add(DbNode.GetNode("4"));
      string shown = ResultMenuTests.ClosingBoxes(() => SplitAtHalfByNode7(main));
      Assert.Equal("", shown);
      DrGenericMember[] pieces = DbGenericMember.List.GetValueList().Cast<DrGenericMember>().ToArray();
      Assert.Equal(0, pieces.Single(m => m.NodeI == "4" && m.NodeJ == "7").CanJ.Length);
      Assert.Equal(can, pieces.Single(m => m.NodeI == "7" && m.NodeJ == "5").CanJ.Length, 9);
      main.Dispose();
    }

    [Fact]
    public void GridLoadViewReadsAGridOfMoreThanAHundredPoints()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      // 150 horizontal points at 2 elevations, one step of zeros
      FileGridLoadData grid = new FileGridLoadData(null) { vn = 1, nxs = 150, nzs = 2, nos = 1, dt = 0.5 };
      grid.HglCoordinates.AddRange(Enumerable.Range(0, 150).Select(i => (object)(double)i).ToArray());
      grid.VglCoordinates.AddRange(new object[] { -10.0, 0.0 });
      grid.SurfaceElevs.Add(new double[150]);
      grid.Hydrodynamics.Add(new System.Collections.ArrayList(Enumerable.Range(0, 300).Select(g => new double[FileGridLoadData.NoOfValues]).ToArray()));
      grid.WriteDataToBinaryFile(LoadCaseUtil.GetFullName("GridLoad.dat"));
      FrmViewGridLoad form = new FrmViewGridLoad();
      MenuTestUtil.Call<FrmViewGridLoad>(form, "ReadDataFromFile");
      Assert.Equal(150m, MenuTestUtil.Field<NumericUpDown>(form, "nudHNP").Value);
      form.Dispose();
      main.Dispose();
    }
  }
}
