/*
 * Writes a type-14 material record: a blank, the section code, fixed constants, the fail code,
 * then either tube data or general-section data chosen by SecType. The code passes no error count
 * back, since Write always returns 0.
 */
using System.IO;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.CapStar;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Wrapper class for E14Material
	/// </summary>
	public class E14Material: BeamColumnMaterial, IEqual, IWrite
	{
		public E14Material()
		{
		}

		public E14Material(DrGenericMaterial genMat, DrGenericMember mem, bool generalOption, int ssVersion, bool usePCAxis):
			base(genMat, mem, generalOption, ssVersion, usePCAxis)
		{
		}

		public int Write(StreamWriter outFile, int grpElemType)
		{
			outFile.Write("  ");									// Blank
			int secCode = this.WriteSectionCode(outFile);
			// Fixed constant columns, written the same for every material.
			outFile.Write("    0       4.0       2.0       4.0       4.0" +
				"       2.0       4.0");
			this.WriteFailCode13(outFile);

			if (this.SecType == 0)
			{
				WriteSecTube(outFile);
			}
			else
			{
				this.WriteGeneralOptionE14(outFile, secCode);
			}

			return 0;
		}
		/// <summary>
		/// sets the section code from General section type and curve
		///</summary>
		public override int WriteSectionCode(StreamWriter outFile)
		{
			// SecType 0 without GeneralOption gives 4; every other case gives 3, which then
			// becomes 2 when curvature is 0 and 1 for any other curvature, so SecType 2 with
			// curvature 0 writes 2.
			int secCode = 4;
			if (this.SecType == 0)
			{
				if (this.GeneralOption)
				{	
					secCode = 3;
				}
				else
				{
					secCode = 4;
				}
			}
			else
				secCode = 3;

			if (secCode == 3)
			{
				if (this.curvature == 0)
				{
					secCode = 2;
				}
				else if (this.curvature == 2)
				{
					secCode = 1;
				}
				else
				{
					secCode = 1;
				}
			}

			outFile.Write("{0, 3:G}", secCode);
			return secCode;
		}
	}
}
