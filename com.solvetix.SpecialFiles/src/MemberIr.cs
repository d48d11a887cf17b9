/*
 * Holds a member's pair of IR values at a load step, and merges another record by keeping the
 * larger of each value.
 */
using com.solvetix.Objects;

namespace com.solvetix.SpecialFiles
{
	public class MemberIr
	{
		public string MemberName;
		public int memberNumber = -1;
		public int LoadStep;
		public Float2D Ir;
		public MemberIr()
		{
			Ir = new Float2D();
		}
		public MemberIr(MemberIr mIr)
		{
			MemberName = mIr.MemberName;
			memberNumber = mIr.memberNumber;
			LoadStep = mIr.LoadStep;
			Ir = new Float2D(mIr.Ir);
		}
		public MemberIr(string memName,int imem,int loadStep,Float2D ir)
		{
			MemberName = memName;
			memberNumber = imem;
			LoadStep = loadStep;
			Ir = ir;
		}
		/// <summary>
		/// Each component is maximized on its own, so the result may combine First and Second from
		/// different records.
		/// </summary>
		public void SetMaxIr( MemberIr mIr )
		{
			if( mIr == null ) return;
			if( Ir.First < mIr.Ir.First ) Ir.First = mIr.Ir.First;
			if( Ir.Second < mIr.Ir.Second ) Ir.Second = mIr.Ir.Second;
		}
	}
}
