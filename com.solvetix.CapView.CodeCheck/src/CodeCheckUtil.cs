/*
 * Maps code-check names to the integer codes used elsewhere, and codes back to IR labels. It also
 * moves member end moments to nominal end points. Joint names are matched by exact string equality
 * against each class's CodeName.
 */
using System;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
namespace com.solvetix.CapView.CodeCheck
{

	public sealed class CodeCheckUtil
	{
		private CodeCheckUtil()
		{
		}
		public static int JointCodeCheckCode(String codeName)
		{
			// Null, unmatched names and ChordAndBraceAPI2002's name all give 0.
			int code=0;
			if (codeName != null)
			{
				if (codeName.Equals(ChordAndBraceAPI2005.CodeName))
					code= 1;
				else if (codeName.Equals(ChordAndBraceAPI2002NoCompressive.CodeName))
					code= 2;
				else if (codeName.Equals(ChordAndBraceAPI2005NoCompressive.CodeName))
					code= 3;
				else if (codeName.Equals(ChordAndBraceAPI22nd.CodeName))
					code= 4;
			}
			return code;
		}
		public static int MemberCodeCheckCode(String codeName)
		{
			int code=0;
			if (codeName != null)
			{
				// Unknown names map to 0, the same as IrApi (2007).
				if (codeName.Equals(IrApi.CodeName))
					code= 0;
				else if (codeName.Equals(IrApiRP2A22nd.CodeName))
					code= 1;
			}
			return code;
		}
		

		public static int GetMemberCodeCheckCode(FileCodeCheckConfigBase configFile)
		{
			return MemberCodeCheckCode(((FileCodeCheckConfiguration)configFile).GetMemberCodeCheckCode());
		}

		public static Object[] JointCodeCheckISONames()
		{
			return new String[] {"Not Yet Available"};
		}
		public static Object[] JointCodeCheckNames()
		{
			return new String[] {ChordAndBraceAPI2002.CodeName, ChordAndBraceAPI2005.CodeName, ChordAndBraceAPI2002NoCompressive.CodeName, ChordAndBraceAPI2005NoCompressive.CodeName, ChordAndBraceAPI22nd.CodeName };
		}
		public static Object[] MemberCodeCheckNames()
		{
			return new String[] {IrApi.CodeName};
		}
		public static String[] JointIrLabels(int code)
		{
			// Codes 1 and 3 share the ChordAndBraceAPI2005 labels, and 0 and 2 the
			// ChordAndBraceAPI2002 labels. Code 4, or any other value, gets the
			// ChordAndBraceAPI22nd labels.
			if (code == 1 ||code==3)
			{
				return ChordAndBraceAPI2005.IRLongLabels;
			}
			else if (code==0 || code==2)
			{
				return ChordAndBraceAPI2002.IRLongLabels;
			}
			else
			{
				return ChordAndBraceAPI22nd.IRLongLabels;
			}
		}
		/// <summary>
		/// Only entries 4, 5, 10 and 11 are rewritten, as two i/j moment pairs: 4 with 10, and 5
		/// with 11.
		/// </summary>
		public static Double12D GetForcesAtNominalEnds(Double12D forces, double leni, double lenj, double length)
		{
			Double12D ret= new Double12D(forces);
			Double2D m4= GetMomentAtNominal(forces.Data[4], leni, forces.Data[10], lenj, length);
			ret.Data[4]= m4.First;
			ret.Data[10]= m4.Second;
			Double2D m5= GetMomentAtNominal(forces.Data[5], leni, forces.Data[11], lenj, length);
			ret.Data[5]= m5.First;
			ret.Data[11]= m5.Second;
			return ret;
		}
		/// <summary>
		/// Interpolates linearly between mi at the i end and −mj at the j end, at leni in from i
		/// and lenj in from j. For example, mi = mj = 10, length 10 and leni = 1 give mnomi = 10 −
		/// 2 = 8.
		/// </summary>
		public static Double2D GetMomentAtNominal(double mi, double leni, double mj, double lenj, double length)
		{
			double mnomi= mi + (-mj-mi)/length*leni;
			double mnomj= mj + (-mi-mj)/length*lenj;
			return new Double2D(mnomi, mnomj);
		}
	}
}
