/*
 * Fills the special-section dimension table from the Sections list that the base class collects,
 * so GetSelected must run before SetData or the table has no rows. For each section SetData
 * expands it, writes the name and type label, and then picks by SecType which dimensions go into
 * the D columns, each converted from database length units. Type 2 instead reuses the base class's
 * SetDataBasic to put its basic properties in all fourteen D columns. Cells that no branch writes
 * stay null in the freshly allocated array.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

//CAP Report of Special (AISC) Section Dimensions//
//Section_Name(None)	Type(N/A)	D1(None)	D2(None)	D3(None)	D4(None)	D5(None)	D6(None)	D7(None)	D8(None)	D9(None)	D10(None)	D11(None)	D12(None)	D13(None)	D14(None)//

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Dimension report; each row holds name, type label and up to fourteen D columns whose meaning
	/// depends on the section type.
	/// </summary>
	public class RptSecAiscAll:RptSecAisc
	{
		public RptSecAiscAll()
			: base()
		{
            // Title2 is built once here, so its unit text is the unit setting in force when the
            // report object is created, not when it is later shown.
            Title2 = "//" + CapPropList.IEF_SPECIAL_SECTION_DIMENSIONS + " (" + Unit.GetCurrentUnits() + ")";
        }
		public override void  SetTitle()
		{
			Title = "//CAP Report of Special (AISC) Section Dimensions for All selected members " + GetTitleAppended();
		}
		public override void  SetHeaders()
		{
			// These sixteen headers line up one to one with Data columns 0 to 15, so adding a
			// dimension column means widening both the header array and the Data allocation.
			Headers = new string[]{"//Section_Name", "Type", "D1", "D2", "D3", "D4", "D5", "D6", "D7", "D8", "D9", "D10", "D11", "D12", "D13", "D14"};
		}
		public override void  SetData()
		{
			// A null Sections list is treated like an empty one and gives a table with zero rows.
			int count = (Sections == null) ? 0 : Sections.Count;
			// Two fixed columns plus D1 to D14 make 16; only the basic type fills D13 and D14.
			Data = new string[count, 16];
			for (int i = 0; i < count; i++)
			{
				// Dimensions are read from the expanded section, not the stored one.
				SecAISC s = ((SecAISC) Sections[i]).GetExpandedSection();
				Data[i, 0] = s.Name;
				// A SecType that matches none of the branches below writes nothing more, so such a
				// row shows only its name and type label with D1 to D14 null.
				Data[i, 1] = s.GetTypeLabel();
				// Type 2 writes the fourteen basic properties from column 2, filling columns 2 to
				// 15.
				if (s.SecType == 2)
				{
					SetDataBasic(s, i, 2);
				}
				else if (s.SecType == 3)
				{
					// Example for type 3: D1 to D4 get D, Bf, Tf and Ri, and D5 to D14 stay null;
					// type 3 has no Tw, so Tf lands in D3 where most types put Tw.
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tf));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Ri));
				}
				else if (s.SecType == 4)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Tf));
				}
				else if (s.SecType == 5)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Tf));
					Data[i, 6] = ToDisplayString(Unit.FromDbLength(s.Ri));
				}
				else if (s.SecType == 18 || s.SecType == 19)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Tf));
					// For types 18 and 19, Ri and Ra are shown without length conversion, unlike
					// the same fields in the other types.
					Data[i, 6] = ToDisplayString(s.Ri);
					Data[i, 7] = ToDisplayString(s.Ra);
				}
				else if (s.SecType == 9)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tf));
				}
				else if (s.SecType == 8)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Tf));
				}
				else if (s.SecType == 0)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					// Type 0 puts Tw in D2, the column that most other types use for Bf, so one D
					// column can mean different dimensions from row to row.
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Tw));
				}
				else if (s.SecType == 12)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Tf));
					// Types 11 and 12 write the same six fields in the same order, with K in D5
					// ahead of Ri in D6, whereas types 5 and 6 put Ri in D5.
					Data[i, 6] = ToDisplayString(Unit.FromDbLength(s.K));
					Data[i, 7] = ToDisplayString(Unit.FromDbLength(s.Ri));
				}
				else if (s.SecType == 11)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Tf));
					Data[i, 6] = ToDisplayString(Unit.FromDbLength(s.K));
					Data[i, 7] = ToDisplayString(Unit.FromDbLength(s.Ri));
				}
				else if (s.SecType == 13)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Tf));
					Data[i, 6] = ToDisplayString(Unit.FromDbLength(s.Ri));
					Data[i, 7] = ToDisplayString(Unit.FromDbLength(s.Ra));
				}
				else if (s.SecType == 7)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
				}
				else if (s.SecType == 10)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
					// Type 10 puts K in D4, the column where types 4, 5 and 8 put Tf.
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.K));
				}
				else if (s.SecType == 6)
				{
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Tf));
					Data[i, 6] = ToDisplayString(Unit.FromDbLength(s.Ri));
				}
                else if (s.SecType == 17)
                {
                    Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
                    Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
                    Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
                    Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Tf));
                    Data[i, 6] = ToDisplayString(Unit.FromDbLength(s.Ri));
                    Data[i, 7] = ToDisplayString(Unit.FromDbLength(s.Ra));
                }
				else if (s.SecType == 1 || s.SecType == 16)
				{
					// Types 1 and 16 fill the most D columns of any dimension branch, D1 to D8 in
					// Data columns 2 to 9, leaving D9 to D14 null; only type 2 through
					// SetDataBasic reaches D13 and D14.
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Bf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Tw));
					Data[i, 5] = ToDisplayString(Unit.FromDbLength(s.Tf));
					Data[i, 6] = ToDisplayString(Unit.FromDbLength(s.Ri));
					Data[i, 7] = ToDisplayString(Unit.FromDbLength(s.Ra));
					Data[i, 8] = ToDisplayString(Unit.FromDbLength(s.K));
					Data[i, 9] = ToDisplayString(Unit.FromDbLength(s.Rt));
				}
				else if (s.SecType == 14)
				{
					// Types 14 and 15 list Tf before Bf, the reverse of the order used by the
					// other types.
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Tf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Bf));
				}
				else if (s.SecType == 15)
				{
					// Type 15 writes exactly the same three cells as type 14, so a change to one
					// of these two branches usually needs the same change in the other.
					Data[i, 2] = ToDisplayString(Unit.FromDbLength(s.D));
					Data[i, 3] = ToDisplayString(Unit.FromDbLength(s.Tf));
					Data[i, 4] = ToDisplayString(Unit.FromDbLength(s.Bf));
				}
			}
		}
	}
}
