/*
 * Reports section properties for selected members. Selection maps members with SecType 2 to their
 * sections in DbScreen.SecGen, one row per distinct section name in name order. SetData converts
 * each section's fifteen values into display strings through Unit.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptSecGeneral : Rpt
	{
		/// <summary>
		/// Filled by GetSelected(ArrayList) with DrSecGeneral objects; SetData treats null as no
		/// rows.
		/// </summary>
		public IList Sections = null;
		public RptSecGeneral() : base()
		{
            Title2 = "//" + CapPropList.IEF_MEMBER_SECTION_GENERAL + " (" + Unit.GetCurrentUnits() + ")";
        }
		public override void  SetTitle()
		{
			Title = "//CAP Report of General Section Data for All selected members " + GetTitleAppended();
		}
		public override void  SetHeaders()
		{
			// Each unit string already ends in ')', so appending it closes the heading's
			// parenthesis, giving for example 'Axial_Area(' plus the unit plus ')'.
			string areaU = Unit.GetAreaUnit() + ")";
			string lengthU = Unit.GetLengthUnit() + ")";
			string mu = Unit.GetMomOfInertiaUnit() + ")";
			string vu = Unit.GetVolumeUnit() + ")";
			Headers = new string[]{"//Section_Name", "Axial_Area(" + areaU, "I22(" + mu, "I33(" + mu, "J(" + mu, "Shear_Area_2(" + areaU, "Shear_Area_3(" + areaU, "Elastic_SM11(" + vu, "Elastic_SM22(" + vu, "Elastic_SM33(" + vu, "Plastic_SM11(" + vu, "Plastic_SM22(" + vu, "Plastic_SM33(" + vu, "Wave_Diameter(" + lengthU, "Display_Diameter(" + lengthU, "Internal_Fluid_Diameter(" + lengthU};
		}

		public override void  GetSelected(object objOfInterest)
		{
			// Unlike the AISC report, a section object itself is not accepted; only a named member
			// is, and anything else falls back to the screen's member selection.
			if (HasName(objOfInterest) && objOfInterest is DrGenericMember)
			{
				ArrayList list = new ArrayList();
				list.Add(objOfInterest);
				GetSelected(list);
			}
			else
			{
				GetSelected();
			}
		}
		public override void  GetSelected()
		{
			ArrayList list = DbScreen.GenericMember.GetSelectedList();
			GetSelected(list);
		}
		public void  GetSelected(ArrayList mList)
		{
			// Keyed by section name so a shared section is listed once, sorted by name.
			SortedList list = new SortedList();
			foreach (DrGenericMember mem in mList)
			{
				// The stored section is the one the lookup has just loaded into SecGen, so the Get
				// call must come before that read.
				if (mem.SecType == 2 && mem.SecName != null && mem.SecName.Length > 0 && !list.Contains(mem.SecName) && DbScreen.SecGen.Get(mem.SecName))
				{
					list.Add(mem.SecName, DbScreen.SecGen.SecGen);
				}
			}
			Sections = list.GetValueList();
		}
		public override void  SetData()
		{
			int count = (Sections == null) ? 0 : Sections.Count;
			// Sixteen columns match the sixteen headings: the name, then fifteen converted values.
			Data = new string[count, 16];
			for (int i = 0; i < count; i++)
			{
				DrSecGeneral s = ((DrSecGeneral) Sections[i]);
				Data[i, 0] = s.Name;
				Data[i, 1] = ToDisplayString(Unit.FromDbArea(s.AreaAxial));
				Data[i, 2] = ToDisplayString(Unit.FromDbMomOfInertia(s.MomentOfInertia22));
				Data[i, 3] = ToDisplayString(Unit.FromDbMomOfInertia(s.MomentOfInertia33));
				Data[i, 4] = ToDisplayString(Unit.FromDbMomOfInertia(s.TorsionOfInertia));
				Data[i, 5] = ToDisplayString(Unit.FromDbArea(s.AreaShear2));
				Data[i, 6] = ToDisplayString(Unit.FromDbArea(s.AreaShear3));
				Data[i, 7] = ToDisplayString(Unit.FromDbVolume(s.ElasticSecModulus11));
				Data[i, 8] = ToDisplayString(Unit.FromDbVolume(s.ElasticSecModulus22));
				Data[i, 9] = ToDisplayString(Unit.FromDbVolume(s.ElasticSecModulus33));
				Data[i, 10] = ToDisplayString(Unit.FromDbVolume(s.PlasticSecModulus11));
				Data[i, 11] = ToDisplayString(Unit.FromDbVolume(s.PlasticSecModulus22));
				Data[i, 12] = ToDisplayString(Unit.FromDbVolume(s.PlasticSecModulus33));
				Data[i, 13] = ToDisplayString(Unit.FromDbLength(s.WaveDiameter));
				Data[i, 14] = ToDisplayString(Unit.FromDbLength(s.DisplayDiameter));
				Data[i, 15] = ToDisplayString(Unit.FromDbLength(s.InternalFluidDiameter));
			}
		}
	}
}
