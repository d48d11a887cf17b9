// Stand-in for the netDxf library (no package registry serves it): a DXF LINE entity.
using netDxf.Tables;

namespace netDxf.Entities
{
    public class Line
    {
        public Vector3 StartPoint;
        public Vector3 EndPoint;
        /// <summary>
        /// The extrusion direction (group codes 210, 220, 230); +Z when the file gives none.
        /// </summary>
        public Vector3 Normal = new Vector3(0, 0, 1);
        public Layer Layer;
    }
}
