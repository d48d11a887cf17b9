using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The Select and model-edit menus of the main window on the Frame example.
  /// </summary>
  public class SelectMenuTests
  {
    static string[] SelectedMembers()
    {
      return DbScreen.GenericMember.GetSelectedList().Cast<DrGenericMember>().Select(m => m.Name).ToArray();
    }

    [Fact]
    public void AsceConnectionSideMenusSelectByTheSideOfTheirEnd()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      // BR-1 is connected by its long face at end I and by both faces at end J
      xGenericMemberASCE10 br = DbScreen.DxMemberASCE10.GetOrNew("BR-1");
      br.JMirrorToI = 0;
      br.ConnectionI.ConnectionSide = 2;
      br.ConnectionJ.ConnectionSide = 3;
      try
      {
        MenuTestUtil.Call(main, "mniSelAsceConSideILong_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "BR-1" }, SelectedMembers());
        DbScreen.GenericMember.ClearCurrentSelect();
        MenuTestUtil.Call(main, "mniSelAsceConSideJBoth_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "BR-1" }, SelectedMembers());
      }
      finally
      {
        DbScreen.DxMemberASCE10.List.Remove("BR-1");
      }
      main.Dispose();
    }

    [Fact]
    public void EndConnectionWindowAssignsTheTypedJEndOnly()
    {
      // The catalogue's end-connection window, J End Only: the J end typed as both faces with
      // An/Ag 0.85, then BR-1 clicked (highlighted, then applied); its I end stays long face
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      xGenericMemberASCE10 br = DbScreen.DxMemberASCE10.GetOrNew("BR-1");
      br.JMirrorToI = 0;
      br.ConnectionI.ConnectionSide = 2;
      try
      {
        FrmAssignEndConnection f = new FrmAssignEndConnection(main);
        main.SelectedItemsInfoToAdd(f);
        MenuTestUtil.Field<RadioButton>(f, "radJ").Checked = true;
        MenuTestUtil.Field<CheckBox>(f, "chkMirrorJ").Checked = false;
        MenuTestUtil.Field<ComboBox>(f, "cmbConnSideI").SelectedIndex = 1;
        MenuTestUtil.Field<ComboBox>(f, "cmbConnSideJ").SelectedIndex = 3;
        MenuTestUtil.Field<TextBox>(f, "txtAn2AgJ").Text = "0.85";
        DrGenericMember member = (DrGenericMember)DbGenericMember.List["BR-1"];
        f.ProcessHighlighted(member);
        f.ProcessApply(member);
        f.Close();
        xGenericMemberASCE10 done = DbScreen.DxMemberASCE10.GetxGenericMemberASCE10("BR-1");
        Assert.Equal(2, done.ConnectionI.ConnectionSide);
        Assert.Equal(3, done.ConnectionJ.ConnectionSide);
        Assert.Equal(0.85, done.ConnectionJ.An2Ag, 9);
      }
      finally
      {
        DbScreen.DxMemberASCE10.List.Remove("BR-1");
      }
      main.Dispose();
    }

    [Fact]
    public void JointOverrideMenuAddsANewJointRecordWithItsDefaults()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      MenuTestUtil.Call(main, "mniNodeOverride_Click", null, EventArgs.Empty);
      FrmDxJointOverride form = MenuTestUtil.Field<FrmDxJointOverride>(main, "frmDxJointOverride");
      string shown = "";
      using (Timer boxes = new Timer { Interval = 200 })
      {
        boxes.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { shown += f.Text + "\n"; f.Close(); }
        };
        boxes.Start();
        // the Frame has no joint override: the form opens on none, the user names one and adds it
        ((TextBox)typeof(FrmDxFields).GetField("txtName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "J-5";
        ((Button)typeof(FrmDx).GetField("btnAdd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
      }
      try
      {
        Assert.Equal("", shown);
        Assert.NotNull(DbScreen.DxJointOv.GetList()["J-5"]);
      }
      finally
      {
        DbScreen.DxJointOv.GetList().Remove("J-5");
      }
      form.Close();
      main.Dispose();
    }
  }
}
