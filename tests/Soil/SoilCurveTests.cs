using com.solvetix.SoilUtil;
using Xunit;

namespace Tests
{
  public class SoilCurveTests
  {
    // As DfSoilData.SetSoilCurve and DbSoilPyMat do it: one curve per layer, STR and GAMMA set,
    // SetParameters(), then the element's curve is blended between the two layers at depth zm.
    static T Layer<T>(T c, double str, double gamma) where T : SoilCurve
    {
      c.STR = str;
      c.GAMMA = gamma;
      c.SetParameters();
      return c;
    }

    static void Blend(SoilCurve c, SoilCurve a, SoilCurve b, double zm)
    {
      c.ZM = zm;
      c.SetParameters(a, b);
      c.TRIB = 1.0;
      c.ComputeForceDispCurve();
    }

    [Fact]
    public void SandPy_ShallowCurveFollowsTanhWithDepthFactor()
    {
      // D = 2, layers at 0 (phi 28) and 4 (phi 32), zm 2: FAC 0.5, phi 30, gamma 0.06.
      // Tables at 30 deg: C1 1.92, C2 2.65, C3 28.6, k = 33 * 1.728 = 57.024.
      // Shallow pu/depth = (1.92*2 + 2.65*2)*0.06 = 0.5484 < deep 28.6*2*0.06, so PUM 0.5484, PU = 0.5484*2 = 1.0968.
      // A = 3 - 0.8*2/2 = 2.2; YU = 3*A*PUM/k = 0.0634722; last point: A*PU*tanh(3) = 2.401027,
      // cyclic 0.9*PU*tanh(6.6/0.9) = 0.987119; first point (YU/9): A*PU*tanh(1/3) = 0.775797.
      var a = Layer(new SandPy(2.0, 0.0, 2), 28.0, 0.06);
      var b = Layer(new SandPy(2.0, 4.0, 2), 32.0, 0.06);
      var py = Layer(new SandPy(2.0, 0.0, 2), 28.0, 0.06);
      Blend(py, a, b, 2.0);

      Assert.Equal(9, py.YV.Length);
      Assert.Equal(1.0968, py.PU, 6);
      Assert.Equal(0.0634722, py.YV[8], 6);
      Assert.Equal(0.0634722 / 9, py.YV[0], 6);
      Assert.Equal(2.401027, py.PV[8], 5);
      Assert.Equal(0.987119, py.PD[8], 5);
      Assert.Equal(0.775797, py.PV[0], 5);
    }

    [Fact]
    public void SoftClayPy_ApiPointsAndCyclicDropAboveZp()
    {
      // cu 0.6 -> 600 lies in (500, 1000], so eps50 = 0.01*1.0; yc = 2.5*0.01*2 = 0.05.
      // gamma 0.05, J 0.5, D 2, zm 10: ZP = 12/(0.05*2/0.6 + 0.5) = 18 > zm,
      // pu = (3*0.6 + 0.05*10 + 0.5*0.6*10/2) * D = 3.8*2 = 7.6.
      // y = 1, 3, 8, 15 yc; p = 0.5, 0.72, 1, 1 pu; cyclic at 8 yc: 0.72pu*(1 + 5/12*(10/18 - 1)) = 4.458667,
      // at 15 yc: 0.72pu*10/18 = 3.04.
      var a = Layer(new SoftClayPy(2.0, 0.0, 2), 0.6, 0.05);
      var b = Layer(new SoftClayPy(2.0, 20.0, 2), 0.6, 0.05);
      var py = Layer(new SoftClayPy(2.0, 0.0, 2), 0.6, 0.05);
      Blend(py, a, b, 10.0);

      Assert.Equal(new[] { 0.05, 0.15, 0.4, 0.75 }, py.YV, new Tol(1e-9));
      Assert.Equal(new[] { 3.8, 5.472, 7.6, 7.6 }, py.PV, new Tol(1e-9));
      Assert.Equal(new[] { 3.8, 5.472, 4.458667, 3.04 }, py.PD, new Tol(1e-6));
    }

