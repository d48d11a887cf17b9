/*
 * Checks selection panels, each built directly and driven by setting controls inside its grp
 * container before calling SelectAction, SetParameters, CompareParametersIn or ResetListToChange.
 * Tests that use model lists point the project at a new folder and clear the static lists they
 * fill. Values typed into boxes are in the panel's unit. Expected stored values go through
 * unit.ToDbLength, so the assertions hold whichever unit is active.
 */
using System.Linq;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Select;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class SelectTests
  {
    /// <summary>
    /// Adds the member straight to the static list, keyed by its name, and returns it so the test
    /// can check QuerySelected later.
    /// </summary>
    static DrGenericMember NewMember(string name, double ringSpacing)
    {
      DrGenericMember m = new DrGenericMember();
      m.Name = name;
      m.RingSpacing = ringSpacing;
      DbGenericMember.List.Add(m.Name, m);
      return m;
    }

    [Fact]
    public void NumberPanelAddsTheMembersWithinTheAccuracyToTheSelection()
    {
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, TestUtil.NewFolder());
      Db.DbOption = 1;
      Db.CapMdbActive = false;
      DbNode.List.Clear();
      DbGenericMember.List.Clear();
      // The boxes are read in the panel's unit, whichever it is.
      SelectMemberCCRingSpacing panel = new SelectMemberCCRingSpacing();
      // 10.0005 lies 0.0005 from the typed value 10, inside the 0.001 accuracy; 10.01 lies 0.01
      // away, outside it.
      DrGenericMember near = NewMember("g1-1", panel.unit.ToDbLength(10.0005));
      DrGenericMember far = NewMember("g1-2", panel.unit.ToDbLength(10.01));
      panel.grp.Controls["txtValue"].Text = "10";
      panel.grp.Controls["txtAccuracy"].Text = "0.001";

      Assert.Equal(1, panel.SelectAction(1));
      Assert.True(near.QuerySelected);
      Assert.False(far.QuerySelected);
    }

    [Fact]
    public void CableFDTablePanelSelectsTheCablesOfTheTypedTable()
    {
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, TestUtil.NewFolder());
      Db.DbOption = 1;
      Db.CapMdbActive = false;
      DbCableElem.List.Clear();
      foreach (string fd in new[] { "fdA", "fdB" })
      {
        DrCableElem c = new DrCableElem();
        c.Name = "c" + fd;
        c.FDTableName = fd;
        DbCableElem.List.Add(c.Name, c);
      }
      SelectCableFDTableName panel = new SelectCableFDTableName();
      // Only cfdA uses table fdA, so cfdB must stay unselected.
      panel.grp.Controls["cmbMaterial"].Text = "fdA";

      using (Timer closer = new Timer { Interval = 200 })
      {
        // closes the box of a panel that cannot read its criterion
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); };
        closer.Start();
        Assert.Equal(1, panel.SelectAction(0));
      }
      Assert.True(((DrCableElem)DbCableElem.List["cfdA"]).QuerySelected);
    }

    /// <summary>
    /// Searches nested controls as well, and takes the first control with that name.
    /// </summary>
    static void Text(Control c, string name, string text)
    {
      c.Controls.Find(name, true)[0].Text = text;
    }

    [Fact]
    public void RadiusPanelMovesTheNodeOntoTheCircleAroundTheCenter()
    {
      SelectNodeLocationByRadius panel = new SelectNodeLocationByRadius();
      Text(panel.grp, "txtLocationX", "10");
      Text(panel.grp, "txtLocationY", "0");
      Text(panel.grp, "txtLocationZ", "0");
      Text(panel.grp, "txtRadius", "5");
      // Reads the typed centre (10, 0, 0) and radius 5 into the panel; SetParameters uses them
      // afterwards.
      panel.SetParametersIn((DrNode)null);
      DrNode node = new DrNode();
      node.PointT = new Double3D(panel.unit.ToDbLength(20), 0, 0);

      // The node is 10 from the centre along X, so moving it onto the radius-5 circle along that
      // line puts it at X 15, with Y still 0.
      Assert.True(panel.SetParameters((DrNode)null, node, true));
      Assert.Equal(panel.unit.ToDbLength(15), node.PointT.X, 9);
      Assert.Equal(0, node.PointT.Y, 9);
    }

    [Fact]
    public void AxialLoadPanelMatchesOnCompressionAlone()
    {
      SelectPsasAxialLoad panel = new SelectPsasAxialLoad();
      ((CheckBox)panel.grp.Controls["chkTension"]).Checked = false;
      ((CheckBox)panel.grp.Controls["chkCompression"]).Checked = true;
      DrPileElem target = new DrPileElem();
      DrPileElem elem = new DrPileElem();
      // TutAxial differs from elem's value, but tension is unchecked, so only the equal
      // compression values decide the match.
      target.TutAxial = 1;
      target.TucAxialCompress = elem.TucAxialCompress = 2;

      Assert.True(panel.CompareParametersIn(target, elem));
      elem.TucAxialCompress = 3;
      Assert.False(panel.CompareParametersIn(target, elem));
    }

    [Fact]
    public void SoilMaterialPanelLeavesOutAMaterialWithAnUnselectedElement()
    {
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, TestUtil.NewFolder());
      Db.DbOption = 1;
      Db.CapMdbActive = false;
      DbPileElem.List.Clear();
      DbSoilPyMat.List.Clear();
      foreach (string mat in new[] { "sm1", "sm2" })
      {
        DrSoilPyMat m = new DrSoilPyMat();
        m.Name = mat;
        DbSoilPyMat.List.Add(m.Name, m);
      }
      // Soil-901 is the only unselected element and comes first.
      foreach (string[] e in new[] { new[] { "Soil-901", "sm1", "" }, new[] { "Soil-902", "sm1", "x" }, new[] { "Soil-903", "sm2", "x" } })
      {
        DrPileElem p = new DrPileElem();
        p.Name = e[0];
        p.MatName = e[1];
        p.QuerySelected = e[2] != "";
        DbPileElem.List.Add(p.Name, p);
      }

      SelectPsasMat panel = new SelectPsasMat();
      // sm1 is also used by the selected Soil-902, so one unselected element is enough to leave
      // its material out; sm2 has only selected elements.
      panel.ResetListToChange(false);

      Assert.Single(panel.ListToChange);
      Assert.Equal("sm2", ((DrSoilPyMat)panel.ListToChange[0]).Name);
    }
  }
}
