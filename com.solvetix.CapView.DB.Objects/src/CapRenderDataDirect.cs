/*
 * Builds the triangle panels that draw structural members in Direct3D, one static method per
 * section shape. Each SecType method scales its dimensions and passes them, with the member axis
 * (start, end) and the cross directions dir2 and dir3, to a panel builder that appends to the
 * given PanelsList. The renderOption rule is the same everywhere: 1 adds both end caps, 2 adds
 * only the one at start, 3 adds only the one at end, and any other value adds none. The static
 * NoOfSec is state shared by every instance and every static call. CreateStructurePanels sets it,
 * so it must run before the SecType methods to change how many sides a tube has.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Collections;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.Objects;

using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;

using com.solvetix.Rendering;

using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.DB.Objects
{
  public partial class CapRenderDataDirect
  {
    /// <summary>
    /// Number of segments around a tube or cone. It is static, so a change made by
    /// CreateStructurePanels applies to all later draws.
    /// </summary>
    public static int NoOfSec = 12;
    public RenderStructure renderStructure = null;

    /// <summary>
    /// Colors are kept as packed ARGB integers, the form the panel builders take for vertex colors.
    /// </summary>
    public static int White = Color.White.ToArgb();
    public static int Black = Color.Black.ToArgb();
    public static int Red = Color.Red.ToArgb();

    /// <summary>
    /// Scratch array of four points, allocated lazily by GetXYZ0 and then reused.
    /// </summary>
    private Double3D[] xyz0 = null;

    public CapRenderDataDirect(RenderStructure rStructure) { this.renderStructure = rStructure; }

    /// <summary>
    /// When elemEvent is above 4 and either joint has an event, the joint coloring replaces the
    /// usual gradient choice and the method returns early. Otherwise ColorsGradientType 1 gives a
    /// smooth tube and any other value gives discrete color bands. The diameter is scaled by
    /// vp.SectionDimensionMF and not by sdMF.
    /// </summary>
    public static void SecType0Tube(float diam, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3, float sdMF,
      ViewParameters vp, int elemEvent, int joint1Event, int joint2Event, int JointEvenDisplayType, int ColorOfDamage1, int ColorOfDamage2, int black, int renderOption, PanelsList pnsList)
    {
      double diameter = diam * vp.SectionDimensionMF;
      if (elemEvent > 4)
      {
        if (joint1Event > 0 || joint2Event > 0)
        {
          // Display type 1 colors each end by damage level: an event above 1 uses ColorOfDamage2,
          // an event of exactly 1 uses ColorOfDamage1, and anything else keeps color. For example,
          // joint1Event 2 and joint2Event 0 give ColorOfDamage2 at start and color, not colorj, at
          // end.
          if (JointEvenDisplayType == 1)
          {
            int colori = color;
            int colorjj = color;
            if (joint1Event > 1)
              colori = ColorOfDamage2;
            else if (joint1Event > 0)
              colori = ColorOfDamage1;
            if (joint2Event > 1)
              colorjj = ColorOfDamage2;
            else if (joint2Event > 0)
              colorjj = ColorOfDamage1;
            GetPositionNormals4TubeHere(start, end, dir2, dir3, diameter, colori, colorjj, NoOfSec, false, 0.00, pnsList, renderOption);
          }
          else
          {
            // In the other display mode, an end whose joint has no event is drawn in black. An end
            // that does have an event keeps its normal color.
            int colori = color;
            int colorjj = colorj;
            if (joint1Event == 0)
              colori = black;
            if (joint2Event == 0)
              colorjj = black;
            GetPositionNormals4TubeHere(start, end, dir2, dir3, diameter, colori, colorjj, NoOfSec, false, 0.00, pnsList, renderOption);
          }
          return;
        }
      }
      if (vp.ColorsGradientType == 1)
        GetPositionNormals4TubeHere(start, end, dir2, dir3, diameter, color, colorj, NoOfSec, false, 0.00, pnsList, renderOption);
      else
        GetPositionNormalsDiscreteHere(start, end, dir2, dir3, diameter, color, colorj, NoOfSec, 0.00, pnsList, renderOption);
    }

    /// <summary>
    /// Draws a cone whose diameter changes from diami at start to diamj at end as a single triangle
    /// strip. Each cap uses the diameter and color of its own end.
    /// </summary>
    public static void SecType9Cone(float diami, float diamj, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
     float sdMF, ViewParameters vp, PanelsList pnsList, int renderOption)
    {
      double diamii = diami * vp.SectionDimensionMF;
      double diamjj = diamj * vp.SectionDimensionMF;
      pnsList.Add(PanelTube.GetPositionNormals4Cone(start, end, dir2, dir3, diamii, diamjj, color, colorj, NoOfSec, false, 0.00), PrimitiveType.TriangleStrip);
      if (renderOption == 1 || renderOption == 2)
        PanelTube.GetPositionNormals4TubeEnd(start, end, dir2, dir3, diamii, color, NoOfSec, pnsList, true);
      if (renderOption == 1 || renderOption == 3)
        PanelTube.GetPositionNormals4TubeEnd(end, start, dir2, dir3, diamjj, colorj, NoOfSec, pnsList);
    } 
    
    /// <summary>
    /// All four I-section dimensions are multiplied by sdMF before they are passed on. The three
    /// zeros select the plain shape, with no offsets.
    /// </summary>
    public static void SecType1AISC(float d, float bf, float tf, float tw, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
     float sdMF, int renderOption, ViewParameters vp, PanelsList pnsList)
    {
      d *= sdMF; bf *= sdMF; tf *= sdMF; tw *= sdMF;
      PanelWF.AddPositionNormalPanels(start, end, dir2, dir3, d, bf, tf, tw, color, colorj, 0, 0,0, renderOption, pnsList);
    }

    public static void SecType6Tee(float d, float bf, float tf, float tw, float offset, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
      float sdMF, int renderOption, ViewParameters vp, PanelsList pnsList)
    {
      d *= sdMF; bf *= sdMF; tf *= sdMF; tw *= sdMF;
      offset *= sdMF;
      // A positive offset is measured from the section edge, so half the scaled depth is taken
      // off. For example, with offset 10, d 8 and sdMF 1, the value passed on is 6. A zero or
      // negative offset is passed unchanged.
      if (offset > 0) offset -= d / 2;       
      // Shape code 1 selects the tee variant of the shared wide-flange builder.
      PanelWF.AddPositionNormalPanels(start, end, dir2, dir3, d, bf, tf, tw, color, colorj, 1, offset,0, renderOption, pnsList);
    }

    public static void SecType5Channel(float d, float bf, float tf, float tw, float offset3, float offset2, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
     float sdMF, int renderOption, ViewParameters vp, PanelsList pnsList)
    {
      d *= sdMF; bf *= sdMF; tf *= sdMF; tw *= sdMF; offset3 *= sdMF; offset2 *= sdMF;
      // Shape code 2 selects the channel variant. Both offsets are passed on after scaling.
      PanelWF.AddPositionNormalPanels(start, end, dir2, dir3, d, bf, tf, tw, color, colorj, 2, offset3, offset2, renderOption, pnsList);
    }

    /// <summary>
    /// A section whose depth and flange width can differ between the two ends: di and bfi apply at
    /// start, dj and bfj at end.
    /// </summary>
    public static void SecType18ET(float di, float bfi, float dj, float bfj, float tw, float offset2i, float offset2j, 
      int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
      float sdMF, int renderOption, ViewParameters vp, PanelsList pnsList)
    {
      di *= sdMF; bfi *= sdMF; bfj *= sdMF; dj *= sdMF; tw *= sdMF; offset2i *= sdMF; offset2j *= sdMF;
      PanelET.AddPositionNormalPanels(start, end, dir2, dir3, di, bfi, dj, bfj, tw, color, colorj, offset2i, offset2j, renderOption, pnsList);
    }

    public static void SecType18TTUTruss(float di, float bfi, float dj, float bfj, float tw, float offset2i, float offset2j, 
      int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
      float sdMF, int renderOption, ViewParameters vp, PanelsList pnsList)
    {
        di *= sdMF; bfi *= sdMF; bfj *= sdMF; dj *= sdMF; tw *= sdMF; offset2i *= sdMF; offset2j *= sdMF;
        PanelCTruss.AddPositionNormalPanels(start, end, dir2, dir3, di, bfi, dj, bfj, tw, color, colorj, offset2i, offset2j, renderOption, pnsList);
    }

    public static void SecType3Angle(float d, float bf, float tf, float tw, float offset3, float offset2, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
     float sdMF, int renderOption, ViewParameters vp, PanelsList pnsList)
    {
      d *= sdMF; bf *= sdMF; tf *= sdMF; tw *= sdMF; offset3 *= sdMF; offset2 *= sdMF;
      PanelAngle.AddPositionNormalPanels(start, end, dir2, dir3, d, bf, tf, tw, color, colorj, offset3, offset2, renderOption, pnsList);
    }

    public static void GetPositionNormalsDiscreteHere(Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3, double diameter, 
      int color, int colorj, int noSec, double dentDepth, PanelsList pnsList, int renderOption)
    {
      if (renderOption == 1 || renderOption == 2)
        PanelTube.GetPositionNormals4TubeEnd(start, end, dir2, dir3, diameter, color, NoOfSec, pnsList, true);     
      if (renderOption == 1 || renderOption == 3)
        PanelTube.GetPositionNormals4TubeEnd(end, start, dir2, dir3, diameter, colorj, NoOfSec, pnsList);
      PanelTube.GetPositionNormalsDiscrete(start, end, dir2, dir3, diameter, diameter, color, colorj, NoOfSec, 0.00, pnsList);
    }

    /// <summary>
    /// Smooth tube. The caps are added before the body, so they come earlier in pnsList.
    /// </summary>
    public static void GetPositionNormals4TubeHere(Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3, double diameter, 
      int color, int colorj, int noSec, bool reverse, double dentDepth, PanelsList pnsList, int renderOption)
    {
      if (renderOption == 1 || renderOption == 2)
        PanelTube.GetPositionNormals4TubeEnd(start, end, dir2, dir3, diameter, color, noSec, pnsList, true);
      if (renderOption == 1 || renderOption == 3)
        PanelTube.GetPositionNormals4TubeEnd(end, start, dir2, dir3, diameter, colorj, noSec, pnsList);
      PanelTube.GetPositionNormals4Tube(start, end, dir2, dir3, diameter, color, colorj, NoOfSec, reverse, dentDepth, pnsList);
    }

    /// <summary>
    /// Only height and width are scaled and used. Each end gets its own rectangular cap before the
    /// side panels are added.
    /// </summary>
    public static void SecType4Box(float height, float th, float width, float tw, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
      float sdMF,  ViewParameters vp, PanelsList pnsList, int renderOption) 
    {
      height *= sdMF; width *= sdMF; 
      if (renderOption == 1 || renderOption == 2)
        PanelRectangular.GetPositionNormals4RectangularIEnd(start, end, dir2, dir3, width, height, color, pnsList);
      if (renderOption == 1 || renderOption == 3)
        PanelRectangular.GetPositionNormals4RectangularJEnd(start, end, dir2, dir3, width, height, colorj, pnsList);
      PanelRectangular.GetPositionNormals4Rectangular(start, end, dir2, dir3, width, height, color, colorj, pnsList);
    }

    public static void SecType7Retangular(float height, float width, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
      float sdMF, ViewParameters vp, PanelsList pnsList, int renderOption)
    {
      height *= sdMF; width *= sdMF;
      if (renderOption == 1 || renderOption == 2)
        PanelRectangular.GetPositionNormals4RectangularIEnd(start, end, dir2, dir3, width, height, color, pnsList);
      if (renderOption == 1 || renderOption == 3)
        PanelRectangular.GetPositionNormals4RectangularJEnd(start, end, dir2, dir3, width, height, colorj, pnsList);
      PanelRectangular.GetPositionNormals4Rectangular(start, end, dir2, dir3, width, height, color, colorj, pnsList);
    }

    /// <summary>
    /// Every other tubular section is drawn as a solid rectangle through SecType7Retangular.
    /// </summary>
    public static void SecTypeElseTubular(float height, float width, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
      float sdMF, ViewParameters vp, PanelsList pnsList, int renderOption)
    {
      SecType7Retangular(height, width,  color, colorj, start, end, dir2, dir3, sdMF, vp, pnsList, renderOption);
    }

    /// <summary>
    /// Plate girder with top and bottom flanges of different sizes. It uses the overload of the
    /// wide-flange builder that takes two separate flanges, with shape code 0.
    /// </summary>
    public static void SecType13PGU(float d, float bfTop, float tfTop, float bfBtm, float tfBtm, float tw, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
     float sdMF, int renderOption, ViewParameters vp, PanelsList pnsList)
    {
      d *= sdMF; bfTop *= sdMF; tfTop *= sdMF; bfBtm *= sdMF; tfBtm *= sdMF; tw *= sdMF;
      PanelWF.AddPositionNormalPanels(start, end, dir2, dir3, d, bfTop, tfTop, bfBtm, tfBtm, tw, color, colorj, 0, 0, 0, renderOption, pnsList);
    }

    public static void SecType14Dent(float diameter, float thickness, float dentDepth, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
      float sdMF, ViewParameters vp, PanelsList pnsList)
    {
      diameter *= sdMF; thickness *= sdMF; dentDepth *= sdMF;
      // A positive dentDepth is passed to the tube builders. SecType15TubeHole passes a negative
      // value instead.
      if (vp.ColorsGradientType == 1)
        pnsList.Add(PanelTube.GetPositionNormals4Cone(start, end, dir2, dir3, diameter, diameter, color, colorj, NoOfSec, false, dentDepth), PrimitiveType.TriangleStrip);
      else
        PanelTube.GetPositionNormalsDiscrete(start, end, dir2, dir3, diameter, diameter, color, colorj, NoOfSec, dentDepth, pnsList);
    }

    public static void SecType15TubeHole(float diameter, float thickness, float width, int color, int colorj, Vector3 start, Vector3 end, Vector3 dir2, Vector3 dir3,
     float sdMF, ViewParameters vp, PanelsList pnsList)
    {
      diameter *= sdMF; thickness *= sdMF; width *= sdMF;
      double dentDepth = 0;
      // The depth is the sagitta of a chord of length width across the circle. For example, with
      // diameter 10 and width 6, the result is 5 − sqrt(100 − 36)/2 = 5 − 4 = 1. It is passed
      // negated, so the hole is distinguished from the dent in SecType14Dent.
      if (width > 0)
        dentDepth = diameter / 2 - Math.Sqrt(diameter * diameter - width * width) / 2;
      if (vp.ColorsGradientType == 1)
        pnsList.Add(PanelTube.GetPositionNormals4Cone(start, end, dir2, dir3, diameter, diameter, color, colorj, NoOfSec, false, -dentDepth), PrimitiveType.TriangleStrip);
      else
        PanelTube.GetPositionNormalsDiscrete(start, end, dir2, dir3, diameter, diameter, color, colorj, NoOfSec, -dentDepth, pnsList);
    }

    /// <summary>
    /// Sets the shared segment count first, so every panel built afterwards uses it. When resetView
    /// is true, the gradient type is reloaded from DbScreen. The result is true only when the
    /// three-argument overload returns a positive value.
    /// </summary>
    public bool CreateStructurePanels(int type1, ViewParameters VP, Boundary BD, bool resetView, int noOfSec)
    {
      NoOfSec = noOfSec;
      if (resetView)
        VP.ColorsGradientType = DbScreen.ColorsGraident;

      return (CreateStructurePanels(type1, VP, BD) > 0);
    }

    private Double3D[] GetXYZ0()
    {
      // The four points are allocated once per instance. Every later call returns the same array,
      // so callers share and overwrite these points.
      if (this.xyz0 == null)
      {
        this.xyz0 = new Double3D[4];
        this.xyz0[0] = new Double3D();
        this.xyz0[1] = new Double3D();
        this.xyz0[2] = new Double3D();
        this.xyz0[3] = new Double3D();
      }
      return this.xyz0;
    }

    /// <summary>
    /// Widens the boundary to include both endpoints and adds them to DensityCenter. averageCount
    /// grows by 2 to match, so dividing DensityCenter by averageCount gives the mean of all points
    /// added.
    /// </summary>
    private void AddPnLinst(Boundary BD, ref int averageCount, Vector3 start, Vector3 end)
    {
      BD.SetMaxDimension(start);
      BD.SetMaxDimension(end);
      BD.DensityCenter += start;
      BD.DensityCenter += end;
      averageCount += 2;
    }

    private Double3D GetLocation(string nName, ArrayList nList)
    {
      DrNode nd = DbNode.GetNode(nName);
      ScreenEntity se = DbScreen.DxDraw1.VP.SE;
      // A node name is recorded in nList before the visibility test. A repeated name therefore
      // returns null even when the node is visible, and an unknown name also returns null.
      if (nd != null && !nList.Contains(nd.Name))
      {
        nList.Add(nd.Name);
        Double3D d3 = nd.GetLocation3DAmplified();
        int xwidth = DbScreen.MainPic.Image.Width;
        int yheight = DbScreen.MainPic.Image.Height;
        // The node is returned only if it lies in the current slice and its amplified location
        // falls within the main picture's width and height.
        if (se.InSlice(nd.PointT) && DbScreen.IsInsideDrawingLimits(d3, 0, xwidth, 0, yheight))
          return d3;
      }
      return null;
    }
  }
}
