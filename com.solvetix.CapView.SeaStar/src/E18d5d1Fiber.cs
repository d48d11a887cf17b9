/*
 * Stores one fiber's Y and Z position, area, material type and material number. It copies and
 * compares these values, writes them as one row, and rotates the position in the Y-Z plane.
 */
using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
 
namespace com.solvetix.CapView.SeaStar
{
    public class E18d5d1Fiber : SsBase
    {
		public double CoorY = 0, CoorZ = 0, Area = 0;
		public int MaterialType = 1, MaterialNumber = 0;

		public E18d5d1Fiber()
		{
		}

		public E18d5d1Fiber(double area, int matType, int matNumber)
		{
			Area = area;
			MaterialType = matType;
			MaterialNumber = matNumber;
		}

		public E18d5d1Fiber(double area, int matType, int matNumber, double coorY, double coorZ)
		{
			Area = area;
			MaterialType = matType;
			MaterialNumber = matNumber;
			CoorY = coorY;
			CoorZ = coorZ;
		}

		public E18d5d1Fiber(E18d5d1Fiber fiber)
		{
			Set(fiber);
		}

		public void Set(E18d5d1Fiber fiber)
		{
			CoorY = fiber.CoorY;
			CoorZ = fiber.CoorZ;
			Area = fiber.Area;
			MaterialType = fiber.MaterialType;
			MaterialNumber = fiber.MaterialNumber;
		}

		public void Write(StreamWriter outFile)
		{
			outFile.Write(To10Chars(CoorY));
			outFile.Write(To10Chars(CoorZ));
			outFile.Write(To10Chars(Area));
			outFile.Write("{0, 5:G}", MaterialType);
			outFile.WriteLine("{0, 5:G}", MaterialNumber);
		}

		public bool EqualD(E18d5d1Fiber to)
		{
			if (!ObjectUtil.EqualUnderDisplay(CoorY, to.CoorY)) return false;
			if (!ObjectUtil.EqualUnderDisplay(CoorZ, to.CoorZ)) return false;
			if (!ObjectUtil.EqualUnderDisplay(Area, to.Area)) return false;
			// Material type and number must match exactly, while the three doubles are compared
			// through EqualUnderDisplay.
			if (MaterialType != to.MaterialType || MaterialNumber != to.MaterialNumber) return false;
			return true;
		}

		public void RotateCoorBy(double cosa, double sina)
		{
			// Both results are computed from the old coordinates before either is stored; storing
			// CoorY first would feed the new Y into Z. At 90 degrees (cos 0, sin 1), a fiber at
			// (1, 0) ends at (0, -1).
			double tempCoorY = cosa * CoorY + sina * CoorZ;;
			double tempCoorZ = -sina * CoorY + cosa * CoorZ;;
			CoorY = tempCoorY;
			CoorZ = tempCoorZ;
		}
	}
}
