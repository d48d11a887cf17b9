namespace com.solvetix.CapView.Rendering3D
{
	/// <summary>
	/// Codes of ViewParameters.LightType: no light, a headlight along the view, or, for any other
	/// code, a light of fixed direction (LightDirection).
	/// </summary>
	public class LIGHT
	{
		public const int NONE = 0;
		public const int HEADLIGHT = 1;
	}
}
