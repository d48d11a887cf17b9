/*
 * Holds one pile element: three node names, a material name, pile diameters, soil and axial
 * response values, damping, gap settings, a render flag, a name used for sorting, and three
 * degradation load steps. Set and the copy constructor copy the base Entity state first and then
 * every field through SetPileElem, while SetDefaults clears everything back to zero or null. Equal
 * and EqualForObjectsInTableOnly require matching Ids before the shared field check in Equal1, and
 * EqualD pairs that check with Equals instead. The class is also an IComparer that orders elements
 * by SeastarName.
 */
using System;
using System.Collections;
using com.solvetix.Objects;
using System.Windows.Forms;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	[Serializable()]
    public class PileElem : Entity, IComparer
	{
		public string NodeIFreeField;
		public string NodeJPile;
		public string NodeKAxialDir;
		public string MatName;
		public double PileDiamLateral;
		public double PileDiamAxial;
		public double TributaryLength;
		public double PuLateralLoad;
		public double YcLateralDeflect;
		public double TucAxialCompress;
		public double ZcLateralDeflect;
		public double TutAxial;
		public double GapParam;
		public double DampLateral;
		public double DampAxial;
		public bool IsTip = false;

		// Render control
		public bool ToPrint = true;

		// Gap type;
		public int GapType = 0;

		public string SeastarName = null;

		// CAPPO_H support.
		public int LsDLat1 = 0;
		public int LsDLat2 = 0;
		public int LsDAxial = 0;

		/// <summary>
		/// Sorts by SeastarName, with null first. The cast throws if either object is not a
		/// PileElem.
		/// </summary>
		public int Compare(object x, object y)
		{
			// Both arguments must be PileElem instances, or the cast throws an
			// InvalidCastException.
			string xs = ((PileElem)x).SeastarName;
			string ys = ((PileElem)y).SeastarName;
			if(xs == null) 
			{
				// A null name sorts before any non-null one; for example, a null SeastarName
				// against "P1" returns -1, and two nulls return 0.
				if(ys == null) return 0;
				else return -1;
			}
			if(ys == null) return 1;

			// string.CompareTo compares using the current culture, not ordinal order.
			return xs.CompareTo(ys);
		}

		public PileElem() : base() {}
		public PileElem(PileElem pe) : base(pe) 
		{
			// The base constructor receives pe either way, but the PileElem fields are copied only
			// when pe is not null.
			if(pe != null)
                SetPileElem(pe);
		}

		override public void Set(object o)
		{
			base.Set(o);
			// The base part is set even when o is not a PileElem; the pile fields then keep their
			// current values.
			if(o is PileElem)
                SetPileElem((PileElem)o);
		}

		/// <summary>
		/// Every field is a value or a string, so a field-by-field assignment leaves no shared
		/// state.
		/// </summary>
		public void SetPileElem(PileElem pe)
		{
			this.NodeIFreeField = pe.NodeIFreeField;
			this.NodeJPile = pe.NodeJPile;
			this.NodeKAxialDir = pe.NodeKAxialDir;
			this.MatName = pe.MatName;
			PileDiamLateral = pe.PileDiamLateral;
			PileDiamAxial = pe.PileDiamAxial;
			TributaryLength = pe.TributaryLength;
			PuLateralLoad = pe.PuLateralLoad;
			YcLateralDeflect = pe.YcLateralDeflect;
			TucAxialCompress = pe.TucAxialCompress;
			ZcLateralDeflect = pe.ZcLateralDeflect;
			this.TutAxial = pe.TutAxial;
			this.GapParam = pe.GapParam;
			this.DampLateral = pe.DampLateral;
			this.DampAxial = pe.DampAxial;
			this.IsTip = pe.IsTip;
			this.ToPrint = pe.ToPrint;
			this.GapType = pe.GapType;
			this.SeastarName = pe.SeastarName;
			this.LsDLat1 = pe.LsDLat1;
			this.LsDLat2 = pe.LsDLat2;
			this.LsDAxial = pe.LsDAxial;
		}

		/// <summary>
		/// Resets every field to zero, null or false, except ToPrint, which goes back to true.
		/// </summary>
		public void SetDefaults()
		{
			base.SetDefaults();
			NodeIFreeField = null;
			NodeJPile = null;
			NodeKAxialDir = null;
			MatName = null;
			this.PileDiamLateral = 0;
			this.PileDiamAxial = 0;
			this.TributaryLength = 0;
			this.PuLateralLoad = 0;
			this.YcLateralDeflect = 0;
			this.TucAxialCompress = 0;
			this.ZcLateralDeflect = 0;
			this.TutAxial = 0;
			this.GapParam = 0;
			this.DampLateral = 0;
			this.DampAxial = 0;
			this.IsTip = false;
			this.ToPrint = true;
			this.GapType = 0;
			this.SeastarName = null;
			this.LsDLat1 = 0;
			this.LsDLat2 = 0;
			this.LsDAxial = 0;
		}

		public bool EqualD(PileElem pe)
		{
            // EqualD relies on Equals plus Equal1 and does not compare Id directly, unlike Equal.
            if (!Equals(pe)) return false;
			if(!Equal1(pe)) return false;
			return true;
		}

		override public bool Equal(HasName n1)
		{
			if(!(n1 is PileElem)) return false;
			PileElem n = (PileElem)n1;
			// A different Id makes two elements unequal even when all other fields match.
			if(this.Id != n.Id) return false;

			if(!Equal1(n)) return false;
			return true;
		}

		private bool Equal1(PileElem pe)
		{
			// CapObject.EqualD is used for both the string and the double fields, so a single
			// helper decides how nulls and floating-point values compare.
			if(!CapObject.EqualD(this.Name, pe.Name)) return false;
			if(!CapObject.EqualD(this.NodeIFreeField, pe.NodeIFreeField)) return false;
			if(!CapObject.EqualD(this.NodeJPile, pe.NodeJPile)) return false;
			if(!CapObject.EqualD(this.NodeKAxialDir, pe.NodeKAxialDir)) return false;
			if(!CapObject.EqualD(this.MatName, pe.MatName)) return false;
			if(!CapObject.EqualD(PileDiamLateral, pe.PileDiamLateral) ||
				!CapObject.EqualD(PileDiamAxial, pe.PileDiamAxial) ||
				!CapObject.EqualD(TributaryLength, pe.TributaryLength) ||
				!CapObject.EqualD(PuLateralLoad, pe.PuLateralLoad) ||
				!CapObject.EqualD(YcLateralDeflect, pe.YcLateralDeflect) ||
				!CapObject.EqualD(TucAxialCompress, pe.TucAxialCompress) ||
				!CapObject.EqualD(ZcLateralDeflect, pe.ZcLateralDeflect) ||
				!CapObject.EqualD(this.TutAxial, pe.TutAxial)) 
				return false;
			// ToPrint is only a render setting, yet it still takes part in equality.
			if(!CapObject.EqualD(this.GapParam, pe.GapParam) ||
				!CapObject.EqualD(this.DampLateral, pe.DampLateral) ||
				!CapObject.EqualD(this.DampAxial, pe.DampAxial) ||
				this.IsTip != pe.IsTip ||
				this.ToPrint != pe.ToPrint ||
				this.GapType != pe.GapType ||
				!CapObject.EqualD(this.SeastarName, pe.SeastarName) ||
				this.LsDLat1 != pe.LsDLat1 ||
				this.LsDLat2 != pe.LsDLat2 ||
				this.LsDAxial != pe.LsDAxial)
				return false;
			return true;
		}


		public bool EqualForObjectsInTableOnly(HasName hn) 
		{
			if(!(hn is PileElem)) return false;
			PileElem n = (PileElem)hn;
			if(this.Id != n.Id) return false;

			// Equal checks the Id again, so this method gives the same result as calling Equal
			// directly.
			return this.Equal(n);
		}

		/// <summary>
		/// The order is axial, lateral 1, lateral 2, not the field order. SetDegradationLoadSteps
		/// reads back the same order.
		/// </summary>
		public Int3D GetDegradationLoadSteps()
		{
			return new Int3D(LsDAxial, LsDLat1, LsDLat2);
		}

		public void SetDegradationLoadSteps(Int3D updateLSs)
		{
			// Data must hold at least three entries, in the order of GetDegradationLoadSteps.
			this.LsDAxial = updateLSs.Data[0];
			// Data[1] and Data[2] are the two lateral steps, matching the order written by
			// GetDegradationLoadSteps.
			this.LsDLat1 = updateLSs.Data[1];
			this.LsDLat2 = updateLSs.Data[2];
		}
	}

}
