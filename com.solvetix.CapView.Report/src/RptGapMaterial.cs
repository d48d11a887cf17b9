/*
 * Builds the gap material report, with one row per gap material. The rows come either from a
 * single material passed in or from the distinct materials used by the currently selected gap
 * elements. Whichever GetSelected overload runs fills gapMats. SetData then turns each entry into
 * thirteen text cells in the order SetHeaders lays out, converting stored values to the current
 * display units. GetSelected has to run before SetData, because gapMats stays null until it is
 * assigned.
 */
using System.Collections;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptGapMaterial : Rpt
    {
        /// <summary>
        /// Holds DrGapMaterial rows and is null until a GetSelected call assigns it.
        /// </summary>
        public IList gapMats;
        public RptGapMaterial()
        {
            // The unit name is read once here, so this subtitle keeps the units that were current
            // when the report object was made, while headers and data read the units each time
            // they are built.
            Title2 = "//" + CapPropList.IEF_GAP_MATERIAL + " (" + Unit.GetCurrentUnits() + ")";
        }

        public override void SetTitle()
        {
            Title = "//CAP Gap Material Report for Selected Gap Members " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            // Each unit string already carries the closing parenthesis, so "K1(" + fpl reads as K1
            // followed by the unit in parentheses.
            string fpl = Unit.GetForcePerLengthUnit() + ")";
            string force = Unit.GetForceUnit() + ")";
            string moment = Unit.GetMomentUnit() + ")";
            string length = Unit.GetLengthUnit() + ")";
            Headers = new string[]
            {
                "//Name",
                "K1(" + fpl,
                "K2(" + fpl,
                "K3(" + fpl,
                "YF1(" + force,
                "YF2(" + force,
                "Kt(" + fpl,
                "FCoeff",
                "Krx(" + moment,
                "Kry(" + moment,
                "Krz(" + moment,
                "FCoeffV",
                "FCoeffContact(sec/" + length
            };
        }

        public override void GetSelected(object objOfInterest)
        {
            // A named gap material gives a one-row report; any other object falls back to the
            // current gap element selection.
            if (HasName(objOfInterest) && objOfInterest is DrGapMaterial)
            {
                gapMats = new object[] { objOfInterest };
            }
            else
            {
                GetSelected();
            }
        }

        public override void GetSelected()
        {
            DbGapMaterial dbGapMat = new DbGapMaterial();
            // Keyed by material name, so several elements that share one material yield a single
            // row, and the rows come out sorted by that name.
            SortedList list = new SortedList();

            foreach (DrGapElement drGapElem in DbScreen.GapElem.GetSelectedList())
            {
                // Elements whose material lookup fails are left out of the report.
                if (dbGapMat.Get(drGapElem.Mat))
                {
                    DrGapMaterial drGapMat = dbGapMat.GapMat;
                    // SortedList.Add throws on a duplicate key, so the name is checked first.
                    if (list[drGapElem.Mat] == null) list.Add(drGapElem.Mat, drGapMat);
                }
            }
            gapMats = list.GetValueList();
        }

        public override void SetData()
        {
            int numRows = this.gapMats.Count;
            // Thirteen columns, one for each of the thirteen headers.
            Data = new string[numRows, 13];
            for (int i = 0; i < numRows; i++)
            {
                DrGapMaterial gapMat = (DrGapMaterial)this.gapMats[i];
                Data[i, 0] = gapMat.Name;
                Data[i, 1] = ToDisplayString(Unit.FromDbForcePerLength(gapMat.K1));
                Data[i, 2] = ToDisplayString(Unit.FromDbForcePerLength(gapMat.K2));
                Data[i, 3] = ToDisplayString(Unit.FromDbForcePerLength(gapMat.K3));
                Data[i, 4] = ToDisplayString(Unit.FromDbForce(gapMat.YF1));
                Data[i, 5] = ToDisplayString(Unit.FromDbForce(gapMat.YF2));
                Data[i, 6] = ToDisplayString(Unit.FromDbForcePerLength(gapMat.Ktang));
                // The coefficients in columns 7 and 11 are written without unit conversion.
                Data[i, 7] = ToDisplayString(gapMat.FCoeff);
                Data[i, 8] = ToDisplayString(Unit.FromDbMoment(gapMat.Krx));
                Data[i, 9] = ToDisplayString(Unit.FromDbMoment(gapMat.Kry));
                Data[i, 10] = ToDisplayString(Unit.FromDbMoment(gapMat.Krz));
                Data[i, 11] = ToDisplayString(gapMat.FCoeffV);
                Data[i, 12] = ToDisplayString(Unit.ToDbLength(gapMat.FCoeffVelContact));
            }
        }
    }
}
