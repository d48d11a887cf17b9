/*
 * Reads the single control line of an eigenvalue analysis into an InpEign, echoes it and fills in
 * defaults. It then checks the shift against the cut-off frequency and returns null when that
 * check fails.
 */
using System;
using com.solvetix.CapStar.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Input
{
	/// <summary>
	/// Summary description for ReadEign.
	/// </summary>
	public class ReadEign : ReadCapStarInput
	{
		public ReadEign(ReadAsciiFile inpFile, WriteToTextFile outFile) : base(inpFile, outFile)
		{
		}

		public InpEign Get()
		{
      InpEign EIinputdata = new InpEign();
      
			OutFile.WriteLine(" Eignvalue Analysis");
			String[] sa = InpFile.GetNextLineDataInArray();
			EIinputdata.NF    = StringUtil.ToInt(sa,0);
			EIinputdata.COFT  = StringUtil.ToDouble(sa,1);
			EIinputdata.SHIFT = StringUtil.ToDouble(sa,2);
			EIinputdata.IFPR  = StringUtil.ToInt(sa,3);
			EIinputdata.NITR  = StringUtil.ToInt(sa,4);
			EIinputdata.IFSS  = StringUtil.ToInt(sa,5);
			EIinputdata.CUTELV= StringUtil.ToDouble(sa,6);

			// These three values are echoed as read; the values further down are echoed after
			// their defaults have been applied.
			OutFile.WriteLine("     Number of Frequencies and Mode Shapes ............. = " + EIinputdata.NF.ToString());
			OutFile.WriteLine("     Top Cut-off Frequency ............................. = " + EIinputdata.COFT.ToString());
			OutFile.WriteLine("     Shift for Eigenvalue Solution ..................... = " + EIinputdata.SHIFT.ToString());

			// Any positive print flag is reduced to 1, while zero and negative values pass through
			// unchanged.
			if(EIinputdata.IFPR > 0)
      {
        EIinputdata.IFPR = 1;
      }

			// An iteration limit of zero is replaced by the default of 16 cycles.
			if(EIinputdata.NITR == 0)
      {
        EIinputdata.NITR = 16;
      }

			OutFile.WriteLine("     Flag for Additional printing(=0 Suppress, =1 Print) = " + EIinputdata.IFPR.ToString());
			OutFile.WriteLine("     Maximum Iteration Cycles .......................... = " + EIinputdata.NITR.ToString());
			OutFile.WriteLine("     Sturn Sequence Check (=0 No, =1 Check Requested)... = " + EIinputdata.IFSS.ToString());
			OutFile.WriteLine("     Modal Force Cut Elevation ......................... = " + EIinputdata.CUTELV.ToString());

			// The check applies only when both values are nonzero. With COFT 20, TESTN is 10, so a
			// SHIFT of 10 or more is rejected and a SHIFT of 9.9 is accepted.
			if(EIinputdata.COFT != 0.0 && EIinputdata.SHIFT != 0.0)
			{
				double TESTN = EIinputdata.COFT*0.5;
				if(EIinputdata.SHIFT >= TESTN)
				{
					OutFile.WriteLine("ERROR! THE SHIFT FOR THE SUBSPACE ITERATION METHOD HAS TO BE LESS THAN HALF OF THE CUT-OFF FREQUENCY.");
					return null;
				}
			}
      
			return EIinputdata;
		}

	}
}
