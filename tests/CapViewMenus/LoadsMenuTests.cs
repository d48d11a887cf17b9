using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.CapView.Forms;
using com.solvetix.Objects;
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
      FrmNodalLoadCoversion convert = Application.OpenForms.OfType<FrmNodalLoadCoversion>().Single();
      // the pattern Half: each component from itself, times 0.5
      MenuTestUtil.Field<TextBox>(convert, "txtLoadCase").Text = "Half";
      foreach (string box in new[] { "txtXF", "txtYF", "txtZF", "txtXM", "txtYM", "txtZM" })
        MenuTestUtil.Field<TextBox>(convert, box).Text = "0.5";
      using (Timer boxes = new Timer { Interval = 200 })
      {
        // the table of the new loads is closed; the user saves the new pattern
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
        MenuTestUtil.Field<Button>(convert, "btnApply").PerformClick();
      }
      Assert.Equal(-50, ((DrNodalForce)DbNodalForce.List["Half-6"]).Force.Z, 9);
      Assert.True(convert.IsDisposed);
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
      Assert.DoesNotContain("Require a valid new node name.", shown);
      Assert.Equal(10, DbNode.GetNode("7").PointT.X, 9);
      Assert.Equal(7, DbGenericMember.List.Count);
      main.Dispose();
    }
  }
}
