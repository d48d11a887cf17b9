/*
 * Creates weight loads on members: self-weight in a chosen direction and, when NESC settings are
 * given, ice and additive weight on span members. The parameterless CreateLoads picks the member
 * list. The overload filters members by group element type, adds up each member's parts according
 * to LoadType, and adds the resulting end forces.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    public class MemberWeightLoad : NodalLoadGenerationGravity
    {
        private int ApplicableType;
        private int LoadType;

        /// <summary>
        /// Points straight down unless the constructor gets a non-null direction.
        /// </summary>
        Double3D ForceDir = new Double3D(0, 0, -1);
        private bool NoMoment;
        public xNESC250BCD Nesc250;
        public MemberWeightLoad( string lpName, int applicableType, Double3D forceDir, bool noMoment, xNESC250BCD nesc250, int loadType) : base(lpName)
        {
            if ( LoadPatternName == null || LoadPatternName.Trim().Length == 0 )
                LoadPatternName = "SelfWeight";

            ApplicableType = applicableType;
            NoMoment = noMoment;
            if ( forceDir != null ) 
                ForceDir = forceDir;
            this.Nesc250 = nesc250;
            this.LoadType = loadType;
        }
        public override int CreateLoads()
        {
            System.Collections.IList members = null;
            // Type 2 takes all members in the sub-model; other values take the current selection.
            if ( ApplicableType == 2 )  //Highlighted
            {
                members = DbScreen.LoadCaseEditMacro.GetAllMembersInSubModel();
            }
            else  // -- group </+Group>
            {
                members=  DbScreen.GenericMember.GetSelectedList();
            }

            return CreateLoads(members);
        }

        public int CreateLoads(System.Collections.IList members)
        {
            // Without NESC settings, these stay zero and no ice or additive load can arise.
            double IceRT = 0;
            double AddLoadInKip = 0;
            double IceDensity = 0;
            // If Nesc250 option

            if ( this.Nesc250 != null ) 
            {
                IceRT = Nesc250.GetIceRadialThickness();
                AddLoadInKip = Nesc250.GetAdditiveConstantInKipFt();
                IceDensity = Nesc250.GetIceDensity();
            }
  

            foreach ( DrGenericMember mem in members )
            {
                DrGroup grp = DbGroup.GetGroup(mem.Name);

                // Types 0 and 2 leave out groups of element type 6, type 1 keeps only them, and
                // any other type applies no filter.
                if ( ApplicableType == 0 || ApplicableType == 2 )
                {
                    if ( grp.ElementType == 6)
                        continue;
                }
                else if ( ApplicableType == 1 )
                {
                    if (grp.ElementType != 6) 
                        continue;
                }


                // Starts empty, so a member with no applicable part still gets a zero load added.
                bool isZeroLoad = true;
                Double12D fixedEndForces = new Double12D();
                // skip it if LoadType is 2 (Ice weight) or 3 (other distributed)

                if (LoadType <2)
                    fixedEndForces += mem.GetGravityFixedEndForces(false, ForceDir, ref isZeroLoad);

                // Ice and additive loads apply only to span members under NESC settings.
                if ( Nesc250 != null && mem.IsSpan() )
                {
                    double sumLoadInKipPerFt = 0;
                    if (IceRT > 0)  //ice load
                    {
                        // Ice counts for load types 1 and 2.
                        if (LoadType == 1 || LoadType == 2)
                        {
                            double outDiam = mem.GetEquivalentTubes()[0].OutsideDiameter;
                            double iceOut = outDiam + IceRT + IceRT;
                            double c_area = iceOut * iceOut - outDiam * outDiam;
                            // Ring area pi/4 * ((D + 2t)^2 - D^2); for example D 1 and t 0.5 give
                            // pi/4 * (4 - 1) = 2.356, which is then multiplied by the ice density.
                            double additiveLoad = (c_area / 4) * Math.PI;
                            double iceLoad = additiveLoad * IceDensity;
                            sumLoadInKipPerFt += iceLoad;
                        }
                    }

                    if (AddLoadInKip > 0 )
                    {
                        // The additive per-length constant counts for load types 1 and 3.
                        if (LoadType == 1 || LoadType == 3)
                        {
                            sumLoadInKipPerFt += AddLoadInKip;
                        }

                    }

                    if (sumLoadInKipPerFt > 0)
                    {
                        // The per-length total times the true length gives the member's whole
                        // added weight, which is turned into end forces along ForceDir.
                        double axialLoad = sumLoadInKipPerFt * mem.GetMemberTrueLength();
                        Double12D axialIce_FE = mem.GetFixedEndForcesFromGravity(axialLoad, ForceDir);
                        fixedEndForces.Add(axialIce_FE);
                    }
                }

                // The moment setting and the group's wave moment code are passed on with the
                // forces.
                this.AddLoads(fixedEndForces, mem, this.NoMoment, grp.WaveMomentCode);
            }


            return 0;
        }

    }
}
