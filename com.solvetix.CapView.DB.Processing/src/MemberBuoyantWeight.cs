using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    /// <summary>
    ///  Item 1: It is possible not to have any force creatable due to marine growth; item 2, however, shold remain valid.
    /// (1) m>=1, properly welded, no joint, no flange.
    ///        F>0, local_x; M=0
    ///        use total for buoyancy and for Br.
    /// (2) m>=1, properly welded, no joint, no flange, no exact.
    ///        F>0, local_x; M=0
    /// 
    /// </summary>
    public class MemberBuoyantWeight : MemberBuoyancyLoad
    {
        private double MgDensity;
        private int Approach;
        private bool IsExact = true;
        public MemberBuoyantWeight( string lpName, double mgDensity, int approach, bool isExact,bool noMoment) : base(lpName, approach, DbScreen.LoadCaseWaterData,noMoment)
        {
            this.MgDensity = mgDensity;
            this.Approach = approach;
            this.IsExact = isExact;
        }

        /// <summary>
        /// Sums buoyancy, self-weight and marine growth weight for each selected member, then adds
        /// one combined load per member; members whose total is zero get no load.
        /// </summary>
        public override int CreateLoads()
        {
            Double3D forceDir = new Double3D(0, 0, -1);

            foreach ( DrGenericMember mem in DbScreen.GenericMember.GetSelectedList() )
            {
                Double12D fForceEq = null;
                // Approach 1 takes buoyancy from pressure; any other value takes it from volume
                // and passes the approach on.
                if ( Approach == 1 )
                    fForceEq = mem.GetBuoyancyByPressure(this.waterData );
                else
                    fForceEq=  mem.GetBuoyancyByVolume(this.Approach, this.waterData);

                //-- Self gravity
                bool zeroLoad = true;
                // Gravity acts along -Z; zeroLoad is set by reference but the sum below is checked
                // instead.
                Double12D selfLoad = mem.GetGravityFixedEndForces( false, forceDir, ref zeroLoad );
                fForceEq += selfLoad;

                Double12D marinegrowthload = GetMarineGrowthWeight(mem, MgDensity,  IsExact);
                // A null marine growth result adds nothing, so buoyancy and self-weight still
                // apply.
                if ( marinegrowthload != null )
                    fForceEq += marinegrowthload;



                // The null check guards the case where a buoyancy call returned nothing; an
                // all-zero total is skipped so no empty load is written.
                if ( fForceEq != null && !fForceEq.EqualZero())
                {
                    DrGroup mg = DbGroup.GetGroup(mem.Name);

                    this.AddLoads(fForceEq, mem, NoMoment, mg.WaveMomentCode);

                }      
            }
            return 0;
        }
    }
}
