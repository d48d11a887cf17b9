/*
 * Records the peak IR for one end of a brace at a load step.
 */
namespace com.solvetix.SpecialFiles
{
	public class JointIr
	{
		public int LoadStep;
		public int BraceNumber = -1;
		public string BraceName;
		public char EndId = 'I';
		public float IrMax;
		public JointIr(JointIr jIr)
		{
			LoadStep = jIr.LoadStep;
			BraceName = jIr.BraceName;
			BraceNumber = jIr.BraceNumber;
			EndId = jIr.EndId;
			IrMax = jIr.IrMax;
		}
		public JointIr(int loadStep,string bName,int bNumber,char endId,float irMax)
		{
			LoadStep = loadStep;
			BraceName = bName;
			BraceNumber = bNumber;
			EndId = endId;
			IrMax = irMax;
		}
		/// <summary>
		/// Raises only IrMax to the larger of the two values; LoadStep and the brace and end fields
		/// stay unchanged, and null input is ignored.
		/// </summary>
		public void SetMaxIr( JointIr jIr )
		{
			if( jIr == null ) return;
			if( IrMax < jIr.IrMax ) IrMax = jIr.IrMax;
		}
	}
}
