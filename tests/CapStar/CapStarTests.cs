using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Input;
using com.solvetix.CapStar.Main;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class CapStarTests
  {
    static string ExampleText()
    {
      // the example input kept beside the program, found from the test output folder upward
      DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
      while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "CapStar", "examples")))
        dir = dir.Parent;
      return File.ReadAllText(Path.Combine(dir.FullName, "CapStar", "examples", "cantilever.inp"));
    }

    /// <summary>
    /// Runs the job with a WinForms timer that closes any message box the code shows.
    /// </summary>
    static int Run(string input)
    {
      using (Timer closer = new Timer { Interval = 200 })
      {
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); };
        closer.Start();
        return CapStarInput.RunCapStar(input);
      }
    }

    [Fact]
    public void CantileverTipDeflectionIsPL3Over3EI()
    {
      string dir = TestUtil.NewFolder();
      string input = Path.Combine(dir, "cantilever.inp");
      File.WriteAllText(input, ExampleText());

      Assert.Equal(-2, Run(input));

      string[] tip = TestUtil.NodalResponse(Path.Combine(dir, "CapStar.out"), "N2");
      double expected = -10.0 * Math.Pow(120.0, 3) / (3.0 * 29000.0 * 100.0);
      Assert.Equal(expected, double.Parse(tip[3]), 3);
      // rotation about Y at the tip: PL²/2EI, positive for a downward load
      Assert.Equal(10.0 * 120.0 * 120.0 / (2.0 * 29000.0 * 100.0), double.Parse(tip[5]), 4);
    }

    [Fact]
    public void InclinedCantileverWithoutKNodeBendsSquareToItsAxis()
    {
      // the cantilever as an elastic beam-column turned up in the XZ plane (3-4-5, length 150),
      // no K node, the tip load of 10 square to it: the tip moves PL³/3EI along (-0.8, 0, 0.6)
      string dir = TestUtil.NewFolder();
      string input = Path.Combine(dir, "inclined.inp");
      File.WriteAllText(input, ExampleText().Replace("N2 120 0 0 ", "N2 90 0 120 ").Replace("N2 0 0 -10", "N2 -8 0 6")
        .Replace("Beam 1 1 0 0", "Beam-Column 1 1 0 0")
        .Replace("B1 1 N1 N2 0 1 0 0 0 10 0 0 200 100 100 0 29000 0.3 0 0 0 0 -1 0 0",
          "C1 N1 N2 0 0 0 0 29000 0.3 10 200 100 100 0 0\n1E9 1E9 1E9 1E9 1E9 1E9 1E9 1E9"));

      Assert.Equal(-2, Run(input));

      string[] tip = TestUtil.NodalResponse(Path.Combine(dir, "CapStar.out"), "N2");
      double d = 10.0 * Math.Pow(150.0, 3) / (3.0 * 29000.0 * 100.0);
      Assert.Equal(-0.8 * d, double.Parse(tip[1]), 3);
      Assert.Equal(0.6 * d, double.Parse(tip[3]), 3);
    }

    [Fact]
    public void WindowViewsTheOutputAndStatusOfItsRun()
    {
      string dir = TestUtil.NewFolder();
      string input = Path.Combine(dir, "cantilever.inp");
      File.WriteAllText(input, ExampleText());
      // the window's recent files, kept where its Load would keep them
      GS.UserProp.Initialization(TestUtil.NewFolder(), "CapStarUser.cfg");
      string shown = "";
      using (global::CapStar.CapStar window = new global::CapStar.CapStar())
      using (Timer closer = new Timer { Interval = 200 })
      {
        closer.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
          {
            shown += f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) + "\n";
            f.Close();
          }
        };
        closer.Start();
        ((ComboBox)typeof(global::CapStar.CapStar).GetField("cmbInputFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).Text = input;
        // Run, View Output, View Status; the editor (NotePad.exe) is missing here, so a message
        // names the file it was asked to open
        foreach (string button in new[] { "btnRun_Click", "btnOutput_Click", "btnStatus_Click" })
          typeof(global::CapStar.CapStar).GetMethod(button, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty });
      }
      string[] asked = shown.Split('\n').Where(l => l.StartsWith("Cannot run>NotePad.exe ")).Select(l => l.Substring(23)).ToArray();
      Assert.Equal(new[] { Path.Combine(dir, "CapStar.out"), Path.Combine(dir, "CapStar.sts") }, asked.Select(Path.GetFullPath).ToArray());
      Assert.All(asked, f => Assert.True(File.Exists(f)));
    }

    [Theory]
    [InlineData("CapStar", 1)]               // first line must start with //CapStar
    [InlineData("Bem 1 1 0 0", 1)]           // unknown element group tag
    public void BadInputStopsBeforeAnalysis(string badLine, int code)
    {
      string dir = TestUtil.NewFolder();
      string input = Path.Combine(dir, "bad.inp");
      string text = ExampleText();
      text = badLine.StartsWith("Bem") ? text.Replace("Beam 1 1 0 0", badLine) : text.Replace("//CapStar", badLine);
      File.WriteAllText(input, text);

      Assert.Equal(code, Run(input));
      Assert.False(File.Exists(Path.Combine(dir, "CapStar.sts")));
    }

    [Fact]
    public void MissingInputIsReported()
    {
      string dir = TestUtil.NewFolder();
      Assert.Equal(-99, Run(Path.Combine(dir, "none.inp")));
      Assert.False(File.Exists(Path.Combine(dir, "CapStar.out")));
    }

    [Fact]
    public void SkylineSolverKeepsPrescribedValueAndMovesItsCoupling()
    {
      // K = [[2,-1],[-1,2]] in skyline form (diagonals at 0 and 2), equation 2 prescribed to 1
      double[] a = { 2, -1, 2 };
      int[] na = { 0, 2 };
      int[] list = { 0, 1 };
      com.solvetix.CapStar.Main.CsLoads.modbc(list, 2);
      double[] b = { 0, 1 };
      CsMath.optspd(a, b, na, list, 2, 0, 0, 3);
      Assert.Equal(0.5, b[0], 12);
      Assert.Equal(1.0, b[1], 12);
    }

    [Fact]
    public void StepControlAccumulatesTheLengthOfTheDisplacementIncrement()
    {
      // a later iteration under the displacement-norm rule adds |(3,4)| = 5 to the 1 so far;
      // 10 - 6 = 4 of the step remains
      int neq = CM0.NEQ;
      CM0.NEQ = 2;
      double[] dtot = new double[8], dacc = new double[8], dstep = new double[8];
      dtot[4] = 10; dacc[4] = 1;
      try { CsStatic.dstp(2, new[] { 3.0, 4.0 }, 1, new double[2], 2, dtot, dacc, dstep, new InpStatInc { knmi = 2 }); }
      finally { CM0.NEQ = neq; }
      Assert.Equal(6, dacc[4], 12);
      Assert.Equal(4, dstep[4], 12);
    }

    [Theory]
    [InlineData(0, 0.2, 0.5)]    // lateral P-Y spring with a gap (EGAP14): first breakpoint 0.1
    [InlineData(2, 0.4, 0.25)]   // axial T-Z spring (ENGP14): first breakpoint 0.1
    public void PsasEventCutsTheStepAtTheNextBreakpoint(int dof, double step, double fraction)
    {
      // one PSAS element along Z with two-point P-Y and T-Z curves, as ReadPsas builds it
      CsPsas.NPY = 2; CsPsas.NTZ = 2; CsPsas.KDEG = 0; CsPsas.KGAPA = 1; CsPsas.GAP = 0; CsPsas.NOSPR = 0;
      CsPsas.PU = 1; CsPsas.YC = 0.1; CsPsas.TUC = 1; CsPsas.TUT = 1; CsPsas.ZC = 0.1; CsPsas.DMPL = 1; CsPsas.DMPA = 1;
      FePsas.RL = 1; FePsas.EL = 1; FePsas.RA = 1;
      new[] { 1.0, 2.0 }.CopyTo(CsPsas.YV, 0); new[] { 1.0, 1.0 }.CopyTo(CsPsas.PV, 0); new[] { 1.0, 1.0 }.CopyTo(CsPsas.PD, 0);
      new[] { 1.0, 2.0 }.CopyTo(CsPsas.ZV, 0); new[] { 1.0, 1.0 }.CopyTo(CsPsas.TV, 0); new[] { 1.0, 1.0 }.CopyTo(CsPsas.TD, 0);
      FePsas psas = new FePsas(new FeGroup(9, 6, 48));
      FePsas.DCOS14(0, 0, 1, 0, psas.DCOS);
      psas.SRCH14(0, 1, 1, 1, 0);
      psas.QUAD = new[] { 1.0, 1.0, 1.0 };

      double[] q = new double[6];
      q[dof] = step;
      double efac = 1.0;
      int iev = 0;
      psas.Evnt(q, ref efac, ref iev);
      Assert.Equal(fraction, efac, 9);
    }

    // one PSAS element along Z with only a two-point T-Z curve (first breakpoint 0.1, force 1;
    // degraded force 0.5)
    static FePsas AxialPsas(double da, double da1)
    {
      CsPsas.NPY = 0; CsPsas.NTZ = 2; CsPsas.KDEG = 0; CsPsas.TUC = 1; CsPsas.TUT = 1; CsPsas.ZC = 0.1; CsPsas.DMPA = 1;
      FePsas.RA = 1; FePsas.DA = da; FePsas.ZSIG = 0.01; FePsas.ZSIGN = 0; FePsas.DA1 = da1; FePsas.ZSIG1 = 0.03; FePsas.SCAL = 1;
      new[] { 1.0, 2.0 }.CopyTo(CsPsas.ZV, 0); new[] { 1.0, 1.0 }.CopyTo(CsPsas.TV, 0); new[] { 0.5, 0.5 }.CopyTo(CsPsas.TD, 0);
      FePsas psas = new FePsas(new FeGroup(9, 6, 48));
      FePsas.DCOS14(0, 0, 1, 0, psas.DCOS);
      psas.SRCH14(0, 1, 1, 1, 0);
      psas.QUAD = new[] { 1.0, 1.0, 1.0 };
      return psas;
    }

    // loads the spring by the given axial increments; returns its force
    static double PushAxial(FePsas psas, params double[] steps)
    {
      foreach (double dz in steps)
        psas.Stat(new[] { 0, 0, dz, 0, 0, 0 }, new double[6], new double[6], 1);
      return psas.STOT[2];
    }

    [Fact]
    public void PsasCyclicDegradationStaysInTheCurve()
    {
      // a full cycle of 0.05 each way moves the curve halfway to the degraded one (stiffness 10 to
      // 7.5, force 0.375 at 0.05), once, though an iteration of the closing step is rolled back as
      // the solver does; the next 0.01 loads on it
      FePsas psas = AxialPsas(0.5, 0);
      PushAxial(psas, 0.05, -0.1);
      IElement saved = psas.DuplicateObject();
      PushAxial(psas, 0.1);
      psas.UpdateState(saved);
      Assert.Equal(0.375 + 7.5 * 0.01, PushAxial(psas, 0.1, 0.01), 9);
    }

    [Fact]
    public void PsasReloadingAfterTravelPastVsig1DegradesTheCurve()
    {
      // loaded 0.05 (past VSIG1 0.03), unloaded 0.01, reloaded 0.005: the curve degrades by DA1
      // on reloading (stiffness 7.5), from 0.04
      Assert.Equal(7.5 * 0.045, PushAxial(AxialPsas(0, 0.5), 0.05, -0.01, 0.005), 9);
    }

    [Fact]
    public void PsasCapacityIsTheLastPointOfTheAxialCurve()
    {
      // the T-Z curve's last point (force 1, TUTR 1) is written as the pair -1, 1
      string dir = TestUtil.NewFolder(), parent = CsUtil.ParentAnalysisFolder;
      SsWritePsasCapacity saved = FePsas.WriteSsPsasCap;
      SsWriteElementForces forces = new SsWriteElementForces(dir);
      CsUtil.ParentAnalysisFolder = dir; FePsas.WriteSsPsasCap = null;
      try { AxialPsas(0, 0).WMFss(forces); }
      finally { forces.Close(); FePsas.WriteSsPsasCap?.Close(); FePsas.WriteSsPsasCap = saved; CsUtil.ParentAnalysisFolder = parent; }
      using (BinaryReader r = new BinaryReader(File.OpenRead(Path.Combine(dir, "SSModel.psas"))))
        Assert.Equal(new[] { -1.0, 1.0 }, new[] { r.ReadDouble(), r.ReadDouble() });
    }

    [Fact]
    public void PsasGapSpringKeepsTheStiffnessChangeOfTheLateralSpringBeforeIt()
    {
      // one PSAS element along Z with two-point P-Y curves with a gap (first breakpoint 0.1): 0.2
      // along the first lateral axis passes the breakpoint and the second stays still: the stiffness
      // formed before is to be reformed
      CsPsas.NPY = 2; CsPsas.NTZ = 0; CsPsas.KDEG = 0; CsPsas.KGAPA = 1; CsPsas.GAP = 0; CsPsas.NOSPR = 0;
      CsPsas.PU = 1; CsPsas.YC = 0.1; CsPsas.DMPL = 1;
      FePsas.RL = 1; FePsas.EL = 1;
      new[] { 1.0, 2.0 }.CopyTo(CsPsas.YV, 0); new[] { 1.0, 1.0 }.CopyTo(CsPsas.PV, 0); new[] { 1.0, 1.0 }.CopyTo(CsPsas.PD, 0);
      FePsas psas = new FePsas(new FeGroup(9, 6, 48));
      FePsas.DCOS14(0, 0, 1, 0, psas.DCOS);
      psas.SRCH14(0, 1, 1, 1, 0);
      psas.QUAD = new[] { 1.0, 1.0, 1.0 };
      psas.Stif(0, 0, 0, new double[36], 1);

      psas.Stat(new[] { 0.2, 0, 0, 0, 0, 0 }, new double[6], new double[6], 1);
      Assert.Equal(1, psas.KST);
    }

    [Fact]
    public void WaveLoadRampScalesTheMomentsAndTheSecondNodeLoadsToo()
    {
      // a tube of diameter 1 from z -20 to -10, under water, in a current of 5 along X; a ramp
      // from 0 at time 0 to 1 at time 10 halves all its end loads at time 5
      CmWAVE.IWTY = 3; CmWAVE.IRDQ = 0; CmWAVE.IRUV = 0; CmWAVE.IADMAS = 0; CmRAMP.RTIME = 0;
      CmWAVE.CUWA = 0; CmWAVE.CUWB = -100; CmGRID.CUTLEV = -100; CmWAVE.NCPTS1 = 2;
      CmWAVE.CLEV = new ArrayList { 0.0, 100.0 };
      CmWAVE.CVEL = new ArrayList { new Double3D(5, 0, 0), new Double3D(5, 0, 0) };
      CmRAMP.RAMPTM = new[] { 0.0, 10.0 }; CmRAMP.RAMPSF = new[] { 0.0, 1.0 };
      Func<int, double[]> load = ramp =>
      {
        CmRAMP.NORAMP = ramp; CmRAMP.NTCURR = 0;
        double[] wfl = new double[12];
        CsElementUtil.wforce(wfl, 5, 2, new CsWaveForceCoeff { CD = 1, CM = 2 }, 1, new double[,] { { 0, 0 }, { 0, 0 }, { -20, -10 } },
          10, new double[12], new double[12], new double[12], 12, 1, new double[,] { { 0, 0, 1 }, { 1, 0, 0 }, { 0, 1, 0 } });
        return wfl;
      };
      double[] full = load(0);
      double[] ramped = load(2);
      CmRAMP.NORAMP = 0;

      Assert.NotEqual(0, full[11]);
      for (int i = 0; i < 12; i++)
        Assert.Equal(0.5 * full[i], ramped[i], 12);
    }

    [Fact]
    public void SlavedNodeDofsMapToTheirOwnNode()
    {
      // Initialization numbers a slaved node's six DOFs past NEQ: with NEQ 10, 11..16
      CsNodeSlaved slaved = new CsNodeSlaved("S", new Double3D(1, 0, 0));
      ArrayList saved = CM0.SlavedListMS;
      CM0.SlavedListMS = new ArrayList { slaved };
      try
      {
        bool any = false;
        ArrayList nodes = CM0.GetSlavedNodes(new[] { 1, 11, 12, 13, 14, 15, 16 }, 7, 10, ref any);
        Assert.True(any);
        Assert.Null(nodes[0]);
        Assert.All(nodes.Cast<object>().Skip(1), n => Assert.Same(slaved, n));
      }
      finally
      {
        CM0.SlavedListMS = saved;
      }
    }
  }
}
