using com.solvetix.UtilG;
using com.solvetix.Calc.Param;
using com.solvetix.UtilForm;

namespace com.solvetix.CapView.CodeCheck
{
	public class IrApiRP2A22nd:IrApiBase
	{
		public const string CodeName = "API RP2A 22nd (2014)";
		/// <summary>
		/// Same checks as the 21st-edition class. Only CodeName differs.
		/// </summary>
		public IrApiRP2A22nd(EndStress esi, CapView.CodeCheck.CodeCheckAllowables mccpa, Calc.Param.EndForce efi, 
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
