using System.Collections;
using com.solvetix.Objects;
using Xunit;

namespace Tests
{
  public class ObjectsTests
  {
    static void Near(Double3D d, double x, double y, double z)
    {
      Assert.Equal(x, d.X, 9);
      Assert.Equal(y, d.Y, 9);
      Assert.Equal(z, d.Z, 9);
    }

    [Fact]
    public void RotationMatrix_BuildsRightHandedAxesAndRoundTrips()
    {
      // A member along X with no third point takes global Z as reference: Y = Z x X, Z = X x Y.
      var rm = new RotationMatrix(new Double3D(1, 1, 0), new Double3D(4, 1, 0), null);
      Near(rm.XVector, 1, 0, 0);
      Near(rm.YVector, 0, 1, 0);
      Near(rm.ZVector, 0, 0, 1);

      // Set12 keeps dir1 and makes the second axis unit length and square to it.
      rm.Set12(new Double3D(0, 0, 1), new Double3D(3, 0, 4));
      Near(rm.YVector, 1, 0, 0);
      Near(rm.ZVector, 0, 1, 0);

      // Local to global and back gives the vector again.
      var v = new Double3D(2, -3, 5);
      Near(rm.GetToMultiplyV3ByThis(rm.MultipliedBy(v)), 2, -3, 5);
    }

    [Fact]
    public void RotationMatrix_UpdateWithXParallelToOldYBuildsYFromOldZ()
    {
      // The new X along the old Y: the old Z is the reference, Y = old Z x X, Z = X x Y.
      var rm = RotationMatrix.IdentifyMatrix();
      rm.Update(new Double3D(0, 2, 0));
      Near(rm.XVector, 0, 1, 0);
      Near(rm.YVector, -1, 0, 0);
      Near(rm.ZVector, 0, 0, 1);
    }

    [Fact]
    public void CompareDouble3D_SortsByAxisOrder()
    {
      var list = new ArrayList { new Double3D(2, 0, 1), new Double3D(1, 5, 1), new Double3D(1, 0, 0) };
      list.Sort(new CompareDouble3D(8)); // XYZ ascending
      Near((Double3D)list[0], 1, 0, 0);
      Near((Double3D)list[2], 2, 0, 1);
      list.Sort(new CompareDouble3D(0)); // ZYX descending
      Near((Double3D)list[0], 1, 5, 1);
    }

    [Fact]
    public void Double3D_VectorRules()
    {
      var x = new Double3D(2, 0, 0);
      Near(x.CrossProduct(new Double3D(0, 3, 0)), 0, 0, 6);
      Near(x.CrossProductUnit(new Double3D(0, 3, 0)), 0, 0, 1);
      Assert.Equal(5, new Double3D(0, 3, 0).GetDistanceTo(new Double3D(4, 0, 0)), 9);
      Near(x.Normalized(), 1, 0, 0);
      Near(x, 2, 0, 0); // Normalized leaves the vector itself alone

      // Load centroid as RptNodalForcesCentroid takes it: 10 at x=0 and 30 at x=4 give x=3.
      var total = new Double3D();
      var moment = new Double3D();
      foreach (var (load, at) in new[] { (10.0, 0.0), (30.0, 4.0) })
      {
        var l = new Double3D(load, load, load);
        total.Add(l);
        moment.Add(l.CrossProductForMoment(new Double3D(at, 1, 2)));
      }
      moment.CrossDivisionForMomentBy(total);
      Near(moment, 3, 1, 2);

      // Shared lists hand out 1-based indices and add what they lack.
      var zones = new ArrayList();
      Assert.Equal(1, new Double3D(0, 0, 1).GetIndexFrom(zones));
      Assert.Equal(2, new Double3D(0, 1, 0).GetIndexFrom(zones));
      Assert.Equal(1, new Double3D(0, 0, 1.0000001).GetIndexFrom(zones));
      Assert.Equal(2, zones.Count);
    }

    [Fact]
    public void Double6D_And12D_ForceRules()
    {
      // Fx = 10 acting 5 above the node adds 50 to the Y moment (NodalLoadGeneration).
      var f = new Double6D(10, 0, 0, 0, 0, 1).TransformedBy(new Double3D(0, 0, 5));
      Assert.Equal(new double[] { 10, 0, 0, 0, 50, 1 }, f.Data);

      // A quarter turn moves shear and moment pairs of both ends: (a, b) -> (b, -a).
      var d = new Double12D(new Double6D(1, 2, 3, 4, 5, 6), new Double6D(7, 8, 9, 10, 11, 12));
      d.Rotate(90);
      double[] want = { 1, 3, -2, 4, 6, -5, 7, 9, -8, 10, 12, -11 };
      for (int i = 0; i < 12; i++) Assert.Equal(want[i], d.Data[i], 9);
      d.SetMomentsToZero();
      Assert.Equal(new double[] { 0, 0, 0 }, d.EndJ.GetLast3().ToArray());
      Assert.Equal(7, d.EndJ.Data[0]);
    }

    [Fact]
    public void Int12D_EqualsComparesAllTwelve()
    {
      var a = new Int12D(3);
      Assert.True(a.Equals(new Int12D(3)));
      var b = new Int12D(3);
      b.Data[11] = 4;
      Assert.False(a.Equals(b));
    }

    [Fact]
    public void FixityText_RoundTrips()
    {
      // CapStar node lines and sub-model XML keep fixity as six 1/0 characters.
      var b = new Bool6D("110001");
      Assert.True(b.X && b.Y && !b.Z && b.Rz);
      Assert.Equal("110001", b.ToString());
      Assert.True(new Bool6D(b.ToString()).Equals(b));
      Assert.Equal("111000", new Bool6D(7).ToString()); // SACS fixity bits
      Assert.Equal("Z Rx Ry", b.ToStringForDOFs());
      Assert.Equal("101", new Bool3D("101").ToNumberString());

      // A node line: name, X Y Z, fixity.
      string[] sa = { "N1", "1.5", "-2", "3e1", "111111" };
      var p = new Double3D(sa, 1);
      Assert.Equal(30.0, p.Z);
      Assert.True(new Bool6D(sa[4]).IsAllTrue());
    }

    [Fact]
    public void Records_InterpolateAndKeepMaxima()
    {
      var r = new Double2DArray();
      r.DataList.Add(new Double2D(0, 0));
      r.DataList.Add(new Double2D(2, 4));
      Assert.Equal(3.0, r.GetY(1.5), 9);
      Assert.Equal(0.0, r.GetY(2.5));
      Assert.Equal(1.0, r.GetDy(1.5, 1.0), 9);

      var results = new SortedList();
      new DoubleString(0.5, "a").AddThisToResultsUnderKey(results, "URmax");
      new DoubleString(0.9, "b").AddThisToResultsUnderKey(results, "URmax");
      new DoubleString(0.7, "c").AddThisToResultsUnderKey(results, "URmax");
      Assert.Equal("b", ((DoubleString)results["URmax"]).Comment);
    }
  }
}
