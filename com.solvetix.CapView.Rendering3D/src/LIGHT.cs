namespace com.solvetix.CapView.Rendering3D
{
	/// <summary>
	/// Codes of ViewParameters.LightType: no light, a light of fixed direction (LightDirection),
	/// or, for any other code, a light along the view.
	/// </summary>
	public class LIGHT
	{
		public const int NONE = 0;
		public const int HEADLIGHT = 1;
	}
}
