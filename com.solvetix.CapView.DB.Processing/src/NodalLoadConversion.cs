/*
 * Turns each selected nodal force into a new nodal load by remapping its six components through a
 * DOF table and scaling each one. The results are added per node.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    /// <summary>
    /// Manually generated loads -- convert FEL setting NodalLoadSets
    /// </summary>
    public class NodalLoadConversion : NodalLoadGeneration
    {
        private Double6D ScaleFactors;
        private Int6D Dofs;
        public NodalLoadConversion(string lcName, Double6D sf, Int6D dofs) : base(lcName)
        {
            this.ScaleFactors = sf;
            this.Dofs = dofs;
        }

        public override int CreateLoads()
        {
            foreach ( DrNodalForce nf in DbScreen.NodalForce.GetSelectedList() )
            {
                Double6D newLoad = new Double6D();
                for ( int i = 0; i < 6; i++ )
                {
                    // Output component i copies source component Dofs[i] and scales it by
                    // ScaleFactors[i]; for example Dofs starting 1, 0 with factors of 1 swaps the
                    // X and Y values. Every Dofs entry must be 0 to 5.
                    newLoad.Data[i] = nf.Load.Data[ Dofs.Data[i] ] * ScaleFactors.Data[i];
                }
                this.AddLoads( nf.Node, newLoad );  
            }
            return 0;
        }

    }
}
