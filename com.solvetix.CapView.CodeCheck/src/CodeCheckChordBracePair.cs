/*
 * Converts the end bending moments of a chord and a brace meeting at a joint into in-plane and
 * out-of-plane moments relative to the plane the two members span. The constructor builds each
 * member's axis matrix and the two plane matrices once. Each Get method rotates a local (0, m22,
 * m33) vector into the plane frame, taking Z as in-plane and Y as out-of-plane.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	public class CodeCheckChordBracePair
	{
		CodeCheckBrace Chord;
		CodeCheckBrace Brace;
		
		
		
		RotationMatrix ChordAxes;
		RotationMatrix BraceAxes;

		RotationMatrix ChordPlaneAxes;
		RotationMatrix BracePlaneAxes;

		public CodeCheckChordBracePair(CodeCheckBrace chord, CodeCheckBrace brace)
		{
			Chord= chord;
			Brace= brace;

			if (chord.IEndToJoint)
			{
				ChordAxes= new RotationMatrix(chord.DirAwayJoint, chord.DirK);
			}
			else
			{
				ChordAxes= new RotationMatrix(chord.DirAwayJoint*-1, chord.DirK);
			}

			if (brace.IEndToJoint)
			{
				BraceAxes= new RotationMatrix(brace.DirAwayJoint, brace.DirK);
			}
			else
			{
				BraceAxes= new RotationMatrix(brace.DirAwayJoint*-1, brace.DirK);
			}

			ChordPlaneAxes= new RotationMatrix(chord.DirAwayJoint, brace.DirAwayJoint);
			BracePlaneAxes= new RotationMatrix(brace.DirAwayJoint, chord.DirAwayJoint);
		}


		public Double2D GetPlaneMomentsInBrace(double m22Brace, double m33Brace)
		{
			Double3D brV3= BraceAxes.MultipliedBy(new Double3D(0, m22Brace,  m33Brace));
			Double3D cjV3= BracePlaneAxes.GetToMultiplyV3ByThis(brV3);
			double m_IPBrace=  cjV3.Z;
			double m_OPBrace= cjV3.Y;
			return new Double2D(m_IPBrace, m_OPBrace);
		}
		public Double2D GetPlaneMomentsInChord(double m22Chord, double m33Chord)
		{
			Double3D chV3= ChordAxes.MultipliedBy(new Double3D(0, m22Chord,  m33Chord));
			Double3D cjV3= ChordPlaneAxes.GetToMultiplyV3ByThis(chV3);
			double m_IPChordB = -cjV3.Z;  //just to make sure this is consistent with 3D model
			double m_OPChordB = -cjV3.Y;  //just to make sure this is consistent with 3D model
			return new Double2D(m_IPChordB, m_OPChordB);
		}

		

		public Double2D GetPlaneMomentsInOtherChord(double m22OChord, double m33OChord)
		{
			Double2D dblVal2D= GetPlaneMomentsInChord(m22OChord, m33OChord);
			// The other chord keeps the first chord's in-plane sign but has its out-of-plane sign
			// flipped.
			dblVal2D.Y= -dblVal2D.Y;
			return dblVal2D;
		}

	}
}
