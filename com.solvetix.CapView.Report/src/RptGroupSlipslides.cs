/*
 * Produces a 29-column report of slip-slide group properties for the groups of the selected
 * slip-slide elements. GetSelected turns the selection into GrpSlipSlides, holding one stored
 * group record per distinct group name in name order. SetData turns each record into a row of nine
 * property columns, converted to the current units where they carry a unit, followed by up to
 * twenty slide node columns. GrpSlipSlides is null until GetSelected runs, so SetData depends on
 * that call coming first.
 */
using System.Collections;
using System.Collections.Generic;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Report
{
    public class RptGroupSlipSlides : Rpt
    {
        public IList GrpSlipSlides = null;

        public RptGroupSlipSlides()
        {
            Title2 = "//" + CapPropList.IEF_GROUP_SLIPSLIDES +
                     " (" + Unit.GetCurrentUnits() + ")";
        }

        public override void SetTitle()
        {
            Title = "//CAP " + CapPropList.IEF_GROUP_SLIPSLIDES + " Report" +
                    " for Selected Slip-Slide Elements" + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            // Each unit string gets its closing parenthesis here, so with a length unit L the
            // header reads OdSlip(L). The header count, 9 properties plus Node1 to Node20, matches
            // the 29 columns SetData writes.
            string forcePerLengthUnit = Unit.GetForcePerLengthUnit() + ")";
            string forceUnit = Unit.GetForceUnit() + ")";
            string momentUnit = Unit.GetMomentUnit() + ")";
            string lengthUnit = Unit.GetLengthUnit() + ")";
            Headers = new[]
                      {
                          "//Name",
                          "OdSlip(" + lengthUnit,
                          "ThSlip(" + lengthUnit,
                          "OdSlide(" + lengthUnit,
                          "ThSlide(" + lengthUnit,
                          "Kr(" + forcePerLengthUnit,
                          "Ka(" + forcePerLengthUnit,
                          "CoFric(mu)",
                          "Tol(rad)",
                          "Node1",
                          "Node2",
                          "Node3",
                          "Node4",
                          "Node5",
                          "Node6",
                          "Node7",
                          "Node8",
                          "Node9",
                          "Node10",
                          "Node11",
                          "Node12",
                          "Node13",
                          "Node14",
                          "Node15",
                          "Node16",
                          "Node17",
                          "Node18",
                          "Node19",
                          "Node20"
                      };
        }

        public override void GetSelected()
        {

            DbGroupSlipSlide grpDb = DbStatic.GroupSS;
            SortedList selectedSorted = new SortedList();
            foreach (DrSlipSlideElem selElem in (ArrayList) DbScreen.SlipSlideE.GetSelectedList())
            {
                string groupName = GroupBase.GetGroupName(selElem.Name);
                // Groups already in selectedSorted are skipped, and a group whose record Get
                // cannot find is never added, so it gives no row.
                DrGroupSlipSlide grpData = (DrGroupSlipSlide) selectedSorted[groupName];
                if (grpData == null)
                {
                    if (grpDb.Get(groupName))
                    {
                        grpData = grpDb.DrGroupSlipSlide1;
                        selectedSorted.Add(groupName, grpData);
                    }
                }
            }

            GrpSlipSlides = selectedSorted.GetValueList();
        }

        public override void SetData()
        {

            int rows = GrpSlipSlides.Count;
            int cols = 29;
            Data = new string[rows, cols];
            for (int i = 0; i < rows; i++)
            {
                DrGroupSlipSlide ss = (DrGroupSlipSlide) GrpSlipSlides[i];
                int slideNodeCnt = ss.SlideNodes.Count;
                Data[i, 0] = ss.Name;
                // The four length columns and the two force-per-length columns are converted from
                // database units with Unit; CFric and TolA are shown as stored.
                Data[i, 1] = ToDisplayString(Unit.FromDbLength(ss.OdSlip));
                Data[i, 2] = ToDisplayString(Unit.FromDbLength(ss.ThSlip));
                Data[i, 3] = ToDisplayString(Unit.FromDbLength(ss.OdSlide));
                Data[i, 4] = ToDisplayString(Unit.FromDbLength(ss.ThSlide));
                Data[i, 5] = ToDisplayString(Unit.FromDbForcePerLength(ss.SkR));
                Data[i, 6] = ToDisplayString(Unit.FromDbForcePerLength(ss.SkA));
                Data[i, 7] = ToDisplayString(ss.CFric);
                Data[i, 8] = ToDisplayString(ss.TolA);
                // Node columns are always 20 wide. With 3 slide nodes, columns 9 to 11 get nodes 0
                // to 2 and columns 12 to 28 stay null; nodes past the twentieth are not shown.
                for (int j = 0; j < 20; j++)
                {
                    SetData(Data, i, j + 9, j, slideNodeCnt, ss);
                }
            }
        }

        /// <summary>
        /// Fills one node cell, writing null once iNode reaches the node count so a short node list
        /// leaves blanks instead of reading past its end.
        /// </summary>
        private void SetData(string[,] Data, int iRow, int iData, int iNode,
                             int maxPosition, DrGroupSlipSlide gss)
        {
            if (iNode < maxPosition)
            {
                Data[iRow, iData] = ToDisplayString(gss.SlideNodes[iNode]);
            }
            else
            {
                Data[iRow, iData] = null;
            }
        }
    }
}
