using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The main window's own menu handlers, behind the licence check: the form is made and never
  /// shown, so its Load (and the check) does not run; what Load sets is set here.
  /// </summary>
  public class MenuTests
  {
    static FrmCapView NewMainWindowWithFrame()
    {
      DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
      while (!Directory.Exists(Path.Combine(dir.FullName, "013_comsolvetixCapViewForms"))) dir = dir.Parent;
      string folder = TestUtil.NewFolder();
      ZipFile.ExtractToDirectory(Path.Combine(dir.FullName, "013_comsolvetixCapViewForms", "Examples", "Frame.zip"), folder);
      GS.UserProp.Initialization(TestUtil.NewFolder(), "CapViewUser.cfg");
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, Path.Combine(folder, "Frame"));
      Db.DbOption = 2;
      DbNode.List.Clear();
      DbGenericMember.List.Clear();
      DbScreen.AiscUser = new DbSecAISC(null, TestUtil.NewFolder());
      DbScreen.MainPic = new PictureBox();
      DbScreen.MainPic.Image = new System.Drawing.Bitmap(200, 100);
      DbScreen.OpenProject();
      DbScreen.NewDxDraw1(Path.Combine(folder, "Frame"), new Form());
      CapPropList.DirectUpdateDB = false;
      FrmCapView main = new FrmCapView(null);
      typeof(FrmCapView).GetField("MainParent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, main);
      return main;
    }

    static object Call(FrmCapView main, string method, params object[] args)
    {
      return typeof(FrmCapView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, args);
    }

    [Fact]
    public void SaveAsCopiesTheFrameThenStopsAtTheLicenceGate()
    {
      FrmCapView main = NewMainWindowWithFrame();
      string target = TestUtil.NewFolder();
      using (Timer dialogs = new Timer { Interval = 200 })
      {
        // fills the Save As dialog (name Frame_Copy) and presses OK; closes any other box
        dialogs.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
          {
            if (f is FrmProjectSaveAs)
            {
              ((TextBox)typeof(FrmBuildNewProject).GetField("txtLocation", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Text = target;
              f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }
            else if (f != main) f.Close();
          }
        };
        dialogs.Start();
        // After the copy the handler closes (saves) the old project, which needs the licence
        // holder that only the check makes.
        TargetInvocationException stop = Assert.Throws<TargetInvocationException>(() => Call(main, "mniSaveAs_Click", null, EventArgs.Empty));
        Assert.Contains("LicHolderIsValid", stop.InnerException.StackTrace);
      }
      string copy = Path.Combine(target, "Frame_Copy");
      Assert.EndsWith("Frame_Copy", GS.GetString(CapPropList.PROJECT_LOCATION));
      string[] nodes = File.ReadAllLines(Path.Combine(copy, "capDB", "Node.csv")).Where(l => l.Trim().Length > 0).ToArray();
      Assert.Equal(6, nodes.Length - 1);
      Assert.True(File.Exists(Path.Combine(copy, "capDB", "GenericMember.csv")));
      main.Dispose();
    }

    static T Field<T>(object owner, string name)
    {
      return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    [Fact]
    public void AddNodeAndAddMemberMenusJoinTheNewNodeToTheFrame()
    {
      FrmCapView main = NewMainWindowWithFrame();
      string shown = "";
      using (Timer boxes = new Timer { Interval = 200 })
      {
        // message boxes (the library's own forms) are closed and their text kept
        boxes.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "System.Windows.Forms").ToArray())
          {
            string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            // the user agrees to make the new group
            if (text.StartsWith("The group, TOP-,")) f.Controls.OfType<Button>().First(b => b.Text.Contains("Yes")).PerformClick();
            else { shown += text + "\n"; f.Close(); }
          }
        };
        boxes.Start();
        Call(main, "mniAddNode_Click", null, EventArgs.Empty);
        FrmAddNode addNode = Field<FrmAddNode>(main, "frmAddNode1");
        DataGridView grid = addNode.Controls.OfType<DataGridView>().First();
        grid.Rows[1].Cells[1].Value = "7";
        grid.Rows[2].Cells[1].Value = "10";
        grid.Rows[4].Cells[1].Value = "30";
        Assert.True((bool)typeof(FrmAddNode).GetMethod("Apply", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(addNode, null));
        Assert.Equal(30, DbNode.GetNode("7").PointT.Z, 9);
        addNode.Close();

        // a tube member from the first picked node to the second
        DbScreen.LatestSelected.Add(DbNode.GetNode("7"));
        DbScreen.LatestSelected.Add(DbNode.GetNode("4"));
        Call(main, "mniAddMember_Click", null, EventArgs.Empty);
        FrmAddMember addMember = Field<FrmAddMember>(main, "frmAdd");
        Field<ComboBox>(addMember, "cmbGroup").Text = "TOP";
        Field<TextBox>(addMember, "txtMemberName").Text = "1";
        Field<TextBox>(addMember, "txtOutsideDiameter").Text = "2";
        Field<TextBox>(addMember, "txtThickness").Text = "0.1";
        addMember.Add();
        Assert.Equal("", shown);
        DrGenericMember m = (DrGenericMember)DbGenericMember.List["TOP-1"];
        Assert.Equal(new[] { "7", "4" }, new[] { m.NodeI, m.NodeJ });
        Assert.Equal(2, m.Tube.OutsideDiameter, 9);
        Assert.NotNull(DbGroup.List["TOP-"]);
        addMember.Close();
      }
      main.Dispose();
    }
  }
}
