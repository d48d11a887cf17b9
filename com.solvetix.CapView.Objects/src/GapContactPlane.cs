/*
 * Stores a point, a normal vector, a radius and an angle, with default reset, copying and two
 * kinds of comparison. SetDefaults and SetGapCP both call the virtual Initialize hook before
 * assigning fields. Equal uses exact equality, while EqualD and EqualDExceptName use EqualD
 * comparisons.
 */
namespace com.solvetix.CapView.Objects ///solvetix/xsd/PseudoWallBeam2004/WallBeamLateralForce.xsd
{
  using System;
  using com.solvetix.Objects ;

	public class GapContactPlane : HasName, ISet, IEqual
	{
    public double Radius;
    public Double3D RefNodeCoord=new Double3D();
    public Double3D VectorNormal=new Double3D(0.0, 0.0, 1.0);
    public double Angle=90.0;

    public GapContactPlane()
    {}

    public void SetDefaults()
    {
      this.Initialize();
      this.RefNodeCoord=new Double3D();
      this.VectorNormal=new Double3D(0.0, 0.0, 1.0);
      this.Radius=0.0;
      this.Angle=90.0;  
    }


    /// <summary>
    /// Empty hook that SetDefaults and SetGapCP call first. An override therefore runs before their
    /// field assignments.
    /// </summary>
    public virtual void Initialize()
    {}

    /// <summary>
    /// Copies only when g is non-null. A null g leaves the initializer values in place.
    /// </summary>
    public GapContactPlane(GapContactPlane g) : base(g)
    {
      if (g!=null)
      {
        SetGapCP(g);
      }
    }

    /// <summary>
    /// An object of any other type is ignored, leaving this instance unchanged.
    /// </summary>
    public void Set(Object o)
    {
      if (o is GapContactPlane)
      {
        this.SetGapCP((GapContactPlane)o);
      }
    }

    /// <summary>
    /// Name is not copied, only the geometry fields.
    /// </summary>
    public void SetGapCP(GapContactPlane g)
    {
      Initialize();
      
      this.RefNodeCoord=new Double3D(g.RefNodeCoord);
      this.VectorNormal=new Double3D (g.VectorNormal);
      Radius=g.Radius;
      Angle=g.Angle;
    }

    public bool Equal(Object n1)
    {
      if (!(n1 is GapContactPlane))
      {
        return false;
      }
      GapContactPlane fs=(GapContactPlane) n1; 
      
      if (!CapObject.EqualD(this.Name, fs.Name))
        return false;

      // Exact floating-point comparison, unlike EqualDExceptName.
      if (this.Radius!=fs.Radius||this.Angle!=fs.Angle)
        return false;

      if (!this.RefNodeCoord.Equal(fs.RefNodeCoord)||!this.VectorNormal.Equal(fs.VectorNormal))
        return false;

      return true;
    }

    public bool EqualD(GapContactPlane g)
    {
      if (!CapObject.EqualD(this.Name, g.Name))
        return false;
      return EqualDExceptName(g);
    }

    public bool EqualDExceptName(GapContactPlane g)
    {
      if (!CapObject.EqualD(Radius, g.Radius)||!CapObject.EqualD(Angle, g.Angle))
        return false;

      if (!this.RefNodeCoord.EqualD(g.RefNodeCoord)||!this.VectorNormal.EqualD(g.VectorNormal))
        return false;

      return true;
    }
    /// <summary>
    /// Only called in CompareDll.Tools.HasName.ObjectBasicArray to see that
    /// if an object with same EqualD  exists. if so, not adding it.
    /// </summary>
    public bool EqualForObjectsInTableOnly(HasName hn)
    {
      // Delegates to Equal, so the name, radius, angle, point and normal must all match exactly.
      return Equal(hn);
    }
	}
}
