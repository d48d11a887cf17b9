using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using System.IO;

namespace com.solvetix.CapView.SeaStar
{

    /// <summary>
    /// Writes the strut buckling deduction line built from the macro, water and wave data.
    /// </summary>
    public class MStrutDeduction : SsBase
    {
        MStructDeductionPars Pars = new MStructDeductionPars();
        public MStrutDeduction()
        {
        }

        public void SetValues(DfEditMacro editMacro, DfWaterData waterData, DrWaveData waveData)
        {
            Pars = editMacro.GetDeductionPars(waterData, waveData);
        }
        public void Write(StreamWriter outFile, bool generalOption)
        {
            // The general option writes just a single 0 field.
            if (generalOption)
            { // Showing only zero.
                outFile.WriteLine("    0");
            }
            else
            {
                // For IBUK above 2 the first field is a method code derived from
                // StrengthPcrForTubular: 1 writes 4 with trailing code 0, 2 writes 3 with trailing
                // code 4.
                if (Pars.IBUK > 2)
                {
                    int c1 = 0;
                    // Any other StrengthPcrForTubular value writes no method field, which shifts
                    // the following columns.
                    if (Pars.StrengthPcrForTubular == 1)
                    {
                        c1 = 0;
                        outFile.Write("{0, 5:G}", 4);
                    }
                    else if (Pars.StrengthPcrForTubular == 2)
                    {
                        c1 = 4;
                        outFile.Write("{0, 5:G}", 3);
                    }
                    //strength Pcr for tubular (1= the more accurate but less readable formulae.  
                    //2= the simplified but more conservative formulae)

                    outFile.Write(To10Chars(Pars.GammaRc)); // my safety factor coefficient for member strength
                    outFile.Write(To10Chars(Pars.GammaRb));  // my safety factor coefficient for buckling
                    outFile.Write(To10Chars(Pars.Cm));  //my inertia coefficient for the Morison equation
                    outFile.Write(To10Chars(Pars.grav));  //my gravity acceleration (should be >=0)
                    outFile.WriteLine("{0, 5:G}", c1);
                }
                else
                {
                    // For IBUK 2 or less the line carries water depth, Hug, wave period and
                    // gravity instead of the safety factors.
                    outFile.Write("{0, 5:G}", Pars.IBUK);
                    outFile.Write(To10Chars(Pars.wdepth));
                    outFile.Write(To10Chars(Pars.Hug));
                    outFile.Write(To10Chars(Pars.twave));
                    outFile.WriteLine(To10Chars(Pars.grav));
                }
            }
        }
    }
}
