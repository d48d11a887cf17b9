/*
 * Gathers the AISC sections used by members and turns their properties into report cells for
 * subclasses. A named DrSecAISC is reported alone. A named member, or the screen's member
 * selection, goes through GetSelected(ArrayList), which stores one section per distinct name in
 * Sections. When condensing is on, it keeps only sections with some non-zero stiffness data.
 * Subclasses then call SetDataBasic for each row.
 */
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

//CAP Report of Special (AISC) Section Dimensions//
//Section_Name(None)	Type(N/A)	D1(None)	D2(None)	D3(None)	D4(None)	D5(None)	D6(None)	D7(None)	D8(None)	D9(None)	D10(None)	D11(None)	D12(None)	D13(None)	D14(None)//
//CAP Report of Special (AISC) Section Basic Data//
//Section Name(None)	Type(N/A)	Ax(Length^2)	I22(Length^4)	I33(Length^4)	J(Length^4)	A2(Length^2)	A3(Length^2)	JS(Length^3)	S22(Length^3)	S33(Length^3)	JZ(Length^3)	Z22(Length^3)	Z33(Length^3)	WaterDiam(Length)	DisplayDiam(Length)//

namespace com.solvetix.CapView.Report
{
	public abstract class RptSecAisc : Rpt
	{
		
		public IList Sections = null;
		
		/// <summary>
		/// When true, GetSelected(ArrayList) filters through GetNonZeroData; a subclass sets it
		/// before selection runs.
		/// </summary>
		public bool IsDataCondensed = false;
		
		public override void  GetSelected(object objOfInterest)
		{
			if (HasName(objOfInterest) && objOfInterest is DrSecAISC)
			{
				Sections = new object[]{objOfInterest};
			}
			else if (HasName(objOfInterest) && objOfInterest is DrGenericMember)
			{
				// A single member is wrapped in a list so it gets the same filtering and lookup as
				// a screen selection.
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
			// Keyed by section name, so a shared section is listed once and rows come out sorted
			// by name; members using W12, W8 and W12 give two rows, W12 then W8.
			SortedList list = new SortedList();
			foreach (DrGenericMember mem in mList)
			{
				// Only members with SecType 1 and a non-empty section name are looked up, and
				// SecAISC1 is read only after Get reports the name was found.
				if (mem.SecType == 1 && mem.SecName != null && mem.SecName.Length > 0 && !list.Contains(mem.SecName) && DbScreen.AiscProject.Get(mem.SecName))
				{
					list.Add(mem.SecName, DbScreen.AiscProject.SecAISC1);
				}
			}
            Sections = IsDataCondensed ? GetNonZeroData(list.GetValueList()) : list.GetValueList();
		}

        /// <summary>
        /// Keeps a section if any of its twelve area, inertia and modulus values is non-zero; the
        /// two diameters are not tested, so a section with only diameters set is dropped.
        /// </summary>
        public ArrayList GetNonZeroData(IList list)
        {
            int count = (list == null) ? 0 : list.Count;
            ArrayList l = new ArrayList();
            for (int i = 0; i < count; i++)
            {
                SecAISC x = (SecAISC)list[i];
                if (x.Ax != 0 ||
                    x.I22 != 0 ||
                    x.I33 != 0 ||
                    x.J != 0 ||
                    x.Ay != 0 ||
                    x.Az != 0 ||
                    x.JS != 0 ||
                    x.S22 != 0 ||
                    x.S33 != 0 ||
                    x.JZ != 0 ||
                    x.Z22 != 0 ||
                    x.Z33 != 0)
                {
                    l.Add(x);
                }
            }
            return l;
        }

		/// <summary>
		/// Writes fourteen cells in row i from column start onward, in heading order with Ay and Az
		/// under A2 and A3; with start 2 it fills columns 2 to 15.
		/// </summary>
		public void  SetDataBasic(SecAISC s, int i, int start)
		{
			Data[i, start++] = ToDisplayString(Unit.FromDbArea(s.Ax));
			Data[i, start++] = ToDisplayString(Unit.FromDbMomOfInertia(s.I22));
			Data[i, start++] = ToDisplayString(Unit.FromDbMomOfInertia(s.I33));
			Data[i, start++] = ToDisplayString(Unit.FromDbMomOfInertia(s.J));
			Data[i, start++] = ToDisplayString(Unit.FromDbArea(s.Ay));
			Data[i, start++] = ToDisplayString(Unit.FromDbArea(s.Az));
			Data[i, start++] = ToDisplayString(Unit.FromDbVolume(s.JS));
			Data[i, start++] = ToDisplayString(Unit.FromDbVolume(s.S22));
			Data[i, start++] = ToDisplayString(Unit.FromDbVolume(s.S33));
			Data[i, start++] = ToDisplayString(Unit.FromDbVolume(s.JZ));
			Data[i, start++] = ToDisplayString(Unit.FromDbVolume(s.Z22));
			Data[i, start++] = ToDisplayString(Unit.FromDbVolume(s.Z33));
			Data[i, start++] = ToDisplayString(Unit.FromDbLength(s.WaveDiameter));
			Data[i, start++] = ToDisplayString(Unit.FromDbLength(s.DisplayDiameter));
		}
    }
}
