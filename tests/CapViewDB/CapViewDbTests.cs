/*
 * xUnit tests for the CapView database layer: node, member, pile and soil lists, saving and
 * reopening a project, wind and wave data readers, load-case generation and two forms. Many lists
 * are static and shared between tests, so NewProject or an explicit Clear empties them before a
 * test fills them. Dialogs and message boxes are answered from a WinForms timer ticking every 200
 * ms, which closes them or clicks a button, so the call under test returns instead of waiting on a
 * user. The culture test puts the thread culture back in a finally block.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class CapViewDbTests
  {
    /// <summary>
    /// Only name and position are set; every other DrNode member keeps what its constructor gives
    /// it.
    /// </summary>
    static DrNode NewNode(string name, double x, double y, double z)
    {
      DrNode n = new DrNode();
      n.Name = name;
      n.PointT = new Double3D(x, y, z);
      return n;
    }

    /// <summary>
    /// Points the project location at a new empty folder and empties the node and member lists, so
    /// nodes or members from an earlier test cannot collide with the names used here; other static
    /// lists are left as they are.
    /// </summary>
    static void NewProject()
    {
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, TestUtil.NewFolder());
      Db.DbOption = 1;
      DbNode.List.Clear();
      DbGenericMember.List.Clear();
    }

    [Fact]
    public void ProjectSavedToCsvFilesOpensAgainAlike()
    {
      // A project opened, given two nodes and a member, saved, closed and opened again, as the
      // main window does (it makes the drawing and the user AISC table first).
      NewProject();
      DbScreen.AiscUser = new DbSecAISC(null, TestUtil.NewFolder());
      DbScreen.MainPic = new System.Windows.Forms.PictureBox();
      // The picture gets a 200 by 100 bitmap before OpenProject, in the same order as the main
      // window.
      DbScreen.MainPic.Image = new System.Drawing.Bitmap(200, 100);
      DbScreen.OpenProject();
      // The drawing is made in the project location set by NewProject.
      DbScreen.NewDxDraw1(GS.GetString(CapPropList.PROJECT_LOCATION), new System.Windows.Forms.Form());
      Assert.True(DbScreen.Node.Add(NewNode("1", 0, 0, -10)));
      Assert.True(DbScreen.Node.Add(NewNode("2", 5.5, 0, 12.25)));
      DrGenericMember m = new DrGenericMember();
      m.Name = "M1";
      m.NodeI = "1";
      m.NodeJ = "2";
      m.Tube.OutsideDiameter = 2;
      m.Tube.WallThickness = 0.5;
      Assert.True(DbScreen.GenericMember.Add(m));
      Assert.True(DbScreen.SaveProject(true) > 0);
      // saved[0] and saved[1] are the node objects themselves; saved[2] is a new DrGenericMember
      // built from M1, and the checks below index by these positions.
      ArrayList saved = new ArrayList(DbNode.List.GetValueList());
      saved.Add(new DrGenericMember((DrGenericMember)DbGenericMember.List["M1"]));

      DbScreen.CloseProject();
      // Closing must empty the node list, so the counts after reopening come only from what was
      // read back.
      Assert.Empty(DbNode.List);
      DbScreen.OpenProject();

      Assert.Equal(2, DbNode.List.Count);
      Assert.Single(DbGenericMember.List);
      // GetRange(0, 2) takes the two nodes and leaves out the member at index 2; each node is
      // looked up by name in the reopened list.
      foreach (DrNode n in saved.GetRange(0, 2))
        Assert.True(((DrNode)DbNode.List[n.Name]).EqualForObjectsInTableOnly(n));
      DrGenericMember read = (DrGenericMember)DbGenericMember.List["M1"];
      Assert.True(read.EqualForObjectsInTableOnly((DrGenericMember)saved[2]));
      // The wall thickness is also checked on its own, apart from the table comparison.
      Assert.Equal(0.5, read.Tube.WallThickness);
    }

    [Fact]
    public void NearestNodeAndCoordinateOrder()
    {
      NewProject();
      // Order reads the static DbNode.List, so the four expected names depend on Add putting these
      // nodes there.
      DbNode nodes = new DbNode();
      nodes.Add(NewNode("A", 0, 10, 0));
      nodes.Add(NewNode("B", 3, 0, -5));
      nodes.Add(NewNode("C", 3, 0, 5));
      nodes.Add(NewNode("D", -1, 2, 5));

      // Squared distances from (2, 0, -4): A 120, B 2, C 82, D 94, so B is nearest.
      Assert.Equal("B", nodes.GetNearestNode(new Double3D(2, 0, -4)).Name);
      // Of equally near nodes the last one in name order wins.
      Assert.Equal("C", nodes.GetNearestNode(new Double3D(3, 0, 0)).Name);

      // By X, then Y, then Z; by Z, then X, then Y.
      Assert.Equal(new[] { "D", "A", "B", "C" }, Order(new DrNodeXYZ()));
      // By X: D -1, A 0, then B and C, which tie on X and Y and are split by Z (-5 before 5). By
      // Z: B -5, A 0, then C and D, which tie at 5 and are split by X (D -1 before C 3).
      Assert.Equal(new[] { "B", "A", "D", "C" }, Order(new DrNodeZXY()));
    }

    [Fact]
    public void RenamingANodeRenamesItInThePileElementsThatUseIt()
    {
      // as the node form renames a node: a copy under the new name replaces the old node
      NewProject();
      // NewProject does not clear the pile list, so it is emptied here.
      DbPileElem.List.Clear();
      // Each node sits at a Z equal to its letter's character code (F 70, P 80, K 75), so no two
      // share a position.
      foreach (string name in new[] { "F", "P", "K" }) DbScreen.Node.Add(NewNode(name, 0, 0, name[0]));
      DrPileElem pile = new DrPileElem();
      pile.Name = "S1";
      pile.NodeIFreeField = "F";
      pile.NodeJPile = "P";
      pile.NodeKAxialDir = "K";
      // The pile goes straight into the static list, so the rename must find it there.
      DbPileElem.List.Add(pile.Name, pile);

      // K and F are renamed and P is left alone; the assertion checks the three node fields in the
      // order I, J, K.
      DbScreen.Node.AddAndDelete(NewNode("K2", 0, 0, 'K'), (DrNode)DbNode.List["K"], null);
      DbScreen.Node.AddAndDelete(NewNode("F2", 0, 0, 'F'), (DrNode)DbNode.List["F"], null);

      Assert.Equal(new[] { "F2", "P", "K2" }, new[] { pile.NodeIFreeField, pile.NodeJPile, pile.NodeKAxialDir });
    }

    [Fact]
    public void SoilMaterialsOfAProfileWithoutLayersAreSkipped()
    {
      NewProject();
      DbPileElem.List.Clear();
      DbSoilPyMat.List.Clear();
      DbScreen.Node.Add(NewNode("1", 0, 0, -5));
      // One pile at node 1, with lateral diameter 2.
      new DbPileElem().Add(new DrPileElem { Name = "PILE-1", NodeJPile = "1", PileDiamLateral = 2 });

      // The soil data "PILE" has a mudline of 20 but no entries in Props, so no material may be
      // generated.
      DbSoilPyMat.GeneratePsasGenericMaterial(new DfSoilData("PILE") { MudLine = 20 }, false);
      Assert.Empty(DbSoilPyMat.List);
    }

    [Fact]
    public void WindProfileSavedInACommaDecimalLocaleReadsBackAlike()
    {
      NewProject();
      System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
      try
      {
        // Writing and reading both run under a culture whose decimal separator is a comma; the
        // round trip must still give 1.25 at 17.5.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        DxNESC250BCD saved = new DxNESC250BCD();
        saved.GetOrNew("L1").WindVelProfile.Add(17.5, 1.25);
        saved.WriteData(false);
        DxNESC250BCD read = new DxNESC250BCD();
        read.ReadData();
        Assert.Equal(1.25, ((xNESC250BCD)read.List["L1"]).WindVelProfile[17.5]);
      }
      finally
      {
        // The culture is restored even when an assertion fails, so later tests on this thread keep
        // their culture.
        System.Threading.Thread.CurrentThread.CurrentCulture = culture;
      }
    }

    [Fact]
    public void WindVelocityOfDataType0FollowsTheZoneDefaultPressure()
    {
      // Light zone (9 psf default) with a 4 psf pressure left over from data type 1.
      NESC250BCD nesc = new NESC250BCD { LoadingZone = 2, WindDataType = 0, WindPressureInKsf = 0.004 };
      // The expected velocity is derived from the pressure the object reports, with the same
      // 0.00256 factor, so the 0.004 left in WindPressureInKsf must play no part.
      Assert.Equal(NESC250BCD.GetWindVelInFpsFromOPressure(nesc.GetWindPressureInKsf(), 0.00256), nesc.GetWindVelInFtPerSec(0.00256, 30), 9);
    }

    [Fact]
    public void SacsFtcaseGivesTheLastBlockItsOwnProbabilities()
    {
      // Two FTCASE blocks of 2 heights x 2 periods; the reader keeps the last one.
      string file = System.IO.Path.Combine(TestUtil.NewFolder(), "sacs.inp");
      // Fixed columns: FTCASE is padded to 13 and its value to 38, so the direction starts at
      // column 52. SCWAV lists the heights 5 and 10, and each SCPER gives a period and then one
      // probability per height.
      System.IO.File.WriteAllLines(file, new[] {
        "FTCASE".PadRight(13) + "   0.50".PadRight(38) + "  0.0",
        "SCWAV       " + "   5.0  10.0",
        "SCPER    6.0" + "  0.10  0.20", "SCPER    8.0" + "  0.30  0.40",
        "FTCASE".PadRight(13) + "   0.50".PadRight(38) + " 90.0",
        "SCWAV       " + "   5.0  10.0",
        "SCPER    6.0" + "  0.15  0.25", "SCPER    8.0" + "  0.35  0.45" });

      WaveOccurrences w = (WaveOccurrences)Assert.Single(DfWaveOccurrences.ReadWaveProbabilitiesFromSacsFTCASE(file));
      Assert.Equal(90, w.WaveDirInDeg);
      // Indexed as [height, period]: height 5 has 0.15 at period 6 and 0.35 at period 8.
      Assert.Equal(new double[,] { { 0.15, 0.35 }, { 0.25, 0.45 } }, w.Probabilities);
    }

    [Fact]
    public void LoadCasesImportedFromAFileOfTooFewColumnsAreKept()
    {
      // Each load case is one entry at the same index in five parallel lists; W0 fills all five.
      DfLoadCaseGeneration lcg = new DfLoadCaseGeneration();
      lcg.LoadCaseNames.Add("W0"); lcg.WaveDirections.Add(0.0); lcg.WavePeriods.Add(8.0);
      lcg.WaveHeights.Add(10.0); lcg.WaveProbabilities.Add(1.0);
      string file = System.IO.Path.Combine(TestUtil.NewFolder(), "cases.txt");

      // name and direction only: refused with a message, the cases are kept
      System.IO.File.WriteAllLines(file, new[] { "W45 45", "W90 90" });
      ImportPicking(lcg, file);
      Assert.Equal(new[] { "W0" }, lcg.LoadCaseNames.Cast<string>().ToArray());

      // with the period too, the file's cases replace them
      System.IO.File.WriteAllLines(file, new[] { "W45 45 9", "W90 90 10" });
      // Three columns are enough: the cases W45 and W90 replace W0.
      ImportPicking(lcg, file);
      Assert.Equal(new[] { "W45", "W90" }, lcg.LoadCaseNames.Cast<string>().ToArray());
    }

    [Fact]
    public void LoadCasesImportedFromAFileWithANonNumericValueAreKept()
    {
      DfLoadCaseGeneration lcg = new DfLoadCaseGeneration();
      lcg.LoadCaseNames.Add("W0"); lcg.WaveDirections.Add(0.0); lcg.WavePeriods.Add(8.0);
      lcg.WaveHeights.Add(10.0); lcg.WaveProbabilities.Add(1.0);
      string file = System.IO.Path.Combine(TestUtil.NewFolder(), "cases.txt");
      System.IO.File.WriteAllLines(file, new[] { "W45 45 9 10 0.5", "W90 90 ten 10 0.5" });

      // The word "ten" in the second line must fail the whole import, and the first line's case
      // must not be kept.
      Assert.Throws<FormatException>(() => ImportPicking(lcg, file));
      Assert.Equal(new[] { "W0" }, lcg.LoadCaseNames.Cast<string>().ToArray());
      Assert.Equal(new[] { 8.0 }, lcg.WavePeriods.Cast<double>().ToArray());
      // read as the form's import button reads the file
      Assert.Throws<FormatException>(() => lcg.SetFromStrings(FileUtil.Read(file, 5)));
      // The import button's path, through FileUtil.Read with 5 columns, must also leave the names
      // and periods untouched.
      Assert.Equal(new[] { "W0" }, lcg.LoadCaseNames.Cast<string>().ToArray());
      Assert.Equal(new[] { 8.0 }, lcg.WavePeriods.Cast<double>().ToArray());
    }

    [Fact]
    public void LoadCasesGeneratedOnAnIrregularSeaWithoutHeightsKeepTheSeaHeight()
    {
      // TestProject.Open gives the project folder that typ.lcd and the generated W45.lcd go in.
      string project = TestProject.Open();
      DbIrregularSea.List.Clear();
      DbIrregularSea.List.Add("S1", new DrIrregularSea { Name = "S1", Hs = 10, Tp = 8 });
      System.IO.Directory.CreateDirectory(System.IO.Path.Combine(project, "typ.lcd"));
      TestUtil.WriteStaticStep(System.IO.Path.Combine(project, "typ.lcd"), "TIP");
      DfEditMacro em0 = new DfEditMacro();
      Assert.True(em0.Read(System.IO.Path.Combine(project, "typ.lcd")));
      em0.WaveLoad = '\u0001';
      em0.WaveSelection = 1;
      // The template macro names the irregular sea S1 added above, with Hs 10 and Tp 8.
      em0.IrregularWaveName = "S1";
      // a case imported without its height column
      DfLoadCaseGeneration lcg = new DfLoadCaseGeneration();
      lcg.LoadCaseNames.Add("W45"); lcg.WaveDirections.Add(45.0); lcg.WavePeriods.Add(8.0);
      // A height of 0 stands for the missing height column.
      lcg.WaveHeights.Add(0.0); lcg.WaveProbabilities.Add(1.0);

      Assert.True(lcg.CreateLoadCaseFolders(project, em0));
      DfEditMacro em = new DfEditMacro();
      Assert.True(em.Read(System.IO.Path.Combine(project, "W45.lcd")));
      // With no height given, the scale factor stays 1 and the named sea keeps its Hs of 10.
      Assert.Equal(1.0, em.IrregWaveScaleFactor);
      Assert.Equal(10, ((DrIrregularSea)DbIrregularSea.List[em.IrregularWaveName]).Hs);
    }

    [Fact]
    public void LoadCasesReadFromABinaryFileAreNamedAndReplaceTheOldOnes()
    {
      DfLoadCaseGeneration lcg = new DfLoadCaseGeneration();
      lcg.LoadCaseNames.Add("W0"); lcg.WaveProbabilities.Add(1.0);
      string file = System.IO.Path.Combine(TestUtil.NewFolder(), "cases.lcg");
      // format 2: labels before the integers, then one case of direction, period, height, probability
      using (System.IO.BinaryWriter w = new System.IO.BinaryWriter(System.IO.File.Create(file)))
      {
        w.Write(2);
        // Each label is written as an int length followed by its characters.
        foreach (string s in new[] { "LC", "eign.lcd" }) { w.Write(s.Length); w.Write(s.ToCharArray()); }
        w.Write(1);
        // Four entries, each an int 1, the char 'x' and an int 1.
        for (int i = 0; i < 4; i++) { w.Write(1); w.Write('x'); w.Write(1); }
        w.Write(1);
        foreach (double d in new[] { 45, 8, 10, 0.25 }) w.Write(d);
      }

      Assert.True(lcg.Read(file));
      // The one case is named LC0 and replaces W0.
      Assert.Equal(new[] { "LC0" }, lcg.LoadCaseNames.Cast<string>().ToArray());
      // saved as text and read again into the same object
      Assert.True(lcg.Write(file));
      Assert.True(lcg.Read(file));
      Assert.Equal(new[] { 0.25 }, lcg.WaveProbabilities.Cast<double>().ToArray());
    }

    /// <summary>
    /// Imports the load cases, picking the file in the open dialog and closing any message.
    /// </summary>
    static void ImportPicking(DfLoadCaseGeneration lcg, string file)
    {
      using (Timer dialogs = new Timer { Interval = 200 })
      {
        dialogs.Tick += (s, e) =>
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
          {
            // The open dialog is recognised by an editable combo box and an Open button, with any
            // & mnemonic removed; any other form, such as a message box, is closed.
            ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Button open = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
            if (name != null && open != null) { name.Text = file; open.PerformClick(); }
            else f.Close();
          }
        };
        dialogs.Start();
        lcg.ImportFromFile(new UnitSystem(1));
      }
    }

    static string[] Order(IComparer comparer)
    {
      // SortedList orders its keys with the comparer and throws on a key the comparer finds equal
      // to one it already holds, so every node must have a distinct position.
      SortedList s = new SortedList(comparer);
      foreach (DrNode n in DbNode.List.GetValueList()) s.Add(n, null);
      string[] names = new string[s.Count];
      for (int i = 0; i < names.Length; i++) names[i] = ((DrNode)s.GetKey(i)).Name;
      return names;
    }

    [Fact]
    public void FatigueProbabilitiesEditedAndCancelledAreSavedOnlyWhenTheUserSaysSo()
    {
      // A new group and form are made for each answer, so the No run cannot leave its state in the
      // Yes run.
      foreach (string answer in new[] { "No", "Yes" })
      {
        DfAnalysisGroupFat agf = new DfAnalysisGroupFat();
        agf.LoadCasesData.Add("A.lcd", new Double2D(0.5, 0));
        agf.LoadCasesData.Add("B.lcd", new Double2D(0.5, 0));
        FrmAnalysisGroupFat form = new FrmAnalysisGroupFat(agf, null);
        form.Show();
        // the user moves 0.1 from A to B, the total stays 1, and cancels
        TextBox[] values = (TextBox[])typeof(FrmAnalysisGroupFat).GetField("loadCaseTxts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        values[0].Text = "0.4";
        values[1].Text = "0.6";
        using (Timer boxes = new Timer { Interval = 200 })
        {
          boxes.Tick += (s, e) =>
          {
            // Only forms whose type lives in System.Windows.Forms are answered, not the
            // FrmAnalysisGroupFat under test; on each, the button whose text contains the answer
            // is clicked.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "System.Windows.Forms").ToArray())
              f.Controls.OfType<Button>().First(b => b.Text.Contains(answer)).PerformClick();
          };
          boxes.Start();
          typeof(FrmAnalysisGroupFat).GetMethod("btnCancel_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }
        // Cancel closes the form whatever the answer; A's probability changes to 0.4 only when the
        // answer is Yes.
        Assert.True(form.IsDisposed);
        Assert.Equal(answer == "Yes" ? 0.4 : 0.5, ((Double2D)agf.LoadCasesData["A.lcd"]).X);
      }
    }

    [Fact]
    public void SoilPropertiesWithANonNumericValueAreNotStored()
    {
      // One property with a depth of 1, so a partial store would show in Depth.
      DfSoilData soil = new DfSoilData("S");
      DfSoilProperties prop = new DfSoilProperties();
      prop.Depth = 1;
      soil.Props.Add(prop);
      FrmSoilProperties form = new FrmSoilProperties(soil);
      ((TextBox)typeof(FrmSoilProperties).GetField("txtMudline", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "12";
      ((TextBox)typeof(FrmSoilProperties).GetField("txtAngle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "abc";
      using (Timer boxes = new Timer { Interval = 200 })
      {
        boxes.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); };
        boxes.Start();
        // as Replace sets the record shown
        Assert.ThrowsAny<FormatException>(() => form.SetRecordDataFromScreen(prop));
      }
      // The depth is still 1, so nothing from the screen was stored once "abc" failed to parse.
      Assert.Equal(1, prop.Depth);
    }
  }
}
