/*
 * Builds the AISC basic-data table from the inherited Sections: 16 columns of section name, type
 * label and the fourteen properties written by the base class's SetDataBasic.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

//CAP Report of Special (AISC) Section Basic Data//
//Section Name(None)	Type(N/A)	Ax(Length^2)	I22(Length^4)	I33(Length^4)	J(Length^4)	A2(Length^2)	A3(Length^2)	JS(Length^3)	S22(Length^3)	S33(Length^3)	JZ(Length^3)	Z22(Length^3)	Z33(Length^3)	WaterDiam(Length)	DisplayDiam(Length)//

namespace com.solvetix.CapView.Report
{
    public class RptSecAiscBasic : RptSecAisc
	{
		/// <summary>
		/// The flag only affects later selection, so it has to be set before GetSelected runs.
		/// </summary>
		public RptSecAiscBasic(bool isDataCondensed) : base()
		{
            Title2 = "//" + CapPropList.IEF_SPECIAL_SECTION_BASIC_PROP + " (" + Unit.GetCurrentUnits() + ")";
            IsDataCondensed = isDataCondensed;
		}
		public override void  SetTitle()
		{
			Title = "//CAP Report of Special (AISC) Section Basic Data for All selected members " + GetTitleAppended();
		}
		public override void  SetHeaders()
		{
			string unit = Unit.GetAreaUnit() + ")";
			// Only the Ax heading carries the area unit; the other headings have none.
			Headers = new string[]{"//Section Name", "Type", "Ax(" + unit, "I22", "I33", "J", "A2", "A3", "JS", "S22", "S33", "JZ", "Z22", "Z33", "WaterDiam", "DdisplayDiam"};
		}
		public override void  SetData()
		{
			int count = (Sections == null) ? 0 : Sections.Count;
			Data = new string[count, 16];
			for (int i = 0; i < count; i++)
			{
				SecAISC s = ((SecAISC) Sections[i]);
				Data[i, 0] = s.Name;
				Data[i, 1] = SecAISC.GetTypeLabel(s.SecType);
				SetDataBasic(s, i, 2);
			}
		}
	}
}
