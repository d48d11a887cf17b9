using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.solvetix.CapStar.Input;
using com.solvetix.CapView.CapStar;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.SeaStar;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class ExportTests
  {
    /// <summary>
    /// A 120 long cantilever (E 29000, I 100) fixed at N1, loaded by the pattern TIP: 10 down at
    /// N2, with a static macro applying TIP once. Returns the load case folder.
    /// </summary>
    static string NewCantileverProject(int elementType)
    {
      // A new project opened as the main window does (the drawing and user AISC table first).
      string project = TestUtil.NewFolder();
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, project);
      Db.DbOption = 1;
      DbScreen.AiscUser = new DbSecAISC(null, TestUtil.NewFolder());
      DbScreen.MainPic = new PictureBox();
      DbScreen.MainPic.Image = new System.Drawing.Bitmap(200, 100);
      DbScreen.OpenProject();
      DbScreen.NewDxDraw1(project, new Form());
      // A project without cap.mdb, as opening one finds it.
      Db.CapMdbActive = false;
      DbNode.List.Clear();
      DbGenericMember.List.Clear();
      DbGenericMaterial.List.Clear();
      DbGroup.List.Clear();
      DbNodalForceCase.List.Clear();
      DbNodalForce.List.Clear();

      DrNode n1 = new DrNode();
      n1.Name = "N1";
      n1.PointT = new Double3D(0, 0, 0);
      n1.DofT.SetAllTo(true);
      n1.DofR.SetAllTo(true);
      DrNode n2 = new DrNode();
      n2.Name = "N2";
      n2.PointT = new Double3D(120, 0, 0);
      new DbNode().Add(n1);
      new DbNode().Add(n2);

      DrGenericMaterial steel = new DrGenericMaterial();
      steel.Name = "Steel";
      steel.YoungsModulus = 29000;
      steel.PoissonsRatio = 0.3;
      new DbGenericMaterial().Add(steel);

      DrGroup group = new DrGroup();
      group.Name = "B-";
      group.ElementType = elementType;
      new DbGroup().Add(group);

      DrGenericMember beam = new DrGenericMember();
      beam.Name = "B-1";
      beam.NodeI = "N1";
      beam.NodeJ = "N2";
      beam.MaterialName = "Steel";
      DrSecGeneral section = new DrSecGeneral();
      section.Name = "G1";
      section.AreaAxial = 10;
      section.TorsionOfInertia = 200;
      section.MomentOfInertia22 = 100;
      section.MomentOfInertia33 = 100;
      DbScreen.SecGen.Add(section);
      beam.SecType = 2;
      beam.SecName = "G1";
      new DbGenericMember().Add(beam);

      DrNodalForceCase tip = new DrNodalForceCase();
      tip.Name = "TIP-";
      new DbNodalForceCase().Add(tip);
      DrNodalForce load = new DrNodalForce("TIP-1");
      load.Node = "N2";
      load.Force = new Double3D(0, 0, -10);
      new DbNodalForce().Add(load);

      string loadCase = Path.Combine(project, "base.lcd");
      Directory.CreateDirectory(loadCase);
      DfEditMacro em = new DfEditMacro();
      DfMacroStat stat = new DfMacroStat(MacroStatSegment.STANDARD, em);
      MacroStatSegment segment = (MacroStatSegment)stat.segments[0];
      segment.ndlFFcrcount = 1;
      segment.ndlFFcrStr = new[] { "TIP" };
      segment.ndlFFcr = new[] { 1.0 };
      segment.ndlFFcrCh = new[] { (char)1 };
      // print the responses at the end of the segment
      segment.kprin = (char)2;
      em.MacroList.Add(stat);
      em.MacroList.Add(new DfMacroNone());
      em.Write(loadCase);
      return loadCase;
    }

    /// <summary>
    /// Runs the job with a WinForms timer that closes any message box the code shows.
    /// </summary>
    static T Closing<T>(Func<T> job)
    {
      using (Timer closer = new Timer { Interval = 200 })
      {
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); };
        closer.Start();
        return job();
      }
    }

    [Fact]
    public void CantileverExportedToCapStarGivesPL3Over3EI()
    {
      string input = Path.Combine(NewCantileverProject(2), "CapStar.inp");

      Assert.True(Closing(() => new DBToCapStar(input).Process()));
      Assert.Equal(-2, Closing(() => CapStarInput.RunCapStar(input)));

      string[] lines = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(input), "CapStar.out"));
      int table = Array.FindLastIndex(lines, l => l.Contains("Nodal Responses"));
      string[] n2 = lines.Skip(table).First(l => l.Trim().StartsWith("N2 ")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
      Assert.Equal(-10.0 * Math.Pow(120.0, 3) / (3.0 * 29000.0 * 100.0), double.Parse(n2[3]), 3);
    }

    [Fact]
    public void SeaStarExportKeepsTheColumnsOfTheCards()
    {
      string input = Path.Combine(NewCantileverProject(2), "SSModel.inp");

      Assert.True(Closing(() => new DB2SeaStar(input).Process(false, false)));

      string[] lines = File.ReadAllLines(input);
      Assert.StartsWith(" STAR   P", lines[0]);
      // the group heading: element type 3 (linear beam) in columns 3-4, "(GROUP" from column 45
      string group = lines.First(l => l.Contains("(GROUP"));
      Assert.Equal(" 3", group.Substring(3, 2));
      Assert.Equal(45, group.IndexOf("(GROUP"));
      // the load pattern TIP: node 2, Fz in columns 25-34
      string force = lines.SkipWhile(l => l != "# F").Skip(3).First();
      Assert.Equal(2, int.Parse(force.Substring(0, 5)));
      Assert.Equal(-10, double.Parse(force.Substring(25, 10)));
    }

    [Fact]
    public void AGroupCapStarHasNoElementForStopsTheExport()
    {
      // a nonlinear truss group
      string input = Path.Combine(NewCantileverProject(0), "CapStar.inp");

      Assert.False(Closing(() => new DBToCapStar(input).Process()));
    }
  }
}
