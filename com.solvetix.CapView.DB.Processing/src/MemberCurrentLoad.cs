/*
 * Builds current drag loads on members from a direction angle in degrees and a speed. CreateLoads
 * picks the members, and for each one GetCurrentdDragLoad works out the drag from the water data,
 * the section's hydro diameter and the drag coefficient. The force is applied across the flow,
 * split equally between the two member ends, and added with moments turned off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    public class MemberCurrentLoad : NodalLoadGenerationGravity
    {
        private double AngleInDeg ;
        private double VelocityInFt;
        private DfEditMacro EditMacro0;
        private int ApplicableMemberType;

        protected DfWaterData WaterData0 = new DfWaterData();
        public MemberCurrentLoad(DfEditMacro em, string lpName, DfWaterData wd, double angleInDeg, double VelInFt, int applicableType) : base(lpName)
        {
            // Sets the water data and defaults an empty or blank pattern name; the base
            // constructor has already stored the name.
            Initialization(lpName, wd );
            this.AngleInDeg = angleInDeg;
            VelocityInFt = VelInFt;
            EditMacro0 = em;
            this.ApplicableMemberType = applicableType;

        }

        private void Initialization(string lpName, DfWaterData wd )
        {
            if ( LoadPatternName == null || LoadPatternName.Trim().Length == 0 )
                LoadPatternName = "WindLoad";

            WaterData0 = wd;
        }

        public override int CreateLoads()
        {
            // Converts degrees to radians; for example 90 degrees gives a direction of (0, 1, 0),
            // so the flow stays in the horizontal plane.
            double angleRad = AngleInDeg / 180 * Math.PI;
            Double3D windDir = new Double3D( Math.Cos(angleRad), Math.Sin(angleRad), 0 );
            // Dividing weight density by gravity gives the mass density that the drag formula
            // needs.
            double rhoWater = WaterData0.WeightDensity / WaterData0.Gravity;
            double waterSurfaceElev = WaterData0.GetWaterSurfaceFullElevation();
            double mudLineElev = this.WaterData0.MudLineZElev;

            IList members = null;
            // Type 1 takes every generic member and passes the list through the sub-model cleanup;
            // any other value uses only the current selection.
            if ( ApplicableMemberType == 1 )
            {
                members = DbScreen.GenericMember.GetList().GetValueList();
                members = this.EditMacro0.GetSubModel().CleanupMembers( members );
            }
            else
            {
                members = DbScreen.GenericMember.GetSelectedList();
            }
            foreach ( DrGenericMember mem in members )
            {

                Double12D dragFEs = GetCurrentdDragLoad(mem, mudLineElev, waterSurfaceElev, rhoWater, VelocityInFt, windDir);

                // The true argument turns moments off, so only end forces are added.
                AddLoads( dragFEs, mem, true, 1 );

            }
            return 0;
        }

        private Double12D GetCurrentdDragLoad(DrGenericMember mem,  double mudLIneElev, double waterSurfaceElev, double rhoWater, double velInFt, Double3D windDir)
        {
            Double3D iLocation = mem.EndILocation();
            Double3D jLocation = mem.EndJLocation();
            // A member is skipped only when both ends lie on the same side outside the water
            // column; a member crossing the surface or the mud line still gets drag over its whole
            // length.
            if ( iLocation.Z > waterSurfaceElev && jLocation.Z > waterSurfaceElev ) //-- above water
                return new Double12D();
            if ( iLocation.Z < mudLIneElev && jLocation.Z < mudLIneElev )
                return new Double12D();

            double marGrowth = mem.GetMarineGrowth();
            SecHydro hydroOut = mem.GetSecHydro( marGrowth , true );

            Double3D localZZDir = mem.GetLocal1Dir();
            double CosTheta = localZZDir.DotProduct(windDir);
            // An axis parallel to the flow has no cross-flow component, and this also keeps the
            // square root below from getting a negative argument through rounding.
            if ( Math.Abs(CosTheta) >= 1 )
                return new Double12D();
            double SinTheta = Math.Sqrt(1 - CosTheta * CosTheta);

            
            // Only the velocity component normal to the member axis drives drag.
            double effectedWindVelInFtPerSec = velInFt * SinTheta;


            double memTrueLength = mem.GetMemberTrueLength();
            double totalDragCoeff = this.EditMacro0.GetSecHydroForce( mem, 4, windDir ).Coeffs.Drag;

            // Drag is 0.5 * rho * Cd * Vn^2 * length * diameter, which is the total for the
            // member; for example rho 2, Cd 1, Vn 3, length 10 and diameter 1 give 90.
            double dragForcePerLengthInKip_ = 0.5 * rhoWater *  totalDragCoeff * effectedWindVelInFtPerSec * effectedWindVelInFtPerSec * memTrueLength * hydroOut.BDiam;


            Double3D yDir = windDir.CrossProduct(localZZDir);
            // For a unit axis a, a x (d x a) equals d - a(a.d), so after normalising this is the
            // part of the flow direction at right angles to the member.
            Double3D xDir = localZZDir.CrossProduct(yDir); xDir.NormalizeItSelf();

            // Half the total goes to each end.
            xDir.MultipliedBy( dragForcePerLengthInKip_/2 );


            Double12D FE = new Double12D();
            // Positions 0 and 6 start the i-end and j-end parts of the twelve end values.
            FE.Set( xDir, 0 );
            FE.Set( xDir, 6 );

            return FE;
        }


 
    }
}
