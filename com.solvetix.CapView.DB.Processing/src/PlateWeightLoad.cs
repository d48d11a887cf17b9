/*
 * Turns the weight of selected quad plate elements into nodal loads. Each element's thickness
 * times area times density is split equally over its valid nodes. Where a node has an
 * eccentricity, the moment of that force about the node is added as well. GetTotalSumOfLoads adds
 * up everything accumulated so far.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    public class PlateWeightLoad : NodalLoadGenerationGravity
    {
        private double Density;
        public PlateWeightLoad(string lpName, double density) : base(lpName)
        {
            if ( LoadPatternName == null || LoadPatternName.Trim().Length == 0 )
                LoadPatternName = "PlateWeight";

            this.Density = density;
        }
        public override int CreateLoads()
        {

            foreach (DrQuadElem e in DbScreen.QuadElem.GetSelectedList())
            {
                DrGroup grp = DbGroup.GetGroup(e.Name);

                int nodeNum = e.NoOfValidNodes();
                double density_ = this.Density;
                DrQuadMat qMat = null;
                if ( DbScreen.QuadMat1.Get( e.MatName ) )
                    qMat  = DbScreen.QuadMat1.QuadMat;

                // A nonzero weight density on the element's material overrides the density given
                // to the constructor.
                if ( qMat != null && qMat.WeigthDensity != 0 )
                {
                    density_ = qMat.WeigthDensity;
                }
                // The weight is negative, which sets it downward, and split equally; for example
                // thickness 0.5, area 10, density 0.49 and 4 nodes give -0.6125 per node.
                double forceInPerNode = -e.Thickness * e.Area() * density_ / nodeNum; // weight 

                for (int j = 0; j < nodeNum; j++)
                {
                    if ( e.Eccs[j] == null || e.Eccs[j].EqualsZero() )
                    {
                        // Nodes with no eccentricity get only the vertical force.
                        this.AddLoads(e.Nodes[j], forceInPerNode);
                    }
                    else // -- must be total and should be proportional to eccentricity of a joint
                    {
                        Double3D forceInPerNodeD3 = new Double3D(0,0, forceInPerNode);
                        // The offset crossed with the downward force gives the moment that the
                        // eccentric load puts on the node.
                        Double3D momentInPerNode = e.Eccs[j].CrossProduct( forceInPerNodeD3);
                        this.AddLoads(e.Nodes[j],new Double6D( forceInPerNodeD3, momentInPerNode) );
                    }
                }
            }

            return 0;
        }

        public Double6D GetTotalSumOfLoads()
        {
            Double6D total = new Double6D();
            // Adds the six components over every accumulated node load, giving the resultant of
            // everything created so far.
            foreach (Double6D d6 in this.Loads.GetValueList())
            {
                total.Add(d6);
            }
            return total;
        }
    }
}
