namespace com.solvetix.UtilG.Plots
{
	/// <summary>
	/// Chart options of FrmShowCapView2DPlots.
	/// </summary>
	public static class PlotUtil
	{
		/// <summary>
		/// How the units of the curves are shown; None adds nothing to the axis labels.
		/// </summary>
		public enum CurveUnits
		{
			None
		}
	}
}
