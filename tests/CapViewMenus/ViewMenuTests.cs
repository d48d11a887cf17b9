/*
 * Drives the View menu by calling the main window's handlers by name and then reading back the
 * vertex buffers that the DirectX device was given in its last scene, or the 2D points the screen
 * projects for each node. Each test opens the Frame example through NewMainWindow, which fixes a
 * 1000 by 670 picture so the bounds checks have fixed limits, and disposes the window at the end.
 * Perspective is screen state, so tests that switch it on also switch it back.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Forms;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.Objects;
using com.solvetix.Rendering;
using com.solvetix.UtilG;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The View menu's 3D rendering and perspective view on the Frame example (6 nodes, 6 members).
  /// </summary>
  public class ViewMenuTests
  {
    static FrmCapView NewMainWindow()
    {
      FrmCapView main = MenuTestUtil.NewMainWindowWithFrame();
      // The 1000 by 670 client size and bitmap are the bounds that the picture assertions check
      // the projected points against.
      DbScreen.MainPic.ClientSize = new Size(1000, 670);
      DbScreen.MainPic.Image = new Bitmap(1000, 670);
      // Resets the projection so the test starts from the default view.
      DbScreen.DxDraw1.ResetTransformProjection();
      return main;
    }

    /// <summary>The vertices of the first buffer drawn in the device's last scene: the structure's.</summary>
    static CustomVertex.PositionNormalColored[] Drawn(Device device)
    {
      // Lock returns the buffer's vertices. The cast relies on the structure's buffer being the
      // first one drawn and holding PositionNormalColored vertices.
      return (CustomVertex.PositionNormalColored[])device.Drawn[0].Lock(0, LockFlags.None);
    }

    static Double3D At(Vector3 v)
    {
      return new Double3D(v.X, v.Y, v.Z);
    }

    [Fact]
    public void RenderDrawsTheMembersOnTheDeviceAndShowNodesAddsTheNodes()
    {
      FrmCapView main = NewMainWindow();
      MenuTestUtil.Call(main, "mniRender_Click", null, EventArgs.Empty);
      // Render draws in a separate rendering window, whose own DXDraw holds the device that is
      // read here.
      DXDraw separate = ((FrmCapViewX)DbScreen.IRenderingX).dxDraw;
      CustomVertex.PositionNormalColored[] verts = Drawn(separate.d3dDevice);
      // each member a tube between its end nodes: a ring of vertices on its radius at either end
      Assert.Equal(6, DbGenericMember.List.Count);
      foreach (DrGenericMember m in DbGenericMember.List.Values)
      {
        Double3D i = DbNode.GetNode(m.NodeI).PointT, j = DbNode.GetNode(m.NodeJ).PointT;
        Double3D axis = (j - i).Normalized();
        double length = i.GetDistanceTo(j), r = m.GetLagestDimension() / 2;
        int[] ends = new int[2];
        foreach (var v in verts)
        {
          Double3D d = At(v.Position) - i;
          // t is the distance of the vertex along the member axis from node I. The rest of d,
          // taken off the axis, must lie on the radius within 1e-3. Vertices of other members fail
          // that test and are skipped.
          double t = d.X * axis.X + d.Y * axis.Y + d.Z * axis.Z;
          if (Math.Abs((d - axis * t).GetDistanceTo(new Double3D()) - r) > 1e-3) continue;
          if (Math.Abs(t) < 1e-3) ends[0]++;
          else if (Math.Abs(t - length) < 1e-3) ends[1]++;
        }
        // Every member needs at least 12 ring vertices at each end.
        Assert.True(ends[0] >= 12 && ends[1] >= 12, m.Name + ": " + ends[0] + ", " + ends[1]);
      }
      // Stops the separate rendering before 3D is switched on in the main window.
      DbScreen.IRenderingX.Stop();

      // 3D On in the main window, then Show Nodes: a block of 3 two-sided squares (24 vertices) at each node
      MenuTestUtil.Call(main, "mni3DOnOff_Click", null, EventArgs.Empty);
      Assert.True(DbScreen.DxDraw1.Visible);
      // The vertex count of the structure alone, before the nodes are added.
      int members = Drawn(DbScreen.DxDraw1.d3dDevice).Length;
      MenuTestUtil.Call(main, "mniShowNodesNoOff_Click", null, EventArgs.Empty);
      verts = Drawn(DbScreen.DxDraw1.d3dDevice);
      Assert.Equal(members + 6 * 24, verts.Length);
      // The node blocks follow the member vertices, 24 each. The average of a block's vertex
      // positions is its centre, and each node must match exactly one centre within 1e-4.
      var centres = Enumerable.Range(0, 6).Select(n => verts.Skip(members + 24 * n).Take(24).ToArray())
        .Select(b => new Double3D(b.Average(v => v.Position.X), b.Average(v => v.Position.Y), b.Average(v => v.Position.Z)));
      foreach (DrNode n in DbNode.List.Values)
        Assert.Single(centres, c => c.GetDistanceTo(n.PointT) < 1e-4);
      main.Dispose();
    }

    [Fact]
    public void ThreeDControlTurnsTheAxesOffInTheRendering()
    {
      FrmCapView main = NewMainWindow();
      MenuTestUtil.Call(main, "mni3DOnOff_Click", null, EventArgs.Empty);
      Device device = DbScreen.DxDraw1.d3dDevice;
      // The axes are drawn when any buffer of the scene holds RenderAxis.Vertex.
      Func<bool> axes = () => device.Drawn.Any(b => b.Lock(0, LockFlags.None) is RenderAxis.Vertex[]);
      Assert.True(axes());
      string offered = null;
      // The 3D Control handler shows modal dialogs. This Windows Forms timer ticks on the UI
      // thread's message loop while they are open and answers them: the combo box gets the axes
      // display line and the string box gets 0. Setting DialogResult closes each dialog.
      using (Timer answer = new Timer { Interval = 200 })
      {
        // the user picks the axes display among the settings and gives it 0
        answer.Tick += (s, e) =>
        {
          foreach (FrmGetComboBoxIndex f in Application.OpenForms.OfType<FrmGetComboBoxIndex>().ToArray())
          {
            offered = string.Join("\n", f.cmbData.Items.Cast<string>());
            f.cmbData.SelectedIndex = f.cmbData.Items.Cast<string>().ToList().FindIndex(i => i.StartsWith(CapRenderPropList.AXES_DISPLAY + " = "));
            f.DialogResult = DialogResult.OK;
          }
          foreach (FrmGetString f in Application.OpenForms.OfType<FrmGetString>().ToArray())
          {
            f.TextBox.Text = "0";
            f.DialogResult = DialogResult.OK;
          }
        };
        answer.Start();
        MenuTestUtil.Call(main, "mni3DControl_Click", null, EventArgs.Empty);
      }
      // The offered lines show the current values, with both the axes and the water surface
      // display at 1 before the change.
      Assert.Contains(CapRenderPropList.AXES_DISPLAY + " = 1", offered);
      Assert.Contains(CapRenderPropList.WATER_SURFACE_DISPLAY + " = 1", offered);
      // The 0 reaches both the view and the project property, and the next scene has no axis
      // buffer.
      Assert.Equal(0, DbScreen.DxDraw1.VP.AxesShownCode);
      Assert.Equal("0", GS.ProjProp.GetString(CapRenderPropList.AXES_DISPLAY));
      Assert.False(axes());
      main.Dispose();
    }

    [Fact]
    public void PlusKeyMovesTheEyeOfThePerspective3DViewForward()
    {
      FrmCapView main = NewMainWindow();
      MenuTestUtil.Call(main, "mni3DOnOff_Click", null, EventArgs.Empty);
      MenuTestUtil.Call(main, "mniPerspectiveVIew_Click", null, EventArgs.Empty);
      double distance = DbScreen.DxDraw1.VP.SE.Distance;
      // Keys.Add is the numeric keypad plus. ProcessCmdKey returns true when it handles the key.
      object[] args = { new Message(), Keys.Add };
      Assert.True((bool)MenuTestUtil.Call<FrmCapView>(main, "ProcessCmdKey", args));
      // one step of the move speed (the Frame's 40 ft / 60) nearer: the distance is kept negative
      Assert.Equal(distance + 40 / 60.0, DbScreen.DxDraw1.VP.SE.Distance, 3);
      main.Dispose();
    }

    [Fact]
    public void PerspectiveViewShowsTheWholeFrameUnmirroredAndGivesTheOrthographicViewBack()
    {
      FrmCapView main = NewMainWindow();
      // Sorting by name puts node 1 at index 0, node 3 at index 2 and node 4 at index 3, which
      // upright relies on.
      DrNode[] nodes = DbNode.List.Values.Cast<DrNode>().OrderBy(n => n.Name).ToArray();
      Func<Point[]> picture = () => nodes.Select(n => DbScreen.Get2DPoint(n.PointT)).ToArray();
      // the frame stands in the XZ plane: seen along +Y, node 3 (x 40) is right of node 1 (x 0),
      // node 4 (z 15) above it
      Func<Point[], bool> upright = p => p[2].X > p[0].X && p[3].Y < p[0].Y;
      MenuTestUtil.Call(main, "mniViewYP_Click", null, EventArgs.Empty);
      Point[] ortho = picture();
      Assert.True(upright(ortho));

      MenuTestUtil.Call(main, "mniPerspectiveVIew_Click", null, EventArgs.Empty);
      Assert.True(DbScreen.IsPerspectiveView());
      Point[] persp = picture();
      // Every node must fall inside the 1000 by 670 picture.
      foreach (Point p in persp) Assert.True(p.X >= 0 && p.X <= 1000 && p.Y >= 0 && p.Y <= 670, string.Join(" ", persp));
      Assert.True(upright(persp), string.Join(" ", persp));
      // the Y axis view of the perspective one, then a zoom
      MenuTestUtil.Call(main, "mniViewYP_Click", null, EventArgs.Empty);
      Assert.True(upright(picture()), string.Join(" ", picture()));
      MenuTestUtil.Call(main, "Zoom_In_1_Click", null, EventArgs.Empty);

      MenuTestUtil.Call(main, "mniPerspectiveVIew_Click", null, EventArgs.Empty);
      Assert.False(DbScreen.IsPerspectiveView());
      // Switching back gives exactly the earlier orthographic points, so the perspective view and
      // its zoom leave the orthographic view unchanged.
      Assert.Equal(ortho, picture());
      main.Dispose();
    }

    [Fact]
    public void ZoomInOfThePerspectiveViewKeepsTheFrameInThePictureAndZoomOutGivesItBack()
    {
      FrmCapView main = NewMainWindow();
      Func<Point[]> picture = () => DbNode.List.Values.Cast<DrNode>().Select(n => DbScreen.Get2DPoint(n.PointT)).ToArray();
      MenuTestUtil.Call(main, "mniPerspectiveVIew_Click", null, EventArgs.Empty);
      Point[] fitted = picture();
      double distance = DbScreen.DxDraw1.VP.SE.Distance;
      MenuTestUtil.Call(main, "mniIn_Click", null, EventArgs.Empty);
      // five steps of the Frame's 40 ft / 60 nearer
      Assert.Equal(distance + 5 * 40 / 60.0, DbScreen.DxDraw1.VP.SE.Distance, 3);
      Point[] nearer = picture();
      foreach (Point p in nearer) Assert.True(p.X >= 0 && p.X <= 1000 && p.Y >= 0 && p.Y <= 670, string.Join(" ", nearer));
      MenuTestUtil.Call(main, "mniOut_Click", null, EventArgs.Empty);
      // Zooming out after zooming in returns exactly the fitted picture.
      Assert.Equal(fitted, picture());
      // orthographic again: the next window's view starts as this one's
      MenuTestUtil.Call(main, "mniPerspectiveVIew_Click", null, EventArgs.Empty);
      main.Dispose();
    }
  }
}
