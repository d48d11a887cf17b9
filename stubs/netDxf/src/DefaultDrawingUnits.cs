// Stand-in for the netDxf library (no package registry serves it): drawing units, valued as the DXF header variable $INSUNITS.
namespace netDxf.Header
{
    public enum DefaultDrawingUnits
    {
        Unitless = 0,
        Inches = 1,
        Feet = 2,
        Miles = 3,
        Millimeters = 4,
        Centimeters = 5,
        Meters = 6
    }
}