    [Fact]
    public void SandTz_ApiGeo2011FiveStepRise()
    {
      // phi 30: delta 25 deg, f limit 1.7 (table between 25 and 30). Layers at 0 and 20, gamma 0.06, zm 10:
      // sigma' = 0.06*10 = 0.6; f = 0.8*0.6*tan 25 = 0.22383 < 1.7; t = f*pi*D = 1.406351.
      // z at 0.16, 0.31, 0.57, 0.80, 1.0 of 0.01*D = 0.02; t at 0.3, 0.5, 0.75, 0.9, 1.0 of the peak.
      var a = Layer(new SandTz(2.0, 0.0, 3), 30.0, 0.06);
      var b = Layer(new SandTz(2.0, 20.0, 3), 30.0, 0.06);
      var tz = Layer(new SandTz(2.0, 0.0, 3), 30.0, 0.06);
      Blend(tz, a, b, 10.0);

      Assert.Equal(1.7, tz.SFVLIM, 9);
      Assert.Equal(new[] { 0.0032, 0.0062, 0.0114, 0.016, 0.02 }, tz.ZV, new Tol(1e-9));
      Assert.Equal(new[] { 0.421905, 0.703175, 1.054763, 1.265716, 1.406351 }, tz.TV, new Tol(1e-6));
    }

    [Fact]
    public void ClayQz_BlendKeepsSofteningOfLowerLayer()
    {
      // Only the lower layer softens (RRT 0.8, ATWO 0.2, ATHREE 0.3); zm halfway, the upper one
      // gives AONE 0.1 for both: ATWO 0.15, ATHREE 0.2, RRT 0.9.
      var a = Layer(new ClayQz(1.0, 0.0, 2), 0.1, 0.05);
      var b = Layer(new ClayQz(1.0, 20.0, 2) { RRT = 0.8, ATWO = 0.2, ATHREE = 0.3 }, 0.1, 0.05);
      var qz = Layer(new ClayQz(1.0, 0.0, 2), 0.1, 0.05);
      Blend(qz, a, b, 10.0);

      Assert.Equal(7, qz.ZV.Length);
      Assert.Equal(0.2, qz.ZV[6], 9);
      Assert.Equal(0.9 * qz.QV[4], qz.QV[6], 9);
    }

    [Fact]
    public void SandQz_BlendKeepsResidualPointWhenOnlyUpperLayerSoftens()
    {
      // Upper layer RRT 0.8, ATWO 0.2, ATHREE 0.3; the lower one has none (ATWO unset), so its
      // points are AONE 0.1 and just past; zm halfway: ATWO 0.15, ATHREE 0.2.
      var a = Layer(new SandQz(1.0, 0.0, 2) { RRT = 0.8, ATWO = 0.2, ATHREE = 0.3 }, 30.0, 0.06);
      var b = Layer(new SandQz(1.0, 20.0, 2), 30.0, 0.06);
      var qz = Layer(new SandQz(1.0, 0.0, 2), 30.0, 0.06);
      Blend(qz, a, b, 10.0);

      Assert.Equal(7, qz.ZV.Length);
      Assert.Equal(0.2, qz.ZV[6], 9);
    }

    [Fact]
    public void SandTz_SecondComputeGivesSameFriction()
    {
      // As SandTz_ApiGeo2011FiveStepRise, computed twice: the peak stays 1.406351.
      var a = Layer(new SandTz(2.0, 0.0, 3), 30.0, 0.06);
      var b = Layer(new SandTz(2.0, 20.0, 3), 30.0, 0.06);
      var tz = Layer(new SandTz(2.0, 0.0, 3), 30.0, 0.06);
      Blend(tz, a, b, 10.0);
      tz.ComputeForceDispCurve();

      Assert.Equal(1.406351, tz.TV[4], 6);
    }

    [Fact]
    public void StifClayPy_CurveAtGroundSurfaceHasNoNaN()
    {
      var a = Layer(new StifClayPy(2.0, 0.0, 2), 0.6, 0.05);
      var b = Layer(new StifClayPy(2.0, 20.0, 2), 0.6, 0.05);
      var py = Layer(new StifClayPy(2.0, 0.0, 2), 0.6, 0.05);
      // At zm 0 the resistance is 0 (CA 0), so the modulus must not be 0 too (0/0).
      Blend(py, a, b, 0.0);

      Assert.DoesNotContain(py.YV, double.IsNaN);
      Assert.DoesNotContain(py.PV, double.IsNaN);
      Assert.DoesNotContain(py.PD, double.IsNaN);
    }

    class Tol : System.Collections.Generic.IEqualityComparer<double>
    {
      readonly double tol;
      public Tol(double tol) { this.tol = tol; }
      public bool Equals(double x, double y) { return System.Math.Abs(x - y) <= tol; }
      public int GetHashCode(double d) { return 0; }
    }
  }
}
