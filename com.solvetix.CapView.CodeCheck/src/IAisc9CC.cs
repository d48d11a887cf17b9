using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.CodeCheck
{
	public interface IAisc9CC : IAiscCC
	{
		#region Flexures AISC 9 F2

		/// <summary>
		/// Sets the allowable bending stress for AISC 9 from the axial stress and the M1/M2 ratio.
		/// </summary>
		void SetFb(double axialStress, Aisc9Allowables allowables, AiscMemberCCData memCC, double m1Om2);

		#endregion

		#region FV for web in Shear  AISC 9 G3

		/// <summary>
		/// F4.1 Allowable Shear stress(F_v)
		/// </summary>
		/// <param name="allowables"></param>
		/// <return>Fv is field in the class</return>
		bool SetFvF4G3(Aisc9Allowables allowables);

		#endregion

		double GetB5d1btf();

		double GetB5d1htw();

		/// <summary>
		/// The result depends on Fy in ksi.
		/// </summary>
		bool IsPlateGirder(double fyksi);
	}
}
