/*
 * Holds hinge material values: two yield levels, three stiffnesses and a tolerance. They are built
 * either from an area and a generic material or from given ratios. Write puts the six values on
 * one line. GetIndexFrom gives equal sets one shared position in a list, counted from 1.
 */
using System.Collections;

using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E18d3d1HingeMatType1.
	/// </summary>
	public class E18d3d1HingeMatType1: SsBase 
	{
		public double FY1, FY2, E1, E2, E3, STOL; 

		public E18d3d1HingeMatType1()
		{

		}

		/// <summary>
		/// For example, area 2 and yield 50 give FY1 100, and ARatio.X 0.5 then gives FY2 50; E2
		/// and E3 scale E1 by ARigidity X and Y, and STOL is E3 / 100.
		/// </summary>
		public E18d3d1HingeMatType1(double area, GenericMaterial genMat)
		{
			FY1 = area*genMat.YieldStress;
			FY2 = genMat.Bc.ARatio.X*FY1;

			E1 = genMat.YoungsModulus*area;
			E2 = E1*genMat.Bc.ARigidity.X;
			E3 = E1*genMat.Bc.ARigidity.Y;
			STOL = E3/100.00;			
		}

		/// <summary>
		/// E2 and E3 are EIh times their ratios, so EIh 1000 with an e3 ratio of 0.01 gives E3 10
		/// and STOL 0.1.
		/// </summary>
		public E18d3d1HingeMatType1(double fyEor, double fy2OvrFy1, double EIh,double e2OvrEIh, double e3OvrEIh)
		{
			FY1 = fyEor;
			FY2 = fyEor*fy2OvrFy1;
			E1 = EIh*10;	//Arbitrary because future error check will cause investigation and work
			E2 = EIh*e2OvrEIh;	
			E3 = EIh*e3OvrEIh;	
			STOL = E3/100.00 ;		
		}

		public void Write(System.IO.StreamWriter outFile)
		{
			outFile.Write(SsBase.To10Chars(FY1));
			outFile.Write(SsBase.To10Chars(FY2));
			outFile.Write(SsBase.To10Chars(E1));
			outFile.Write(SsBase.To10Chars(E2));
			outFile.Write(SsBase.To10Chars(E3));
			outFile.WriteLine(SsBase.To10Chars(STOL));
		}

		public bool EqualD(E18d3d1HingeMatType1 to)
		{

			// Fields are compared in order with EqualUnderDisplay, and the first mismatch ends the
			// check.
			if (!ObjectUtil.EqualUnderDisplay(FY1, to.FY1))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(FY2, to.FY2))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(E1, to.E1))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(E2, to.E2))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(E3, to.E3))
				return false;
			if (!ObjectUtil.EqualUnderDisplay(STOL, to.STOL))
				return false;

			return true;
		}

		/// <summary>
		/// Returns the position, counted from 1, of the first equal entry; otherwise appends this
		/// object and returns the new count, which is its position.
		/// </summary>
		public int GetIndexFrom(ArrayList e18d3d1HingeMatType1s)
		{
			for (int i = 0; i< e18d3d1HingeMatType1s.Count; i++)
			{
				if (this.EqualD((E18d3d1HingeMatType1)e18d3d1HingeMatType1s[i]))
					return i+1;
			}
			e18d3d1HingeMatType1s.Add(this);
			return e18d3d1HingeMatType1s.Count;
		}
	}
}
