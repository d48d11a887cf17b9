/*
 * Builds a report table of soil material t-z curve data, one row per material in Materials,
 * holding the material name and then three stored values for each of nine curve points. Title2
 * marks the figures as generic dimensionless data. SetHeaders and SetData must agree on the same
 * 28 columns.
 */
using DbObjects = com.solvetix.CapView.DB.Objects;
namespace com.solvetix.CapView.Report
{
	using CapPropList = Util.CapPropList;
	using DrSoilPyMat = DB.Objects.DrSoilPyMat;

    public class RptSoilTzCurves : RptSoil
	{
		/// <summary>
		/// allSoil goes to RptSoil unchanged, and this class never reads it.
		/// </summary>
		public RptSoilTzCurves(bool allSoil) : base(allSoil)
		{
			Title2 = "//" + CapPropList.IEF_SOIL_TZ_CURVES + " (generic dimensionless data)";
		}

		public override void SetTitle()
		{
			// The title is rebuilt on every call, so it uses whatever GetTitleAppended returns at
			// that moment.
			Title = "//CAP " + CapPropList.IEF_SOIL_TZ_CURVES + " Properties Report for Soil Materials " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			// Same 28-column layout as the py report: name, then nine triples.
			Headers = new string[]{"//Soil_Mat_Name", "Z1", "Tv1", "Td1", "Z2", "Tv2", "Td2", "Z3", "Tv3", "Td3", "Z4", "Tv4", "Td4", "Z5", "Tv5", "Td5", "Z6", "Tv6", "Td6", "Z7", "Tv7", "Td7", "Z8", "Zv8", "Zd8", "Z9", "Zv9", "Zd9"};
		}

		public override void SetData()
		{
			// A null material list yields zero rows.
			int n = Materials == null ? 0 : Materials.Count;
			// The 28 columns are one name column plus nine points of three values each.
			Data = new string[n, 28];
			for (int i = 0; i < n; i++)
			{
				// Each material must carry at least nine tqz entries; entries are shown
				// unconverted.
				DrSoilPyMat mat = (DrSoilPyMat) Materials[i];
				Data[i, 0] = mat.Name;
				// Point k, value m goes to column 1 + 3k + m. For example, tqz[8].Third lands in
				// column 1 + 24 + 2 = 27, the last one.
				Data[i, 1] = ToDisplayString(mat.tqz[0].First);
				Data[i, 2] = ToDisplayString(mat.tqz[0].Second);
				Data[i, 3] = ToDisplayString(mat.tqz[0].Third);
				Data[i, 4] = ToDisplayString(mat.tqz[1].First);
				Data[i, 5] = ToDisplayString(mat.tqz[1].Second);
				Data[i, 6] = ToDisplayString(mat.tqz[1].Third);
				Data[i, 7] = ToDisplayString(mat.tqz[2].First);
				Data[i, 8] = ToDisplayString(mat.tqz[2].Second);
				Data[i, 9] = ToDisplayString(mat.tqz[2].Third);
				Data[i, 10] = ToDisplayString(mat.tqz[3].First);
				Data[i, 11] = ToDisplayString(mat.tqz[3].Second);
				Data[i, 12] = ToDisplayString(mat.tqz[3].Third);
				Data[i, 13] = ToDisplayString(mat.tqz[4].First);
				Data[i, 14] = ToDisplayString(mat.tqz[4].Second);
				Data[i, 15] = ToDisplayString(mat.tqz[4].Third);
				Data[i, 16] = ToDisplayString(mat.tqz[5].First);
				Data[i, 17] = ToDisplayString(mat.tqz[5].Second);
				Data[i, 18] = ToDisplayString(mat.tqz[5].Third);
				Data[i, 19] = ToDisplayString(mat.tqz[6].First);
				Data[i, 20] = ToDisplayString(mat.tqz[6].Second);
				Data[i, 21] = ToDisplayString(mat.tqz[6].Third);
				Data[i, 22] = ToDisplayString(mat.tqz[7].First);
				Data[i, 23] = ToDisplayString(mat.tqz[7].Second);
				Data[i, 24] = ToDisplayString(mat.tqz[7].Third);
				Data[i, 25] = ToDisplayString(mat.tqz[8].First);
				Data[i, 26] = ToDisplayString(mat.tqz[8].Second);
				Data[i, 27] = ToDisplayString(mat.tqz[8].Third);
			}
		}
	}

}
