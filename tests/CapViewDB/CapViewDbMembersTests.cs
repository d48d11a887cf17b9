/*
 * Exercises the structural database objects of a project kept in CSV files: member gravity and
 * water pressure loads, removal of zero-length members, solid element geometry, wave generation,
 * products of mode shape files, the mass centroid and cable axes. The node, member, slaving and
 * material lists are static and carry over between tests, so every test that fills them calls
 * NewProject first. Node builds a node and registers it under its name, because members and
 * elements store only node names and look their points up there. The wave and file tests need no
 * project.
 */
using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
  public class CapViewDbMembersTests
  {
    /// <summary>
    /// Registers the node in DbNode.List under its name, replacing any node of that name; a member
    /// or solid naming a node that was never put there cannot find its point.
    /// </summary>
    static DrNode Node(string name, double x, double y, double z)
    {
      DrNode n = new DrNode();
      n.Name = name;
      n.PointT = new Double3D(x, y, z);
      DbNode.List[name] = n;
      return n;
    }

    /// <summary>
    /// The tube has outside diameter 2 and wall 0.5, so inside diameter 1 and steel area π(1 -
    /// 0.25) = 0.75π. The name is "G-" plus both node names, e.g. "G-12", matching the keys used
    /// when members are added to the list.
    /// </summary>
    static DrGenericMember Member(string i, string j)
    {
      DrGenericMember m = new DrGenericMember(true);
      m.Name = "G-" + i + j;
      m.NodeI = i;
      m.NodeJ = j;
      m.Tube.OutsideDiameter = 2;
      m.Tube.WallThickness = 0.5;
      return m;
    }

    /// <summary>
    /// Points the project at a fresh folder and empties the static lists, so no nodes, members,
    /// slavings or materials from an earlier test leak into this one.
    /// </summary>
    static void NewProject()
    {
      GS.ProjProp.Put(CapPropList.PROJECT_LOCATION, TestUtil.NewFolder());
      // A project of CSV files, without cap.mdb.
      Db.DbOption = 1;
      Db.CapMdbActive = false;
      DbNode.List.Clear();
      DbGenericMember.List.Clear();
      DbEQSlave.List.Clear();
      DbGenericMaterial.List.Clear();
    }

    [Fact]
    public void GravityAndPressureLoadsOfAMember()
    {
      // A horizontal tube of 10 weighing 3 a length: clamped ends share the weight and take
      // moments wL^2/12 about the local 3 axis; the code check interpolates them between the ends.
      NewProject();
      DrGenericMaterial steel = new DrGenericMaterial();
      steel.Name = "S";
      // Density 3/(0.75π) times the steel area 0.75π gives weight 3 per unit length, 30 over the
      // length of 10.
      steel.WeightDensity = 3 / (Math.PI * 0.75);
      DbGenericMaterial.List["S"] = steel;
      Node("1", 0, 0, -20);
      Node("2", 10, 0, -20);
      DrGenericMember m = Member("1", "2");
      m.MaterialName = "S";
      bool zero = true;
      Double12D f = m.GetFixedEndLocalForcesFromGravity(false, ref zero);
      Assert.False(zero);
      // Each end takes half of 30 as shear. Both transverse components are combined, so the check
      // holds whatever way the local 2 and 3 axes are turned.
      Assert.Equal(15, Math.Sqrt(f.Data[1] * f.Data[1] + f.Data[2] * f.Data[2]), 6);
      // Fixed-end moment wL²/12 = 3 · 100 / 12 = 25.
      Assert.Equal(25, Math.Sqrt(f.Data[4] * f.Data[4] + f.Data[5] * f.Data[5]), 6);
      // The moments at end J are equal and opposite to those at end I.
      Assert.Equal(-(f.Data[4] + f.Data[5]), f.Data[10] + f.Data[11], 6);
      Double6D mid = DbMemberLoad.GetGravityForces(0.5, f, 1);
      // Halfway along a uniformly loaded member the interpolated shear cancels.
      Assert.Equal(0, mid.Data[1] + mid.Data[2], 6);

      // Hydrostatic pressure 64*(0-(-20)) on the closed tube; the flooded one keeps its wall.
      m.BuoyancyType = GenericMember.CAP_VARIABLE_BUOY_NOT_FLOODED;
      Double2D p = m.GetCrossSectionNetWaterPressureEndForces(0, 64);
      // Pressure 64 · 20 acts on the full outside area π · 2²/4 = π of the closed tube.
      Assert.Equal(64 * 20 * Math.PI, p.X, 6);
      m.BuoyancyType = GenericMember.CAP_VARIABLE_BUOY_FLOODED;
      // When flooded, the inside water balances the inner area 0.25π, leaving only the wall area
      // 0.75π.
      Assert.Equal(64 * 20 * Math.PI * 0.75, m.GetCrossSectionNetWaterPressureForceAt(-20, 0, 64), 6);
      // A point at z = 1 lies above the surface at 0 and gets no pressure.
      Assert.Equal(0, m.GetCrossSectionNetWaterPressureForceAt(1, 0, 64));
    }

    [Fact]
    public void ZeroLengthMembersBecomeSlavings()
    {
      NewProject();
      Node("1", 0, 0, 0);
      // Nodes 1 and 2 coincide, so G-12 has zero length while G-23 is 5 long.
      Node("2", 0, 0, 0);
      Node("3", 5, 0, 0);
      DbGenericMember.List["G-12"] = Member("1", "2");
      DbGenericMember.List["G-23"] = Member("2", "3");
      // Both counts come out as 1 for the single zero-length member G-12.
      Int2D r = new DbEQSlave().RemoveZeroLengthMembers(new ArrayList(DbGenericMember.List.GetValueList()), true);
      Assert.Equal(1, r.X);
      Assert.Equal(1, r.Y);
      Assert.Equal(new[] { "G-23" }, new ArrayList(DbGenericMember.List.GetKeyList()).ToArray());
      // G-12 is dropped from the list and its node 2 is slaved to master node 1.
      Assert.Equal("1", DbEQSlave.GetEQWithThisSlavedNode("2").MasterNodeName);
    }

    [Fact]
    public void SolidNodeOrderAndVolume()
    {
      NewProject();
      string[] names = { "a", "b", "c", "d", "e", "f", "g", "h" };
      // A box of 2 by 3 by 4, so its volume is 24. The bottom face a-b-c-d runs counterclockwise
      // seen from the top, and e-h lies straight above it.
      double[,] xyz = { { 0, 0, 0 }, { 2, 0, 0 }, { 2, 3, 0 }, { 0, 3, 0 }, { 0, 0, 4 }, { 2, 0, 4 }, { 2, 3, 4 }, { 0, 3, 4 } };
      for (int k = 0; k < 8; k++) Node(names[k], xyz[k, 0], xyz[k, 1], xyz[k, 2]);
      DrSolid3DElem hexa = new DrSolid3DElem();
      hexa.Nodes = names;
      double det;
      // That node order gives a positive Jacobian determinant, reported as 1.
      Assert.Equal(1, hexa.CheckJacDetAtFirstGP(out det));
      Assert.Equal(24, hexa.GetVolume(), 9);
      Assert.Equal(8, hexa.GetNofNodes(null));
      // Bottom face turned clockwise seen from the top.
      hexa.Nodes = new[] { "a", "d", "c", "b", "e", "h", "g", "f" };
      Assert.Equal(-1, hexa.CheckJacDetAtFirstGP(out det));

      DrSolid3DElem tetra = new DrSolid3DElem();
      // Four named nodes and four empty names make a tetrahedron, counted as 4 nodes. Its edges
      // from a run 2, 3 and 4 along the axes.
      tetra.Nodes = new[] { "a", "b", "d", "e", "", "", "", "" };
      Assert.Equal(1, tetra.CheckJacDetAtFirstGP(out det));
      Assert.Equal(4, det, 9);
      Assert.Equal(4, tetra.GetNofNodes(null));
    }

    [Fact]
    public void SixConstraintRowsGiveTheSeaSurface()
    {
      // The rows of the constrained-wave dialog applied to the cosine/sine factors of the
      // components reproduce the surface elevation and its slope of the sea at the origin.
      ArrayList comps = new ArrayList();
      double[] periods = { 7, 9.5, 13 }, heights = { 2, 5, 3 }, phases = { 30, -110, 200 };
      ArrayList ks = new ArrayList();
      for (int i = 0; i < 3; i++)
      {
        IrregWaveComponent c = new IrregWaveComponent();
        c.Period = periods[i];
        c.Height = heights[i];
        c.PhaseAngleInDeg = phases[i];
        comps.Add(c);
        double k = 0, l = 0;
        // Gives the wave number k and wave length l of each component; l must equal 2π/k.
        Assert.True(RegularWaveUtil.ComputeAiryWave(1e-8, 50, c.Height, c.Period, 150, 32.2, ref k, ref l));
        Assert.Equal(2 * Math.PI / k, l, 6);
        ks.Add(k);
      }
      double[] t = { 3, 11.5, 20 };
      // Rows 2m and 2m + 1 belong to time t[m], for elevation and slope. Columns 0 to 2 weight
      // each component's cosine factor, and columns 3 to 5 weight its sine factor.
      double[,] g = DrIrregularSea.GetGMatrixWith6Constraints(comps, t[0], t[1], t[2]);
      for (int m = 0; m < 3; m++)
      {
        double eta = 0, slope = 0;
        for (int i = 0; i < 3; i++)
        {
          IrregWaveComponent c = (IrregWaveComponent)comps[i];
          Double2D xy = RegularWaveUtil.GetCosSinLeadingFactors((double)ks[i], c.Height, c.GetPhaseAngleInRad(), 0);
          eta += g[2 * m, i] * xy.X + g[2 * m, i + 3] * xy.Y;
          slope += g[2 * m + 1, i] * xy.X + g[2 * m + 1, i + 3] * xy.Y;
        }
        // A central difference over ±1e-5 s approximates the slope, so it is compared only to 5
        // decimals.
        double dt = 1e-5;
        Assert.Equal(ScreenWaveSurface.GetFreeSurfaceHeight(comps, 0, ks, t[m]), eta, 9);
        Assert.Equal((ScreenWaveSurface.GetFreeSurfaceHeight(comps, 0, ks, t[m] + dt)
          - ScreenWaveSurface.GetFreeSurfaceHeight(comps, 0, ks, t[m] - dt)) / (2 * dt), slope, 5);
      }
    }

    [Fact]
    public void EmbeddedWaveCrestsAtTheOriginAtItsPeakTime()
    {
      // The wave reads the static load case water data, so it is set here with its mudline at
      // -200.
      DbScreen.LoadCaseWaterData = new DfWaterData();
      DbScreen.LoadCaseWaterData.MudLineZElev = -200;
      DrWaveData w = DrWaveNonlinear.GetRegularWave0();
      w.Height = 30;
      w.Period = 12;
      // The start is placed so the crest reaches x = 0 at time 47.3, where the elevation is half
      // of the height 30.
      w.WaveStart = DrWaveNonlinear.GetDistanceToCrest(w, 47.3, false);
      Assert.Equal(15, w.GetWaveSurfaceElevation(47.3, 32.2, 0), 6);
      Assert.True(w.GetWaveSurfaceElevation(47.3 + 3, 32.2, 0) < 1);
      // The scale factor is 1 at 5.9 s after the peak, 0.5 at 12 s before it and 0 at 18 s after
      // it.
      Assert.Equal(1, StreamFunction.GetScaleFactorForEmbeddedWave(47.3 + 5.9, 47.3, 12));
      Assert.Equal(0.5, StreamFunction.GetScaleFactorForEmbeddedWave(47.3 - 12, 47.3, 12), 9);
      Assert.Equal(0, StreamFunction.GetScaleFactorForEmbeddedWave(47.3 + 18, 47.3, 12));
    }

    [Fact]
    public void ModeShapeToolsMultiplyTheFiles()
    {
      // Rows "node dof eq value..." as the mode shape and mass text files give them.
      string folder = TestUtil.NewFolder();
      string shapes = System.IO.Path.Combine(folder, "ms.txt"), mass = System.IO.Path.Combine(folder, "mass.txt");
      // The shape file holds two modes for three equations, and the mass file holds one value for
      // each.
      System.IO.File.WriteAllLines(shapes, new[] { "1 1 1 1.0 2.0", "1 3 3 0.5 -1.0", "2 1 7 0.5 0.0" });
      System.IO.File.WriteAllLines(mass, new[] { "1 1 1 10", "1 3 3 4", "2 1 7 4" });
      SortedList phi = FileUtil.GetDataFromNodeDofFile(shapes, 4);
      // Each row is a mode and each column a dof direction, summed over nodes. For mode 1 in dof 1
      // this is 1.0·10 + 0.5·4 = 12, and in dof 3 it is 0.5·4 = 2. For mode 2 it is 2·10 = 20 and
      // -1·4 = -4.
      double[,] pm = FrmToolModeShapesXMass.PHITxMASS(phi, FileUtil.GetDataFromNodeDofFile(mass, 4));
      Assert.Equal(new double[] { 12, 0, 2 }, new[] { pm[0, 0], pm[0, 1], pm[0, 2] });
      Assert.Equal(new double[] { 20, 0, -4 }, new[] { pm[1, 0], pm[1, 1], pm[1, 2] });
      // Mode 1 with itself gives 1 + 0.25 + 0.25 = 1.5, modes 1 and 2 give 2 - 0.5 + 0 = 1.5, and
      // mode 2 with itself gives 4 + 1 + 0 = 5.
      double[,] pp = FrmToolModeShapesXModeShapes.PHITxPHI(phi, phi);
      Assert.Equal(new double[] { 1.5, 1.5, 1.5, 5 }, new[] { pp[0, 0], pp[0, 1], pp[1, 0], pp[1, 1] });
    }

    [Fact]
    public void NodeMassCentroidIsWeightedByTranslationalMassOnly()
    {
      // Unit masses at x = 0 and x = 10; the second node also carries rotational mass.
      NewProject();
      Node("1", 0, 0, 0);
      Node("2", 10, 0, 0);
      SortedList masses = new SortedList();
      masses["1"] = new Double6D(new Double3D(1, 1, 1), new Double3D());
      // The rotational mass of 100 must not pull the centroid. From the translational masses
      // alone, x = (1·0 + 1·10)/2 = 5.
      masses["2"] = new Double6D(new Double3D(1, 1, 1), new Double3D(100, 100, 100));
      UnitSystem unit = new UnitSystem((string)null);
      MassProcess mp = new MassProcess();
      string[,] data = mp.GetDisplayData7Columns(masses, unit);
      Assert.StartsWith("//Centroid", data[3, 0]);
      // Row 3 of the display table holds the centroid, and its x is 5 converted to the display
      // length unit.
      Assert.Equal(mp.ToDisplay(unit.FromDbLength(5.0)), data[3, 1]);
    }

    [Fact]
    public void QualifiedWaveRecordLongerThan20000StepsIsGenerated()
    {
      // A Pierson-Moskowitz sea (Hs 10 ft, Tz 8 s) qualified for a 1.5 Hs wave, 10500 s at 0.5 s.
      ArrayList comps = ScreenWaveSurface.GetPiersonMoskowitzSpectrumHeightFromHs("PM", 10, 8, 1, 20,
        1, 15, 0.9, 0.5, 10500, 5000, 0.01, 0.99);
      Assert.NotNull(comps);
      Assert.NotEmpty(comps);
    }

    [Fact]
    public void LocalAxesOfAVerticalCableWithoutKNode()
    {
      NewProject();
      Node("1", 0, 0, 0);
      // The cable runs straight down from node 1 to its anchor, node 2, at z = -10.
      Node("2", 0, 0, -10);
      DrCableElem cable = new DrCableElem();
      cable.NodeIConnect = "1";
      cable.NodeJAnchor = "2";
      RotationMatrix r = cable.GetLocalAxes();
      // With no K node, the local x axis comes out as +Z, from the anchor up to node 1. The y axis
      // must still be a unit vector at right angles to it.
      Assert.Equal(1, r.XVector.Z, 9);
      Assert.Equal(1, r.YVector.Magnitude(), 9);
      Assert.Equal(0, r.XVector.DotProduct(r.YVector), 9);
    }
  }
}
