/*
 * Builds the bilinear material of a truss element from a generic material and its member. Both
 * yield stresses are scaled by the member's damage reduction, and for geometric tubular members
 * the compressive yield is capped by a buckling stress. Write emits the properties as one line of
 * ten-character fields, followed by the riser properties.
 */
using System;
using System.IO;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E01Material.
	/// </summary>
	public class E01Material : SsBiLinMat, IEqual, IWrite
	{
		public E01Material()
		{
		}

		public E01Material(GenericMaterial genMat, DrGenericMember member)
			: base(genMat)
		{
			ConvertFrom(genMat, member);
		}

		public void ConvertFrom(GenericMaterial genMat, DrGenericMember generic)
		{
			// Both yield stresses are multiplied by one minus DamageReduction divided by 100.
			double damageFactor = 1 - generic.DamageReduction / 100;
			Prop.TensileYieldStress = damageFactor * genMat.YieldStress; 

			if (generic.GeomStiffness == DrGenericMember.GS_GEOMETRIC &&
				generic.SecType == Entity.TUBULAR)
			{
				double beamLength = DbScreen.GetDistance(generic.NodeI, generic.NodeJ);
				double kRadiusGyr = generic.Tube.OutsideDiameter / Math.Sqrt(8);
				// Slenderness is computed from the effective length factor, the distance between
				// the nodes and a thin-wall radius of gyration of diameter over sqrt(8). It is
				// then made nondimensional by sqrt(Fy/E)/pi.
				double kRatio = generic.GetKy() * beamLength / kRadiusGyr;
				double nondiK = kRatio * Math.Sqrt(genMat.YieldStress / genMat.YoungsModulus) / Math.PI;
				double nondiK2 = nondiK * nondiK;
				double pp = 1 + .103 * (nondiK - .15) + nondiK2;
				// Example: nondiK 1 gives pp of about 2.0876 and a critical stress of about 0.745
				// times the yield stress. The result is then capped by both the tensile and
				// compressive yield.
				double compressiveCriticalStress = 
					(pp - Math.Sqrt(pp*pp - 4*nondiK2)) * genMat.YieldStress / 2 / nondiK2;
				if (compressiveCriticalStress > genMat.YieldStress)
					compressiveCriticalStress = genMat.YieldStress;
				if (compressiveCriticalStress > genMat.CompYieldStress)
					compressiveCriticalStress = genMat.CompYieldStress;

				Prop.ComprssYieldStress = damageFactor * compressiveCriticalStress;
			}
			else
			{
				Prop.ComprssYieldStress = damageFactor * genMat.CompYieldStress; 
			}
		}

		/// <summary>
		/// Any SsBiLinMat, not only an E01Material, is compared with the base comparison.
		/// </summary>
		public bool Equal(object mat)
		{
			return (mat is SsBiLinMat) && base.Equal((SsBiLinMat)mat);
		}

		public int Write(StreamWriter outFile, int grpElemType)
		{
			outFile.Write(To10Chars(Prop.YoungModulus));
			outFile.Write(To10Chars(Prop.StrainHardngMod));
			outFile.Write(To10Chars(Prop.TensileYieldStress));
			outFile.Write(To10Chars(Prop.ComprssYieldStress));
			outFile.Write(To10Chars(Prop.PoissonsRatio));
			outFile.WriteLine(To10Chars(Prop.DucRatio));

			RiserProp.Write(outFile);

			return 0;
		}

		public void SetSpanProperties(DrGenericMember member)
		{
			// Only AISC expanded sections take span properties, using the section at mid-span. For
			// other types, Prop and RiserProp are left as they are.
			if (member.SecType == (int) Entity.AISC_EXPANDED)
			{
				SsLbMaterial.SetSpanProperties(member.GetAiscExpandedAtMidPoint(), Prop, RiserProp);
			}
		}
	}
}
