using System;
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CapStar
{
    /// <summary>
    /// Section record for one member: area or outside diameter, wall thickness, densities and fluid
    /// pressure on one fixed-width line, followed by the hydrodynamic lines from Hydro.
    /// </summary>
    public class E04Section : ElemBase, IEqual, IWrite
    {
        protected int SeaStarVersion;
        public String Name;

        public SecHydroForce      Hydro;

        public double AreaOrOD     ;
        public double Thickness    ;
        public double WeightDensity;
        public double FluidDensity ;
        public double FluidPressure;

        protected DfEditMacro editMacro;
        public SecTube EqTube = new SecTube();

        public E04Section()
        {
        }

        /// <summary>
        /// Conversion runs inside the constructor, so editMacro and Hydro must be set before
        /// ConvertFrom is called. It throws when a special or general section name is not defined.
        /// The flag is passed by reference so that later members can see whether an error message
        /// was already shown.
        /// </summary>
        public E04Section(GenericMaterial genMat, DrGenericMember elem, DfEditMacro em, int ssVersion, ref bool showErrMessageReset2FalseAfterShown)
        {
            SeaStarVersion = ssVersion;
            editMacro      = em;
            Hydro          = new SecHydroForce(ssVersion);
            ConvertFrom(genMat, elem, ref showErrMessageReset2FalseAfterShown);
        }

        public void ConvertFrom(GenericMaterial genMat, DrGenericMember elem, ref bool showErrMessageReset2FalseAfterShown)
        {
            WeightDensity = genMat.WeightDensity;
            FluidDensity  = genMat.FluidDensity;
            FluidPressure = genMat.FluidPressure;
            
            // Growth density is read from the settings only when the member has marine growth;
            // otherwise Hydro keeps the density it was built with.
            double marineGrowthArea = elem.GetMarineGrowth();
            if (marineGrowthArea != 0)
            {
                // typical marine growth density in slug / in3
                Hydro.MarineGrowthDensity = GS.GetDouble(CapPropList.MARINE_GROWTH_DENSITY, 0);
            }

            // Coefficients are taken before the section switch so that SetTube, SetAisc or Set and
            // the later elem.Update all work on them.
            Hydro.Coeffs = elem.GetWaveLoadCoeffs();

            // v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v
            switch (elem.SecType)
            {
                // v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v
                case CapCodes.SECTION_TYPE_TUBE:
                    // A nonzero equivalent diameter type uses the member's equivalent tube;
                    // otherwise a new SecTube is built from the member tube.
                    if (editMacro.EquivalentDiameterType != 0)
                    {
                        EqTube = elem.GetEquivalentTube();
                    }
                    else
                    {
                        EqTube = new SecTube(elem.Tube);
                    }
                    
                    AreaOrOD       = EqTube.OutsideDiameter;
                    Thickness      = EqTube.WallThickness;

                    // Scaling happens before Hydro.SetTube and changes only WeightDensity. It
                    // makes true length times net area times density match the member's total
                    // weight.
                    if (editMacro.IgnoreCanExtraWeight != 1)
                    {
                        //Pay attention to # of secs in a long beam
                        UpdateMaterialDensity(elem, EqTube, ref WeightDensity, ref showErrMessageReset2FalseAfterShown);
                    }
                    
                    Hydro.SetTube(EqTube, marineGrowthArea);

                    // Coefficients are written back to the member only when wave load is on with
                    // Fanning coefficients. The last argument tells whether marine growth is
                    // present.
                    if (editMacro.WaveLoad == 1
                        && editMacro.WaveCoefficientType == CapCodes.FANNING_COEFFICIENTS)
                    {
                        elem.Update(Hydro.Coeffs, editMacro.WlcApi, marineGrowthArea > 0);
                    }

                    // ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^
                    break;
                // v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v
                case CapCodes.SECTION_TYPE_AISC:
                    if (!DbScreen.AiscProject.Get(elem.SecName))
                    {
                        // A missing special section stops the whole conversion with a data error
                        // naming the member and the section.
                        throw new Exception("Data Error: Member, "
                            + elem.Name
                            + ", has a undefined special (AISC) section, "
                            + elem.SecName
                            + ".")
                            ;
                    }

                    SecAISC aiscSec;
                    // tapered and box have been expanded before.
                    aiscSec = DbScreen.AiscProject.SecAISC1.GetExpandedSection();

                    // Cone, ET and truss sections vary along the member, so they are taken at this
                    // member's position. The cone spans from Distance2SecBase to that plus the
                    // true length; ET and truss use mid-length. With base 10 and length 4, the
                    // cone covers 10 to 14 and the ET is taken at 12.
                    if (aiscSec.SecType == CapCodes.SECTION_TYPE_CONE)
                    {
                        aiscSec = new SecCone(aiscSec,
                            elem.Distance2SecBase,
                            elem.Distance2SecBase + elem.GetMemberTrueLength());
                    }
                    else if (aiscSec.SecType == CapCodes.SECTION_TYPE_ET)
                    {
                        aiscSec = new SecET(aiscSec,
                            elem.Distance2SecBase + elem.GetMemberTrueLength() / 2);
                    }
                    else if (aiscSec.SecType == CapCodes.SECTION_TYPE_TTUTRUSS)
                    {
                        aiscSec = new SecTTUTruss(aiscSec,
                            elem.Distance2SecBase + elem.GetMemberTrueLength() / 2);
                    }

                    // ET default top
                    EqTube = aiscSec.GetEquivalentTubeWeaker();

                    // Non-tube sections write the axial area in the first field and zero
                    // thickness.
                    AreaOrOD       = aiscSec.GetAxialArea();
                    Thickness      = 0;

                    Hydro.SetAisc(aiscSec, marineGrowthArea);
                    if (editMacro.WaveLoad == 1
                        && editMacro.WaveCoefficientType == CapCodes.FANNING_COEFFICIENTS)
                    {
                        elem.Update(Hydro.Coeffs, editMacro.WlcApi, marineGrowthArea > 0);
                    }

                    // Drag coefficients are updated after the Fanning write-back, so the member
                    // keeps the coefficients set before this call.
                    editMacro.UpdateHydroForceDragCoefficients(Hydro, aiscSec, elem, marineGrowthArea);

                    // Rotation by the member angle comes last, after the hydro data were taken
                    // from the unrotated section.
                    aiscSec.Rotate(elem.AngleInDegMSR);

                    break;
                // ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^
                // v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v v
                case CapCodes.SECTION_TYPE_GENERAL:
                    SecGeneral secGeneral = DbScreen.SecGen.GetSecGeneral(elem.SecName);
                    
                    if (secGeneral == null)
                    {
                        throw new Exception("Data Error: Member, "
                            + elem.Name
                            + ", has a undefined general section, "
                            + elem.SecName
                            + ".")
                            ;
                    }

                    // ET Default top
                    EqTube = secGeneral.GetEquivalentTubeWeaker();

                    // A general section writes its axial area and zero thickness, like the AISC
                    // case.
                    AreaOrOD       = secGeneral.AreaAxial;
                    Thickness      = 0;

                    Hydro     .Set(     secGeneral.WaveDiameter, marineGrowthArea);
                    // Internal fluid diameter fills the riser field, which is the third field of
                    // the section line.
                    Hydro.SH. RiserIntD = secGeneral.InternalFluidDiameter;

                    if (editMacro.WaveLoad == 1
                        && editMacro.WaveCoefficientType == CapCodes.FANNING_COEFFICIENTS)
                    {
                        elem.Update(Hydro.Coeffs, editMacro.WlcApi, marineGrowthArea > 0);
                    }

                    // real order should be (marine growth, weight, then rotate)
                    secGeneral.Rotate(elem.AngleInDegMSR);

                    break;
                // ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^ ^
            }
        }
        
        // ReSharper disable once UnusedMember.Global
        public bool Equal(object sec)
        {
            // Only the written numbers and the hydro data are compared; Name and EqTube are not
            // part of equality.
            if (!(sec is E04Section))
            {
                return false;
            }

            E04Section secO = (E04Section)sec;

            if (AreaOrOD     != secO.AreaOrOD     ||
                Thickness    != secO.Thickness    ||
                WeightDensity != secO.WeightDensity ||
                FluidDensity != secO.FluidDensity ||
                FluidPressure != secO.FluidPressure)
            {
                return false;
            }

            if (!Hydro.Equal(secO.Hydro))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Eight fields: ten characters each, except the fluid pressure, which takes five and ends
        /// the line. The two zero fields keep the column positions. Hydro's lines follow. Always
        /// returns 0.
        /// </summary>
        public virtual int Write(StreamWriter outFile, int grpElemType)
        {
            outFile.Write(To10Chars(AreaOrOD));
            outFile.Write(To10Chars(Thickness));
            outFile.Write(To10Chars(Hydro.SH.RiserIntD));
            outFile.Write(To10Chars(WeightDensity));
            outFile.Write(To10Chars(0));
            outFile.Write(To10Chars(FluidDensity));
            outFile.Write(To10Chars(0));
            outFile.WriteLine(To5Chars(FluidPressure));

            Hydro.Write(outFile);
            
            return 0;
        }
    }
}
