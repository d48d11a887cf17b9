/*
 * Computes cross-section properties of a round hollow tube from its outside diameter and wall
 * thickness. The inner diameter is always derived as outside diameter minus twice the thickness,
 * and the area, inertia and modulus methods build on it and on each other.
 */
using System;
using System.Windows.Forms;

namespace com.solvetix.Objects
{
public class Tube : CapObject
{
    public double OutsideDiameter;
    /// <summary>
    /// A thickness above half the outside diameter gives a negative inner diameter, which the
    /// methods below use without checking.
    /// </summary>
    public double WallThickness;

    public Tube()
    {
    }

    public Tube(double od, double t)
    {
        OutsideDiameter = od;
        WallThickness = t;
    }

    public virtual double GetAreaNet()
    {
        var od = OutsideDiameter;
        var id = InternalDiameter;
        // Worked example: outside 10 and thickness 1 give inner 8, so the area is π(100−64)/4 = 9π
        // ≈ 28.27.
        return System.Math.PI*(od*od - id*id)/4;
    }

    public virtual double GetAreaOutside()
    {
        return System.Math.PI*OutsideDiameter*OutsideDiameter/4;
    }

    public virtual double GetShearArea()
    {
        var An = GetAreaNet();
        return An/2;
    }

    public virtual double GetAreaInside()
    {
        return System.Math.PI*InternalDiameter*InternalDiameter/4;
    }

    public virtual double GetRadiusOfGyration()
    {
        return System.Math.Sqrt(GetMomentOfInertia()/GetAreaNet());
    }

    public virtual double GetTorsionOfInertia()
    {
        // For a circular section the polar moment equals twice the bending moment of inertia.
        return GetMomentOfInertia()*2;
    }

    public virtual double GetTorsionModulus()
    {
        return GetTorsionOfInertia()*2/OutsideDiameter;
    }

    public virtual double GetTorsionPlasticityModulus()
    {
        var b = WallThickness;
        var Do = OutsideDiameter;
        return System.Math.PI/6*b*(3*Do*Do - 6*Do*b + 4*b*b);
    }

    public virtual double InternalDiameter
    {
        get 
        {
            return OutsideDiameter - 2*WallThickness;
        }
    }

    public virtual double GetInternalDiameter()
    {
        return OutsideDiameter - 2*WallThickness;
    }

    public virtual double GetMomentOfInertia()
    {
        var Do = OutsideDiameter;
        var Di = InternalDiameter;
        return System.Math.PI*(Do*Do*Do*Do - Di*Di*Di*Di)/64;
    }

    public virtual double GetSectionModulus()
    {
        // Returns 0 for a zero or negative diameter, so the division never runs.
        if (OutsideDiameter > 0)
            return (GetMomentOfInertia()/(OutsideDiameter/2));
        return 0;
    }

    public virtual double GetSectionPlasticityModulus()
    {
        var Do = OutsideDiameter;
        var Di = InternalDiameter;
        return (Do*Do*Do - Di*Di*Di)/6;
    }
}
}
