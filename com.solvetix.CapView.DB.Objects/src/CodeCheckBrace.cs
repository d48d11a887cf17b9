/*
 * Represents a brace at a code-check joint. It copies brace data to and from CodeCheckJointData,
 * and it computes the forces used in joint checks from a 12-component member force vector. An end
 * force from water pressure can be added to the axial term. GetEndForce works out that force from
 * the water heads at the brace end. The force methods choose between the two ends of the member
 * according to which one meets the joint, IEndToJoint.
 */
using com.solvetix.CapView.Objects;
namespace com.solvetix.CapView.DB.Objects
{
    using com.solvetix.Objects;
    using com.solvetix.SpecialFiles;

    public class CodeCheckBrace : BraceFromJoint
    {
        public CodeCheckBrace() { }

        public CodeCheckBrace(CodeCheckBrace b)
        {
            Set(b);
        }

        /// <summary>
        /// MFlag is always copied. Each other value is copied only when its Update flag is set, so
        /// fields that are not flagged keep their current values. JTP1 is then made equal to JTP0,
        /// so the two always match after an update.
        /// </summary>
        public void Update(CodeCheckJointData ccjd)
        {
            if (ccjd == null)
                return;

            MFlag = ccjd.MFlag;
            if (ccjd.UpdateBraceDiameter())
                this.Tube.OutsideDiameter = ccjd.BraceDiameter;
            if (ccjd.UpdateBraceThickness())
                this.Tube.WallThickness = ccjd.BraceThickness;
            if (ccjd.UpdatePercentKBrace2())
                this.JTP0.PercentKBrace2 = ccjd.PercentKBrace2;
            if (ccjd.UpdatePercentKBrace3())
                this.JTP0.PercentKBrace3 = ccjd.PercentKBrace3;
            if (ccjd.UpdatePercentTBrace())
                this.JTP0.PercentTBrace = ccjd.PercentTBrace;
            if (ccjd.UpdatePercentXBrace())
                this.JTP0.PercentXBrace = ccjd.PercentXBrace;
            if (ccjd.UpdateGapTo2ndBrace())
                this.GapTo2ndBrace = ccjd.GapTo2ndBrace;
            if (ccjd.UpdateGapTo3rdBrace())
                this.GapTo3rdBrace = ccjd.GapTo3rdBrace;
            if (ccjd.UpdateLcECL())
              this.LcECL = ccjd.LcECL;

            this.JTP1.Set(this.JTP0);
        }

        public void SetToCodeCheckJointData(CodeCheckJointData ccjd)
        {
            ccjd.BraceName = this.Name;
            ccjd.MFlag = this.MFlag;
            ccjd.BraceDiameter = this.Tube.OutsideDiameter;
            ccjd.BraceThickness = this.Tube.WallThickness;
            ccjd.PercentKBrace2 = this.JTP0.PercentKBrace2;
            ccjd.PercentKBrace3 = this.JTP0.PercentKBrace3;
            ccjd.PercentTBrace = this.JTP0.PercentTBrace;
            ccjd.PercentXBrace = this.JTP0.PercentXBrace;
            ccjd.GapTo2ndBrace = this.GapTo2ndBrace;
            ccjd.GapTo3rdBrace = this.GapTo3rdBrace;
        }
        public CodeCheckBrace(com.solvetix.CapView.Objects.MemberCan mCan, int jointClassType)
        {
            Set(mCan, jointClassType);
        }

        /// <summary>
        /// The end force scaled by buoyancySF. Both components are multiplied in place before the
        /// value is returned.
        /// </summary>
        public Double2D GetEndForce(HydroParameters hp, double buoyancySF)
        {
            Double2D d2d = GetEndForce(hp);
            d2d.MultipliedBy(buoyancySF);
            return d2d;
        }

        /// <summary>
        /// Returns zero when FloodedType is 1, or when both water heads at the end's Z are zero or
        /// negative. Since net area is about π·D·t for a thin wall, net area × D / t / 4 is about
        /// πD²/4. The force is therefore head × area × WeightDensity. For example, with net area
        /// 0.3, D 1, t 0.1 and density 10, cArea is 7.5, and a head of 2 gives 15.
        /// </summary>
        public Double2D GetEndForce(HydroParameters hp)
        {
            Double2D d2d = new Double2D();
            if (this.FloodedType == 1)
                return d2d;

            Double2D hhs = hp.GetWaterHeads(EndLocation.Z);
            if (hhs.First <= 0 && hhs.Second <= 0)
                return d2d;

            double cArea = Tube.GetAreaNet() * this.Tube.OutsideDiameter / Tube.WallThickness / 4 * hp.WeightDensity;

            d2d.First = hhs.First * cArea;
            d2d.Second = hhs.Second * cArea;
            return d2d;
        }

        public Double3D GetBraceCodeCheckForces(HydroParameters hp, Double12D bForces, double buoyancySF, bool removeHydroStress)
        {
            return GetChordCodeCheckForces(hp, bForces, buoyancySF, removeHydroStress);
        }

        /// <summary>
        /// Unlike UpdateChordCodeCheckForces, this method always adds the end force. The I-end
        /// axial force has its sign reversed.
        /// </summary>
        public double GetModifiedAxialForceOnChord(HydroParameters hp, Double12D bForces, double buoyancySF)
        {
            if (bForces == null)//it means database file was read but no result file is read
                return 0;
            
            Double2D end = this.GetEndForce(hp, buoyancySF);
            if (this.IEndToJoint)
                return -bForces.Data[0] + end.First;
            else
                return bForces.Data[6] + end.First;
        }

        public Double3D GetChordCodeCheckForces(HydroParameters hp, Double12D bForces, double buoyancySF, bool removeHydroStress)
        {
            Double3D ccForces = GetEndForces(bForces);
            if (bForces != null)
                UpdateChordCodeCheckForces(ccForces, hp, buoyancySF, removeHydroStress);
            return ccForces;
        }

        public Double3D UpdateChordCodeCheckForces(Double3D ccForces, HydroParameters hp, double buoyancySF, bool removeHydroStress)
        {
            // The hydrostatic end force is added only when all three conditions hold, and only to
            // the axial term. The ccForces object passed in is modified and then returned.
            if (removeHydroStress && hp != null && buoyancySF != 0)
            {
                Double2D end = this.GetEndForce(hp, buoyancySF);
                ccForces.First += end.First;
            }

            return ccForces;
        }

        public Double3D GetEndForces(Double12D bForces)
        {
            Double3D ccForces = new Double3D();

            if (bForces != null)
            {
                if (this.IEndToJoint)
                {
                    ccForces.First = -bForces.Data[0];
                    ccForces.Second = bForces.Data[4];
                    ccForces.Third = bForces.Data[5];
                }
                else
                {
                    ccForces.First = bForces.Data[6];
                    ccForces.Second = bForces.Data[10];
                    ccForces.Third = bForces.Data[11];
                }
            }
            return ccForces;
        }
    }
}
