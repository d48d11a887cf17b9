using System.Data.SqlTypes;
using System.IO;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using com.solvetix.LicenseControl;

namespace com.solvetix.CapView.CapStar {
	public class E13Material : BeamColumnMaterial, com.solvetix.Objects.IEqual, com.solvetix.Objects.IWrite {
		public E13Material() : base() {}
		public E13Material(DrGenericMaterial genMat, DrGenericMember mem, bool generalOption, int ssVersion, bool usePCAxis)
			: base(genMat, mem, generalOption, ssVersion, usePCAxis) {
		}
		public int Write(StreamWriter outFile, int grpElemType){
			outFile.Write("  ");
			WriteSectionCode(outFile);
			outFile.Write("     ");
			
			// Member angle plus principal angle gives the major axis angle, in radians.
			double a = Member.AngleInRadMSR() + PrincipalAngleinRad;
			//The angle is the angle between the major axis and the first coordinate axis.
			//It is positive in the anti-clockwise direction for a right handed coordinate system.
			outFile.Write(SsBase.To10Chars(a));                                          
			outFile.Write("                                                  ");
			// The fail code follows the fixed-width angle block; the section data below depends on
			// SecType.
			WriteFailCode13(outFile);
			// SecType 0 writes tube data; any other value writes the general option data.
			if(SecType==0){
				 WriteSecTube(outFile);
			}else{
				WriteGeneralOption4E13(outFile);
			}
			return 0;
		}
	}	
}
