using System.Collections;
using System.IO;
using com.solvetix.CapView.Results;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class MemberStrengthTests
  {
    // Writes fileName of load case "lc" in a new project folder, where the results readers look.
    static void WriteLoadCaseFile(string fileName, string text)
    {
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, TestUtil.NewFolder());
      GS.ProjProp.Put(CapPropList.LOAD_CASE_NAME, "lc");
      string path = LoadCaseUtil.GetFullName(fileName);
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      File.WriteAllText(path, text);
    }

    // One end block: yield line (My, Mz, Mx, f1, f1c) and ultimate line (My, Mz, Mx, f2).
    const string End = "118.66 344.51 107.56 15.7 3.7\n130.0 230.19 0.0 36.35\n";

    [Fact]
    public void ReadsTheMatchingBeamColumnAndItsGageStresses()
    {
      // A type 4 record with the same numbers comes first and is skipped; type 13 carries a third line per end.
      WriteLoadCaseFile("SSModel.bcd", "4 2 7\n2\n" + End + End + "13 2 7\n1\n"
        + End + "140.0 250.0 10.0 40.0\n" + End + "140.0 250.0 10.0 40.0\n");
      MemberStrength ms = new MemberStrength();
      Assert.Equal(1, ms.GetMember(2, 7));
      Assert.Equal(9.7, ms.YieldTensileIEnd(true), 6);
      Assert.Equal(6.0, ms.F0TensileIEnd(true), 6);
      Assert.Equal(24.35, ms.FLow2(0), 6);
      // Level two: the ultimate values come from the third line, 40 - 0.5*(15.7 - 3.7) = 34.
      Assert.Equal(34.0, ms.UltimateTensileIEnd(false), 6);
      Assert.Equal(250.0, ms.GetUltimateMoments(true).Z, 6);
      Assert.Equal(0, ms.GetMember(2, 8));
    }

    [Fact]
    public void StraightLineElementMomentsScaleByHalfTheLength()
    {
      WriteLoadCaseFile("SSModel.bcd", "14 1 1\n3\n" + End + End);
      MemberStrength ms = new MemberStrength();
      ms.MemberLength = 4.0;
      Assert.Equal(1, ms.GetMember(1, 1));
      Assert.Equal(237.32, ms.GetYieldMoments(true).Y, 6);
      Assert.Equal(107.56, ms.GetYieldMoments(true).X, 6);
    }

    [Fact]
    public void SurfaceShapesAndInteractionPoints()
    {
      WriteLoadCaseFile("SSModel.bcd", "12 1 1\n2\n" + End + End);
      MemberStrength ms = new MemberStrength();
      Assert.Equal(1, ms.GetMember(1, 1));
      Assert.Equal(0.36, ms.Moment(0.8), 6);
      ms.surface = 1;
      Assert.Equal(0.6, ms.Moment(0.8), 6);
      ms.surface = 3;
      Assert.Equal(0.2, ms.Moment(-0.8), 6);
      ms.surface = 2;
      ArrayList ratios = ms.GetInteractionSurfacesData(1, false, true);
      ArrayList values = ms.GetInteractionSurfacesData(1, false, false);
      Assert.Equal(82, ratios.Count);
      // The first ultimate point is at full tension, and the absolute form scales it by the ultimate tension.
      Double2D top = (Double2D)ratios[41];
      Assert.Equal((36.35 - 6.0) / 30.35, top.X, 6);
      Assert.Equal(top.X * ms.UltimateTensile(1), ((Double2D)values[41]).X, 6);
    }

    [Fact]
    public void InteractionSurfacesTakeRootsOfTheStoredSquares()
    {
      // The first line is a header; components are stored C1I, C2I, C1J, C2J, five values each.
      WriteLoadCaseFile("SSModel.bcd1", "header\n4 3 5 1\n4 9 16 25 0.5 1 1 1 1 0 4 4 4 4 0 9 9 9 9 0\n");
      BcInteractionSurfaces bc = new BcInteractionSurfaces();
      Assert.True(bc.Read(3, 5));
      Assert.Equal(2.0, bc.C1I.MomentY, 6);
      Assert.Equal(5.0, bc.C1I.AxialForce, 6);
      Assert.Equal(0.5, bc.C1I.AF0, 6);
      Assert.Equal(1.0, bc.C2I.Torsion, 6);
      Assert.Equal(2.0, bc.C1J.MomentZ, 6);
      Assert.Equal(3.0, bc.C2J.MomentY, 6);
      Assert.False(bc.Read(3, 6));
    }
  }
}
