namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// Names of the SecAISC.SecType codes (the order of SecAISC.TypeLabels) that the AISC checks
	/// switch on.
	/// </summary>
	public class SecTypeNew
	{
		public enum States
		{
			PIPE_13 = 0,
			WIDE_FLANGE = 1,
			CUSTOM_13 = 2,
			ANGLE_13 = 3,
			BOX_13 = 4,
			C_CHANNEL_13 = 5,
			TEE_MAT = 6,
			RECTANGULAR_13 = 7,
			DOUBLE_PIPES = 8,
			CONE = 9,
			RING = 10,
			PlateGirderDH = 11,
			BoxPlateGirder = 12,
			PlateGirder = 13,
			DENTED_TUBE = 14,
			ODD_SHAPED_TUBE = 15,
			WIDE_FLANGE_PLATE_MADE_13 = 16,
			DOUBLE_ANGLE_13 = 17,
			EXTRUDED_13 = 18
		}
	}
}
