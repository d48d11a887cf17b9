using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Report;
using com.solvetix.CapView.Results.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class ResultsFormsTests
  {
    // The nodal displacement dialog with its reading of a list of nodes open to the test.
    class NodalDisplacementReader : FrmNodalDisplacement
    {
      public NodalDisplacementReader() : base(null, false) { }
      public float[,] Read(string node, int comp, int startsn, int endsn)
      {
        string[] labels;
        return ReadCurves(new string[] { node }, comp, startsn, endsn, out labels);
      }
    }

    // Drops what the readers keep of the load case read last. The solver library closed last in
    // Initialize is not on this machine; the kept data are dropped before that call.
    static void ResetReaders()
    {
      try { ToSeaStar.Initialize(); } catch (DllNotFoundException) { }
    }

    [Fact]
    public void NodalDisplacementsAreReadFromTheSeaStarFilesInDisplayUnits()
    {
      // Load case "lc" of one node (equations 1 to 6) with 3 result steps; step s moves X by
      // 0.1 s ft and turns about Z by 0.01 s rad; shown in kip-inch units.
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, TestUtil.NewFolder());
      GS.ProjProp.Put(CapPropList.LOAD_CASE_NAME, "lc");
      GS.ProjProp.Put(CapPropList.UNIT_SYSTEM, UnitSystem.Names[2]);
      string lc = LoadCaseUtil.GetLoadCaseFullName();
      Directory.CreateDirectory(lc);
      File.WriteAllText(LoadCaseUtil.GetFullName("SSModel.sno"), "2\n");
      using (BinaryWriter w = new BinaryWriter(File.Create(LoadCaseUtil.GetFullName("SSModel.nct"))))
      {
        w.Write(1); w.Write(6);
        for (int eq = 1; eq <= 6; eq++) w.Write(eq);
      }
      using (BinaryWriter w = new BinaryWriter(File.Create(LoadCaseUtil.GetFullName("SSModel.nds"))))
      {
        for (int s = 0; s <= 2; s++)
        {
          w.Write(0.5 * s);
          double[] d = { 0.1 * s, 0, 0, 0, 0, 0.01 * s, 0 };
          foreach (double v in d) w.Write(v);
        }
      }
      ResetReaders();
      Db.DbOption = 1;
      DbNode.List.Clear();
      DrNode node = new DrNode();
      node.Name = "1";
      Assert.True(DbScreen.Node.Add(node));
      DbNode.GetNode("1").ObjectNumber = 1;

      NodalDisplacementReader reader = new NodalDisplacementReader();
      float[,] x = reader.Read("1", 0, 1, 2);
      float[,] rz = reader.Read("1", 5, 0, 2);
      ResetReaders();

      Assert.Equal(1.2, x[0, 0], 4);
      Assert.Equal(2.4, x[1, 0], 4);
      Assert.Equal(0.02, rz[2, 0], 5);
    }

    [Fact]
    public void AStepBaseAccelerationMovesAnUndampedOscillatorTwiceAsFarAsAStaticOne()
    {
      // 10 s of a constant 1.0 acceleration in steps of 0.005 s; the static displacement of the
      // 1 s oscillator is 1/omega^2; with damping zeta the first peak is 1 + exp(-pi zeta /
      // sqrt(1 - zeta^2)) times it.
      int n = 2001;
      double[] time = new double[n], acc = new double[n];
      for (int i = 0; i < n; i++) { time[i] = 0.005 * i; acc[i] = 1.0; }
      double w = 2 * Math.PI;
      double undamped = FrmNodalAccRSP.GetMaximumDisplacement(time, acc, 1.0, 0);
      Assert.Equal(2.0, undamped * w * w, 2);
      double damped = FrmNodalAccRSP.GetMaximumDisplacement(time, acc, 1.0, 0.05) * w * w;
      Assert.InRange(damped, 1.85, 1.86);
    }

    // The pushover dialog with its reading of a wave load file open to the test.
    class PushoverReader : FrmCreatePushoverLoad
    {
      public void Read(string file, string pattern) { ProcessFile(file, pattern); }
    }

    [Fact]
    public void PushoverLoadTakesTheLoadColumnNotThePressure()
    {
      // Node 1, DOF 1 (X) with load 2.5 and pressure 9.0; the summary box is closed.
      TestProject.Open();
      string file = Path.Combine(TestUtil.NewFolder(), "SSModel.load");
      File.WriteAllText(file, "    1    1       2.5       9.0    1\n");
      using (Timer closer = new Timer { Interval = 200 })
      {
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "System.Windows.Forms").ToArray()) f.Close(); };
        closer.Start();
        new PushoverReader().Read(file, "PUSH");
      }
      Assert.Equal(2.5, ((DrNodalForce)DbNodalForce.List["PUSH-1"]).Force.X, 9);
    }

    [Fact]
    public void FatigueDamageIsTheLargestOfAMemberEndAddedUpOverTheLoadCases()
    {
      // Elements 7 and 9 are no members of the model, so their ids name them.
      DbGenericMember.List.Clear();
      string folder = TestUtil.NewFolder();
      string f1 = Path.Combine(folder, "a.fat"), f2 = Path.Combine(folder, "b.fat");
      File.WriteAllText(f1, "//Elem End SN Theta\n//\n    7  1  1   0.000  1.0e-03  4.0e-03  2.0e-03\n"
        + "    7  1  2  90.000  3.0e-03  1.0e-03  0.0e+00\n    9  2  1   0.000  5.0e-04  0.0e+00  0.0e+00\n");
      File.WriteAllText(f2, "    7  1  1   0.000  1.0e-03  0.0e+00  0.0e+00\n");
      SortedList damages = new SortedList();

      Assert.True(FrmFatiguePlot.AddDamages(f1, damages));
      Assert.True(FrmFatiguePlot.AddDamages(f2, damages));
      Assert.False(FrmFatiguePlot.AddDamages(Path.Combine(folder, "none.fat"), damages));

      Assert.Equal(2, damages.Count);
      Assert.Equal(0.005, (double)damages["7-1"], 9);
      Assert.Equal(0.0005, (double)damages["9-2"], 9);
    }

    [Fact]
    public void PlateStressReportShowsEachTransverseShearUnderItsOwnHeading()
    {
      // Plate P-1 (group P-, element type 14) whose post file holds 1..12 at step 1: the 13
      // shear is the 7th value, the 23 shear the 8th.
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, TestUtil.NewFolder());
      GS.ProjProp.Put(CapPropList.LOAD_CASE_NAME, "lc");
      Directory.CreateDirectory(LoadCaseUtil.GetLoadCaseFullName());
      File.WriteAllText(LoadCaseUtil.GetFullName("SSModel.phd"), "1 1\n14 1 1\n");
      File.WriteAllText(LoadCaseUtil.GetFullName("SSModel.p00"), "14 0 4 12 4\n");
      using (BinaryWriter w = new BinaryWriter(File.Create(LoadCaseUtil.GetFullName("SSModel.p14"))))
        for (int i = 0; i < 24; i++) w.Write(i < 12 ? 0f : i - 11f);
      DbGroup.List.Clear();
      DrGroup g = new DrGroup();
      g.Name = "P-";
      g.ElementType = 14;
      g.SequenceNumber = 1;
      DbGroup.List.Add(g.Name, g);
      DrQuadElem plate = new DrQuadElem();
      plate.Name = "P-1";
      plate.ObjectNumber = 1;

      RptPlateStresses report = new RptPlateStresses(1);
      report.quads = new object[] { plate };
      report.SetHeaders();
      report.SetData();
      ResetReaders();

      double f = report.Unit.GetStressMultiplier();
      int c23 = Array.IndexOf(report.Headers, "Sig23B"), c31 = Array.IndexOf(report.Headers, "Sig31B");
      // the plate's row, then the Max row
      for (int r = 0; r < 2; r++)
      {
        Assert.Equal(RptBase.ToDisplayString(8 * f), report.Data[r, c23]);
        Assert.Equal(RptBase.ToDisplayString(7 * f), report.Data[r, c31]);
      }
    }
  }
}
