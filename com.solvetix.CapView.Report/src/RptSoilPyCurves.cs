/*
 * Reports p-y curve properties for soil materials, with allSoil passed on to RptSoil. Each
 * material becomes one row: its name followed by nine curve points. Each point supplies three
 * values, First, Second and Third, which fill the Y, Pv and Pd columns. The values go to
 * ToDisplayString as stored, with no unit conversion.
 */
using DbObjects = com.solvetix.CapView.DB.Objects;
namespace com.solvetix.CapView.Report
{
	using CapPropList = Util.CapPropList;
	using DrSoilPyMat = DB.Objects.DrSoilPyMat;

    public class RptSoilPyCurves : RptSoil
	{
		public RptSoilPyCurves(bool allSoil) : base(allSoil)
		{
			Title2 = "//" + CapPropList.IEF_SOIL_PY_CURVES + " (generic dimensionless data)";
		}

		public override void SetTitle()
		{
			Title = "//CAP " + CapPropList.IEF_SOIL_PY_CURVES + " Properties Report for Soil Materials " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			Headers = new string[]{"//Soil_Mat_Name", "Y1", "Pv1", "Pd1", "Y2", "Pv2", "Pd2", "Y3", "Pv3", "Pd3", "Y4", "Pv4", "Pd4", "Y5", "Pv5", "Pd5", "Y6", "Pv6", "Pd6", "Y7", "Pv7", "Pd7", "Y8", "Pv8", "Pd8", "Y9", "Pv9", "Pd9"};
		}

		public override void SetData()
		{
			// A null material list gives a table with zero rows rather than an error.
			int n = Materials == null ? 0 : Materials.Count;
			// 28 columns are one name column plus nine points times three values.
			Data = new string[n, 28];
			for (int i = 0; i < n; i++)
			{
				// Every material must be a DrSoilPyMat holding at least nine py entries, or the
				// cast or an index throws.
				DrSoilPyMat mat = (DrSoilPyMat) Materials[i];
				Data[i, 0] = mat.Name;
				// Point k's field f lands in column 1 + 3k + f; for example, py[4].Second goes to
				// 1 + 12 + 1 = 14.
				Data[i, 1] = ToDisplayString(mat.py[0].First);
				Data[i, 2] = ToDisplayString(mat.py[0].Second);
				Data[i, 3] = ToDisplayString(mat.py[0].Third);
				Data[i, 4] = ToDisplayString(mat.py[1].First);
				Data[i, 5] = ToDisplayString(mat.py[1].Second);
				Data[i, 6] = ToDisplayString(mat.py[1].Third);
				Data[i, 7] = ToDisplayString(mat.py[2].First);
				Data[i, 8] = ToDisplayString(mat.py[2].Second);
				Data[i, 9] = ToDisplayString(mat.py[2].Third);
				Data[i, 10] = ToDisplayString(mat.py[3].First);
				Data[i, 11] = ToDisplayString(mat.py[3].Second);
				Data[i, 12] = ToDisplayString(mat.py[3].Third);
				Data[i, 13] = ToDisplayString(mat.py[4].First);
				Data[i, 14] = ToDisplayString(mat.py[4].Second);
				Data[i, 15] = ToDisplayString(mat.py[4].Third);
				Data[i, 16] = ToDisplayString(mat.py[5].First);
				Data[i, 17] = ToDisplayString(mat.py[5].Second);
				Data[i, 18] = ToDisplayString(mat.py[5].Third);
				Data[i, 19] = ToDisplayString(mat.py[6].First);
				Data[i, 20] = ToDisplayString(mat.py[6].Second);
				Data[i, 21] = ToDisplayString(mat.py[6].Third);
				Data[i, 22] = ToDisplayString(mat.py[7].First);
				Data[i, 23] = ToDisplayString(mat.py[7].Second);
				Data[i, 24] = ToDisplayString(mat.py[7].Third);
				Data[i, 25] = ToDisplayString(mat.py[8].First);
				Data[i, 26] = ToDisplayString(mat.py[8].Second);
				Data[i, 27] = ToDisplayString(mat.py[8].Third);
			}
		}
	}

}
