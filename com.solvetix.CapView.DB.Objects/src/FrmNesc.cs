namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Base of the NESC dialogs: the NESC load data they plot and tabulate.
	/// </summary>
	public class FrmNesc : com.solvetix.UtilG.FrmCapBase
	{
		protected xNESC250BCD Nesc0;

		public FrmNesc() { }
		public FrmNesc(xNESC250BCD nesc)
		{
			Nesc0 = nesc;
		}
	}
}
