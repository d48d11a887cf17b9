using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class SectionPropertyTests
  {
    [Fact]
    public void WideFlangeFromDimensions()
    {
      // d 12, tw 0.5, bf 8, tf 1: A = 2*8*1 + 10*0.5; I22 = (8*12^3 - 7.5*10^3)/12; I33 = 2*8^3/12 + 10*0.5^3/12.
      SecWF wf = new SecWF(12, 0.5, 8, 1, 0);

      Assert.Equal(21, wf.GetAxialArea(), 6);
      Assert.Equal(527, wf.GetMomentOfInertia22(), 6);
      Assert.Equal(85.4375, wf.GetMomentOfInertia33(), 6);
      Assert.Equal(527 / 6.0, wf.GetElasticSM22(), 6);
      Assert.Equal(85.4375 / 4, wf.GetElasticSM33(), 6);
      Assert.Equal(8 * 11 + 0.5 * 100 / 4.0, wf.GetPlasticSM22(), 6);
    }

    [Fact]
    public void ListedETDescriptionIsInFeet()
    {
      // "6 250 80": 0.250 in thick, tabled width 6.2434 in plus both thicknesses.
      SecET et = new SecET("6 250 80");

      Assert.Equal(0.25 / 12, et.Thickness, 9);
      Assert.Equal(6.7434 / 12, et.WidthIEnd, 9);
      Assert.Equal((6.7434 - 3.3 * 0.25) / 12, et.GetChannelEqualWidth(), 9);
    }

    [Fact]
    public void TubeRecordIsComputedByItsShape()
    {
      // A stored record of type 0 (tube) with D 10 and t 0.5, as the database holds it.
      SecAISC tube = new SecAISC { SecType = 0, D = 10, Tw = 0.5 };
      double i = System.Math.PI / 64 * (10000 - 6561);

      Assert.Equal(System.Math.PI / 4 * (100 - 81), tube.GetAxialArea(), 6);
      Assert.Equal(i, tube.GetMomentOfInertia22(), 6);
      Assert.Equal(i / 5, tube.GetElasticSM33(), 6);
      Assert.Equal((1000 - 729) / 6.0, tube.GetPlasticSM22(), 6);
      Assert.Equal(2 * i, tube.GetTorsionOfInertia(), 6);
    }

    [Fact]
    public void AngleMatchesTableValues()
    {
      // L6x4x1/2: A 4.75, Ix 17.4, Iy 6.27, Sx 4.33 (steel tables).
      SecAngle angle = new SecAngle(6, 4, 0.5);

      Assert.Equal(4.75, angle.GetAxialArea(), 6);
      Assert.Equal(17.4, angle.GetMomentOfInertia22(), 1);
      Assert.Equal(6.27, angle.GetMomentOfInertia33(), 2);
      Assert.Equal(4.33, angle.GetElasticSM22(), 2);
      Assert.NotEqual(0, angle.GetMomentOfInertia23());
    }

    [Fact]
    public void CalculateKeepsGivenPropertiesAndFillsTheRest()
    {
      SecWF wf = new SecWF(12, 0.5, 8, 1, 0);
      wf.Ax = 30;

      wf.Calculate();

      Assert.Equal(30, wf.Ax);
      Assert.Equal(527, wf.I22, 6);
    }

    [Fact]
    public void ChannelWidenedAfterItsPropertiesWereTakenGivesThoseOfTheWiderChannel()
    {
      // C 12 x 4 (web and flanges 0.5) widened to 6: the centroid moves away from the web, so
      // Iz about it is that of a channel made 6 wide.
      SecChannel channel = new SecChannel(12, 4, 0.5, 0.5, 0);
      channel.GetSecGen();
      channel.FlangeWidth = 6;

      Assert.Equal(new SecChannel(12, 6, 0.5, 0.5, 0).GetSecGen().MomentOfInertia33, channel.GetSecGen().MomentOfInertia33, 9);
    }

    [Fact]
    public void AngleWithTheLongerLegAcrossHasTheModuliOfTheMirroredAngle()
    {
      // L4x6x1/2 is L6x4x1/2 mirrored: its major principal axis lies 90 degrees from the other's
      // minor one, so the tip moduli match with the legs swapped.
      SecAngle tall = new SecAngle(6, 4, 0.5), wide = new SecAngle(4, 6, 0.5);
      tall.Calculate();
      wide.Calculate();

      Assert.Equal(tall.SzTip, wide.SzTip, 6);
      Assert.Equal(tall.SwDepthTip, wide.SwFlangeTip, 6);
      Assert.Equal(tall.SwFlangeTip, wide.SwDepthTip, 6);
    }

    [Fact]
    public void PlateGirderWithUnequalFlanges()
    {
      // Top flange 10 x 1, depth 20, web 0.5, bottom flange 6 x 2: web from 1 to 18, so the
      // centroid is (10*0.5 + 8.5*9.5 + 12*19)/30.5 from the top; the plastic axis lies
      // (15.25 - 10)/0.5 = 10.5 into the web, and hp is twice that.
      SecPGU pgu = new SecPGU(10, 1, 20, 0.5, 6, 2);

      Assert.Equal(313.75 / 30.5, pgu.GetCentroidDistanceFromTopForElastic(), 6);
      Assert.Equal(21, pgu.Gethp(), 6);
    }

    [Fact]
    public void SpanGivenByAreaOnly()
    {
      SecSpan span = new SecSpan { Ax = 3 };

      Assert.Equal(3, span.GetSecGen().AreaAxial, 6);
    }

    [Fact]
    public void GeneralSectionRotatedByDegreesTurnsItsModuli()
    {
      // A 10 x 4 rectangle turned by 90 degrees swaps its 22 and 33 moduli.
      SecGeneral g = new SecGeneral();
      g.SetRectangular(10, 4);

      g.Rotate(90.0);

      Assert.Equal(40 * 4 / 6.0, g.ElasticSecModulus22, 6);
      Assert.Equal(40 * 10 / 6.0, g.ElasticSecModulus33, 6);
      Assert.Equal(40 * 10 / 4.0, g.PlasticSecModulus33, 6);
    }
  }

  public class ModelDataTests
  {
    [Fact]
    public void CopiedSlaveIsPinnedAlone()
    {
      // The slaving window compares a copy filled from the screen with the stored record.
      DrEQSlave stored = new DrEQSlave();
      stored.IsSlaved.Set(true);
      DrEQSlave copy = new DrEQSlave(stored);

      copy.SetToPin();

      Assert.True(stored.IsSlaved.Rx);
      Assert.False(copy.EqualNameNotIncluded(stored));
    }

    [Fact]
    public void MassFactorsFollowARenamedCase()
    {
      MacroMass mass = new MacroMass();
      mass.Put("G-", 2.0, 1);

      mass.UpdateNodalLoadForces(new ArrayList { "G" });

      Assert.Equal(new object[] { "G" }, mass.NodalForces.GetKeyList());
      Assert.Equal(2.0, mass.NodalForces["G"]);
      Assert.Equal(1, mass.MassTypes["G"]);
    }

    [Fact]
    public void NewSoilMaterialTakesItsDefaults()
    {
      SoilGenMaterial a = new SoilGenMaterial();
      SoilGenMaterial b = new SoilGenMaterial();

      a.SetDefaults();
      b.SetDefaults();

      Assert.True(a.EqualD(b));
    }

    [Fact]
    public void BilinearPropertiesKeepTheYieldStresses()
    {
      GenericMaterial steel = new GenericMaterial();
      steel.YoungsModulus = 29000;
      steel.YieldStress = 50;
      steel.CompYieldStress = 45;

      SsBiLinMat mat = new SsBiLinMat(steel);

      Assert.Equal(50, mat.Prop.TensileYieldStress);
      Assert.Equal(45, mat.Prop.ComprssYieldStress);
    }

    [Fact]
    public void WaveScatterWithGammasReadsBackInDisplayUnits()
    {
      // Heights of 10 and 20 ft written in inches (Kip, Inch), with a gamma row per height.
      WaveOccurrences wo = new WaveOccurrences();
      wo.TypeOfPeriod = 1;
      wo.WaveHeights.Add(10.0);
      wo.WaveHeights.Add(20.0);
      wo.WavePeriods.Add(8.0);
      wo.Probabilities = new double[,] { { 0.25 }, { 0.75 } };
      wo.JSGammas = new double[,] { { 3.3 }, { 2.0 } };
      UnitSystem unit = new UnitSystem(2);
      System.IO.MemoryStream stream = new System.IO.MemoryStream();
      System.IO.StreamWriter writer = new System.IO.StreamWriter(stream);
      wo.Write(writer, unit);
      writer.Flush();
      stream.Position = 0;

      WaveOccurrences read = new WaveOccurrences();
      Assert.Equal(0, read.Read(new System.IO.StreamReader(stream), unit));

      Assert.True(read.EqualD(wo));
    }
  }
}
