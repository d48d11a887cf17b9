using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.CapView.CodeCheck;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using Xunit;

namespace Tests
{
  public class CodeCheckTests
  {
    // database units: ft, kip, ksf
    const double Fy = 36 * 144, E = 29000 * 144, KLr = 60;

    /// <summary>
    /// API RP 2A member check of a 24 in x 1 in tube (Fy 36 ksi, KL/r 60, Mz 100 kip-ft) against
    /// hand values: Fa 17.43 ksi (E2-1), Fb 0.75 Fy, F'e 41.48 ksi.
    /// </summary>
    [Theory]
    [InlineData(100.0, 0.19081)]  // compression, fa/Fa <= 0.15: fa/Fa + fb/Fb
    [InlineData(400.0, 0.42689)]  // compression, fa/Fa > 0.15: fa/Fa + Cm fb/((1 - fa/F'e) Fb), Cm 0.85
    [InlineData(-100.0, 0.17548)] // tension: fa/0.6Fy + fb/Fb
    public void ApiTubeMemberInteractionRatio(double axialAtIEnd, double expected)
    {
      TubeProp tube = new TubeProp(2.0, 1.0 / 12);
      double fe = 12 * Math.PI * Math.PI * E / (23 * KLr * KLr);
      CodeCheckAllowables allowables = new CodeCheckAllowables();
      allowables.FY = Fy;
      allowables.CalculateAllowable(tube, E, KLr, KLr, fe, fe, 0);
      Assert.Equal(17.4297, allowables.FAC / 144, 3);

      EndForce fi = new EndForce(new Double6D(axialAtIEnd, 0, 0, 0, 0, 100), 0, true);
      EndForce fj = new EndForce(new Double6D(-axialAtIEnd, 0, 0, 0, 0, -100), 0, false);
      IrApi ir = new IrApi(new EndStress(fi, tube, 0, 0), allowables, fi, new CodeCheckFactors("A", 1, 2, 1.67, 1.67),
        0, fe, fe, KLr, KLr, "A", "A", false, 1, true, fj);
      Assert.Equal(expected, ir.IRS.IR1, 4);
    }

    /// <summary>
    /// The same tube bent about Y only (My 100 and -100 kip-ft) with Cm type B: Cm comes from the
    /// Y end moments, 0.6 - 0.4 (-1) = 1.0, capped at 0.85, giving the Cm 0.85 hand value above.
    /// </summary>
    [Fact]
    public void ApiTubeMemberCmTypeBUsesTheEndMomentsOfItsOwnAxis()
    {
      TubeProp tube = new TubeProp(2.0, 1.0 / 12);
      double fe = 12 * Math.PI * Math.PI * E / (23 * KLr * KLr);
      CodeCheckAllowables allowables = new CodeCheckAllowables();
      allowables.FY = Fy;
      allowables.CalculateAllowable(tube, E, KLr, KLr, fe, fe, 0);

      EndForce fi = new EndForce(new Double6D(400.0, 0, 0, 0, 100, 0), 0, true);
      EndForce fj = new EndForce(new Double6D(-400.0, 0, 0, 0, -100, 0), 0, false);
      IrApi ir = new IrApi(new EndStress(fi, tube, 0, 0), allowables, fi, new CodeCheckFactors("A", 1, 2, 1.67, 1.67),
        0, fe, fe, KLr, KLr, "B", "A", false, 1, true, fj);
      Assert.Equal(0.42689, ir.IRS.IR1, 4);
    }

    /// <summary>
    /// The API and ISO member check forms on a 2 ft tube 30 ft under still water: after the
    /// outside diameter on screen is doubled, the rerun shows end pressure forces (head x water
    /// density x pi D^2/4) four times as large.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void MemberCheckEndPressureFollowsTheDiameterOnScreen(bool iso)
    {
      TestProject.Open();
      new DbGenericMaterial().Add(new DrGenericMaterial { Name = "Steel", YoungsModulus = E, YieldStress = Fy });
      new DbNode().Add(new DrNode { Name = "N1", PointT = new Double3D(0, 0, -30) });
      new DbNode().Add(new DrNode { Name = "N2", PointT = new Double3D(10, 0, -30) });
      DrGenericMember tube = new DrGenericMember { Name = "T-1", NodeI = "N1", NodeJ = "N2", MaterialName = "Steel" };
      tube.SecType = DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX;
      tube.Tube.OutsideDiameter = 2;
      tube.Tube.WallThickness = 1.0 / 12;
      new DbGenericMember().Add(tube);

      string folder = TestUtil.NewFolder();
      Form form = iso ? (Form)new FrmMemberCodeCheckISO(null, new FileCodeCheckIsoConfiguration(folder), new DfEditMacro(), "T-1")
        : new FrmMemberCodeCheck(null, new FileCodeCheckConfiguration(folder), new DfEditMacro(), "T-1");
      BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
      Func<string, Control> box = name => (Control)form.GetType().GetField(name, own).GetValue(form);
      Action process = () => form.GetType().GetMethod("Process", own).Invoke(form, null);
      form.GetType().GetField("MemUpdates", own).SetValue(form, new SortedList());
      form.GetType().GetMethod("SetMemberProperties", own).Invoke(form, new object[] { tube });
      box("txtMudline").Text = "-100";
      ComboBox member = (ComboBox)box("cmbMember");
      member.SelectedIndexChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "cmbMember_SelectedIndexChanged");
      member.Items.Add("T-1");
      member.SelectedIndex = 0;
      process();
      double before = double.Parse(box("txtEndPI").Text);
      box("txtODM").Text = (2 * double.Parse(box("txtODM").Text)).ToString();
      process();
      Assert.Equal(4, double.Parse(box("txtEndPI").Text) / before, 2);
      form.Dispose();
    }

