// Stand-in for the netDxf library (no package registry serves it): a layer of the DXF LAYER table.
namespace netDxf.Tables
{
    public class Layer
    {
        public string Name;

        public Layer(string name)
        {
            Name = name;
        }
    }
}
