/*
 * Base for gap element reports. GetSelected copies the screen's selected gaps into gaps, and
 * SetData writes one eight-column row per gap. Column 6 shows the print-output flag as "1" or "0",
 * and column 7 passes Node4M through ObjectUtil's blank-as-null conversion.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
    public abstract class RptGap :Rpt
    {
        public object[] gaps;

        public RptGap()
        {
        }
       
        //
	    // Purpose: Get selected header and elements
	    //
	    public override void GetSelected()
		{
			gaps = DbScreen.GapElem.GetSelectedList().ToArray();
			
		}

		public override void SetData()
		{
			int n = gaps.Length;
			Data = new string[n, 8];
			for (int i = 0; i < n; i++)
			{
				DrGapElement g = (DrGapElement) gaps[i];
				Data[i, 0] = GetGroupName(g.Name);
				Data[i, 1] = GetMemberName(g.Name);
				Data[i, 2] = g.Node1N;
				Data[i, 3] = g.ContactPlane;
				Data[i, 4] = g.Mat;
				Data[i, 5] = ToDisplayString(g.Tola);
				Data[i, 6] = g.PrintOutput ? "1" : "0";
				Data[i, 7] = ObjectUtil.ToStringBlankAsTextNull(g.Node4M);
			}
		}
    }
}