    class MSLJointBraceStrengthSeeingItsHydro : FrmMSLJointBraceStrength
    {
      public double FirstWaveHeight = double.NaN;
      public MSLJointBraceStrengthSeeingItsHydro(FileCodeCheckConfiguration cf) : base(null, cf, new DfEditMacro()) { }
      protected override HydroParameters GetHydroParametersFromScreen()
      {
        HydroParameters hydro = base.GetHydroParametersFromScreen();
        if (double.IsNaN(FirstWaveHeight)) FirstWaveHeight = hydro.WaveHeight;
        return hydro;
      }
    }

    /// <summary>
    /// The MSL brace strength form on a T joint (chord C-1, brace B-1 at node N1) with a 30 ft wave
    /// configured: opening it loads the first brace's forces with that wave, not the form's 0.
    /// </summary>
    [Fact]
    public void MslBraceStrengthFormLoadsTheFirstBraceWithTheConfiguredWave()
    {
      TestProject.Open();
      new DbGenericMaterial().Add(new DrGenericMaterial { Name = "Steel", YoungsModulus = E, YieldStress = Fy });
      new DbNode().Add(new DrNode { Name = "N1", PointT = new Double3D(0, 0, -30), IsCodeCheck = 1, ChordName = "C-1" });
      new DbNode().Add(new DrNode { Name = "N2", PointT = new Double3D(20, 0, -30) });
      new DbNode().Add(new DrNode { Name = "N3", PointT = new Double3D(0, 0, -10) });
      foreach (string[] m in new[] { new[] { "C-1", "N2" }, new[] { "B-1", "N3" } })
      {
        new DbGroup().Add(new DrGroup { Name = m[0].Substring(0, 2), ElementType = 2 });
        DrGenericMember tube = new DrGenericMember { Name = m[0], NodeI = "N1", NodeJ = m[1], MaterialName = "Steel" };
        tube.SecType = DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX;
        tube.Tube.OutsideDiameter = 2;
        tube.Tube.WallThickness = 1.0 / 12;
        new DbGenericMember().Add(tube);
      }
      FileCodeCheckConfiguration cf = new FileCodeCheckConfiguration(TestUtil.NewFolder());
      cf.SetWaveHeight(30);

      MSLJointBraceStrengthSeeingItsHydro form = new MSLJointBraceStrengthSeeingItsHydro(cf);
      typeof(FrmMSLJointBraceStrength).GetMethod("FrmMSLJointBraceStrength_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

      Assert.Equal(30, form.FirstWaveHeight, 9);
      form.Dispose();
    }

    /// <summary>
    /// API RP 2A 21st (2007) T joint: chord 36 in x 1 in, brace 18 in x 0.5 in at 90 degrees, Fy 36
    /// ksi, no chord load (Qf 1), Mipb 1000 and Mopb 500 kip-in. Hand values: Qu ip (5+0.7g)b^1.2,
    /// Qu op 2.5+(4.5+0.2g)b^2.6, Pa Qu Fy T^2/1.6; UR = P/Pa + (Mip/Maip)^2 + Mop/Maop.
    /// </summary>
    [Theory]
    [InlineData(100.0, 0.72201)]  // tension: Qu = 30 beta
    [InlineData(-100.0, 0.73986)] // compression: Qu = 2.8 + (20 + 0.8 gamma) beta^1.6
    public void ApiTJointUnityRatio(double braceAxial, double expected)
    {
      ChordAndBraceAPI2005 joint = CalculateTJoint(braceAxial, 0);
      Assert.Equal(3102.642 / 12, joint.MaIP, 2);
      Assert.Equal(expected, joint.IRs[0], 4);
    }

    /// <summary>
    /// The same T joint with a fully grouted chord: the grouted in-plane bending Qu 1.5 beta gamma
    /// = 13.5 exceeds the plain 7.66, so Maip = 13.5 Fy T^2 d / 1.6 = 455.625 kip-ft.
    /// </summary>
    [Fact]
    public void ApiTJointFullyGroutedKeepsGroutedBendingCapacity()
    {
      ChordAndBraceAPI2005 joint = CalculateTJoint(100, CapViewConstants.GROUTED_FULLY);
      Assert.Equal(13.5, joint.QuIPB, 6);
      Assert.Equal(455.625, joint.MaIP, 3);
    }

    static ChordAndBraceAPI2005 CalculateTJoint(double braceAxial, int grout)
    {
      CodeCheckBrace chord = new CodeCheckBrace();
      chord.Tube = new SecTube(3.0, 1.0 / 12);
      chord.Fy = Fy;
      CodeCheckBrace brace = new CodeCheckBrace();
      brace.Tube = new SecTube(1.5, 1.0 / 24);
      brace.Fy = Fy;
      brace.Angle = 90;
      brace.JTP1.PercentTBrace = 100;

      ChordAndBraceAPI2005 joint = new ChordAndBraceAPI2005(chord, brace, 1, false, braceAxial, 1000.0 / 12, 500.0 / 12, 0, 0, 0, 0, grout);
      joint.CalculateAll();
      return joint;
    }

    /// <summary>
    /// API joint checks take the chord yield stress only up to 72 ksi.
    /// </summary>
    [Fact]
    public void ApiJointYieldStressIsCappedAt72Ksi()
    {
      CodeCheckBrace chord = new CodeCheckBrace();
      chord.Fy = 80 * 144;
      Assert.Equal(72.0 * 144, chord.GetYieldStressForAPIJointCheck());
    }

    /// <summary>
    /// ISO 19902 (2007) tube, N and mm: D 610, Fy 345, E 200000, KL 10000, Mz 300 kNm, Cm 0.85,
    /// flooded (no hydrostatic terms). Hand values by 13.2-8/9 (Fc), 13.2-13/14 (Fb) and the
    /// interactions 13.3-7 (compression) and 13.3-2 (tension).
    /// </summary>
    [Theory]
    [InlineData(25.0, 2e6, 0.26350)]  // compression, compact (Fy D/E t <= 0.0517): Fb = Z/S Fy
    [InlineData(12.0, 2e6, 0.56286)]  // compression, Fb = (1.13 - 2.58 Fy D/E t) Z/S Fy
    [InlineData(25.0, -2e6, 0.23913)] // tension
    public void IsoTubeMemberUtilisation(double wall, double axialAtIEnd, double expected)
    {
      MemberCodeCheckProperties props = new MemberCodeCheckProperties();
      props.MainTube = new TubeProp(610, wall);
      props.Allowables.FY = 345;
      props.MainE = 200000;
      props.KFactorY = props.KFactorZ = 1;
      props.UnbracedLengthY = props.UnbracedLengthZ = 10000;

      IsoTubularMemberCodeCheck check = new IsoTubularMemberCodeCheck(new IsoPartialResistanceFactors(), true, props, false, false, 0);
      EndForce fi = new EndForce(new Double6D(axialAtIEnd, 0, 0, 0, 0, 3e8), 0, true);
      EndForce fj = new EndForce(new Double6D(-axialAtIEnd, 0, 0, 0, 0, -3e8), 0, false);
      IsoUm um = check.GetIsoUm(fi, fi, fj, 1);
      Assert.Equal(expected, axialAtIEnd > 0 ? um.Um3dh7ComprAndBending : um.Um3dh2TensionAndBending, 4);
    }

    /// <summary>
    /// The compact tube above checked with hydrostatic type 0 (no internal pressure): the axial
    /// stress still counts, so 13.3-7 gives the same hand value as with type 1.
    /// </summary>
    [Fact]
    public void IsoTubeMemberAxialCountsWithNoInternalPressureType()
    {
      MemberCodeCheckProperties props = new MemberCodeCheckProperties();
      props.MainTube = new TubeProp(610, 25.0);
      props.Allowables.FY = 345;
      props.MainE = 200000;
      props.KFactorY = props.KFactorZ = 1;
      props.UnbracedLengthY = props.UnbracedLengthZ = 10000;

      IsoTubularMemberCodeCheck check = new IsoTubularMemberCodeCheck(new IsoPartialResistanceFactors(), true, props, false, false, 0);
      EndForce fi = new EndForce(new Double6D(2e6, 0, 0, 0, 0, 3e8), 0, true);
      EndForce fj = new EndForce(new Double6D(-2e6, 0, 0, 0, 0, -3e8), 0, false);
      IsoUm um = check.GetIsoUm(fi, fi, fj, 0);
      Assert.Equal(0.26350, um.Um3dh7ComprAndBending, 4);
    }

    /// <summary>
    /// ISO 19902 (13.3-3) axial capacity with Cm computed (-2): at the returned stress the
    /// interaction is 1 with Cm = min(0.85, 1 - 0.4 sc/fe) taken at that stress, not at fc.
    /// sby 100, fc 250, fb 300, fe 300, gRc 1.18, gRb 1.05 (N/mm2).
    /// </summary>
    [Fact]
    public void IsoAxialCapacityWithComputedCmMeetsTheInteraction()
    {
      double sc = MemberCapacityUtil.GetAxialCompressionCapacityISO19902Eq13d3d3(100, 0, 250, 300, 1.18, 1.05, -2.0, -2.0, 300, 300);
      double cm = MemberCapacityUtil.GetCmTypeC(sc, 300);
      Assert.Equal(1.0, MemberCapacityUtil.GetIrISO19902Eq13d3d3(sc, 100, 0, 250, 300, 1.18, 1.05, cm, cm, 300, 300), 2);
    }

    /// <summary>
    /// ISO 19902 hydrostatic terms: Ch = 0.737/(mu - 0.579) for 1.5 &lt;= mu &lt;= 0.825 D/t,
    /// 0.44 t/D + 0.21 (D/t)^3/mu^4 up to 1.6 D/t, and the bending strength under hoop stress
    /// fb [sqrt(1 + 0.09 B^2 - B^2eta) - 0.3 B].
    /// </summary>
    [Fact]
    public void IsoHydrostaticHoopCoefficientAndReducedBendingStrength()
    {
      Assert.Equal(0.737 / 9.421, StrutCapacityHydroISO.GetCh(50, 10), 6);
      Assert.Equal(0.44 / 50 + 0.21 * 125000 / 12960000.0, StrutCapacityHydroISO.GetCh(50, 60), 6);
      Assert.Equal(300 * (Math.Sqrt(0.7725) - 0.15), StrutCapacityHydroISO.GetFbh(300, 0.5, 1), 6);
    }

    /// <summary>
    /// ISO 19902 cone junction in compression (13.6-14), N/mm2: sigma max 200, sigma j 100, fy 345:
    /// Um = gRc sqrt(smax^2 + sj^2 + sj |smax|)/fy with the configured compressive factor gRc 1.3.
    /// </summary>
    [Fact]
    public void IsoConeCompressiveJunctionUsesTheCompressiveFactor()
    {
      IsoCodeCheckCone cone = new IsoCodeCheckCone(new IsoPartialResistanceFactors(1.05, 1.3, 1.05, 1.05, 1.25), new SecCone("C", 1000, 800, 20, 1000), 1000,
        new Tube(1000, 20), new Tube(800, 20));
      Assert.Equal(1.3 * Math.Sqrt(70000) / 345, cone.Um13d6dh14Compressive(200, 100, 345), 6);
    }

    /// <summary>
    /// AISC ASD 9th ed. W14 shape (d 14, bf 14.5, tf 0.71, tw 0.44 in) with KL/r 40, Lb 5 ft,
    /// 50 kips and Mx 150 kip-ft: fa/Fa &lt;= 0.15, so H1-3 (fa/Fa + fbx/Fbx) or H2-1 (fa/Ft +
    /// fbx/Fbx). Hand values: Fa by E2-1, Fbx 0.66 Fy (F1-1) or Fy(0.79 - 0.002 bf/2tf sqrt Fy)
    /// (F1-3), Ft 0.5 Fu Ae/Ag with the defaults Fu 1.4 Fy and Ae 0.75 Ag (D1).
    /// </summary>
    [Theory]
    [InlineData(36.0, -50.0, 0.63919)] // compact flange, compression
    [InlineData(50.0, -50.0, 0.47116)] // non-compact flange (65 < bf/2tf sqrt Fy <= 95), compression
    [InlineData(36.0, 50.0, 0.64072)]  // compact flange, tension
    public void Aisc9WideFlangeInteractionRatio(double fyKsi, double axial, double expected)
    {
      Aisc9SecWF sec = new Aisc9SecWF(new SecWF(14.0 / 12, 0.44 / 12, 14.5 / 12, 0.71 / 12, 0));
      AiscMemberCCData memCC = new AiscMemberCCData(new com.solvetix.CapView.DB.Objects.xGenericMemberCC("W14"), 1);
      memCC.SecAISC1 = sec;
      memCC.Fy = fyKsi * 144;
      memCC.YoungsModulus = E;
      memCC.Ag = sec.GetAxialArea();
      memCC.KFactor22x = memCC.KFactor33y = 1;
      memCC.KLr22x = memCC.KLr33y = 40;

      Sec6Forces forces = new Sec6Forces(new Double6D(axial, 0, 0, 0, 150, 0));
      Aisc9Stresses stresses = new Aisc9Stresses(forces, sec);
      stresses.SetCm(memCC);
      Aisc9Allowables allowables = new Aisc9Allowables(memCC.Fy);
      allowables.LbInFt = 5;
      FrmMemberCodeCheckAisc1989I.SetAllowables(allowables, forces, stresses, memCC, sec, null, null);
      Aisc9IR ir = new Aisc9IR();
      ir.ComputeH(stresses, allowables, memCC, null);
      Assert.Equal(expected, ir.GetMaxIR(), 4);
    }

    /// <summary>
    /// AISC ASD 9th ed. F1.3: Lc is the smaller of Lc1 and Lc2 (here 10 and 5 ft); a channel with
    /// Lb past Lc takes F1-8, 12000 Cb / (Lb d / Af) with d 1, which is not more than 0.6 Fy.
    /// </summary>
    [Theory]
    [InlineData(8.0, 1.0, 0.0005, 0.75)] // Lc2 &lt; Lb &lt;= Lc1: F1-8 governs, not 0.6 Fy
    [InlineData(12.0, 1.75, 0.02, 21.6)] // F1-8 = 35 ksi is capped at 0.6 Fy
    public void Aisc9ChannelPastLcTakesF1d8CappedAt0d6Fy(double lb, double cb, double af, double expected)
    {
      Aisc9Allowables allowables = new Aisc9Allowables(Fy);
      allowables.LbInFt = lb;
      allowables.Cb = cb;
      allowables.SetFbxF1(1, 1, false, 30, 10, 5, false, 1, 5, af, 1.0, true);
      Assert.Equal(expected, allowables.FbxKsi, 6);
    }

    /// <summary>
    /// AISC ASD 9th ed. G3-1 tension field, Fy 36 ksi, h/tw 200, a/h 1: kv 9.34, Cv = 45000 kv /
    /// (Fy (h/tw)^2) = 0.2919 (F4-2), Fv = Fy/2.89 [Cv + (1 - Cv) / (1.15 sqrt(1 + (a/h)^2))].
    /// </summary>
    [Fact]
    public void Aisc9TensionFieldShearAddsCv()
    {
      Aisc9Allowables allowables = new Aisc9Allowables(Fy);
      allowables.GetFvF4(200, 1);
      Assert.Equal(9.05959, allowables.GetFvG(200, 1).Data, 4);
    }

    /// <summary>
    /// AISC ASD 9th ed. channel, d 30 in, bf 4 in, tw 0.15 in, tf 0.5 in, Fy 36 ksi, in compression:
    /// h/tw about 190 is over 760/sqrt(Fb) at Fb 0.6 Fy (163.5), so the web is slender (B5.1 case
    /// 10); the web class must settle although the F1 "NA" Fbx makes it look non-slender.
    /// </summary>
    [Fact]
    public void Aisc9SlenderChannelWebClassSettles()
    {
      Aisc9SecChannel sec = new Aisc9SecChannel(new SecChannel(30.0 / 12, 4.0 / 12, 0.15 / 12, 0.5 / 12, 0));
      AiscMemberCCData memCC = new AiscMemberCCData(new xGenericMemberCC("C30"), 1);
      memCC.SecAISC1 = sec;
      memCC.Fy = Fy;
      memCC.YoungsModulus = E;
      memCC.Ag = sec.GetAxialArea();
      memCC.KFactor22x = memCC.KFactor33y = 1;
      memCC.KLr22x = memCC.KLr33y = 40;
      Aisc9Allowables allowables = new Aisc9Allowables(memCC.Fy);
      allowables.LbInFt = 0.5;
      allowables.Set(memCC);
      Assert.True(System.Threading.Tasks.Task.Run(() => sec.SetFb(-100, allowables, memCC, 1)).Wait(20000));
      Assert.Equal(3, memCC.ScWebFlexure.X);
    }

    /// <summary>
    /// AISC 360-10 (14th ed.) ASD round HSS, D 24 in, Fy 50 ksi, KL/r 60, 300 kips compression and
    /// 300 kip-ft: Pc = 0.658^(Fy/Fe) Fy Ag / 1.67 (E3), Mc = Mn / 1.67 with Mn = Fy Z when
    /// D/t &lt;= 0.07 E/Fy, else (0.021 E/(D/t) + Fy) S (F8); H1-1b below Pr/Pc 0.2, H1-1a above.
    /// </summary>
    [Theory]
    [InlineData(1.0, 0.31737)] // D/t 24: compact, H1-1b
    [InlineData(0.5, 0.75445)] // D/t 48: non-compact, H1-1a
    public void Aisc14RoundHssInteractionRatio(double wallInches, double expected)
    {
      double fy = 50 * 144;
      Aisc14SecTube sec = new Aisc14SecTube("P24", new SecTube(2.0, wallInches / 12));
      double sqrtEoFy = Math.Sqrt(E / fy);
      int scc = Math.Max(sec.GetClassificationTable4d1aFlangeCompress(sqrtEoFy).X, sec.GetClassificationTable4d1aWebCompress(sqrtEoFy).X);
      int scff = sec.GetClassificationTable4d1bFlangeFlexure(sqrtEoFy).X;
      int scwf = sec.GetClassificationTable4d1bWebFlexure(sqrtEoFy).X;
      double ag = sec.GetAxialArea();
      double cb = 1;

      System.Collections.SortedList results = FrmMemberCodeCheckAiscI.processCDEFGH(0, new Sec6Forces(new Double6D(-300, 0, 0, 0, 300, 0)), 0,
        new System.Collections.ArrayList(), E, fy, 65 * 144, 10, 0, sec, scwf, scff, scc, ag, ag, KLr, KLr, 5, 1.2, false, 1, ref cb, KLr, null, null);
      Assert.Equal(expected, ((DoubleString)results["H1UR"]).Data, 4);
    }

    /// <summary>
    /// AISC 360-10 F2, W14X90 (in, ksi: Sx 143, Zx 157, Iy 362, J 4.06, Cw 16000, h0 13.3, Fy 50),
    /// Lb past Lr with Cb 3: Mn = Cb Fcr Sx (F2-3) is about 14000 kip-in, but not more than Mp =
    /// Fy Zx = 7850.
    /// </summary>
    [Fact]
    public void Aisc14ElasticLateralTorsionalBucklingIsCappedAtMp()
    {
      double lr = Aisc14P16F_Flexure.F2d6Lr(29000, 50, 143, 4.06, Aisc14P16F_Flexure.F2d7Rts(362, 16000, 143), 13.3, 1);
      DoubleString mn = Aisc14P16F_Flexure.GetF2Mn(13.3, 1.05 * lr, lr / 2, 3, 29000, 50, 50 * 157, 362, 143, 4.06,
        new System.Collections.SortedList(), false, 16000);
      Assert.Equal(50 * 157, mn.Data, 6);
    }

    /// <summary>
    /// AISC 360-10 F6.2, truss channel (U) with 4 in legs 0.25 in thick, Fy 36 ksi: for a channel
    /// flange b is the full leg, b/t = 3.75/0.25 = 15, between lambda p 0.38 sqrt(E/Fy) = 10.8 and
    /// lambda r sqrt(E/Fy) = 28.4, so flange local buckling governs (F6-2), not Mp (F6-1).
    /// </summary>
    [Fact]
    public void Aisc14TrussChannelMinorFlexureUsesTheFullLeg()
    {
      Aisc14SecTTUTruss sec = new Aisc14SecTTUTruss(new SecTTUTruss(6.0 / 12, 4.0 / 12, 0.25 / 12, 0.25 / 12, 0, 0, 0));
      Assert.Equal("Mny F6-2", sec.GetF6Mn(E, Fy).Comment);
    }

    /// <summary>
    /// AISC 360-10 E5 single angle, L 100 in, rx 1.25, rz 0.79, short leg 4: KL/r = 72 + 0.75 L/rx
    /// (E5-1), increased by 4 ((bl/bs)^2 - 1) for unequal legs, not below 0.82 L/rz.
    /// </summary>
    [Theory]
    [InlineData(4.0, 132.0)] // equal legs: nothing added
    [InlineData(6.0, 137.0)] // bl/bs 1.5: 5 added
    public void Aisc14SingleAngleSlendernessAddsTheLegTerm(double longLeg, double expected)
    {
      Assert.Equal(expected, Aisc14P16E_Compression.E5KLr(100, 1.25, 0.79, longLeg, 4.0), 6);
    }

    /// <summary>
    /// AISC 360-10 F11, rectangular bar 12 x 2 in, Fy 36 ksi, Lb 40 ft, Cb 1: Lb d/t^2 = 480 x
    /// 12/4 = 1440 lies between 0.08 E/Fy and 1.9 E/Fy, so Mn = Cb (1.52 - 0.274 Lb d/t^2 Fy/E) My
    /// (F11-2) with My = Fy S = 144 kip-ft.
    /// </summary>
    [Fact]
    public void Aisc14RectangularBarLateralTorsionalBucklingUsesLbdOverT2()
    {
      Aisc14SecRectangular sec = new Aisc14SecRectangular(new SecRectangular(1.0, 2.0 / 12));
      double ag = sec.GetAxialArea(), cb = 1;
      System.Collections.SortedList results = FrmMemberCodeCheckAiscI.processCDEFGH(0, new Sec6Forces(new Double6D(0, 0, 0, 0, 5, 0)), 0,
        new System.Collections.ArrayList(), E, Fy, 58 * 144, 40, 0, sec, 1, 1, 1, ag, ag, KLr, KLr, 5, 1.2, false, 1, ref cb, KLr, null, null);
      Assert.Equal((1.52 - 0.274 * 1440 * 36 / 29000) * 144, ((DoubleString)results["FMnx"]).Data, 4);
    }

    /// <summary>
    /// AISC 360-10 F9, tee d 7 in, flange 10 x 0.4 in, stem 0.45 in (no fillet: Sx to the stem tip
    /// 5.97406 in^3), Fy 36 ksi, Lb 1 ft, bent with the stem tip in compression: yielding is
    /// limited to My = Fy Sx (F9-3), not 1.6 My.
    /// </summary>
    [Fact]
    public void Aisc14TeeWithTheStemInCompressionYieldsAtMy()
    {
      Aisc14SecTee sec = new Aisc14SecTee(new SecTee(7.0 / 12, 10.0 / 12, 0.45 / 12, 0.4 / 12, 0));
      double ag = sec.GetAxialArea(), cb = 1;
      System.Collections.SortedList results = FrmMemberCodeCheckAiscI.processCDEFGH(0, new Sec6Forces(new Double6D(0, 0, 0, 0, 5, 0)), 0,
        new System.Collections.ArrayList(), E, Fy, 58 * 144, 1, 0, sec, 1, 1, 1, ag, ag, KLr, KLr, 5, 1.2, false, 1, ref cb, KLr, null, null);
      Assert.Equal(36 * 5.97406 / 12, ((DoubleString)results["FMnx"]).Data, 4);
    }

    /// <summary>
    /// The same tee with a 0.2 in stem (Sx to the stem tip 2.86649 in^3): d/tw 35 is over 1.03
    /// sqrt(E/Fy), so the stem in compression buckles locally at Fcr = 0.69 E/(d/tw)^2 (F9-11) and
    /// Mn = Fcr Sx, below My.
    /// </summary>
    [Fact]
    public void Aisc14TeeSlenderStemInCompressionTakesF9d4()
    {
      Aisc14SecTee sec = new Aisc14SecTee(new SecTee(7.0 / 12, 10.0 / 12, 0.2 / 12, 0.4 / 12, 0));
      double ag = sec.GetAxialArea(), cb = 1;
      System.Collections.SortedList results = FrmMemberCodeCheckAiscI.processCDEFGH(0, new Sec6Forces(new Double6D(0, 0, 0, 0, 5, 0)), 0,
        new System.Collections.ArrayList(), E, Fy, 58 * 144, 1, 0, sec, 1, 1, 1, ag, ag, KLr, KLr, 5, 1.2, false, 1, ref cb, KLr, null, null);
      Assert.Equal(0.69 * 29000 / 35 / 35 * 2.86649 / 12, ((DoubleString)results["FMnx"]).Data, 4);
    }

    /// <summary>
    /// A tee d 7 in, flange 10 x 0.2 in, stem 1 in (no fillet: Zx 17.56 in^3, Sxc 16.09571 in^3),
    /// Fy 36 ksi, Lb 1 ft, with the flange in compression: b/t 25 lies between lambda p 0.38
    /// sqrt(E/Fy) and lambda r sqrt(E/Fy), so Mn = Mp - (Mp - 0.7 Fy Sxc)(b/t - lambda p)/(lambda
    /// r - lambda p) (F9-6).
    /// </summary>
    [Fact]
    public void Aisc14TeeNoncompactFlangeInCompressionTakesF9d6()
    {
      Aisc14SecTee sec = new Aisc14SecTee(new SecTee(7.0 / 12, 10.0 / 12, 1.0 / 12, 0.2 / 12, 0));
      double ag = sec.GetAxialArea(), cb = 1, lr = Math.Sqrt(E / Fy), lp = 0.38 * lr, mp = 36 * 17.56;
      System.Collections.SortedList results = FrmMemberCodeCheckAiscI.processCDEFGH(0, new Sec6Forces(new Double6D(0, 0, 0, 0, -5, 0)), 0,
        new System.Collections.ArrayList(), E, Fy, 58 * 144, 1, 0, sec, 1, 2, 1, ag, ag, KLr, KLr, 5, 1.2, false, 1, ref cb, KLr, null, null);
      Assert.Equal((mp - (mp - 0.7 * 36 * 16.09571) * (25 - lp) / (lr - lp)) / 12, ((DoubleString)results["FMnx"]).Data, 4);
    }

    /// <summary>
    /// AISC 360-10 F10, single angle 6 x 4 x 0.5 in (no fillet: Iz 3.5927 in^4, rz 0.86968 in,
    /// bw 3.12 in, My = Fy Sw 182.03 kip-in), Fy 36 ksi, Lb 10 ft, Cb 1: Me = 4.9 E Iz Cb/Lb^2
    /// [sqrt(bw^2 + 0.052 (Lb t/rz)^2) + bw] = 679.2 kip-in (F10-5) is over My, so Mn =
    /// (1.92 - 1.17 sqrt(My/Me)) My (F10-3).
    /// </summary>
    [Fact]
    public void Aisc14UnequalAngleLateralTorsionalBucklingUsesF10d5()
    {
      Aisc14SecAngle sec = new Aisc14SecAngle(new SecAngle(6.0 / 12, 4.0 / 12, 0.5 / 12));
      double ag = sec.GetAxialArea(), cb = 1;
      System.Collections.SortedList results = FrmMemberCodeCheckAiscI.processCDEFGH(0, new Sec6Forces(new Double6D(0, 0, 0, 0, 5, 0)), 0,
        new System.Collections.ArrayList(), E, Fy, 58 * 144, 10, 0, sec, 1, 1, 1, ag, ag, KLr, KLr, 5, 1.2, false, 1, ref cb, KLr, null, null);
      Assert.Equal(19.93691, ((DoubleString)results["FMnx"]).Data, 4);
    }

    /// <summary>
    /// AISC 360-10 F7, box 20 x 10 in, webs 0.5 in, flanges 0.1 in (no corner radius: Zy 99.05
    /// in^3, Sy 5565.8/60 in^3), Fy 36 ksi: the flange b/t 85 is past 2.42 sqrt(E/Fy), so about y
    /// it buckles as a web and Mny = Mpy - (Mpy - Fy Sy)(0.305 b/t sqrt(Fy/E) - 0.738) (F7-5),
    /// starting from Mpy = Fy Zy.
    /// </summary>
    [Fact]
    public void Aisc14BoxSlenderFlangeReducesMnyFromMpy()
    {
      Aisc14SecBox sec = new Aisc14SecBox(new SecBox(20.0 / 12, 0.5 / 12, 10.0 / 12, 0.1 / 12));
      double ag = sec.GetAxialArea(), cb = 1;
      System.Collections.SortedList results = FrmMemberCodeCheckAiscI.processCDEFGH(0, new Sec6Forces(new Double6D(0, 0, 0, 0, 5, 0)), 0,
        new System.Collections.ArrayList(), E, Fy, 58 * 144, 1, 0, sec, 1, 3, 3, ag, ag, KLr, KLr, 5, 1.2, false, 1, ref cb, KLr, null, null);
      Assert.Equal(36 * (99.05 - (99.05 - 5565.8 / 60) * (0.305 * 85 / Math.Sqrt(E / Fy) - 0.738)) / 12, ((DoubleString)results["FMny"]).Data, 4);
    }

    /// <summary>
    /// ASCE 10 leg member, equal angle 4 x 4 in (no fillet), Fy 36 ksi, L 60 in, r 1.25 in, rz
    /// 0.79 in, 20 kips compression: KL/r = L/rz (3.7-4), Fa = [1 - (KL/r / Cc)^2 / 2] Fcr with
    /// Cc = pi sqrt(2E/Fy) (3.6-1), Fcr = Fy for w/t &lt;= 80/sqrt(Fy), else (1.677 - 0.677
    /// (w/t)/(w/t)lim) Fy (3.7-2); UR = P / (Fa Ag).
    /// </summary>
    [Theory]
    [InlineData(0.5, 0.180973)]  // w/t 7: Fcr = Fy
    [InlineData(0.25, 0.382653)] // w/t 15 > 13.3: reduced Fcr
    public void Asce10AngleCompressionRatio(double legThickness, double expected)
    {
      ASCE10SecAngle sec = new ASCE10SecAngle(new SecAngle(4.0 / 12, 4.0 / 12, legThickness / 12));
      ASCE10MemberCCData memCC = new ASCE10MemberCCData(new com.solvetix.CapView.DB.Objects.xGenericMemberASCE10("L4"));
      memCC.SecAISC1 = sec;
      memCC.Fy = 36 * 144;
      memCC.YoungsModulus = E;
      memCC.Ag = sec.GetAxialArea();
      memCC.MemberType = 1;
      memCC.MemberLength = memCC.UnbraceL22x = memCC.UnbraceL33y = 5;
      memCC.r22x = memCC.r33y = 1.25 / 12;
      memCC.rz = 0.79 / 12;

      System.Collections.SortedList results = FrmMemberCodeCheckASCE10I.ProcessChapter3(memCC, new Sec6Forces(new Double6D(-20, 0, 0, 0, 0, 0)),
        0, new System.Collections.ArrayList(), sec, 1, null, null);
      Assert.Equal(expected, ((DoubleString)results["URmax"]).Data, 4);
    }

    /// <summary>
    /// CodeCheck.mem overrides: a written record is read back under its member name; a line
    /// that does not parse is skipped.
    /// </summary>
    [Fact]
    public void MemberOverrideFileRoundTrip()
    {
      string dir = TestUtil.NewFolder();
      FileCodeCheckMember file = new FileCodeCheckMember(dir, "English");
      file.OpenFileToWrite(false);
      file.WriteHeader();
      file.WriteRecord(new CodeCheckMemberData { MemberName = "M1", IsFlooded = "F", KFactorY = 0.8, YieldStress = 5184 });
      file.WriteLine("M2 F not-a-number");
      file.CloseFileToWrite();

      System.Collections.SortedList data = new FileCodeCheckMember(dir).ReadAllData();
      Assert.Equal(1, data.Count);
      CodeCheckMemberData m1 = (CodeCheckMemberData)data["M1"];
      Assert.Equal(0.8, m1.KFactorY);
      Assert.Equal(1, m1.GetFloodedType());
    }

    class TwoMemberForces : FileMemberForces
    {
      public TwoMemberForces() : base(null, "Resp.Force") { }
      public override System.Collections.SortedList GetAllData()
      {
        return new System.Collections.SortedList { { 3, new Double12D() }, { 7, new Double12D() } };
      }
    }

    /// <summary>
    /// The forces of a response file with members numbered 3 and 7 are found for both, though 7 is
    /// more than the number of members in it.
    /// </summary>
    [Fact]
    public void ResponseForcesAreFoundForSparseMemberNumbers()
    {
      TwoMemberForces forces = new TwoMemberForces();
      Assert.NotNull(forces.GetForces(3));
      Assert.NotNull(forces.GetForces(7));
      Assert.Null(forces.GetForces(5));
    }

    [Fact]
    public void DnvCurveGivesTheLogsOfItsStressesAndEndurance()
    {
      // DNV D in air, no thickness correction: the natural logs the damage sums use
      FatigueSnCurve d = new FatigueSnCurve(FatigueSnCurve.DNVDAir);
      double[] saLog = new double[2];

      Assert.Equal(Math.Log(d.Send), d.GetLogEnduranceAndSetLogSaForThicknessCorrection(saLog, d.Thicref), 9);
      Assert.Equal(Math.Log(d.Sa[0]), saLog[0], 9);
      Assert.Equal(Math.Log(d.Ca[1]), d.CaLog[1], 9);
    }

    /// <summary>
    /// A hot spot stress the SN curve cannot place (here NaN) stops the damage sums after the
    /// message: no damages come back, so the fatigue run reports a failure, not zero damage.
    /// </summary>
    [Fact]
    public void FatigueLifeGivesNoDamagesWhenTheSnCurveCannotTakeAHotSpotStress()
    {
      string folder = TestUtil.NewFolder();
      // version, wave line, then member 1 at node 2 at 0 and 45 degrees: eight stress ranges each
      File.WriteAllText(Path.Combine(folder, FileFatigueStress.InputFileNameStatic),
        "0\n10 5 0\n1 2 0 NaN 1 1 1 1 1 1 1\n1 2 45 1 1 1 1 1 1 1 1\n");
      FileFatigueStress stresses = new FileFatigueStress(folder);
      Assert.True(stresses.CheckReadAndClose());
      FatigueSnFile sn = new FatigueSnFile(folder);
      sn.Curves.Add(new FatigueSnCurve(FatigueSnCurve.DNVDAir));
      ScfMem scf = new ScfMem { nelemId = 1, nodeId = 2, th = 0.05, ElemName = "B-1" };

      float[,] damages;
      using (Timer closer = new Timer { Interval = 200 })
      {
        closer.Tick += (o, e) => { foreach (Form f in Application.OpenForms) if (f.Modal) { f.Close(); break; } };
        closer.Start();
        damages = CapFatigue.GetFatigueLife(sn, new ArrayList { scf }, new SortedList(), 1, folder, stresses);
      }
      Assert.Null(damages);
    }

    /// <summary>
    /// Reading Fatigue.sn into a file object that already holds its curves replaces them: one
    /// curve written gives one curve after a second read.
    /// </summary>
    [Fact]
    public void SnFileReadAgainKeepsOneCopyOfEachCurve()
    {
      string folder = TestUtil.NewFolder();
      FatigueSnFile written = new FatigueSnFile(folder);
      FatigueSnCurve curve = new FatigueSnCurve(FatigueSnCurve.DNVDAir);
      curve.Description = "DNV D air";
      written.Curves.Add(curve);
      written.WriteInput();

      FatigueSnFile read = new FatigueSnFile(folder);
      Assert.True(read.ReadAndClose(false));
      Assert.True(read.ReadAndClose(false));
      Assert.Single(read.Curves);
    }

    /// <summary>
    /// A member UR summary row written with no controlling equation has five fields; the member is
    /// still loaded, with an empty equation type.
    /// </summary>
    [Fact]
    public void MemberIrSummaryLoadsARowWithoutEquationType()
    {
      string file = Path.Combine(TestUtil.NewFolder(), FileMemberIrSummary.IrFileName);
      File.WriteAllText(file, "//Member\tUR\tStep_N\tEnd\tEqn_Type\tCase\tFlag\n"
        + "M1\t0.500\t3\tI\tCase1\t\n"
        + "M2\t1.200\t3\tJ\tCase1\tH1-1\tFail\n");
      SortedList data = FileMemberIrSummary.GetAllData(file);
      Assert.Equal(2, data.Count);
      Assert.Equal(0.5, ((MaxIR)data["M1"]).IR, 6);
      Assert.Equal("", ((MaxIR)data["M1"]).EquationType);
    }

    /// <summary>
    /// SSModel.fat from SeaStar writes dot decimals; a comma-decimal locale must still read the
    /// wave period and height as written.
    /// </summary>
    [Fact]
    public void EnvelopeForcesWaveDataReadsDotDecimalsInAnyLocale()
    {
      string dir = TestUtil.NewFolder();
      System.IO.File.WriteAllText(System.IO.Path.Combine(dir, MemberEndEnvelopeForces.FileName), "1\n//\n1\n8.5 12.25 1.0 0.0\n");
      System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
      try
      {
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        MemberEndEnvelopeForces envelope = new MemberEndEnvelopeForces(dir);
        Assert.True(envelope.ReadAndClose(false, true));
        Assert.Equal(8.5, envelope.WavePeriodInput);
        Assert.Equal(12.25, envelope.WaveHeight);
      }
      finally
      {
        System.Threading.Thread.CurrentThread.CurrentCulture = culture;
      }
    }
  }
}
