using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace Tests
{
  /// <summary>
  /// The main window for the menu tests: made and never shown, so its Load (and the licence check)
  /// does not run; what Load sets is set here, on a fresh copy of the Frame example.
  /// </summary>
  static class MenuTestUtil
  {
    public static FrmCapView NewMainWindowWithFrame()
    {
      DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
      while (!Directory.Exists(Path.Combine(dir.FullName, "com.solvetix.CapView.Forms"))) dir = dir.Parent;
      string folder = TestUtil.NewFolder();
      ZipFile.ExtractToDirectory(Path.Combine(dir.FullName, "com.solvetix.CapView.Forms", "Examples", "Frame.zip"), folder);
      string project = Path.Combine(folder, "Frame");
      // windows an earlier (failed) test left open
      foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
      GS.UserProp.Initialization(TestUtil.NewFolder(), "CapViewUser.cfg");
      // the program defaults, which the program reads beside CapView.exe at start
      GS.ProgProp.Initialization(AppDomain.CurrentDomain.BaseDirectory, "CapViewProg.cfg");
      // as opening a project does: its location in the run's cache (a Save As of an earlier
      // test left another there) and its properties (units, load case) from its file
      GS.Cache = new Properties();
      GS.Cache.Put(CapPropList.PROJECT_LOCATION, project);
      GS.ProjProp.Initialization(Path.Combine(project, "CapViewProj.cfg"));
      Db.DbOption = 2;
      DbNode.List.Clear();
      DbGenericMember.List.Clear();
      DbScreen.AiscUser = new DbSecAISC(null, TestUtil.NewFolder());
      DbScreen.MainPic = new PictureBox();
      DbScreen.MainPic.Image = new System.Drawing.Bitmap(200, 100);
      DbScreen.LatestSelected.Clear();
      // a fresh start's load case macro, none read yet
      DbScreen.LoadCaseEditMacro = new DfEditMacro();
      // the groups and load patterns, then DbScreen.OpenProject
      DbStatic.OpenProject();
      DbScreen.NewDxDraw1(project, new Form());
      CapPropList.DirectUpdateDB = false;
      FrmCapView main = new FrmCapView(null);
      typeof(FrmCapView).GetField("MainParent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, main);
      return main;
    }

    /// <summary>
    /// A pattern TOP of the force given at the node given, and in the current load case (the
    /// example's Static.lcd has no step) a static step applying it once, printing the responses
    /// at its end.
    /// </summary>
    public static void TopPatternAppliedOnce(string node, Double3D force)
    {
      DrNodalForceCase top = new DrNodalForceCase();
      top.Name = "TOP-";
      new DbNodalForceCase().Add(top);
      DrNodalForce load = new DrNodalForce("TOP-1");
      load.Node = node;
      load.Force = force;
      new DbNodalForce().Add(load);
      TestUtil.WriteStaticStep(LoadCaseUtil.GetLoadCaseFullName(), "TOP");
    }

    public static object Call<T>(T owner, string method, params object[] args)
    {
      return typeof(T).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
    }

    public static T Field<T>(object owner, string name)
    {
      return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }
  }
}
