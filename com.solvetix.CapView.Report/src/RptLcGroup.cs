/*
 * Base class for load case group reports. It turns GroupName into load case file names, reads each
 * file into a DfEditMacro, and converts the results into the Data table. A name ending in .lcd is
 * taken as a single load case; any other name is read as an analysis group through DfAG.
 * GetDataList walks the cases in sorted name order and hands each one to AddTo, which subclasses
 * override to append rows, each row an ArrayList of cells. SetData then copies those rows into a
 * string grid as wide as Headers, so SetHeaders must run before SetData.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using System.Collections;
using com.solvetix.CapView.Report;

using com.solvetix.CapView.Objects;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    public abstract class RptLcGroup : Rpt
    {

        public String GroupName;
        public DfAnalysisGroup DfAG = new DfAnalysisGroup();
       



        public RptLcGroup():base()
        {

        }


   

        public override void SetTitle()
        {
            Title = "//CAP Load Case Group Report " + GetTitleAppended();
        }


        public override void GetSelected()
        {


        }




        public ArrayList GetLoadCaseNames()
        {
            // A null GroupName yields null here. The methods below pass that null on, and SetData
            // treats it as an empty list.
            if (GroupName == null)
                return null;

            ArrayList ls = new ArrayList();
            if (GroupName.EndsWith(".lcd"))
            {
                ls.Add(GroupName);

            }
            else
            {
                DfAnalysisGroup anag = DfAG;
                // The group is loaded into the shared DfAG instance, so after this call DfAG holds
                // the group read last. A failed read returns null.
                bool loaded = anag.ReadAndCleanupFromGroup(GroupName);
                if (!loaded)
                    return null;

                foreach (string name in anag.ToSortedArray())
                {
                    ls.Add(name);
                }
            }
            return ls;
        }

        /// <returns>
        /// 
        /// SortedList - keys: lcd names,   values: DfEditMacro - lc
        /// 
        /// </returns>
        public SortedList GetLoadCaseDataList()
        {
            ArrayList ls = GetLoadCaseNames();
            if (ls == null)
                return null;

            // Load case names are resolved against the project location setting. A file that fails
            // to read is left out of the result without any error.
            String projLoc = GS.GetString(CapPropList.PROJECT_LOCATION);

            SortedList data = new SortedList();
            foreach (String name0 in ls)
            {
                String lcd = FileUtil.GetFullName(projLoc, name0);

                DfEditMacro em = new DfEditMacro();
                em.SetDefaults();
                bool read = em.Read(lcd);
                if (read)
                {
                    data.Add(name0, em);

                }
            }

            return data;

        }

        public ArrayList GetDataList()
        {
            SortedList data = GetLoadCaseDataList();
            if (data == null)
                return null;
            ArrayList dataList = new ArrayList();
            IList loadCaseNames = data.GetKeyList();
            foreach (String name in loadCaseNames)
            {
                DfEditMacro em = (DfEditMacro)data[name];
                AddTo(dataList, em, name);
            }

            return dataList;

        }

        /// <summary>
        /// By default this adds nothing and returns false. GetDataList ignores the return value, so
        /// only the rows a subclass appends to dataList reach the table.
        /// </summary>
        public virtual bool AddTo(ArrayList dataList, DfEditMacro em, String loadCaseName)
        {
            return false;
        }

        public override void SetData()
        {

             ArrayList dataList = GetDataList();
            if (dataList == null)
                dataList = new ArrayList();
            // Each row must have no more cells than Headers has entries, or the column index goes
            // out of range. Null cells stay null in Data, and short rows leave their trailing
            // cells null.
            int colNum = this.Headers.Length;
            int rowNum = dataList.Count;
            Data = new String[rowNum, colNum];
            for (int r = 0; r < rowNum; r++)
            {
                ArrayList rowData = (ArrayList)dataList[r];
                int colCnt = 0;
                foreach (Object cellData in rowData)
                {
                    if (cellData != null)
                    {
                        Data[r, colCnt] = cellData.ToString();
                    }
                    colCnt++;
                }
            }
        }
    }
}
