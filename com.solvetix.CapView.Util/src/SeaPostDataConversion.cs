using com.solvetix.Objects;

namespace com.solvetix.CapView.Util
{
	/// <summary>
	/// The end forces and local axes of a beam read from its post record: the first twelve
	/// values are the forces at end I and end J in the local axes, the nine after them (when the
	/// record has them) the local axes 1, 2 and 3 of the deformed element, which are turned by
	/// the section angle given.
	/// </summary>
	public class SeaPostDataConversion
	{
		public Double12D MemForces;
		public RotationMatrix RotMat;

		public SeaPostDataConversion(SeaPostDataUnit unit, int elementId, int versionNumber, double sectionAngleInRad)
		{
			double[] d = unit.DWORK;
			if (d == null || d.Length < 12) return;
			double[] f = new double[12];
			System.Array.Copy(d, f, 12);
			MemForces = new Double12D(f);
			if (d.Length < 21) return;
			Double3D x = new Double3D(d[12], d[13], d[14]);
			Double3D y = new Double3D(d[15], d[16], d[17]);
			Double3D z = new Double3D(d[18], d[19], d[20]);
			if (x.EqualsZero() || y.EqualsZero() || z.EqualsZero()) return;
			RotMat = new RotationMatrix();
			RotMat.Set(x.Normalized(), y.Normalized(), z.Normalized());
			if (sectionAngleInRad != 0) RotMat.RotateXInRad(sectionAngleInRad);
		}
	}
}
