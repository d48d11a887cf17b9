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
  /// Result menus on the Frame solved by CapStar through Analysis > SeaStar Run (100 kip down at
  /// node 6, 10 kip in +X at node 4): they read the post files CapStar leaves in the load case.
  /// </summary>
  public class SolvedFrameMenuTests
  {
    static FrmListViewer Table(string title) => Application.OpenForms.OfType<FrmListViewer>().Last(f => f.Title.Contains(title));

    static Button Button(Control c, string text) =>
      c.Controls.OfType<Button>().FirstOrDefault(b => b.Text == text) ?? c.Controls.Cast<Control>().Select(k => Button(k, text)).FirstOrDefault(b => b != null);

    [Fact]
    public void DeformationMenusGiveTheBraceItsElongation()
    {
      FrmCapView main = MenuTests.SolvedFrame();
      // BR-1 (HSS8X8X5/8, Ag 17.24 in^2, 300 in) carries 11.9787 kip: NL/EA = 0.007187 in
      double elongation = 11.9787 * 300 / (29000 * 4 * (8 - 0.581) * 0.581);
      DbScreen.LatestSelected.Clear();
      DbScreen.LatestSelected.Add(DbGenericMember.List["BR-1"]);
      ((Entity)DbGenericMember.List["BR-1"]).QuerySelected = true;

      // Single Object > Member Strain: one column per end component, load steps 0 and 1
      MenuTestUtil.Call(main, "mniSOMemberStrain_Click", null, EventArgs.Empty);
      Form strain = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Member Deformation Report"));
      Button(strain, "&Table").PerformClick();
      FrmListViewer table = Table("Member Deformation Report");
      int axial = Array.IndexOf(table.Headers, "BR-1_J Axial(in)");
      Assert.Equal(elongation, double.Parse(table.Data[1, axial]), 5);
      Assert.Equal(0, double.Parse(table.Data[1, Array.IndexOf(table.Headers, "BR-1_J Torsion(rad)")]), 9);

      // Results > Reports > Deformation and Forces: the deformation report of load step 1
      MenuTestUtil.Call(main, "mniRptDefForces_Click", null, EventArgs.Empty);
      Form report = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Member Deformation and Force Report"));
      Button(report, "&Report").PerformClick();
      table = Table("Member Deformation Report");
      int row = Enumerable.Range(0, table.Data.GetLength(0)).Single(i => table.Data[i, 0] == "BR" && table.Data[i, 1] == "1");
      Assert.Equal(-elongation, double.Parse(table.Data[row, Array.IndexOf(table.Headers, "I_Axial")]), 5);
      Assert.Equal(elongation, double.Parse(table.Data[row, Array.IndexOf(table.Headers, "J_Axial")]), 5);
      Assert.Equal(0, double.Parse(table.Data[row, Array.IndexOf(table.Headers, "I_Torsion")]), 9);
      main.Dispose();
    }
  }
}
