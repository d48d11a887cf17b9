using System.Drawing;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// A chart drawn into a bitmap. Image draws it on first use when Draw was not called.
	/// </summary>
	public abstract class Plot
	{
		protected Image image;

		public Image Image
		{
			get
			{
				if (image == null) Draw();
				return image;
			}
		}

		public abstract void Draw();

		/// <summary>
		/// How the model view colours its members (DbScreen.PlotMode): as built, by maximum
		/// interaction ratio, or by axial force (compression/tension).
		/// </summary>
		public static class PlotModes
		{
			public const int Initial = 0;
			public const int MaxIR = 2;
			public const int AxialForce = 4;
		}
	}
}
