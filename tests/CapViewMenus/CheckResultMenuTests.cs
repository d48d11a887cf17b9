using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.SeaStar;
using com.solvetix.CapView.Util;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Result menus of the main window on the Frame example with the files an eigenvalue run leaves
  /// in the load case folder: SSModel.out (its frequency table, which Results > Modal > SS Model
  /// Freq and PostSeaStar copy to SSModel.Freq, read for the modes' periods), SSModel.nct (node
  /// count, equation count, then the equation of each node's three translations, then of its
  /// three rotations) and CapStar.ModeShape (three integers, the middle one the equation count,
  /// then per mode one value and the mode's vector).
  /// </summary>
  public class CheckResultMenuTests
  {
    static void WriteFrequencies(string lc)
    {
      File.WriteAllLines(Path.Combine(lc, "SSModel.out"), new[] {
        " STRUCTURE FREQUENCIES", "", "  MODE  NO  RAD/SEC  CPS  PERIOD", "", "", "",
        "     1     1   12.57   2.0   0.5", "     2     2   25.13   4.0   0.25", " END OF FREQUENCIES" });
    }

    [Fact]
    public void ModeShapeMenuPlotsTheChosenModeFromTheModeShapeFile()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      string lc = LoadCaseUtil.GetLoadCaseFullName();
      // the run exports the model (the node numbers of its results) first
      Assert.True(new DB2SeaStar(Path.Combine(lc, "SSModel.inp")).Process(false, false));
      WriteFrequencies(lc);
      MenuTestUtil.Call(main, "mniSSModelFreq_Click", null, EventArgs.Empty);
      using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(lc, "SSModel.nct"))))
      {
        // 6 nodes, 36 equations: node n, direction d (1 to 6) is equation (n - 1) 6 + d
        w.Write(6); w.Write(36);
        for (int rot = 0; rot < 2; rot++)
          for (int n = 1; n <= 6; n++)
            for (int d = 1; d <= 3; d++)
              w.Write((n - 1) * 6 + d + rot * 3);
      }
      using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(lc, "CapStar.ModeShape"))))
      {
        // mode m, equation q: 100 m + q
        w.Write(0); w.Write(36); w.Write(0);
        for (int m = 1; m <= 2; m++)
        {
          w.Write((double)m);
          for (int q = 1; q <= 36; q++)
            w.Write(m * 100.0 + q);
        }
      }

      Assert.Equal("", ResultMenuTests.ClosingBoxes(() => MenuTestUtil.Call(main, "mniModeShape_Click", null, EventArgs.Empty)));
      FrmRsModeShapePlot plot = Application.OpenForms.OfType<FrmRsModeShapePlot>().Single();
      MenuTestUtil.Field<NumericUpDown>(plot, "nudMode").Value = 2;
      Assert.Equal("0.25", MenuTestUtil.Field<TextBox>(plot, "txtPeriod").Text);
      MenuTestUtil.Call<FrmRsModeShapePlot>(plot, "btnPlot_Click", null, EventArgs.Empty);

      // node 5: translations are equations 25 to 27, rotations 28 to 30 of mode 2
      DrNode node = (DrNode)DbNode.List["5"];
      Assert.Equal(new double[] { 225, 226, 227, 228, 229, 230 }, node.ModeShape.Data);
      Assert.Equal(100, DbScreen.ModeShapeScale);
      main.Dispose();
    }

    [Fact]
    public void PostSeaStarBesideCapViewWritesTheFrequenciesTheModalMenusRead()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      string lc = LoadCaseUtil.GetLoadCaseFullName();
      WriteFrequencies(lc);
      // as Results > SeaStar Results > SS2CAP starts it: from the folder of CapView.exe
      ProjectUtil.CopyAndProcess("PostSeaStar.exe", Path.GetDirectoryName(typeof(FrmCapView).Assembly.Location), lc);
      Assert.Equal(new object[] { 0.5, 0.25 }, LoadCaseUtil.GetModeShapePeriods().ToArray());
      main.Dispose();
    }

    [Fact]
    public void MpfMenuLooksForCapRespBesideTheProgram()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      WriteFrequencies(LoadCaseUtil.GetLoadCaseFullName());
      MenuTestUtil.Call(main, "mniSSModelFreq_Click", null, EventArgs.Empty);
      // CapResp.exe, an outside program, is not there: the menu says where it looked
      string shown = ResultMenuTests.ClosingBoxes(() => MenuTestUtil.Call(main, "mniMPF_Click", null, EventArgs.Empty));
      Assert.Equal("Cannot find program: " + Path.GetDirectoryName(Application.ExecutablePath) + "\\CapResp.exe\n", shown);
      main.Dispose();
    }
  }
}
