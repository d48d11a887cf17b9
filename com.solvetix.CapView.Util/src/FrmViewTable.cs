/*
 * Holds tabular data that each constructor passes to the base viewer, and some constructors also
 * set a generated-feature label or a data file name. ShowTable then uses a stored option to choose
 * between calling ToTable and showing this form.
 */
using System.Collections;
using System.Windows.Forms;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Util
{
    public class FrmViewTable : FrmListViewer
    {
        public FrmViewTable(string[,] data, string[] headers, string title, string generatedFeatureLabel = "")
            : base(data, headers, title)
        {
            SetGeneratedFeatureLabel(generatedFeatureLabel);
        }

        public FrmViewTable(double[] xData, double[,] yData, string xHeader, string[] yHeader, string title)
            : base(xData, yData, xHeader, yHeader, title)
        {
        }

        public FrmViewTable(string[] xData, string[,] yData, string xHeader, string[] yHeader, string title)
            : base(xData, yData, xHeader, yHeader, title)
        {
        }

        public FrmViewTable(float[] xData, float[,] yData, string xHeader, string[] yHeader, string title, string generatedFeatureLabel = "")
            : base(xData, yData, xHeader, yHeader, title)
        {
            SetGeneratedFeatureLabel(generatedFeatureLabel);
        }
        
        /// <summary>
        /// The label is stored only after it goes through LoadCaseUtil.GeneratedFeatureLabel, so
        /// the default empty argument still reaches that call.
        /// </summary>
        private void SetGeneratedFeatureLabel(string generatedFeatureLabel)
        {
            GeneratedFeatureLabel = LoadCaseUtil.GeneratedFeatureLabel(generatedFeatureLabel);
        }

        public FrmViewTable(ArrayList dList, string[] headers, string title, string dataFileFullName)
            : base(dList, headers, title)
        {
            DataFileFullName = dataFileFullName;
        }

        public FrmViewTable(ArrayList dList, string[] headers, string title)
            : base(dList, headers, title)
        {
        }

        private int GetOption()
        {
            // A nonzero saved option is returned as is. A zero or missing value (default 0)
            // becomes 1 if a TABLE_VIEWER string is stored, or 2 if it is null.
            int d = GS.GetInt(CapPropList.TABLE_VIEWER_OPTION, 0);
            if (d == 0)
            {
                if (GS.GetString(PropList.TABLE_VIEWER) == null) d = 2;
                else d = 1;
            }
            return d;
        }

        public void ShowTable(Form frmParent)
        {
            // Only option 1 calls ToTable; 2 and any other value show the form with the given
            // parent.
            if (GetOption() == 1) ToTable();
            else ShowAt(frmParent);
        }

        public void ShowTable()
        {
            if (GetOption() == 1) ToTable();
            else base.Show();
        }
    }
}
