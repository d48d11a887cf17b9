/*
 * Holds the settings of a wave entity as public fields: node and group names, integer codes, a
 * pressure factor and a reference origin with three direction vectors. It supports resetting to
 * defaults, copying and comparison. SetDefaults and SetFroudeKrylovWave write the same set of
 * fields. Equal0 is the shared field comparison behind both Equal and EqualForObjectsInTableOnly.
 */
namespace com.solvetix.CapView.Objects ///solvetix/xsd/FroudeKrylovWave2003/Waves_FroudeKrylovWave.xsd
{
  using com.solvetix.Objects;

	/// <summary>
	/// Not a LoadCase.
  /// Morit eq 2 default.
	/// </summary>
	public class FroudeKrylovWave : Entity
	{
    public string NodeN;
    public string PgName;
    public int Morit;
    public int NDRIFT;
    public int LIN;
    public double PresFac=1.0;
    public int NGauss=1;
    public int IOUT;
    public int ElaborateDisplay;

    //The axis, units, and dimensions should match with Wave Data at .csv file.
    public int SYMM=2;
    public int XYZRefCode;
    /// <summary>
    /// The defaults are the origin and the unit x, y and z axes. Copies give each instance its own
    /// Double3D objects.
    /// </summary>
    public Double3D  XYZRefO=new Double3D();
    public Double3D  DcRef1=new Double3D (1,0,0);
    public Double3D  DcRef2=new Double3D (0,1,0);
    public Double3D  DcRef3=new Double3D (0,0,1);
    /// <summary>
    /// Runs SetDefaults, so SYMM ends at 0 although its initializer is 2, and Morit ends at 2.
    /// </summary>
    public FroudeKrylovWave()
    {
      SetDefaults();
    }

    /// <summary>
    /// With a null ln nothing is copied here, and the fields keep their initializers, which differ
    /// from SetDefaults (Morit 0, SYMM 2).
    /// </summary>
    public FroudeKrylovWave(FroudeKrylovWave ln) : base(ln)
    {
      if (ln!=null)
        SetFroudeKrylovWave(ln);
    }     

    /// <summary>
    /// The base copies its part for any object. The wave fields are copied only from a
    /// FroudeKrylovWave, so other types change just the base part.
    /// </summary>
    public override void Set(object o)
    {
      base.Set(o);
      if (o is FroudeKrylovWave)
        SetFroudeKrylovWave((FroudeKrylovWave)o);
    }

    public override void SetDefaults()
    {
      base.SetDefaults ();
      this.NodeN=null;
      this.PgName=null;
      this.Morit=2;
      NDRIFT=0;
      LIN=1;
      PresFac=1.0;
      NGauss=1;
      IOUT=0;
      ElaborateDisplay=1;

      SYMM=0;
      XYZRefCode=0;
      XYZRefO=new Double3D();
      DcRef1=new Double3D(1,0,0);
      DcRef2=new Double3D(0,1,0);
      DcRef3=new Double3D(0,0,1);
    }

    /// <summary>
    /// Copies every field declared in this class. Vectors go into new Double3D objects, so later
    /// edits to fkw do not reach this instance. Name and Id are not touched by this method.
    /// </summary>
    public void SetFroudeKrylovWave(FroudeKrylovWave fkw)
    {
      this.NodeN=fkw.NodeN;
      this.PgName=fkw.PgName;
      Morit=fkw.Morit;
      NDRIFT=fkw.NDRIFT;
      LIN=fkw.LIN;
      PresFac=fkw.PresFac;
      NGauss=fkw.NGauss;
      IOUT=fkw.IOUT;
      ElaborateDisplay=fkw.ElaborateDisplay;

      SYMM=fkw.SYMM;
      XYZRefCode=fkw.XYZRefCode;
      XYZRefO=new Double3D(fkw.XYZRefO);
      DcRef1=new Double3D(fkw.DcRef1);
      DcRef2=new Double3D(fkw.DcRef2);
      DcRef3=new Double3D(fkw.DcRef3);
    }

    /// <summary>
    /// Requires the same type, the base Entity comparison and the same Id before the field
    /// comparison.
    /// </summary>
    public override bool Equal(HasName n1)
    {
      if (!(n1 is FroudeKrylovWave))
        return false;
      if (!Equals((Entity)n1))
        return false;
      FroudeKrylovWave fk1=(FroudeKrylovWave)n1;

      if (Id!=fk1.Id)
        return false;

      return Equal0(fk1);
    }

    /// <summary>
    /// Delegates to Equal, so the type, the base comparison and Id all count.
    /// </summary>
    public bool EqualD(FroudeKrylovWave ln)
    {
      return Equal(ln);
    }

    /// <summary>
    /// Names and PresFac use CapObject.EqualD, integer codes use exact equality and vectors use
    /// Double3D.EqualD. It returns false at the first difference.
    /// </summary>
    bool Equal0(FroudeKrylovWave fkw)
    {
      if (!CapObject.EqualD(this.Name, fkw.Name))
        return false;
      if (!CapObject.EqualD(this.NodeN, fkw.NodeN))
        return false;
      if (!CapObject.EqualD(this.PgName, fkw.PgName))
        return false;
      if (Morit!=fkw.Morit || 
       NDRIFT!=fkw.NDRIFT ||
      LIN!=fkw.LIN ||
      SYMM!=fkw.SYMM ||
      IOUT!=fkw.IOUT ||
      NGauss!=fkw.NGauss ||
      ElaborateDisplay!=fkw.ElaborateDisplay ||
      XYZRefCode!=fkw.XYZRefCode
        )
      {
        return false;
      }

      if (!CapObject.EqualD(this.PresFac, fkw.PresFac))
        return false;

      if (!this.XYZRefO.EqualD(fkw.XYZRefO))
        return false;
      if (!this.DcRef1.EqualD(fkw.DcRef1))
        return false;
      if (!this.DcRef2.EqualD(fkw.DcRef2))
        return false;
      if (!this.DcRef3.EqualD(fkw.DcRef3))
        return false;

      return true;
    }

    /// <summary>
    /// Only called in CompareDll.Tools.HasName.ObjectBasicArray
    /// to check if a same wave load case exists.
    /// </summary>
    public bool EqualForObjectsInTableOnly(HasName hn)
    {
      // Unlike Equal, this skips the base Entity comparison but still requires a matching Id.
      if(!(hn is FroudeKrylovWave))
        return false;

      FroudeKrylovWave fkw=(FroudeKrylovWave)hn;

      if (Id!=fkw.Id)
        return false;
      return Equal0(fkw);
    }
	}
}
