/*
 * Holds one applied record: its record number, node name, direction, time at step zero and scale
 * factor, which defaults to 1.0.
 */
namespace com.solvetix.CapStar.Objects
{
	public class ApplyRecord
	{
		public ApplyRecord () {}

		public ApplyRecord (ApplyRecord ar)
		{ Set (ar); }

		/// <summary>
		/// Set copies five fields but not EquationNo, so a record built with the copy constructor
		/// starts with EquationNo 0.
		/// </summary>
		public void Set (ApplyRecord ar)
		{
			RecordNumber = ar.RecordNumber;
			NodeName = ar.NodeName;
			Direction = ar.Direction;
			RecordTimeAtStepZero = ar.RecordTimeAtStepZero;
			ScaleFactor = ar.ScaleFactor;
		}

		public int RecordNumber;
		public string NodeName;
		public int Direction;
		public double RecordTimeAtStepZero;
		public double ScaleFactor = 1.0;

		public int EquationNo;
	}
}
