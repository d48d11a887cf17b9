/*
 * Shared base for member deformation reports with fourteen columns: the group and member names,
 * then six I/J end pairs. SaveAllTo copies the already filled Data, optionally keeping only rows
 * with a non-zero value, and sets the titles and headers. SaveForcesAllTo writes that copy to a
 * file through WriteData. Data must already be filled before either call.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using Util = com.solvetix.CapView.Util;
using ArrayList = System.Collections.ArrayList;
using Dx = com.solvetix.CapView.DB.Objects.Dx;
using DbEntityListHasName = com.solvetix.CapView.DB.Objects.DbEntityListHasName;

namespace com.solvetix.CapView.Report
{
    public abstract class RptMembersDeformationsBase : RptMembers
    {
        /// <summary>
        /// Used in SaveAllTo to derive the row count from Data. The column loops and the copy still
        /// use 14 directly.
        /// </summary>
        protected int NoOfColumns = 14;

        public RptMembersDeformationsBase()
        {
        }

        public override void SetTitle()
        {
            Title = ("//CAP Member Deformation Report " + GetTitleAppended());
        }

        public override void SetHeaders()
        {
            Headers = new String[]{"//Group_Name", "Member_Name", "I_Rotation_2", "J_Rotation_2", "I_Rotation_3", "J_Rotation_3", "I_Torsion", "J_Torsion", "I_Axial", "J_Axial", "I_Shear_2", "J_Shear_2", "I_Shear_3", "J_Shear_3"};
        }

        /// <summary>
        /// Appends to or overwrites the file depending on append. An empty result writes nothing at
        /// all, so no header or end marker appears.
        /// </summary>
        public void SaveForcesAllTo(String fileName, bool append, bool nonZeroOnly)
        {
            WriteData outData = new WriteData(fileName, append);
            String[,] data = SaveAllTo(nonZeroOnly);
            if (data.Length > 0)
                outData.WriteNow(Headers, data, Headers.Length, Title, Title2, CapPropList.IEF_END);
        }

        /// <summary>
        /// Calls SetTitle and SetHeaders so the values the caller later writes are current. Title2
        /// is refreshed with the current units only after the copy.
        /// </summary>
        public String[,] SaveAllTo(bool nonZeroOnly)
        {
            SetTitle();
            SetHeaders();
            // Data.Length counts every cell of the 2D array. For example, 5 rows times 14 columns
            // gives 70, and 70 / 14 gives 5 rows.
            int len = Data.Length / NoOfColumns;
            System.Collections.ArrayList values = new System.Collections.ArrayList();
            if (nonZeroOnly)
            {
                for (int i = 0; i < len; i++)
                {
                    // The check starts at column 2, so every value column, I_Rotation_2 included,
                    // decides whether a row is kept.
                    for (int j = 2; j < 14; j++)
                    {
                        if (double.Parse(Data[i, j]) != 0.0)
                        {
                            values.Add(i);
                            break;
                        }
                    }
                }

                len = (values.Count);
            }

            // values holds the original row indices in ascending order, so row i of the result
            // maps back to Data row values[i].
            String[,] formData = new String[len, 14];
            for (int i = 0; i < len; i++)
            {
                int k = i;
                if (nonZeroOnly)
                    k = (int)values[i];
                formData[i, 0] = Data[k, 0];
                formData[i, 1] = Data[k, 1];
                formData[i, 2] = Data[k, 2];
                formData[i, 3] = Data[k, 3];
                formData[i, 4] = Data[k, 4];
                formData[i, 5] = Data[k, 5];
                formData[i, 6] = Data[k, 6];
                formData[i, 7] = Data[k, 7];
                formData[i, 8] = Data[k, 8];
                formData[i, 9] = Data[k, 9];
                formData[i, 10] = Data[k, 10];
                formData[i, 11] = Data[k, 11];
                formData[i, 12] = Data[k, 12];
                formData[i, 13] = Data[k, 13];
            }

            Title2 = ("//" + CapPropList.IEF_MEMBER_DEFORMATIONS + " (" + Unit.GetCurrentUnits() + ")");
            return formData;
        }

    }
}
