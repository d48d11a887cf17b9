using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.SeaStar;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The Model menu's changes of the selected members on the Frame example.
  /// </summary>
  public class ModelMenuTests
  {
    /// <summary>
    /// Runs the job, the user agreeing (Yes, OK or Open) to each box it opens once fill has filled
    /// it in; a box with none of those is closed.
    /// </summary>
    static void Agreeing(Action job, Action<Form> fill)
    {
      using (Timer dialogs = new Timer { Interval = 200 })
      {
        dialogs.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
          {
            fill(f);
            Button agree = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Contains("Yes") || b.Text == "OK" || b.Text.Contains("Open"));
            if (agree != null) agree.PerformClick();
            else f.Close();
          }
        };
        dialogs.Start();
        job();
      }
    }
    [Fact]
    public void SectionReductionMenuTakesTheAmountLostOffTheAngleAndKeepsItsRowWhole()
    {
      // the brace BR-1 as an L4X4X1/2 (ft) of the project's table with its area 3.75 in2, selected
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      DrSecAISC angle = new DrSecAISC();
      angle.Name = angle.Description = "L4X4X1/2";
      angle.SecType = 3;
      angle.D = angle.Bf = 4 / 12.0;
      angle.Tw = angle.Tf = 0.5 / 12;
      angle.Fy = 7200;
      angle.Ax = 3.75 / 144;
      DbScreen.AiscProject.Add(angle);
      DrGenericMember brace = (DrGenericMember)DbGenericMember.List["BR-1"];
      brace.SecName = "L4X4X1/2";
      brace.QuerySelected = true;
      // the user agrees twice, then gives a thickness loss of 0.01 ft
      Agreeing(() => MenuTestUtil.Call(main, "mniSecReduction_Click", null, EventArgs.Empty), f =>
      {
        if (!(f is FrmGetEdgeAndThicknessLoss)) return;
        MenuTestUtil.Field<ComboBox>(f, "cmbType").SelectedItem = "Amount Lost (Database Units)";
        MenuTestUtil.Field<TextBox[]>(f, "txtLoss")[0].Text = "0.01";
      });
      double t = 0.5 / 12 - 0.01;
      Assert.Equal("L4X4X1/2_Red", brace.SecName);
      Assert.Equal(t, ((DrSecAISC)DbSecAISCProj.List["L4X4X1/2_Red"]).Tw, 12);
      // the table's area, t (2 b - t) of the legs, scaled with t
      Assert.Equal(t * (8 / 12.0 - t), brace.GetAxialArea(), 9);

      // saved and read back: its description stays on its row
      Assert.True(DbScreen.SaveProject(true) > 0);
      DrSecAISC read = (DrSecAISC)DbScreen.AiscProject.GetListDB()["L4X4X1/2_Red"];
      Assert.Equal(t, read.Tw, 9);
      Assert.Equal(7200, read.Fy);
      foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray()) f.Dispose();
      main.Dispose();
    }

    [Fact]
    public void SeaStarImportMenuStoresTheAxialAreasOfTheGeneralSections()
    {
      // the Frame written as the analysis run writes it, then imported into it as the file the
      // user picked last: its W12X35, HSS8X8X5/8 and W14X90 come in as general sections
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      string file = Path.Combine(LoadCaseUtil.GetLoadCaseFullName(), "SSModel.inp");
      Assert.True(new DB2SeaStar(file).Process(false, true));
      GS.UserProp.Put(CapPropList.IMPORT_SEASTAR_FILE, file);
      // the file dialog opens that file; the user agrees to the import
      Agreeing(() => MenuTestUtil.Call(main, "mniModelImportSeaStar_Click", null, EventArgs.Empty), f => { });
      Assert.True(DbScreen.SaveProject(true) > 0);
      string[] csv = File.ReadAllLines(Path.Combine(GS.GetString(CapPropList.PROJECT_LOCATION), "capDB", "SecGeneral.csv"));
      int column = Array.IndexOf(csv[0].Split(','), "AreaAxial");
      double[] areas = { 0.0715278, 0.113889, 0.184028 };
      Assert.Equal(areas, csv.Skip(1).Select(l => double.Parse(l.Split(',')[column])).OrderBy(a => a));
      Assert.Equal(areas, DbScreen.SecGen.GetListDB().GetValueList().Cast<SecGeneral>().Select(g => g.AreaAxial).OrderBy(a => a));
      foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray()) f.Dispose();
      main.Dispose();
    }
  }
}
