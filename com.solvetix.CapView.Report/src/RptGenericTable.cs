/*
 * Turns a sorted list that maps node names to float arrays into a report table whose title and
 * headers are supplied by the caller.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.Report
{
    public class RptGenericTable : RptNodes
    {
        SortedList DeformedList = null;

        public RptGenericTable(SortedList deformedList, string title, string[] headers)
        {
            DeformedList = deformedList;
            this.Title = title;
            this.Headers = headers;
        }

        /// <summary>
        /// Title and headers are set in the constructor, so these overrides leave them as given.
        /// </summary>
        public override void SetTitle()
        {
        }

        public override void SetHeaders()
        {
        }

        public override void SetData()
        {
            if (DeformedList == null || DeformedList.Count == 0)
            {
                return;
            }

            // Rows follow the list's key order, and Data keeps its earlier value when the list is
            // null or empty.
            int rows = DeformedList.Count;
            int cols = Headers.Length;
            Data = new string [rows, cols];

            int i = -1;
            foreach (string nodeName in DeformedList.GetKeyList())
            {
                i ++;
                float[] doubles = (float[]) DeformedList[nodeName];
                Data[i, 0] = nodeName;
                if (doubles != null)
                {
                    // Column j reads array element j-1, so with headers {Node, DX, DY} a row gets
                    // the name, element 0 and element 1. A null array leaves those cells null, and
                    // the boxed floats take ToDisplayString's ObjectUtil.ToString path.
                    for (int j = 1; j < cols; j++)
                    {
                        Data[i, j] = RptBase.ToDisplayString(doubles[j - 1]);
                    }
                }
            }
        }
    }
}
