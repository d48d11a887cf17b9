using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Processing;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class ProcessingTests
  {
    /// <summary>
    /// A new project with the load case base.lcd, a steel material (0.49 kip/ft3) and the node
    /// N1, fixed, at (0, 0, -10); the tables the tests use are emptied.
    /// </summary>
    static void NewProject()
    {
      string project = TestProject.Open();
      GS.ProjProp.Put(CapPropList.LOAD_CASE_NAME, "base.lcd");
      Directory.CreateDirectory(Path.Combine(project, "base.lcd"));

      DrNode n1 = new DrNode();
      n1.Name = "N1";
      n1.PointT = new Double3D(0, 0, -10);
      n1.DofT.SetAllTo(true);
      n1.DofR.SetAllTo(true);
      new DbNode().Add(n1);
      DrGenericMaterial steel = new DrGenericMaterial();
      steel.Name = "Steel";
      steel.YoungsModulus = 29000;
      steel.YieldStress = 36;
      steel.WeightDensity = 0.49;
      new DbGenericMaterial().Add(steel);
    }

    static void AddNode(string name, double x)
    {
      DrNode n = new DrNode();
      n.Name = name;
      n.PointT = new Double3D(x, 0, -10);
      new DbNode().Add(n);
    }

    static DrGenericMember AddMember(string name, string i, string j)
    {
      DrGenericMember m = new DrGenericMember();
      m.Name = name;
      m.NodeI = i;
      m.NodeJ = j;
      m.MaterialName = "Steel";
      new DbGenericMember().Add(m);
      return m;
    }

    static void AddGroup(string name)
    {
      DrGroup group = new DrGroup();
      group.Name = name;
      group.ElementType = 2;
      new DbGroup().Add(group);
    }

    /// <summary>
    /// Runs the job with a WinForms timer that answers Yes to every modal window (the load
    /// summary and the save question).
    /// </summary>
    static void Answering(Action job)
    {
      using (Timer answer = new Timer { Interval = 200 })
      {
        answer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) f.DialogResult = DialogResult.Yes; };
        answer.Start();
        job();
      }
    }

    /// <summary>
    /// Opens the dialogue as the main window's menu does and presses Apply with its defaults.
    /// </summary>
    static void Apply(FrmApplyCancel frm)
    {
      frm.Show();
      Answering(() => frm.GetType().GetMethod("btnApply_Click", BindingFlags.Instance | BindingFlags.NonPublic)
        .Invoke(frm, new object[] { null, EventArgs.Empty }));
    }

    static Double6D NodalLoad(string name)
    {
      return ((DrNodalForce)DbNodalForce.List[name]).Load;
    }

    [Fact]
    public void GeneralDataCheckReportsAMemberOnAMissingNodeAndPassesACleanModel()
    {
      NewProject();
      AddNode("N2", 120);
      AddGroup("B-");
      DrSecGeneral section = new DrSecGeneral();
      section.Name = "G1";
      section.AreaAxial = 10;
      DbScreen.SecGen.Add(section);
      DrGenericMember beam = AddMember("B-1", "N1", "N2");
      beam.SecType = 2;
      beam.SecName = "G1";
      string log = Path.Combine(GS.GetString(CapPropList.PROJECT_LOCATION), "base.lcd", "SSModel.err");

      // as Data Check > General does
      Assert.Equal(0, new DataCheck().CheckAll());
      Assert.Contains("---- No data errors are found. ----", File.ReadAllLines(log));

      DrGenericMember loose = AddMember("B-2", "N2", "N3");
      loose.SecType = 2;
      loose.SecName = "G1";
      Assert.Equal(1, new DataCheck().CheckAll());
      Assert.Contains("Undefined node N3 found in generic member B-2!", File.ReadAllLines(log));
    }

    [Fact]
    public void GeneralDataCheckReportsASolidOnAMissingNode()
    {
      NewProject();
      for (int k = 2; k < 8; k++) AddNode("N" + k, k);
      AddGroup("S-");
      DrSolid3DElem solid = new DrSolid3DElem();
      solid.Name = "S-1";
      solid.Nodes = new[] { "N1", "N2", "N3", "N4", "N5", "N6", "N7", "N9" };
      DbScreen.Solid3DElem.Add(solid);

      Assert.True(new DataCheck().CheckAll() > 0);
      string[] log = File.ReadAllLines(Path.Combine(GS.GetString(CapPropList.PROJECT_LOCATION), "base.lcd", "SSModel.err"));
      Assert.Contains("Undefined node N9 found in quad/plate element S-1!", log);
    }

    [Fact]
    public void WeightAndBuoyancyOfASubmergedTubeBecomeNodalLoads()
    {
      // a 40 ft steel tube, OD 2 ft, wall 0.25 ft, level at 10 ft below the water surface; the
      // sea bed 200 ft down
      NewProject();
      DbScreen.LoadCaseWaterData = new DfWaterData();
      DbScreen.LoadCaseWaterData.MudLineZElev = -200;
      AddNode("N2", 40);
      AddGroup("T-");
      DrGenericMember tube = AddMember("T-1", "N1", "N2");
      tube.SecType = DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX;
      tube.Tube.OutsideDiameter = 2;
      tube.Tube.WallThickness = 0.25;
      tube.BuoyancyType = GenericMember.CAP_VARIABLE_BUOY_NOT_FLOODED;

      // Loads > Members Weight: all members, the material weight
      Apply(new FrmMemberWeightLoad());
      // weight 0.49 kip/ft3 * pi/4 (2^2 - 1.5^2) ft2 * 40 ft = 26.94 kip, half at each end, and
      // the clamped end moments w L^2 / 12 = 26.94 * 40 / 12 = 89.80 kip-ft about Y
      double weight = 0.49 * Math.PI / 4 * (4 - 1.5 * 1.5) * 40;
      Assert.Equal(-weight / 2, NodalLoad("SelfWeight-N1").Force.Z, 6);
      Assert.Equal(-weight / 2, NodalLoad("SelfWeight-N2").Force.Z, 6);
      Assert.Equal(weight * 40 / 12, NodalLoad("SelfWeight-N1").Moment.Y, 6);
      Assert.Equal(-weight * 40 / 12, NodalLoad("SelfWeight-N2").Moment.Y, 6);

      // Loads > Member Buoyancy on the selected tube: 0.064 kip/ft3 * pi/4 * 2^2 ft2 * 40 ft up
      tube.QuerySelected = true;
      Apply(new FrmMemberBuoyancyLoad());
      double buoyancy = 0.064 * Math.PI / 4 * 4 * 40;
      Assert.Equal(buoyancy / 2, NodalLoad("Buoyancy-N1").Force.Z, 6);
      Assert.Equal(buoyancy / 2, NodalLoad("Buoyancy-N2").Force.Z, 6);
    }

    [Fact]
    public void CurrentSpeedIsInterpolatedBetweenTheTwoRowsAroundTheDepth()
    {
      // speeds 1, 3 and 4 along X at depths 0, 10 and 20: 3.5 at depth 15
      CurrentProfile profile = new CurrentProfile(new double[] { 0, 1, 0, 0, 1, 10, 1, 0, 0, 3, 20, 1, 0, 0, 4 }, CurrentProfile.VECTOR);

      Assert.Equal(3.5, profile.GetVelocity(15).X, 9);
    }
  }
}
