/*
 * Defines the special AISC section extension report. The constructor sets the subtitle with the
 * current units and stores the condensed-data flag. SetData creates one thirteen-column row per
 * entry in Sections and puts the section name in column 0.
 */
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    public class RptSecAiscExtension : RptSecAisc
    {

        public RptSecAiscExtension(bool isDataCondensed)
        {
            Title2 = "//" + CapPropList.IEF_SPECIAL_SECTION_EXTENSION_PROP + " (" + Unit.GetCurrentUnits() + ")";
            IsDataCondensed = isDataCondensed;
        }

        public override void SetData()
        {
            // A null Sections list gives an empty table instead of an exception.
            int n = Sections == null? 0: Sections.Count;
			
            Data = new string[n, 13];
            for (int i = 0; i < n; i++)
            {
                // Every entry of Sections is cast to SecAISC, so the list must hold only that
                // type.
                SecAISC sec = (SecAISC) Sections[i];
                Data[i, 0] = sec.Name;
            }
        }

        public override void SetTitle()
        {
            Title = "//CAP Report of Special (AISC) Section Extension Data for All selected members " + GetTitleAppended();
        }
 
        public override void SetHeaders()
        {
            string FU = "(" + Unit.GetAreaUnit() + ")";

            Headers = new string[] { "//Section_Name", "K2Ratio1", "K2Ratio2", "K2Ratio3"};
        }
     }
}
