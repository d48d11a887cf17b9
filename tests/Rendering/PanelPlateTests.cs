using System.Collections;
using com.solvetix.Objects;
using com.solvetix.Rendering;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace Tests
{
  public class PanelPlateTests
  {
    static readonly Vector3 O = new Vector3(0, 0, 0), E = new Vector3(10, 0, 0), Y = new Vector3(0, 1, 0), Z = new Vector3(0, 0, 1);

    static float[] At(PanelsList pns, int strip, int i)
    {
      Vector3 p = ((CustomVertex.PositionNormalColored)((ArrayList)pns.PNList[strip])[i]).Position;
      return new[] { p.X, p.Y, p.Z };
    }

    [Fact]
    public void FlippedPlateGetsOffsetFrontAndReversedBack()
    {
      // Unit square in z = 0: (node2-node1) x (node3-node1) = (0,1,0) x (-1,1,0) = (0,0,1);
      // cull 2 flips it to (0,0,-1), and width 0.4 puts the front face 0.2 along it, the back 0.2 against it.
      var pns = new PanelsList();
      PanelPlate.GetPositionNormalsFromPlate(new Double3D(0, 0, 0), new Double3D(1, 0, 0), new Double3D(1, 1, 0),
        new Double3D(0, 1, 0), 0.4, 0x00FF00, 2, pns, 0);

      Assert.Equal(8, pns.TotalCount);
      var front = (CustomVertex.PositionNormalColored)((System.Collections.ArrayList)pns.PNList[0])[0];
      var back = (CustomVertex.PositionNormalColored)((System.Collections.ArrayList)pns.PNList[1])[0];
      Assert.Equal(new[] { 0f, 0f, -0.2f, 0f, 0f, -1f },
        new[] { front.Position.X, front.Position.Y, front.Position.Z, front.Normal.X, front.Normal.Y, front.Normal.Z });
      // The back strip starts at node3.
      Assert.Equal(new[] { 0f, 1f, 0.2f, 0f, 0f, 1f },
        new[] { back.Position.X, back.Position.Y, back.Position.Z, back.Normal.X, back.Normal.Y, back.Normal.Z });
    }

    [Fact]
    public void TwoColourTaperedETHalvesMeetAtTheMeanDepth()
    {
      // Depth 4 at s and 8 at e: at the midpoint (5, 0, 0) both halves have depth 6, top point z 3.
      var pns = new PanelsList();
      PanelET.AddPositionNormalPanels(O, E, Y, Z, 4, 2, 8, 2, 0.5f, 1, 2, 0, 0, 0, pns);
      Assert.Equal(new[] { 5f, 0f, 3f }, At(pns, 0, 0)); // end of the first half
      Assert.Equal(new[] { 5f, 0f, 3f }, At(pns, 1, 1)); // start of the second half
    }

    [Fact]
    public void TwoColourTaperedCTrussHalvesMeetAtTheMeanDepth()
    {
      var pns = new PanelsList();
      PanelCTruss.AddPositionNormalPanels(O, E, Y, Z, 4, 2, 8, 2, 0.5f, 1, 2, 0, 0, 0, pns);
      Assert.Equal(new[] { 5f, 0f, 3f }, At(pns, 0, 0));
      Assert.Equal(new[] { 5f, 0f, 3f }, At(pns, 1, 1));
    }

    [Fact]
    public void WFTopFlangeUsesItsOwnThicknessAndWidth()
    {
      // Depth 10, top flange 6 x 1, bottom flange 8 x 2, web 1: below the top flange's tip (y -3, z 5)
      // its underside is at z 4, and it meets the web face at y -0.5.
      var pns = new PanelsList();
      PanelWF.AddPositionNormalPanels(O, E, Y, Z, 10, 6, 1, 8, 2, 1, 0, false, 0, 0, 0, 0, pns);
      Assert.Equal(new[] { 10f, -3f, 4f }, At(pns, 0, 6));
      Assert.Equal(new[] { 10f, -0.5f, 4f }, At(pns, 0, 10));
    }

    [Fact]
    public void DiagonalTubeKeepsItsRadius()
    {
      // Axis along (1, 1, 0), diameter 2: the first ring point lies 1 off the axis, at (0, 0, -1).
      var pns = new PanelsList();
      pns.Add(PanelTube.GetPositionNormals4Tube(new Double3D(0, 0, 0), new Double3D(1, 1, 0), 2, 0, 0, 12), PrimitiveType.TriangleStrip);
      Assert.Equal(new[] { 0f, 0f, -1f }, At(pns, 0, 0));
    }

    [Fact]
    public void RebuildAfterResetSizesTheBufferToThePanels()
    {
      // 8 vertices, reset, 4, then 8 again: the buffer must grow back to 8 before it is filled.
      var device = new Device(0, DeviceType.Hardware, null, CreateFlags.SoftwareVertexProcessing);
      var part = new RenderStructure(null);
      System.Action<int> build = n =>
      {
        part.PNsList.Clear();
        part.PNsList.Add(new ArrayList(new CustomVertex.PositionNormalColored[n]), PrimitiveType.TriangleStrip);
        part.CreateBuffer(device, 0);
      };
      build(8);
      build(8);
      part.Initialize();
      build(4);
      build(8);
      Assert.Equal(8, part.vertexBuffer.Lock(0, LockFlags.None).Length);
    }
  }
}
