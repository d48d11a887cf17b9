/*
 * Generates NESC-style wind loads on members and can write a tab-separated report to a message
 * list. CreateLoads first scans every member in the sub-model to find the highest end above the
 * mud line and, under a nonzero load rule, to total span lengths by group. From these it derives
 * structure-wide load, height and gust factors. It then passes them, with the air density, to
 * GetWindDragLoad for each chosen member. That method picks wire or structure factors for the
 * member, computes a drag force at right angles to the member, and splits it between the two ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    public class MemberNESC250Load : NodalLoadGenerationGravity
    {
        private xNESC250BCD Nesc250;
        private DfEditMacro EditMacro0;
        private int ApplicableMemberType;

        private ArrayList Messages;
        protected DfWaterData WaterData0 = new DfWaterData();

        public MemberNESC250Load(DfEditMacro em, string lpName, DfWaterData wd, xNESC250BCD nesc, int applicableType,  ArrayList messages ) : base(lpName)
        {
            Initialization(lpName, wd);
            this.Messages = messages;
            this.Nesc250 = nesc;
            this.EditMacro0 = em;
            this.ApplicableMemberType = applicableType;
        }


        private void Initialization(string lpName, DfWaterData wd)
        {
            if (LoadPatternName == null || LoadPatternName.Trim().Length == 0)
                LoadPatternName = "WindLoad";

            WaterData0 = wd;
        }

        public override int CreateLoads()
        {
            xNESC250BCD nesc = this.Nesc250;
            double angleRad = nesc.WindAgnleInDeg / 180 * Math.PI;
            Double3D windDir = new Double3D( Math.Cos(angleRad), Math.Sin(angleRad), 0 );
            // The air mass density from the water data goes into the variable named rhoWater and
            // is used as the fluid density throughout.
            double rhoWater = this.WaterData0.GetAirMassDensity();
            double waterSurfaceElev = WaterData0.GetWaterSurfaceFullElevation();
            double mudLineElev = this.WaterData0.MudLineZElev;

            IList allMembers = this.EditMacro0.GetAllMembersInSubModel();
            IList members = null;
            // Type 1 takes all members in the sub-model; any other value takes the current
            // selection.
            if ( ApplicableMemberType == 1)  //Highlighted
            {
                members = allMembers;
            }
            else  // -- group </+Group>
            {
                members = DbScreen.GenericMember.GetSelectedList();
            }
            //-- special handle if no selection; let's do all.
            if ( members.Count == 0 ) members = allMembers;
   
            // Passed on as the overall force factor, so with 1 it leaves the product unchanged.
            double grf = 1;
            double iceRt = this.Nesc250.GetIceRadialThicknessUnderLoadRule();
            SortedList SpanLengths = new SortedList();
            
            //-- get max elev
            double maxElev = mudLineElev;
            // The scan covers all members even when only a few are loaded, so that height and span
            // totals describe the whole structure.
            foreach (DrGenericMember mem in allMembers)
            {
                Double3D iPoint = mem.EndILocation();
                Double3D jPoint = mem.EndJLocation();
                if (maxElev < iPoint.Z) maxElev = iPoint.Z;
                if (maxElev < jPoint.Z) maxElev = jPoint.Z;
                // With load rule 0, no span lengths are collected, and GetGRF_Wire later gets a
                // span length of 0.
                if ( mem.IsSpan() && this.Nesc250.LoadRule !=0 )
                {
                    string grpName = mem.GetGroupNameWithDash();
                    AddSpanLength(grpName, mem.GetMemberTrueLength(), SpanLengths);
                }
            }
            // summary abovegrade height
            double summaryAbovegradeHeight = maxElev - mudLineElev;

            double LFT_Wind_Structure = this.Nesc250.GetLFT_Wind( false );
            double kz_structure = this.Nesc250.GetKz_StructureFromTowerHeight(summaryAbovegradeHeight);
            double grf_structure = this.Nesc250.GetGRF_StructureFromTowerHeightUsingTable(summaryAbovegradeHeight);
            // Always true here, so GetWindDragLoad always replaces the structure kz with one taken
            // from each member's own height.
            bool useComponentApproach = true;
            // --
            if ( Messages != null ) 
            {
                // The header columns match the per-member rows that GetWindDragLoad adds.
                Messages.Add("//Name\tLoad_F\tkz\tgrf\tShape_F\tWidth(in)\tLength(ft)\tPressure(psf)\tForce(kip)");
                // The summary row puts the settings into the header's columns: grade letter in
                // Shape_F, ice thickness in Width, code year in Length and load rule in Force.
                Messages.Add("//"+nesc.GetName() + "\t" + LFT_Wind_Structure + "\t" + kz_structure .ToString("0.0###")+ "\t"+grf_structure.ToString("0.###") + "\tGrade " + 
                    ((xNESC250BCD)nesc).GetConstructionGradeLetter()+ "\t"+((xNESC250BCD)nesc).GetIceRadialThicknessInInch()+"in\t" + 
                    "Y"+((xNESC250BCD)nesc).GetCodeYearName() +"\t"+ ((xNESC250BCD)nesc).GetWindPressureInPsf()+"\t"+"LR" + ((xNESC250BCD)nesc).GetLoadRuleName());
            }
           



            foreach (DrGenericMember mem in members )
            {

                // Every member gets the same structure-wide values; only its geometry and group
                // span total change the result.
                Double12D dragFEs = GetWindDragLoad(mem, mudLineElev, waterSurfaceElev, rhoWater, windDir, nesc, summaryAbovegradeHeight, grf, iceRt, SpanLengths, LFT_Wind_Structure, kz_structure, grf_structure, useComponentApproach);

                // Moments are turned off, so only end forces are added.
                AddLoads( dragFEs, mem, true, 1 );

            }
            return 0;
        }

        /// <summary>
        ///  Sum up span length by group.
        /// </summary>
        private void AddSpanLength(string groupName, double spanLength, SortedList spanLengths)
        {
            // SortedList.Add throws on a key that is already present, so an existing total is
            // removed and added back summed; for example spans of 100 and 150 in one group give
            // 250.
            if (spanLengths.ContainsKey(groupName))
            {
                double prevLength = (double)spanLengths[groupName];
                spanLengths.Remove(groupName);
                spanLength += prevLength;
            }
            spanLengths.Add(groupName, spanLength);
        }





        private Double12D GetWindDragLoad(DrGenericMember mem, double mudLIneElev, double waterSurfaceElev, double rhoWater, Double3D windDir, xNESC250BCD nesc, double structureHeight, double forceFactorForAll, double iceRt, SortedList SpanLengths, double lft_Wind, double kz_structure, double grf_structure, bool useComponentApproach)
        {
            Double3D iLocation = mem.EndILocation();
            Double3D jLocation = mem.EndJLocation();
            // Height of the member's midpoint above the mud line; for example ends at 30 and 50
            // with the mud line at 0 give 40.
            double crossElev = (iLocation.Z + jLocation.Z) / 2 - mudLIneElev;


            bool isSpan = mem.IsSpan(); 
            // -- when underground, no wind must be applied for either system.
            if (crossElev < 0) return new Double12D();

            double memWidth = 0;
            // Only spans have their projected width taken with the ice radial thickness; other
            // members use zero ice.
            if (isSpan)
                memWidth = mem.GetProjectedWidthForWindLoad(windDir, iceRt);  //-- this has to be true centerline to means structure; not least diameter.
            else
                memWidth = mem.GetProjectedWidthForWindLoad(windDir, 0);  //-- this has to be true centerline to means structure; not least diameter.

            Double3D localZZDir = mem.GetLocal1Dir();


            double CosTheta = localZZDir.DotProduct(windDir);
            // An axis parallel to the wind gets no load and avoids a negative square-root
            // argument.
            if (Math.Abs(CosTheta) >= 1) return new Double12D();


            // The speed depends on the density and the midpoint height and is then reduced to its
            // component normal to the member.
            double effectedWindVelInFtPerSec = nesc.GetWindVelInFtPerSec(rhoWater, crossElev);
            double SinTheta = Math.Sqrt(1 - CosTheta * CosTheta);
            double windVelInFtPerSec_ = effectedWindVelInFtPerSec * SinTheta;


            double memTrueLength = mem.GetMemberTrueLength();
            double grf = 1;
            double kz = 1;

            double shapeFactor = mem.GetNesc250ShapeFactor(  ); // Element factor

            // Spans use the wire kz at their height and a gust factor from their group's summed
            // span length, or 0 if the group has no total; other members use the structure
            // factors.
            if (isSpan)
            {
                kz = nesc.GetKz_WireUsingFormula(crossElev);
                double groupSpanLength = 0;
                string memGroupName = mem.GetGroupNameWithDash();
                if (SpanLengths.ContainsKey(memGroupName))
                    groupSpanLength = (double)SpanLengths[memGroupName];
                grf = nesc.GetGRF_Wire( crossElev, groupSpanLength, true);
            }
            else  //--member; read correction factor
            {
                kz = kz_structure;
                grf = grf_structure;
                if (useComponentApproach) kz = nesc.GetKz_StructureFromEffectiveHeight( crossElev);
            }



            // Velocity pressure 0.5 * rho * v^2; the report multiplies it by 1000 under the psf
            // column.
            double windVelForce_ = 0.5 * rhoWater * windVelInFtPerSec_ * windVelInFtPerSec_;

            double force_q = lft_Wind * forceFactorForAll * kz * grf * shapeFactor;
            // The product includes the true length, so it is the member's total force rather than
            // a per-length value; for example pressure 0.02, factor product 1.5, length 10 and
            // width 0.5 give 0.15.
            double dragForcePerLengthInKip_ = windVelForce_ * force_q * memTrueLength * memWidth;
            if (Messages != null)
            {
                // Width is multiplied by 12 for the inches column.
                Messages.Add(mem.Name + "\t" + lft_Wind + "\t" + kz.ToString("0.0###") + "\t" + grf.ToString("0.###") + "\t" + shapeFactor + "\t" + (memWidth * 12).ToString("#0.###") + "\t" + memTrueLength.ToString("##0.###") + "\t" + (windVelForce_ * 1000).ToString("#0.###") + "\t" + dragForcePerLengthInKip_);
            }


            Double3D yDir = windDir.CrossProduct(localZZDir);
            // Gives the part of the wind direction at right angles to the member axis.
            Double3D xDir = localZZDir.CrossProduct(yDir); xDir.NormalizeItSelf();


            // Half the total goes to each end.
            xDir.MultipliedBy(dragForcePerLengthInKip_ / 2);



            Double12D FE = new Double12D();
            // Sets the force part of the i end at 0 and of the j end at 6.
            FE.Set(xDir, 0);
            FE.Set(xDir, 6);

            return FE;
        }
    }
}
