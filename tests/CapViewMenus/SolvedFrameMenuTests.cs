using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Result menus on the Frame solved by CapStar through Analysis > SeaStar Run (100 kip down at
  /// node 6, 10 kip in +X at node 4): they read the post files CapStar leaves in the load case.
  /// </summary>
  public class SolvedFrameMenuTests
  {
    static FrmListViewer Table(string title) => Application.OpenForms.OfType<FrmListViewer>().Last(f => f.Title.Contains(title));

    static Button Button(Control c, string text) =>
      c.Controls.OfType<Button>().FirstOrDefault(b => b.Text == text) ?? c.Controls.Cast<Control>().Select(k => Button(k, text)).FirstOrDefault(b => b != null);

    [Fact]
    public void DeformationMenusGiveTheBraceItsElongation()
    {
      FrmCapView main = MenuTests.SolvedFrame();
      // BR-1 (HSS8X8X5/8, the table's A 16.4 in^2, 300 in) carries 11.9495 kip in CapStar.out:
      // NL/EA = 0.0075376 in
      double elongation = 11.949549 * 300 / (29000 * 16.4);
      DbScreen.LatestSelected.Clear();
      DbScreen.LatestSelected.Add(DbGenericMember.List["BR-1"]);
      ((Entity)DbGenericMember.List["BR-1"]).QuerySelected = true;

      // Single Object > Member Strain: one column per end component, load steps 0 and 1
      MenuTestUtil.Call(main, "mniSOMemberStrain_Click", null, EventArgs.Empty);
      Form strain = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Member Deformation Report"));
      Button(strain, "&Table").PerformClick();
      FrmListViewer table = Table("Member Deformation Report");
      int axial = Array.IndexOf(table.Headers, "BR-1_J Axial(in)");
      Assert.Equal(elongation, double.Parse(table.Data[1, axial]), 5);
      Assert.Equal(0, double.Parse(table.Data[1, Array.IndexOf(table.Headers, "BR-1_J Torsion(rad)")]), 9);

      // Results > Reports > Deformation and Forces: the deformation report of load step 1
      MenuTestUtil.Call(main, "mniRptDefForces_Click", null, EventArgs.Empty);
      Form report = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Member Deformation and Force Report"));
      Button(report, "&Report").PerformClick();
      table = Table("Member Deformation Report");
      int row = Enumerable.Range(0, table.Data.GetLength(0)).Single(i => table.Data[i, 0] == "BR" && table.Data[i, 1] == "1");
      Assert.Equal(-elongation, double.Parse(table.Data[row, Array.IndexOf(table.Headers, "I_Axial")]), 5);
      Assert.Equal(elongation, double.Parse(table.Data[row, Array.IndexOf(table.Headers, "J_Axial")]), 5);
      Assert.Equal(0, double.Parse(table.Data[row, Array.IndexOf(table.Headers, "I_Torsion")]), 9);
      main.Dispose();
    }

    /// <summary>
    /// Fills the list of a load step history form (all six components checked) and shows its table.
    /// </summary>
    static string[,] Components(FrmCapView main, string menu, string list)
    {
      string shown = ResultMenuTests.ClosingBoxes(() =>
      {
        MenuTestUtil.Call(main, menu, null, EventArgs.Empty);
        Form f = Application.OpenForms.Cast<Form>().Last();
        MenuTestUtil.Field<TextBox>(f, "txtList").Text = list;
        CheckedListBox components = MenuTestUtil.Field<CheckedListBox>(f, "lstComponents");
        for (int i = 0; i < 6; i++) components.SetItemChecked(i, true);
        Button(f, "&Table").PerformClick();
      });
      Assert.Equal("", shown);
      return Application.OpenForms.OfType<FrmListViewer>().Last().Data;
    }

    [Fact]
    public void CutPlaneAndForceProfileMenusGiveTheLoadsAboveTheColumnsMidHeight()
    {
      FrmCapView main = MenuTests.SolvedFrame();
      // A horizontal plane at 90 in (7.5 ft) cuts the three columns and the brace: the load above
      // it, 10 kip in +X at node 4 and 100 kip down at node 6 (40 ft from the axis), about its
      // point (0, 0, 7.5 ft): My = 7.5 * 10 + 40 * 100 = 4075 kip-ft, in kip-in.
      double[] above = { 10, 0, -100, 0, 4075 * 12, 0 };
      string[,] cut = Components(main, "mniLSCutPlane_Click", "0 0 90, 0 0 1, 1 0 0, 10000, 10000");
      string[,] profile = Components(main, "mniLSForceProfile_Click", "90");
      for (int i = 0; i < 6; i++)
      {
        // load steps 0 (nothing applied) and 1
        Assert.Equal(0, double.Parse(cut[0, i + 1]), 1e-3);
        Assert.Equal(above[i], double.Parse(cut[1, i + 1]), 1e-3 + Math.Abs(above[i]) * 1e-4);
        Assert.Equal(above[i], double.Parse(profile[0, i + 1]), 1e-3 + Math.Abs(above[i]) * 1e-4);
      }
      main.Dispose();
    }

    [Fact]
    public void SelectCompressionMenuSelectsTheMembersInCompressionInCapStarOut()
    {
      // no results yet: nothing is selected
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      MenuTestUtil.Call(main, "mniSelectCompression_Click", null, EventArgs.Empty);
      Assert.Empty(DbScreen.GenericMember.GetSelectedList());
      main.Dispose();

      main = MenuTests.SolvedFrame();
      // the members whose axial force at end J (P - X, the line after the name) is negative in CapStar.out
      string[] lines = File.ReadAllLines(Path.Combine(LoadCaseUtil.GetLoadCaseFullName(), "CapStar.out"));
      string[] compressed = DbGenericMember.List.GetKeyList().Cast<string>().Where(name =>
        double.Parse(lines[Array.FindLastIndex(lines, l => l.Trim().StartsWith(name + " ")) + 1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) < 0).ToArray();
      Assert.Equal(new[] { "BM-1", "BM-2", "COL-2", "COL-3" }, compressed);
      DbScreen.CurrentLoadStep = 1;
      MenuTestUtil.Call(main, "mniSelectCompression_Click", null, EventArgs.Empty);
      Assert.Equal(compressed, DbScreen.GenericMember.GetSelectedList().Cast<DrGenericMember>().Select(m => m.Name).OrderBy(n => n).ToArray());
      main.Dispose();
    }

    [Fact]
    public void ModalMenusShowTheModesOfCapStarsFrequencyAnalysis()
    {
      // the load case's macro a frequency analysis (EIGN) of 2 modes, their shapes printed
      DfMacroEign eign = new DfMacroEign();
      eign.Nf = 2;
      eign.Ifpr = (char)1;
      FrmCapView main = MenuTests.SolvedFrame(eign);
      // CapStar.out: the period of mode 1 and its shape at node 5
      string[] lines = File.ReadAllLines(Path.Combine(LoadCaseUtil.GetLoadCaseFullName(), "CapStar.out"));
      Func<string, double[]> numbers = l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(double.Parse).ToArray();
      double period = numbers(lines[Array.FindIndex(lines, l => l.Contains("Period(s)")) + 1])[3];
      double[] node5 = numbers(lines.SkipWhile(l => !l.Contains("** Mode Shape 1")).First(l => l.Trim().StartsWith("5 ")));

      // Results > Mode Shape: mode 1, its period, plotted
      Assert.Equal("", ResultMenuTests.ClosingBoxes(() => MenuTestUtil.Call(main, "mniModeShape_Click", null, EventArgs.Empty)));
      FrmRsModeShapePlot plot = Application.OpenForms.OfType<FrmRsModeShapePlot>().Single();
      Assert.Equal(period, double.Parse(MenuTestUtil.Field<TextBox>(plot, "txtPeriod").Text), 1e-6 * period);
      MenuTestUtil.Call<FrmRsModeShapePlot>(plot, "btnPlot_Click", null, EventArgs.Empty);
      double[] plotted = ((DrNode)DbNode.List["5"]).ModeShape.Data;
      plot.Close();

      // Results > Mode Shape to Loads, mode 1: the summary of the loads it makes
      string[,] loads = null;
      MenuTests.Dialogs(main, f => !(f is FrmListViewer) ? null : (Action)(() => { loads = ((FrmListViewer)f).Data; f.Close(); }), () =>
      {
        MenuTestUtil.Call(main, "mniMS2Loads_Click", null, EventArgs.Empty);
        Button(Application.OpenForms.OfType<FrmModeShape2Loads>().Single(), "&Generate").PerformClick();
      });
      int row = Enumerable.Range(0, loads.GetLength(0)).Single(i => loads[i, 0] == "5");
      for (int i = 0; i < 6; i++)
      {
        Assert.Equal(node5[i], plotted[i], 1e-6 + 1e-4 * Math.Abs(node5[i]));
        Assert.Equal(node5[i], double.Parse(loads[row, i + 2]), 1e-6 + 1e-4 * Math.Abs(node5[i]));
      }
      main.Dispose();
    }

    /// <summary>
    /// The catenary a catenary form adds between nodes 4 and 6 (10 interior nodes, a 100 kip
    /// tension at the top node, 0.01 kip/in): the new nodes' coordinates, along X.
    /// </summary>
    static double[][] Catenary(string menu, Action<Form> pick)
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      Form f = null;
      string shown = ResultMenuTests.ClosingBoxes(() =>
      {
        MenuTestUtil.Call(main, menu, null, EventArgs.Empty);
        f = Application.OpenForms.Cast<Form>().Last();
        MenuTestUtil.Field<ComboBox>(f, "cmbGroup").Text = "BR";
        Assert.Equal(0, MenuTestUtil.Field<ComboBox>(f, "cmbGenerationType").SelectedIndex);
        MenuTestUtil.Field<TextBox>(f, "txtOption").Text = "100";
        MenuTestUtil.Field<TextBox>(f, "txtWeightPerLength").Text = "0.01";
        pick(f);
      });
      Assert.Equal("", shown);
      double[][] nodes = DbNode.List.GetValueList().Cast<DrNode>().Where(n => n.Name.Length > 1)
        .Select(n => new[] { n.PointT.X, n.PointT.Y, n.PointT.Z }).OrderBy(p => p[0]).ToArray();
      f.Close();
      main.Dispose();
      return nodes;
    }

    [Fact]
    public void ImplicitCatenaryMenuGivesTheNodesOfTheExplicitOne()
    {
      double[][] implicitNodes = Catenary("mniGenerationCatenary_Click", f =>
      {
        DbScreen.LatestSelected.Clear();
        DbScreen.LatestSelected.Add(DbNode.GetNode("4"));
        DbScreen.LatestSelected.Add(DbNode.GetNode("6"));
        ((FrmAddCatenary)f).Add();
      });
      double[][] explicitNodes = Catenary("mniGenExplicitCat_Click", f =>
      {
        ((FrmAddCatenaryExplicit)f).ProcessSelected(DbNode.GetNode("4"));
        ((FrmAddCatenaryExplicit)f).ProcessApply(DbNode.GetNode("6"));
      });
      Assert.Equal(10, implicitNodes.Length);
      for (int i = 0; i < 10; i++)
        for (int k = 0; k < 3; k++)
          Assert.Equal(explicitNodes[i][k], implicitNodes[i][k], 1e-9);
      // sagging below the chord (z 15 ft), symmetric about its middle
      Assert.True(implicitNodes[4][2] < 15);
      Assert.Equal(40 - implicitNodes[0][0], implicitNodes[9][0], 1e-9);
    }

    [Fact]
    public void CatenaryMenusAddNoNodeForATensionNoCatenaryCarries()
    {
      foreach (string menu in new[] { "mniGenerationCatenary_Click", "mniGenExplicitCat_Click" })
      {
        FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
        int nodes = DbNode.List.Count;
        Form f = null;
        string shown = ResultMenuTests.ClosingBoxes(() =>
        {
          MenuTestUtil.Call(main, menu, null, EventArgs.Empty);
          f = Application.OpenForms.Cast<Form>().Last();
          MenuTestUtil.Field<ComboBox>(f, "cmbGroup").Text = "BR";
          // a 0.01 kip top tension: less than the cable's own weight over the span
          MenuTestUtil.Field<TextBox>(f, "txtOption").Text = "0.01";
          MenuTestUtil.Field<TextBox>(f, "txtWeightPerLength").Text = "0.01";
          if (f is FrmAddCatenary)
          {
            DbScreen.LatestSelected.Clear();
            DbScreen.LatestSelected.Add(DbNode.GetNode("4"));
            DbScreen.LatestSelected.Add(DbNode.GetNode("6"));
            ((FrmAddCatenary)f).Add();
          }
          else
          {
            ((FrmAddCatenaryExplicit)f).ProcessSelected(DbNode.GetNode("4"));
            ((FrmAddCatenaryExplicit)f).ProcessApply(DbNode.GetNode("6"));
          }
        });
        Assert.StartsWith("Bad catenary data", shown);
        Assert.Equal(nodes, DbNode.List.Count);
        f.Close();
        main.Dispose();
      }
    }
  }
}
