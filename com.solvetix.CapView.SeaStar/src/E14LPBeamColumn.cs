using System.IO;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E14LPBeamColumn.
	/// </summary>
	public class E14LPBeamColumn: BeamColumnElement, IWrite
	{
		private DfEditMacro editMacro;

		public E14LPBeamColumn()
		{
		}

		public E14LPBeamColumn(GenericMember generic, DfEditMacro em, Double12D moments):
			base(generic)
		{
			this.Moments = moments;
			this.editMacro = em;
		}

		/// <summary>
		/// After the shared first card, exactly six values make up the last card. The angle is the
		/// member's own angle plus the material's principal angle, both in radians.
		/// </summary>
		public int Write(StreamWriter outFile, int grpElemType)
		{
			int	errorCount = base.WriteFirstCard(outFile, editMacro);

			// From this point on, the element has to write a total of 6 data in the last line. 

			outFile.Write(To10Chars(0.1));										// Temperature
			outFile.Write(To10Chars(0d));					// GAMMA_IJ
			outFile.Write(To10Chars(0d));					// GAMMA_JI
			outFile.Write(To10Chars(0d));					// DELTA_I
			outFile.Write(To10Chars(0d));					// DELTA_J

			double angle = genMember.AngleInRadMSR()+PrincipalAngleinRad;
			outFile.WriteLine(To10Chars(angle));							// Angle

			return errorCount;
		}
	}
}
