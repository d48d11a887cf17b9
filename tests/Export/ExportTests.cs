using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.solvetix.CapStar.Input;
using com.solvetix.CapView.CapStar;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.MyStran;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.SeaStar;
using com.solvetix.CapView.ToMyStran;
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
      string project = TestProject.Open();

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
      TestUtil.WriteStaticStep(loadCase, "TIP");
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

      string[] n2 = TestUtil.NodalResponse(Path.Combine(Path.GetDirectoryName(input), "CapStar.out"), "N2");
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

      // the member's number in the input is kept with the load case and set again on a reopen
      DrGenericMember beam = (DrGenericMember)DbGenericMember.List["B-1"];
      int number = beam.ObjectNumber;
      beam.ObjectNumber = 99;
      Assert.Equal(1, new DfMemberObjectNumber(Path.GetDirectoryName(input)).ReadFromCurrentLoadCaseAndSetObjectNumbers());
      Assert.Equal(number, beam.ObjectNumber);
    }

    [Fact]
    public void SeaStarExportKeepsTheFactorOfAPatternWhoseWindFileIsShort()
    {
      string input = Path.Combine(NewCantileverProject(2), "SSModel.inp");
      // the pattern's wind force file ends before its 25th line, which holds the factor
      File.WriteAllLines(Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(input)), "TIP-.wfor"), new[] { "title" });

      Assert.True(Closing(() => new DB2SeaStar(input).Process(false, false)));
      // the static step's pattern factor line: TIP applied once
      Assert.Contains(" 1.0000000 ", File.ReadAllLines(input));
    }

    [Fact]
    public void SeaStarExportsOfOneTowerMacroScaleThePatternByItsWindFileOnce()
    {
      string loadCase = NewCantileverProject(2);
      // the factor 2 on the 25th line of the pattern's wind force file, from column 50
      File.WriteAllLines(Path.Combine(Path.GetDirectoryName(loadCase), "TIP-.wfor"),
        Enumerable.Repeat("x", 24).Concat(new[] { "".PadRight(50) + "     2.0" }));
      string input = Path.Combine(loadCase, "SSModel.inp");
      DfEditMacro em = new DfEditMacro(loadCase);

      // a lattice tower run writes the deck again from the same macro for each rerun and direction
      for (int run = 0; run < 2; run++)
        Assert.True(Closing(() => new DB2SeaStar(input, em, null, null).Process(false, false)));
      Assert.Contains(" 2.0000000 ", File.ReadAllLines(input));
    }

    [Fact]
    public void MyStranExportWritesTheBulkDataCards()
    {
      string input = Path.Combine(NewCantileverProject(2), "MyStran.bdf");
      // the tip end of the beam offset 5 down
      ((DrGenericMember)DbGenericMember.List["B-1"]).CanJ.Eccentricity = new Double3D(0, 0, -5);

      Assert.True(Closing(() => new DB2MyStran(input).Process()));

      // fixed 8-column fields: grids from 10001, elements from 20001, PIDs from 1001, MIDs from 2001
      string[] lines = File.ReadAllLines(input);
      Assert.Contains("  LOAD = 1992", lines);
      // ID CP X Y Z CD PS: N1 holds all six DOFs
      Assert.Contains("GRID       10001              0.      0.      0.        123456", lines);
      Assert.Contains("GRID       10002            120.      0.      0.        ", lines);
      // EID PID GA GB and the local 2 axis; then blank PA PB and the offsets W1A..W3B
      int cbar = Array.IndexOf(lines, "CBAR       20001    1001   10001   10002      0.      1.      0.");
      Assert.Equal("                              0.      0.      0.      0.      0.     -5.", lines[cbar + 1]);
      // PID MID A I1 I2 J
      Assert.Contains("PBAR        1001    2001     10.    100.    100.    200.      0. ", lines);
      // MID E G=E/2(1+NU) NU
      Assert.StartsWith("MAT1        2001  29000.11153.84     0.3", lines.Single(l => l.StartsWith("MAT1")));
      // SID G CID F N1 N2 N3
      Assert.Contains("FORCE       1992   10002              1.      0.      0.    -10.", lines);
      Assert.Equal("ENDDATA", lines.Last());
    }

    [Fact]
    public void MyStranExportKeepsThePointOfASevenDigitNegativeForce()
    {
      string input = Path.Combine(NewCantileverProject(2), "MyStran.bdf");
      ((DrNodalForce)DbNodalForce.List["TIP-1"]).Force = new Double3D(0, 0, -1234567);

      Assert.True(Closing(() => new DB2MyStran(input).Process()));
      // -1234567. does not fit 8 columns, so the field is written as a real in E form
      Assert.Contains("FORCE       1992   10002              1.      0.      0.-1.2E+06", File.ReadAllLines(input));
    }

    [Fact]
    public void MyStranExportWritesDecimalPointsInACommaDecimalLocale()
    {
      string input = Path.Combine(NewCantileverProject(2), "MyStran.bdf");
      System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
      try
      {
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        Assert.True(Closing(() => new DB2MyStran(input).Process()));
      }
      finally
      {
        System.Threading.Thread.CurrentThread.CurrentCulture = culture;
      }
      Assert.StartsWith("MAT1        2001  29000.11153.84     0.3", File.ReadAllLines(input).Single(l => l.StartsWith("MAT1")));
    }

    [Fact]
    public void MyStranExportSkipsATrussGroupAndFailsOnAMemberWithoutMaterial()
    {
      // a truss group is left out, and the deck is still written
      string input = Path.Combine(NewCantileverProject(0), "MyStran.bdf");
      Assert.True(Closing(() => new DB2MyStran(input).Process()));
      Assert.DoesNotContain(File.ReadAllLines(input), l => l.StartsWith("CBAR") || l.StartsWith("PBAR"));

      // a member whose material is not in the table: false, so the solver is not run
      input = Path.Combine(NewCantileverProject(2), "MyStran.bdf");
      ((DrGenericMember)DbGenericMember.List["B-1"]).MaterialName = "Concrete";
      Assert.False(Closing(() => new DB2MyStran(input).Process()));
      Assert.DoesNotContain("ENDDATA", File.ReadAllLines(input));
    }

    /// <summary>
    /// MyStran's displacement table as the reader finds it, in Fortran records (length, bytes,
    /// length): three heading records, the tape code, the table name OUGV1, its 146-word
    /// identification (static, displacements), the markers -4, 1, 0, the word count, and per
    /// grid 10 ID + 1, the point type and six displacements.
    /// </summary>
    static void WriteOp2(string file, int[] grids, float[][] disps)
    {
      using (BinaryWriter w = new BinaryWriter(File.Create(file)))
      {
        Action<byte[]> record = b => { w.Write(b.Length); w.Write(b); w.Write(b.Length); };
        Action<int> word = i => record(BitConverter.GetBytes(i));
        word(3); word(7); word(0);
        record(System.Text.Encoding.ASCII.GetBytes("NASTRAN FORT TAPE ID CODE - "));
        record(System.Text.Encoding.ASCII.GetBytes("OUGV1   "));
        byte[] ident = new byte[584];
        BitConverter.GetBytes(11).CopyTo(ident, 0);
        BitConverter.GetBytes(1).CopyTo(ident, 4);
        record(ident);
        word(-4); word(1); word(0); word(grids.Length * 8);
        MemoryStream data = new MemoryStream();
        BinaryWriter d = new BinaryWriter(data);
        for (int g = 0; g < grids.Length; g++)
        {
          d.Write(grids[g] * 10 + 1);
          d.Write(1);
          foreach (float f in disps[g]) d.Write(f);
        }
        record(data.ToArray());
      }
    }

    [Fact]
    public void Op2DisplacementsComeBackOnTheExportedNodes()
    {
      string loadCase = NewCantileverProject(2);
      Assert.True(Closing(() => new DB2MyStran(Path.Combine(loadCase, "MyStran.bdf")).Process()));
      GS.ProjProp.Put(CapPropList.LOAD_CASE_NAME, "base.lcd");
      WriteOp2(Path.Combine(loadCase, "MyStran.OP2"), new[] { 10001, 10002 },
        new[] { new float[6], new float[] { 0, 0, -0.1986f, 0, 0.0025f, 0 } });

      // as the main window's Convert DOF Displacements does
      Assert.True(Op2Reader.IsFileAvailable());
      Op2Reader op2 = new Op2Reader();
      SortedList disps = op2.ConvertToDisplacements(op2.OpenAndReadDisplacementRecord(true, 2), 2);
      SortedList nodes = DbScreen.Node.GetObjectNumberAndEntitySortedList();
      Assert.Equal("N2", ((DrNode)nodes[disps.GetKey(1)]).Name);
      Assert.Equal(-0.1986f, ((float[])disps.GetByIndex(1))[2]);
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
