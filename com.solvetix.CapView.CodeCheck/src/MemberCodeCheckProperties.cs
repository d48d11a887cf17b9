/*
 * Gathers one tubular member's geometry, material, bracing, end-can and water data for the code
 * check, and derives its main and end allowables. The full constructor reads the model member and
 * material table, sets the end positions and mud-line flag, and builds each end's stub tube. It
 * then applies per-member overrides through Update(SortedList) before Calculate, so overridden
 * sizes, lengths and K factors feed KL/r and the Euler stresses. The pressure methods turn water
 * heads at both ends into pressure forces or stresses and can rewrite FloodedType.
 * IsoTubularMemberCodeCheck runs hydrostatic checks only when FloodedType is air-filled.
 */
using System.Collections;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using com.solvetix.Objects;

using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.CodeCheck
{
    public class MemberCodeCheckProperties
    {
        internal const int FloodedTypeUndetermined = 0;
        internal const int FloodedTypeFlooded = 1;
        internal const int FloodedTypeAirFilled = 2;
        /// <summary>
        /// Passed to IsoTubularMemberCodeCheck.GetIsoUm as hydrostaticCheckType. NoInternalPressure
        /// suppresses the hydrostatic ratios, and Tension applies SigmaQ to the axial stress.
        /// </summary>
        internal const int HydroNoInternalPressure = 0;
        internal const int HydroTension = 1;

        public string Name = "";
		public double TotalLength;
        public int FloodedType = FloodedTypeFlooded;
        public string CMYTYP = "A";
        public string CMZTYP = "A";
        public double LoadFactor = 1;
        public TubeProp MainTube;
        public CodeCheckAllowables Allowables = new CodeCheckAllowables();
        public MemberEndProperties EndI = new MemberEndProperties();
        public MemberEndProperties EndJ = new MemberEndProperties();
		public double UnbracedLengthY;
		public double UnbracedLengthZ;
		public double KFactorY;
		public double KFactorZ;
		public double RingSpacing;
		public bool UnderMudLine;
        public double MainE;
        public double MainKLORY;
        public double MainKLORZ;
        public double MainFPEY;
        public double MainFPEZ;
        public double IFluidPressure;
        public double IFluidWeightDensity;

        public MemberCodeCheckProperties()
        {
        }
        public MemberCodeCheckProperties(DrGenericMember member, WaterData wd, 
            bool useStub, bool useDisplacedPosition, SortedList memUpdates)
        {
            Name = member.Name;
            CMYTYP = member.GetCmyId();
            CMZTYP = member.GetCmzId();
            KFactorY = member.GetKy();
            KFactorZ = member.GetKz();
            MainTube = new TubeProp( member.GetEquivalentNominalTubeForBendingEffect() );
            TotalLength = member.GetMemberTrueLength();
            UnbracedLengthY = member.GetUnbracedLengthY();
            UnbracedLengthZ = member.GetUnbracedLengthZ();
            RingSpacing = member.RingSpacing;

            // When the material name is unknown, the error is reported and MainE, IFluidPressure
            // and IFluidWeightDensity keep their zero defaults.
            DrGenericMaterial mat = DbScreen.GenMat.GetMaterial(member.MaterialName);
            if (mat == null) // bad mmaterial name
            {
                MessageUtil.BadData("Member " + member.Name + " has an undefined material name, " + member.MaterialName +".");
            }
            else
            {
                MainE = mat.YoungsModulus;
                IFluidPressure = mat.FluidPressure;
                IFluidWeightDensity = mat.FluidDensity;
            }
            
            Allowables.FY = member.GetCcYieldStress();
            if (useDisplacedPosition)
            {
                Double6D pos = member.EndDeformedLocations(true);
                EndI.EndLocation = pos.GetFirst3();
                EndJ.EndLocation = pos.GetLast3();

            }
            else
            {
                EndI.EndLocation = member.EndILocation();
                EndJ.EndLocation = member.EndJLocation();
            }
            if (wd != null)
            {
                // The mud-line flag is set only when water data is given and at least one end lies
                // below the mud line.
                if (EndI.EndLocation.Z < wd.MudLineZElev || EndJ.EndLocation.Z < wd.MudLineZElev)
                {
                    UnderMudLine = true;
                }
            }
            FloodedType = FloodedTypeFlooded;
			if (!member.IsFlooded())
			{
				FloodedType = FloodedTypeAirFilled;
			}
            SetCan(EndI, member.CanI, member.MaterialName);
            SetCan(EndJ, member.CanJ, member.MaterialName);
            // Overrides apply after the cans are set, so a diameter or thickness override changes
            // MainTube but not a can tube already built from can data.
            Update(memUpdates);
            Calculate(useStub);
		}
        public void Update(DrGenericMember member)
        {
            Double6D pos = member.EndDeformedLocations(true);
            EndI.EndLocation = pos.GetFirst3();
            EndJ.EndLocation = pos.GetLast3();
        }

        private void SetCan(MemberEndProperties end, MemberCan can, string defMaterialName)
        {
            end.CanLength = can.Length;
            // Each end starts with the main tube as its stub. A separate can tube is used only
            // when the can length, diameter and thickness are all positive.
            end.StubTube = MainTube;
            if (end.CanLength > 0 && can.Tube.OutsideDiameter > 0 && can.Tube.WallThickness > 0)
            {
                end.StubTube = new TubeProp(can.Tube);
            }
            // The end yield stress comes from the can, with the member material name passed as the
            // default.
            end.Allowables.FY = DrMemberCan.GetCcYieldStress(can, defMaterialName);
        }
        public void Calculate(bool includeStub)
        {
            MainKLORY = KFactorY * UnbracedLengthY / MainTube.GYRAD;
            MainKLORZ = KFactorZ * UnbracedLengthZ / MainTube.GYRAD;
            double FPEFactor = 5.149358817959665; // 12 * PI^2 / 23
            // Euler stress is FPEFactor·E/(KL/r)². For example, KL/r = 80 and E = 200000 give
            // about 160.9.
            MainFPEY = FPEFactor * MainE / (MainKLORY * MainKLORY);
            MainFPEZ = FPEFactor * MainE / (MainKLORZ * MainKLORZ);

            CalculateAllowable(includeStub);
        }
		public void CalculateAllowable(bool useStub)
		{
			CalculateAllowable(MainTube, Allowables);
			// With stubs, each end's allowables come from its own tube but still use the main
			// member's E, slenderness, Euler stresses and ring spacing.
			if (useStub)
			{
				CalculateAllowable(EndI.StubTube, EndI.Allowables);
				CalculateAllowable(EndJ.StubTube, EndJ.Allowables);
			}
			else
			{
				EndI.Allowables.Set(Allowables);
				EndJ.Allowables.Set(Allowables);
			}
		}
		public void CalculateAllowable(TubeProp tube, CodeCheckAllowables allowables)
		{
			allowables.CalculateAllowable(tube, MainE, MainKLORY, MainKLORZ, MainFPEY, MainFPEZ, RingSpacing);
		}
        private double GetInternalFluidPressure(double endLocationZ, double meanWaterSurfaceElev)
        {
			// Internal pressure is fluid density times depth below the water surface plus the
			// material's base fluid pressure, floored at zero for ends above the fluid head.
			double IntPLOC = (meanWaterSurfaceElev - endLocationZ) * IFluidWeightDensity + IFluidPressure;
            if (IntPLOC < 0) 
            {
                IntPLOC = 0;
            }
            return IntPLOC;
        }
        public Double4D GetEndPressureForces(HydroParameters hp)
        {
            Double4D pressure = new Double4D(); // pressure resultant forces
            Double4D waterInMM = GetEndPressureHeads(hp);
            if (FloodedType == FloodedTypeFlooded)
            {
                // For a flooded member, the net pressure at each end is the external head pressure
                // minus the internal fluid pressure. First and Third use end I, and Second and
                // Fourth use end J.
                pressure.Set(waterInMM);
                pressure.Multiply(hp.WeightDensity);
                double IntPLOC1 = GetInternalFluidPressure(EndI.EndLocation.Z, hp.WaterSurfaceElev);
                double IntPLOC2 = GetInternalFluidPressure(EndJ.EndLocation.Z, hp.WaterSurfaceElev);
               	pressure.First -= IntPLOC1;
				pressure.Second -= IntPLOC2;
				pressure.Third -= IntPLOC1;
				pressure.Fourth -= IntPLOC2;
            }
            else 
            {
                // If neither end's second head is positive, the member becomes Undetermined and a
                // zero vector is returned without the area factor. Later calls then take this
                // non-flooded branch, since only the Flooded value leads to the other one.
                if (waterInMM.Third <= 0 && waterInMM.Fourth <= 0)
                { // in case pressure is negative then FloodedType is None
                    FloodedType = FloodedTypeUndetermined;
                    return pressure;
                }
                FloodedType = FloodedTypeAirFilled;
                pressure.Set(waterInMM);
                pressure.Multiply(hp.WeightDensity);
            }
            double areaOutSide = MainTube.GetAreaOutside();
            // Multiplying pressure by the outside area converts it into an end force.
            pressure.Multiply( areaOutSide); // pressure
            return pressure;
        }
        // Pressures including filled member interior pressure stress
        public Double4D GetEndPressureStress(HydroParameters hp)
        {
            Double4D pStress = new Double4D(); // pressure stress
            // Flooded members return zero pressure stress. Otherwise the head test above is
            // repeated, and stresses are heads times weight density, with no area factor.
            if (FloodedType == FloodedTypeFlooded)
            {
                return pStress;
            }
            Double4D waterInMM = GetEndPressureHeads(hp);
            if (waterInMM.Third <= 0 && waterInMM.Fourth <= 0)
            { // in case pressure is negative then FloodedType is None
                FloodedType = FloodedTypeUndetermined;
                return pStress;
            }
            FloodedType = FloodedTypeAirFilled;
            double w = hp.WeightDensity;
            pStress.First = waterInMM.First * w;
            pStress.Third = waterInMM.Third * w;
            pStress.Second = waterInMM.Second * w;
            pStress.Fourth = waterInMM.Fourth * w;
            return pStress;
        }
        // heads
        private Double4D GetEndPressureHeads(HydroParameters hp)
        {
            Double4D pressure = new Double4D(); 
            // First and Third hold end I's two heads, and Second and Fourth hold end J's.
            Double2D I = hp.GetWaterHeads(EndI.EndLocation.Z);
			pressure.First = I.First;
			pressure.Third = I.Second;
            Double2D J = hp.GetWaterHeads(EndJ.EndLocation.Z);
			pressure.Second = J.First;
			pressure.Fourth = J.Second;
			return pressure;
        }

		public void Update(SortedList aList)
		{
            // The non-generic SortedList indexer returns null for a missing key, so members
            // without an override entry are left unchanged.
            CodeCheckMemberData member = (CodeCheckMemberData)aList[Name];
            if (member != null)
            {
                // Each value is replaced only when its update flag is set. The member's own data
                // remains for every other field.
                if (member.UpdateIsFlooded()) { FloodedType = member.GetFloodedType(); }
                if (member.UpdateCMYTYP()) { CMYTYP = member.CMYTYP; }
                if (member.UpdateCMZTYP()) { CMZTYP = member.CMZTYP; }
                if (member.UpdateOutsideDiameter()) { MainTube.OutsideDiameter = member.OutsideDiameter; }
                if (member.UpdateThickness()) { MainTube.WallThickness = member.Thickness; }
                if (member.UpdateEndToEndLength()) { TotalLength = member.EndToEndLength; }
                if (member.UpdateUnbracedLengthY()) { UnbracedLengthY = member.UnbracedLengthY; }
                if (member.UpdateUnbracedLengthZ()) { UnbracedLengthZ = member.UnbracedLengthZ; }
                if (member.UpdateKFactorY()) { KFactorY = member.KFactorY; }
                if (member.UpdateKFactorZ()) { KFactorZ = member.KFactorZ; }
                if (member.UpdateLoadFactor()) { LoadFactor = member.LoadFactor; }
				if (member.UpdateYieldStress()) { Allowables.FY = member.YieldStress; }
            }
		}
	} // end of class
}
