/*
 * Names the API RP2A variant of the member check and passes every constructor argument unchanged
 * to IrApiBase. The base constructor computes all ratios into IRS, so an IrApi is complete once
 * constructed.
 */
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	public class IrApi:IrApiBase
	{
		public const string CodeName = "API RP2A 21st-3 (2007)";
		public IrApi(EndStress esi, CapView.CodeCheck.CodeCheckAllowables mccpa, EndForce efi, 
			SpecialFiles.CodeCheckFactors ccf, int hydrostaticCheckType,
			double mainFPEY, double mainFPEZ, double mainKLORY, double mainKLORZ, 
			string CMYTYP, string CMZTYP, bool underMudLine, int floodedType, 
			bool iStartEnd, EndForce efj):base(esi, mccpa, efi,
			ccf, hydrostaticCheckType, mainFPEY, mainFPEZ, mainKLORY, mainKLORZ,
			CMYTYP, CMZTYP, underMudLine, floodedType, iStartEnd, efj)
		{
		}
	}
}
