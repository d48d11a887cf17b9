using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// The spectral fatigue damage of the member ends summed over the load cases of the selected
	/// analysis group.
	/// </summary>
	public class FrmFatigueSpectral : FrmFatiguePlot
	{
		public FrmFatigueSpectral(Form parent, IRendering rendering) : base(parent, true, false, rendering)
		{
		}
	}
}
