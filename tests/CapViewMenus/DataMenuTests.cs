using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The Data menu's dialogs on the Frame example.
  /// </summary>
  public class DataMenuTests
  {
    /// <summary>
    /// Runs the handler while a WinForms timer reads each window but the main one (read gives
    /// the text of a message box) and then answers it Yes or closes it.
    /// </summary>
    static void Answering(FrmCapView main, Action<Form> read, Action handler)
    {
      using (Timer boxes = new Timer { Interval = 200 })
      {
        boxes.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray())
          {
            read(f);
            Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Contains("Yes"));
            if (yes != null) yes.PerformClick();
            else f.Close();
          }
        };
        boxes.Start();
        handler();
      }
    }

    static string Text(Form box)
    {
      FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
      return text == null ? "" : (string)text.GetValue(box);
    }

    [Fact]
    public void WaveLoadCoefficientsMenuShowsTheProgramDefaults()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      string[] shown = null;
      Answering(main, f =>
      {
        if (f is FrmWaveLoadCoeff) shown = new[] { "txtProgDC", "txtProgIC", "txtProgCdR", "txtProgCmR" }
          .Select(box => MenuTestUtil.Field<TextBox>(f, box).Text).ToArray();
      }, () => MenuTestUtil.Call(main, "mniWaveLoadCoeff_Click", null, EventArgs.Empty));
      // the program's smooth and rough drag and inertia coefficients
      Assert.Equal(new[] { "0.65", "1.6", "1.05", "1.2" }, shown);
      // a member with no coefficient of its own, in a project that gives none, takes them
      Assert.Equal(0.65, ((DrGenericMember)DbGenericMember.List["BR-1"]).GetWaveLoadCoeffs().Drag, 9);
      main.Dispose();
    }

    [Fact]
    public void DeleteUnusedNodalLoadCasesKeepsTheCasesInUse()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      // cases are named with their dash or without (as imports name them)
      foreach (string name in new[] { "LIVE-", "BAD-", "EMPTY-", "DEAD" })
        new DbNodalForceCase().Add(new DrNodalForceCase { Name = name });
      foreach (string name in new[] { "LIVE-4", "LIVE-5", "BAD-6", "DEAD-4" })
      {
        DrNodalForce load = new DrNodalForce(name);
        load.Node = name.Substring(name.IndexOf('-') + 1);
        load.Force = new Double3D(0, 0, -1);
        new DbNodalForce().Add(load);
      }
      string asked = "";
      Answering(main, f => asked += Text(f) + "\n", () => MenuTestUtil.Call(main, "mniDelNLC_Click", null, EventArgs.Empty));
      Assert.Contains("delete unused EMPTY- ", asked);
      Assert.DoesNotContain("LIVE-", asked);
      Assert.DoesNotContain("BAD-", asked);
      Assert.DoesNotContain("DEAD", asked);
      Assert.True(DbNodalForceCase.GetLoadCaseIndex("LIVE-") >= 0);
      Assert.True(DbNodalForceCase.GetLoadCaseIndex("BAD-") >= 0);
      Assert.True(DbNodalForceCase.List.ContainsKey("DEAD"));
      Assert.True(DbNodalForceCase.GetLoadCaseIndex("EMPTY-") < 0);
      main.Dispose();
    }

    /// <summary>
    /// Data > Soil on the Frame example with the profile PILE of the generalized model (whose dialog has
    /// Generate): mudline 20 ft, sand layers { depth ft, phi deg } of 0.06 kcf, and its pile element at
    /// the Frame's node 1 (elevation 0: 20 ft down), 2 ft across; edits the profile, Generates (and
    /// confirms it) and gives the p-y curve made for the node.
    /// </summary>
    static Double3D[] SoilGenerate(FrmCapView main, params double[][] layers)
    {
      DfSoilData profile = new DfSoilData("PILE") { MudLine = 20, ModelType = (char)SoilData.GENERALIZED_MODEL };
      foreach (double[] layer in layers)
        profile.Props.Add(new DfSoilProperties { Depth = layer[0], Angle = layer[1], Density = 0.06, Type = SoilProperties.SAND_TYPE });
      DbScreen.SoilProfiles.SoilProfiles["PILE"] = profile;
      new DbPileElem().Add(new DrPileElem { Name = "PILE-1", NodeJPile = "1", PileDiamLateral = 2, PileDiamAxial = 2 });
      bool edited = false, generated = false;
      Exception failed = null;
      using (Timer boxes = new Timer { Interval = 200 })
      {
        // Edit the profile, Generate (and confirm it), then close the dialogs and other boxes
        boxes.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray())
          {
            if (f is FrmSoilProfiles && !edited)
            {
              edited = true;
              f.BeginInvoke((Action)(() => MenuTestUtil.Field<Button>(f, "btnEdit").PerformClick()));
            }
            else if (f is FrmDataSoilControl && !generated)
            {
              generated = true;
              f.BeginInvoke((Action)(() =>
              {
                try { MenuTestUtil.Field<Button>(f, "btnGenerate").PerformClick(); }
                catch (Exception fault) { failed = fault; }
                f.Close();
              }));
            }
            else if (Text(f).StartsWith("Do you really want to generate"))
              f.Controls.OfType<Button>().First(b => b.Text.Contains("Yes")).PerformClick();
            else if (generated && !(f is FrmDataSoilControl)) f.Close();
          }
        };
        boxes.Start();
        MenuTestUtil.Call(main, "mniDataSoil_Click", null, EventArgs.Empty);
      }
      Assert.Null(failed);
      return ((DrSoilPyMat)DbSoilPyMat.List["Soil-1N"]).py;
    }

    [Fact]
    public void SoilGenerateMakesTheCurvesOfAPileNodeAtTheFirstLayersDepth()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      // sand layers 20 and 40 ft down (phi 30 and 34 deg): the node is at the first layer's depth
      Double3D[] py = SoilGenerate(main, new[] { 20, 30.0 }, new[] { 40, 34.0 });
      // the first layer's p-y curve at its depth Z 20: phi 30 gives C1 1.92, C2 2.65 and
      // k = 33 * 1.728; pu/depth = (1.92 * 20 + 2.65 * 2) * 0.06 = 2.622 (below the deep 28.6 * 2
      // * 0.06), A = 0.9 (3 - 0.8 * 20 / 2 is less); the last y: 3 * 0.9 * 2.622 / 57.024
      Assert.Equal(0.1241477, py[8].X, 6);
      Assert.True(py[8].Y > 0);
      main.Dispose();
    }

    [Fact]
    public void SoilGenerateWithOneLayerMakesTheCurveOfTheNodesDepth()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      // one sand layer at the mudline (phi 30): the node 20 ft below it gets the curve of Z 20, as
      // above: the last y 0.1241477 ft, and p = 0.9 * 2.622 * 20 * tanh 3 = 46.963 kip/ft times the
      // node's tributary length 7.5 ft
      Double3D[] py = SoilGenerate(main, new[] { 0, 30.0 });
      Assert.Equal(0.1241477, py[8].X, 6);
      Assert.Equal(352.22, py[8].Y, 2);
      main.Dispose();
    }

    [Fact]
    public void DampingComputesFromBothPeriodsAfterTheFourthControlTypeWasTried()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      // the load case's 5 % at the periods 2 s (fundamental) and 0.2 s (highest mode)
      DfEditMacro macro = new DfEditMacro();
      macro.Read(LoadCaseUtil.GetLoadCaseFullName());
      macro.DampingRatioInPercent = 5;
      macro.DampingRatioLongPeriod = 2;
      macro.DampingRatioShortPeriod = 0.2;
      macro.Write();
      MenuTestUtil.Call(main, "mniDamping_Click", null, EventArgs.Empty);
      FrmParametersDamping damping = Application.OpenForms.OfType<FrmParametersDamping>().Single();
      ComboBox type = MenuTestUtil.Field<ComboBox>(damping, "cmbControlType");
      type.SelectedIndex = 3;
      type.SelectedIndex = 0;
      string shown = ResultMenuTests.ClosingBoxes(() => MenuTestUtil.Field<Button>(damping, "btnCompute").PerformClick());
      Assert.Equal("", shown);
      // w1 = pi, w2 = 10 pi: b = 2 0.05 / (11 pi), a = 2 w1 (0.05 - b w1 / 2) = 2 pi 0.05 10 / 11
      Assert.Equal(0.1 / (11 * Math.PI), double.Parse(MenuTestUtil.Field<TextBox>(damping, "txtStiffnessDamping").Text), 6);
      Assert.Equal(Math.PI / 11 * 10 * 0.1, double.Parse(MenuTestUtil.Field<TextBox>(damping, "txtMassDamping").Text), 5);
      damping.Dispose();
      main.Dispose();
    }

    [Fact]
    public void CurrentSpeedTypedAsPressureIsStoredWithTheProjectsWaterDensity()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      // fresh water, not the sea water the unit assumes until told
      GS.ProjProp.Put(CapPropList.WATER_WEIGHT_DENSITY, 0.0624);
      GS.ProjProp.Put(CapPropList.GRAVITY, 32.2);
      FrmEditCurrentVector form = new FrmEditCurrentVector(new CurrentProfile(), new[] { "Depth", "X", "Y", "Z", "Speed" });
      MenuTestUtil.Field<UnitSystemCurrentSpeed>(form, "SpeedUnit").Current = 6;
      // a row of depth 0, direction x and 500 psf
      DoubleArray row = new DoubleArray(new double[] { 0, 1, 0, 0, 500 }, 5);
      MenuTestUtil.Call<FrmEditCurrent>(form, "ToDBUnit", row);
      // 0.5 ksf = rho v^2 / 2 with rho = 0.0624 / 32.2
      Assert.Equal(Math.Sqrt(2 * 0.5 / (0.0624 / 32.2)), row.Get(0, 4), 9);
      form.Dispose();
      main.Dispose();
    }
  }
}
