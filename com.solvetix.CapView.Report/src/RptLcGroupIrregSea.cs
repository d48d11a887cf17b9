/*
 * Reports irregular sea definitions: either every entry in the irregular sea table, or only those
 * named by the load cases of GroupName. GetSelected picks the source. With no name, or a name that
 * is neither a .lcd nor a .grp file, it takes all entries from DbScreen.IrregSea1. Otherwise it
 * reads each load case and collects the sea named by its IrregularWaveName. RptLcIrrSeaBasic then
 * writes one row per sea: its name, its direction as an angle in degrees, depth and cutoff in
 * current length units, and its stretch code, tolerance and iteration count. GetSelected must run
 * before SetData, which reads IrrSeas.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public abstract class RptLcIrrSea : RptLcGroup
    {

        public Object[] IrrSeas; // object is type of DrIrregularSea


        public RptLcIrrSea()
            : base()
        {

        }

        public override void GetSelected()
        {
            if (GroupName == null || (!GroupName.EndsWith(".lcd") && !GroupName.EndsWith(".grp")))
            {
                DbListHasName ls = DbScreen.IrregSea1;
                SortedList oSL = ls.GetList();
                IrrSeas = ObjectUtil.ToArray(oSL.GetValueList());
                return;
            }

            System.Collections.SortedList loadCaseDataList = GetLoadCaseDataList();
            if (loadCaseDataList == null)
                return;

            System.Collections.SortedList waveList = new System.Collections.SortedList();
           
            IList loadCaseNames = loadCaseDataList.GetKeyList();
            foreach (string key in loadCaseNames)
            {
                // waveList is keyed by load case name, so two cases that name the same sea each
                // add it, and that sea appears twice in the report.
                if (!waveList.Contains(key))
                {
                    DfEditMacro em = (DfEditMacro)loadCaseDataList[key];
                    DbListHasName waveDB = DbScreen.IrregSea1;
                    // A case whose wave name is not found in the table contributes no sea.
                    if (waveDB.Get(em.IrregularWaveName))
                    {
                        DrIrregularSea wave = DbScreen.IrregSea1.IrrSea;
                        if (!waveList.Contains(key))
                        {
                            waveList.Add(key, wave);
                        }
                    }
                }

            }


            this.IrrSeas = ObjectUtil.ToArray(waveList.GetValueList()); ;
        }

    }

    public class RptLcIrrSeaBasic : RptLcIrrSea
    {

        public RptLcIrrSeaBasic()
            : base()
        {
            base.Title2 = "//" + CapPropList.IEF_IRR_SEA_BASIC + " (" + Unit.GetCurrentUnits() + ")";

        }

        public override void SetTitle()
        {
            Title = "//CAP " + CapPropList.IEF_IRR_SEA_BASIC + " Report " + GetTitleAppended();
        }

     

        public override void SetHeaders()
        {

            Headers = new string[]{
                "//Irr_Wave_Name",
                "Direction(deg)",
                "Depth",
                "Cutoff",
                "StretchCode",
                "Tolerance",
                "Iterations",
            };

        }

        public override void SetData()
        {
            int selectedNodeCounter = IrrSeas.Length;
            // There are seven columns, matching the seven headers. IrrSeas must already be set by
            // GetSelected, or reading Length throws.
            base.Data = new string[selectedNodeCounter, 7];
            int rowCounter = 0;
            for (int i = 0; i < selectedNodeCounter; i++)
            {

                DrIrregularSea irrSea = (DrIrregularSea)IrrSeas[i];

                Data[rowCounter, 0] = irrSea.Name;

                Double3D dir = irrSea.Direction;
                // Only the X and Y parts of the direction feed the angle; Z is not used.
                double angle = MathUtil.GetAngleInDeg(dir.X, dir.Y);
                Data[rowCounter, 1] = ToDisplayString(angle);

                Data[rowCounter, 2] = ToDisplayString(Unit.FromDbLength(irrSea.Depth));
                Data[rowCounter, 3] = ToDisplayString(Unit.FromDbLength(irrSea.Cutoff));
                Data[rowCounter, 4] = ToDisplayString(irrSea.StretchCode);
                Data[rowCounter, 5] = ToDisplayString(irrSea.Tolerance);
                Data[rowCounter, 6] = ToDisplayString(irrSea.Iterations);

                rowCounter++;
            }
        }
    }
}
