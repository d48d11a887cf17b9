/*
 * Holds one named component of an irregular sea (period, height and phase angle in degrees), plus
 * static helpers over ArrayLists of such components. Every copy goes through
 * SetIrregWaveComponent, reached from the copy constructor and Set. New builds a list of fresh
 * copies and can give each copy a new family name. Compare and EqualD check field by field with
 * CapObject.EqualD. GetMaxAndMinPeriods reads a whole list, and ScaleWaveHeights changes its
 * elements in place.
 */
using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class IrregWaveComponent : HasName, ISet
	{
		public double Period;
		public double Height;
		public double PhaseAngleInDeg;
		public static string[] Headers = new string[]{"Period(sec)", "Height", "Phase Angle(deg)"};

		public IrregWaveComponent()
		{
		}

		public IrregWaveComponent(IrregWaveComponent iwc)
		{
			// A null source leaves the defaults: zero numbers and a null Name.
			if(iwc != null) SetIrregWaveComponent(iwc);
		}

		/// <summary>
		/// There is no null check here, so a null argument throws NullReferenceException.
		/// </summary>
		public void SetIrregWaveComponent(IrregWaveComponent iwc)
		{
			Name = iwc.Name;
			Period = iwc.Period;
			Height = iwc.Height;
			PhaseAngleInDeg = iwc.PhaseAngleInDeg;
		}
		public virtual void Set(Object o)
		{
			// Objects of any other type are ignored without error.
			if(o is IrregWaveComponent)SetIrregWaveComponent((IrregWaveComponent)o);
		}
		public virtual void SetDefaults()
		{
			Name = null;
			Period = 0.0;
			Height = 0.0;
			PhaseAngleInDeg = 0.0; 
		}
		public virtual bool EqualD(IrregWaveComponent s)
		{
			if(!CapObject.EqualD(Name, s.Name)) return false;
			if(!CapObject.EqualD(Period, s.Period)) return false;
			if(!CapObject.EqualD(Height, s.Height)) return false;
			if(!CapObject.EqualD(PhaseAngleInDeg, s.PhaseAngleInDeg)) return false;
			return true;
		}

		public virtual bool EqualForObjectsInTableOnly(HasName hn)
		{
			// The cast throws InvalidCastException when hn is not an IrregWaveComponent.
			return EqualD((IrregWaveComponent)hn);
		}

		public double GetPhaseAngleInRad()
		{
			// Example: 90 degrees gives 90 * π / 180 ≈ 1.5708 rad.
			return PhaseAngleInDeg * Math.PI/180.0;
		}

		/// <summary>
		/// Returns 1 if list1 is longer and 2 if it is shorter, before any element is compared.
		/// Otherwise it returns -1 at the first unequal pair at the same index, or 0 if every pair
		/// matches.
		/// </summary>
		public static int Compare(ArrayList list1, ArrayList list2)
		{
			if(list1.Count > list2.Count) return 1;
			if(list1.Count < list2.Count) return 2;
			for(int i=0; i<list1.Count; i++)
			{
				if(!((IrregWaveComponent)list1[i]).EqualD((IrregWaveComponent)list2[i])) return -1;
			}
			return 0;
		}
		public static ArrayList New(ArrayList waveComps)
		{
			return New(waveComps, null);
		}

		public static ArrayList New(ArrayList waveComps, string newFamilyName)
		{     
			ArrayList newWaveComps = new ArrayList();
			foreach (IrregWaveComponent  iwc in waveComps)
			{
				IrregWaveComponent iwNew = new IrregWaveComponent(iwc); 
				// With a null name, each copy keeps the Name it copied from the source.
				if(newFamilyName != null) 
					iwNew.ReplaceFamilyName1(newFamilyName);
				newWaveComps.Add(iwNew);
			}
			return newWaveComps;
		}

		/// <summary>
		/// Returns (max, min). A null or empty list gives (0, 10000000), where min exceeds max.
		/// Example: periods 5 and 12 give (12, 5).
		/// </summary>
		public static Double2D GetMaxAndMinPeriods(ArrayList waveComps)
		{ 
			double maxPeriod = 0;
			double minPeriod = 10000000;
			if(waveComps == null) return new Double2D(maxPeriod, minPeriod);
			for(int i=0; i < waveComps.Count; i++)
			{
				IrregWaveComponent iwc = (IrregWaveComponent)waveComps[i];
				if(iwc.Period > maxPeriod) maxPeriod =  iwc.Period;
				if(iwc.Period < minPeriod) minPeriod =  iwc.Period;
			}
			return new Double2D(maxPeriod, minPeriod);
		}

		public static void ScaleWaveHeights(ArrayList waveComponents, double scaleFactor)
		{
			foreach(IrregWaveComponent iwc in  waveComponents)
			{
				// This changes the listed objects themselves. For example, factor 2 turns height 3
				// into 6.
				iwc.Height *= scaleFactor;
			}
		
		}
	}
}
