using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace Tests
{
  static class TestProject
  {
    /// <summary>
    /// A new empty project opened as the main window does (the drawing and the user AISC table
    /// first), without cap.mdb; the tables the tests fill are emptied.
    /// </summary>
    public static string Open()
    {
      string project = TestUtil.NewFolder();
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, project);
      // logs are opened in the editor: a program that is there and does nothing
      GS.UserProp.Put(PropList.EDITOR, "true");
      Db.DbOption = 1;
      DbScreen.AiscUser = new DbSecAISC(null, TestUtil.NewFolder());
      DbScreen.MainPic = new PictureBox();
      DbScreen.MainPic.Image = new System.Drawing.Bitmap(200, 100);
      DbScreen.OpenProject();
      DbScreen.NewDxDraw1(project, new Form());
      Db.CapMdbActive = false;
      DbNode.List.Clear();
      DbGenericMember.List.Clear();
      DbGenericMaterial.List.Clear();
      DbGroup.List.Clear();
      DbNodalForceCase.List.Clear();
      DbNodalForce.List.Clear();
      return project;
    }
  }
}
