/*
 * Reuses every ratio from IrApiBase and adds only a report label. The constructor forwards its
 * arguments unchanged, so IRS holds the end ratios, and the hydrostatic ratios when they apply, as
 * soon as construction returns.
 */
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	public class IrApiRP2A22nd:IrApiBase
	{
		/// <summary>
		/// A label only: the base constructor gets the same arguments as for the 21st-edition
		/// class, so the computed ratios are the same.
		/// </summary>
		public const string CodeName = "API RP2A 22nd (2014)";
		/// <summary>
		/// Same checks as the 21st-edition class. Only CodeName differs.
		/// </summary>
		public IrApiRP2A22nd(EndStress esi, CapView.CodeCheck.CodeCheckAllowables mccpa, EndForce efi, 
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
