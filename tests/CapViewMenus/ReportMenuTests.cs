using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Reports of the model, as the main window's menus show them (a table window), on the Frame.
  /// </summary>
  public class ReportMenuTests
  {
    static FrmListViewer Table() => Application.OpenForms.OfType<FrmListViewer>().Single();

    [Fact]
    public void MemberWeightMassReportUsesTheCatalogueAreaOfTheSection()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      ((Entity)DbGenericMember.List["COL-1"]).QuerySelected = true;
      MenuTestUtil.Call(main, "mniRptMassWeight_Click", null, EventArgs.Empty);
      string[,] data = Table().Data;
      // COL-1, W14X90 (Ax 0.184028 ft^2 in SecAISC.csv), 15 ft, steel 0.49 kip/ft^3: half its
      // mass at each end node (1, 4), g 32.2 ft/s^2, in kip-s^2/in
      double half = 0.49 * 0.184028 * 15 / 2 / 32.2 / 12;
      Assert.Equal(new[] { "1", "4" }, new[] { data[0, 0], data[1, 0] });
      Assert.Equal(half, double.Parse(data[0, 3]), 1e-6);
      Assert.Equal(2 * half, double.Parse(data[2, 3]), 1e-6);
      main.Dispose();
    }

    [Fact]
    public void NodesWithinDistanceReportTitleGivesTheDistanceInTheDisplayUnit()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      foreach (Entity n in DbNode.List.GetValueList()) n.QuerySelected = true;
      using (Timer input = new Timer { Interval = 200 })
      {
        // 300 in (25 ft) in the distance prompt, then OK
        input.Tick += (s, e) =>
        {
          foreach (FrmGetDouble f in Application.OpenForms.OfType<FrmGetDouble>().ToArray())
          {
            MenuTestUtil.Field<TextBox>(f, "txtData").Text = "300";
            ((Button)typeof(FrmInputBase).GetField("btnOK", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
          }
        };
        input.Start();
        MenuTestUtil.Call(main, "mniRptNodesInDist_Click", null, EventArgs.Empty);
      }
      FrmListViewer table = Table();
      Assert.Contains("within 300.0 in", table.Title);
      // node 1 to 5 is 300 in, the longest pair within it; node 1 to 3 (480 in) is out
      Assert.Contains(Enumerable.Range(0, table.Data.GetLength(0)), i => table.Data[i, 0] == "1" && table.Data[i, 5] == "5" && table.Data[i, 4] == "300.0");
      Assert.DoesNotContain(Enumerable.Range(0, table.Data.GetLength(0)), i => table.Data[i, 0] == "1" && table.Data[i, 5] == "3");
      main.Dispose();
    }
  }
}
