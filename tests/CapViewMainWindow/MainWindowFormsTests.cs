/*
 * Tests of dialog helpers and forms, each used without the main window. The catenary generator is
 * called through its static method. Gap and wave-in-deck elements are added from selected nodes
 * after the Frame example is unpacked into a fresh folder. Other tests cover nodal forces grouped
 * by elevation, blank-line removal, JPEG recompression, wind profile text under a comma-decimal
 * culture and the irregular wind dialog's group visibility. OpenFrameExample sets shared static
 * state (project location, cleared lists, screen picture and drawing), and Select fills the shared
 * selection that a form's Add then reads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class MainWindowFormsTests
  {
    // x, z of the ends at index 0 and n+1 in one vertical plane, weight 2 per length; the
    // option is the catenary dialog's generation type. Returns the error code.
    static int Catenary(int type, int isag, double param, double[] x, double[] z, double[] t)
    {
      // The y coordinates are a fresh zero array, so the cable lies in the XZ plane. The interior
      // count is the array length less the two ends, and x, z and t are filled in place.
      return FrmAddCatenaryExplicit.GenerateCatenary(x, new double[x.Length], z, t, x.Length - 2, type, 2, param, isag);
    }

    /// <summary>
    /// Only the two ends are set and the n interior entries stay zero, which the failing case below
    /// uses to show the generator wrote nothing.
    /// </summary>
    static double[] Ends(int n, double a, double b) { double[] v = new double[n + 2]; v[0] = a; v[n + 1] = b; return v; }

    [Fact]
    public void CatenaryCarriesTheTopTensionOnTheTautOrSlackShape()
    {
      // Ends (0,0) and (100,30), weight 2 per length, 200 at the top: T - w z is the same at
      // every point of a catenary, so the bottom carries 140.
      foreach (int isag in new[] { 1, 0 })
      {
        double[] x = Ends(8, 0, 100), z = Ends(8, 0, 30), t = new double[10];
        // Type 0 takes the top tension. With 200 at z = 30 the constant T - 2z is 200 - 60 = 140,
        // which is what the loop checks at every point.
        Assert.Equal(0, Catenary(0, isag, 200, x, z, t));
        Assert.Equal(200, t[9], 6);
        for (int i = 0; i < 10; i++) Assert.Equal(140, t[i] - 2 * z[i], 6);
        // the slack shape hangs lower than the taut one
        Assert.True(isag == 1 ? z[4] > -15 : z[4] < -15);
      }
      // No catenary through these ends is that light at the top: the interior stays as given.
      double[] x2 = Ends(8, 0, 100), z2 = Ends(8, 0, 30), t2 = new double[10];
      // With 50 at the top, T - 2z would be 50 - 60 = -10, a negative tension at the bottom end,
      // so no shape exists.
      Assert.Equal(CatenaryUtil.ERR_NO_SOLUTION, Catenary(0, 1, 50, x2, z2, t2));
      Assert.Equal(0, x2[4]);
    }

    [Fact]
    public void CatenaryOfAGivenLengthOrHorizontalLoadAndAMooringLine()
    {
      double[] x = Ends(200, 0, 100), z = Ends(200, 0, 30), t = new double[202];
      // Type 2 takes the cable length. 120 is longer than the chord sqrt(100^2 + 30^2) = 104.4,
      // and 200 interior points make the chord sum close enough to check to two decimals.
      Assert.Equal(0, Catenary(2, 1, 120, x, z, t));
      double length = 0;
      // 202 points give 201 segments.
      for (int i = 0; i < 201; i++) length += Math.Sqrt(Math.Pow(x[i + 1] - x[i], 2) + Math.Pow(z[i + 1] - z[i], 2));
      Assert.Equal(120, length, 2);

      // The hyperbolic option takes the horizontal load: 150 is the least tension, at the
      // lowest point.
      x = Ends(200, 0, 100); z = Ends(200, 0, 30); t = new double[202];
      Assert.Equal(0, Catenary(7, 1, 150, x, z, t));
      // Only one decimal, since the least tension is read at discrete points that need not fall
      // exactly on the lowest point.
      Assert.Equal(150, System.Linq.Enumerable.Min(t), 1);

      // Horizontal force 100: the line lies on the bottom up to where the catenary of a = 50
      // leaves it (xs = a acosh(1 + h/a) = 52.2), then rises to the top at w (a + h) = 160.
      x = Ends(10, 0, 100); z = Ends(10, 0, 30); t = new double[12];
      // Type 5 is the mooring line. The first interior point lies on the bottom (z = 0), where the
      // tension is just the horizontal 100; the top gets 2 * (50 + 30) = 160.
      Assert.Equal(0, Catenary(5, 1, 100, x, z, t));
      Assert.Equal(0, z[1]);
      Assert.Equal(100, t[1], 6);
      Assert.Equal(160, t[11], 6);
      Assert.True(z[10] > 0 && z[10] < 30);
    }

    static void OpenFrameExample()
    {
      DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
      while (!Directory.Exists(Path.Combine(dir.FullName, "com.solvetix.CapView.Forms"))) dir = dir.Parent;
      string folder = TestUtil.NewFolder();
      ZipFile.ExtractToDirectory(Path.Combine(dir.FullName, "com.solvetix.CapView.Forms", "Examples", "Frame.zip"), folder);
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, Path.Combine(folder, "Frame"));
      Db.DbOption = 2;
      // The lists are static and shared between tests, so clearing them keeps earlier elements
      // from taking the names gap-1 or wid-1.
      DbNode.List.Clear();
      DbGenericMember.List.Clear();
      DbGapElement.List.Clear();
      DbWaveInDeck.List.Clear();
      // opened as the main window does, with its drawing; records change in memory until saved
      DbScreen.AiscUser = new DbSecAISC(null, TestUtil.NewFolder());
      DbScreen.MainPic = new System.Windows.Forms.PictureBox();
      DbScreen.MainPic.Image = new Bitmap(200, 100);
      DbScreen.OpenProject();
      DbScreen.NewDxDraw1(Path.Combine(folder, "Frame"), new System.Windows.Forms.Form());
      CapPropList.DirectUpdateDB = false;
    }

    static void Select(params string[] nodes)
    {
      // Nodes are appended in the given order, and the forms read this order (last two for a gap,
      // corner order for a wave in deck).
      foreach (string n in nodes) DbScreen.LatestSelected.Add(DbNode.GetNode(n));
    }

    [Fact]
    public void AddGapJoinsTheLastTwoSelectedNodes()
    {
      OpenFrameExample();
      DrGapMaterial mat = new DrGapMaterial();
      mat.Name = "steel";
      DbScreen.GapMaterial1.Add(mat);
      DrGapContactPlane plane = new DrGapContactPlane();
      plane.Name = "deck";
      DbScreen.GapContactPln.Add(plane);
      // Registering the prefix for the element type is what makes Add name the elements gap-1,
      // gap-2 and so on.
      new DbGroup().Add("gap-", ElementTypes.GAP);
      Select("4", "5");

      FrmAddGap form = new FrmAddGap(null);
      form.Add();
      DrGapElement gap = DbGapElement.GetGapElement("gap-1");
      Assert.Equal("4", gap.Node1N);
      Assert.Equal("5", gap.Node4M);
      Assert.Equal("steel", gap.Mat);
      Assert.Equal("deck", gap.ContactPlane);
      // the next element takes the next name
      form.Add();
      Assert.NotNull(DbGapElement.GetGapElement("gap-2"));
      form.Dispose();
    }

    [Fact]
    public void WaveInDeckTakesItsCentreSizeAndAngleFromTheCorners()
    {
      OpenFrameExample();
      new DbGroup().Add("wid-", ElementTypes.WAVE_IN_DECK);
      // corners 1 (0,0,0), 2 (20,0,0), 5 (20,0,15), 4 (0,0,15) in the order picked
      Select("1", "2", "5", "4");
      FrmAddWaveInDeck form = new FrmAddWaveInDeck(null);
      form.Add();
      form.Dispose();
      DrWaveInDeck wid = (DrWaveInDeck)DbWaveInDeck.List["wid-1"];
      Assert.Equal(new[] { "1", "2", "5", "4" }, wid.Nodes);
      // The side 1-2 gives length 20 and the side 2-5 gives width 15. The centre is their midpoint
      // (10, 7.5), and the angle is 0 because the first side runs along X.
      Assert.Equal(20, wid.LengthA, 9);
      Assert.Equal(15, wid.WidthB, 9);
      Assert.Equal(0, wid.ThetaInDegFromX, 9);
      Assert.Equal(10, wid.CenterLocation.X, 9);
      Assert.Equal(7.5, wid.CenterLocation.Z, 9);
    }

    [Fact]
    public void LoadProfileSumsTheNodalForcesByElevation()
    {
      OpenFrameExample();
      ArrayList forces = new ArrayList();
      foreach (string[] f in new[] { new[] { "4", "10" }, new[] { "6", "5" }, new[] { "1", "2" }, new[] { "missing", "9" } })
      {
        DrNodalForce nf = new DrNodalForce();
        nf.Node = f[0];
        nf.Force = new Double3D(double.Parse(f[1]), 0, -1);
        forces.Add(nf);
      }
      // Nodes 4 and 6 share elevation 15, so their X forces sum to 15 and their Z forces to -2.
      // Node 1 makes the second level, and the load on a missing node joins no level.
      SortedList levels = FrmLoadProfile.GetForcesByElevation(forces);
      Assert.Equal(2, levels.Count);
      FrmLoadProfile.Level top = (FrmLoadProfile.Level)levels[15.0];
      Assert.Equal(15, top.Force.X, 9);
      Assert.Equal(-2, top.Force.Z, 9);
      Assert.Equal(2, top.Loads);
    }

    [Fact]
    public void BlankLinesAreLeftOutOfTheCopy()
    {
      string dir = TestUtil.NewFolder();
      string input = Path.Combine(dir, "a.dat"), output = Path.Combine(dir, "b.dat");
      File.WriteAllText(input, "1 2\r\n\r\n   \r\nB 3\r\n\t\r\n");
      // Of the five lines, three are empty or only whitespace (spaces, a tab). The returned count
      // is the lines dropped.
      Assert.Equal(3, FrmFileDataConversion.RemoveBlankLines(input, output));
      Assert.Equal(new[] { "1 2", "B 3" }, File.ReadAllLines(output));
    }

    [Fact]
    public void JpegIsReplacedOnlyWhenTheLowerQualityIsSmaller()
    {
      string file = Path.Combine(TestUtil.NewFolder(), "noise.jpg");
      Random r = new Random(1);
      // Seeded random noise compresses poorly, so the saved file is large and quality 10 clearly
      // shrinks it.
      using (Bitmap b = new Bitmap(200, 200))
      {
        for (int i = 0; i < 200; i++)
          for (int j = 0; j < 200; j++) b.SetPixel(i, j, Color.FromArgb(r.Next(256), r.Next(256), r.Next(256)));
        b.Save(file, ImageFormat.Jpeg);
      }
      long before = new FileInfo(file).Length;
      // The returned value is the file's length after the call; the width check below shows the
      // image was rewritten whole.
      long after = FrmCompressJPGFiles.Compress(file, 10);
      Assert.True(after < before);
      using (Image image = Image.FromFile(file)) Assert.Equal(200, image.Width);
      // saved again at full quality it would grow, so it is kept as it is
      Assert.Equal(after, FrmCompressJPGFiles.Compress(file, 100));
    }

    [Fact]
    public void WindProfileTextKeepsItsPairsInACommaDecimalLocale()
    {
      System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
      try
      {
        // German formatting writes 17.5 as "17,5", so the comma could be mistaken for the
        // separator between a pair's values.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        SortedList profile = new SortedList { { 17.5, 1.25 } };
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
        // Both converters are private statics, reached by reflection; the text from one is fed
        // straight to the other.
        object text = typeof(FrmNESC250BCD).GetMethod("ProfileToText", flags).Invoke(null, new object[] { profile });
        SortedList back = (SortedList)typeof(FrmNESC250BCD).GetMethod("TextToProfile", flags).Invoke(null, new[] { text });
        Assert.Equal(new object[] { 17.5 }, back.Keys.Cast<object>());
        Assert.Equal(1.25, back[17.5]);
      }
      finally
      {
        System.Threading.Thread.CurrentThread.CurrentCulture = culture;
      }
    }

    [Fact]
    public void IrregularWindShowsOnlyTheGroupOfTheSpectrumTheComboReads()
    {
      using (FrmWindIrregular form = new FrmWindIrregular())
      {
        form.Show();
        Func<string, object> field = name => typeof(FrmWindIrregular).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        Assert.Equal("API", ((ComboBox)field("cmbSpectra")).Text);
        // Only the group matching the combo's starting text "API" is visible.
        Assert.Equal(new[] { true, false, false }, new[] { "grpAPI", "grpVonKarman", "grpUser" }.Select(g => ((GroupBox)field(g)).Visible));
      }
    }
  }
}
