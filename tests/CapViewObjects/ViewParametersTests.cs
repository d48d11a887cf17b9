/*
 * Tests that a perspective view builds a DirectX view matrix aimed at its pivot, that the eye
 * position can be recovered from that matrix, and that a headlight is given the view's direction.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.Objects;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace Tests
{
  public class ViewParametersTests
  {
    [Fact]
    public void PerspectiveViewMatrixLooksAtThePivot()
    {
      ViewParameters vp = new ViewParameters();
      vp.SE.ProjectType = ScreenEntity.PROJECT_TYPE_PERSPECTIVE;
      vp.SetLookVector(new Double3D(0, -1, 1));
      vp.SetUpVector(new Double3D(0, 0, 1));
      vp.Update();
      // The eye goes 1.5 * 10 from the pivot (1, 2, 3) along the look vector.
      vp.SetEye(10, new Vector3(1, 2, 3));

      Matrix m = vp.GetDirectXMatrix();

      // a is the component size of the unit look vector (0, -1, 1) / sqrt(2), so the rotation
      // terms below are all 0, 1 or ±a.
      double a = System.Math.Sqrt(0.5);
      Assert.Equal(1, m.M11, 5);
      Assert.Equal(a, m.M22, 5);
      Assert.Equal(-a, m.M23, 5);
      Assert.Equal(a, m.M32, 5);
      Assert.Equal(a, m.M33, 5);
      Assert.Equal(-1, m.M41, 4);
      Assert.Equal(-5 * a, m.M42, 4);
      Assert.Equal(-15 - a, m.M43, 4);
      // The pivot lands 15 ahead of the eye, on the view axis.
      Assert.Equal(-15, 2 * m.M23 + 3 * m.M33 + m.M43, 4);

      ViewParameters back = new ViewParameters();
      // A fresh ViewParameters rebuilt from the matrix alone must recover the eye: the pivot plus
      // 15 along the unit look vector, i.e. (1, 2 - 15a, 3 + 15a).
      back.SetPerspectiveVectors(m);
      Double3D eye = back.GetEyePostion();
      Assert.Equal(1, eye.X, 3);
      Assert.Equal(2 - 15 * a, eye.Y, 3);
      Assert.Equal(3 + 15 * a, eye.Z, 3);
    }

    [Fact]
    public void HeadlightShinesAlongTheView()
    {
      Device dev = new Device(0, DeviceType.Software, null, CreateFlags.SoftwareVertexProcessing);
      ViewParameters vp = new ViewParameters();
      vp.LightType = LIGHT.HEADLIGHT;
      // The identity view looks down -z.
      XDeviceControl.UpdateLighting(dev, vp);

      // The headlight is read back from light slot 0 of the device.
      Vector3 d = dev.Lights[0].Direction;
      Assert.Equal(new[] { 0f, 0f, -1f }, new[] { d.X, d.Y, d.Z });
    }
  }
}
