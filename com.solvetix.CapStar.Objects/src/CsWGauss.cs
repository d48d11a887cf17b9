/*
 * Shared lookup tables with fixed sizes 4x4, 4, 3x4 and 50. Every field is static, so all callers
 * read and write one copy.
 */
namespace com.solvetix.CapStar.Objects
{
public class CsWGAUSS {
		public static double[,] GRSS = new double[4,4];
		public static double[,] GWTT = new double[4,4];
		public static int NGAUSS;
		public static double[] SG = new double[4];

		public static double[,] F = new double[3,4];

		public static double[] SEGFAC = new double[50];

		public CsWGAUSS()
		{
		}

	}
}
