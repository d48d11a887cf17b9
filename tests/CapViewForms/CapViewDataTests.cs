using System;
using System.IO;
using System.IO.Compression;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class CapViewDataTests
  {
    static string PartFolder()
    {
      // the files CapView ships beside the program, found from the test output folder upward
      DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
      while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "com.solvetix.CapView.Forms")))
        dir = dir.Parent;
      return Path.Combine(dir.FullName, "com.solvetix.CapView.Forms");
    }

    [Fact]
    public void AiscLibraryReadsWithPropertiesMatchingTheDimensions()
    {
      // The program library the main window loads (capDB beside the program), in feet.
      DbSecAISC lib = new DbSecAISC(null, Path.Combine(PartFolder(), "capDB"));
      DrSecAISC w = (DrSecAISC)lib.CashList["W14X90"];

      Assert.Equal(SecWF.SubType, w.SecType);
      Assert.Equal(26.5 / 144, w.Ax, 6);
      // The published strong-axis inertia agrees with the one the WF shape computes from the
      // depth, flanges and web, within the fillets left out.
      double computed = new SecWF(w).GetSecGen().MomentOfInertia22;
      Assert.InRange(w.I22 / computed, 0.97, 1.06);
      Assert.True(lib.CashList.ContainsKey("HSS8X8X5/8"));
    }

    [Fact]
    public void ExampleProjectOpensWithItsFrame()
    {
      // The example zip unpacks into its own folder, as UnzipExamples does, and opens as a
      // project with the CSV database.
      string dir = TestUtil.NewFolder();
      ZipFile.ExtractToDirectory(Path.Combine(PartFolder(), "Examples", "Frame.zip"), dir);
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, Path.Combine(dir, "Frame"));
      Db.DbOption = 2;
      DbNode.List.Clear();
      DbGenericMember.List.Clear();
      DbStatic.OpenProject();

      Assert.Equal(6, DbNode.List.Count);
      Assert.True(((DrNode)DbNode.List["1"]).DofT.IsAllTrue());
      DrGenericMember brace = (DrGenericMember)DbGenericMember.List["BR-1"];
      Assert.Equal("HSS8X8X5/8", brace.SecName);
      Assert.True(DbSecAISCProj.List.ContainsKey("HSS8X8X5/8"));
    }
  }
}
