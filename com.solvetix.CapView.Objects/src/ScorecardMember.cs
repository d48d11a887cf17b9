/*
 * Holds display settings for one member: a notation, line color and weight indices, and a dot
 * display code and release index for each end. Set copies all of them, IsAllDefault checks them
 * against the zero defaults, and EqualUnderDisplay compares only the end and notation settings.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class ScorecardMember : HasName
	{
		public string Notation = null;	//title, line coloring, breakpoint
		public int LineColorIndex = 0;
		public int LineWeightIndex = 0;
		public int EndIDotDisplayCode = 0; // code: 0=no dot, 1=pin, 2=hinge, 3=spring,
		public int EndJDotDisplayCode = 0; // to support the Index: EndIDotDisplayCode=2 and index=0

		public int EndIDotIndex = 0;	// index for release values, 0 for fixed
		public int EndJDotIndex = 0;	// index for release values, 0 for fixed

		public ScorecardMember()
		{
        }

		public ScorecardMember(string name)
			: base(name)
		{
        }

		public ScorecardMember(ScorecardMember sm){
			Set(sm);
		}

		/// <summary>
		/// Copies Name too; a null sm throws NullReferenceException, also when called through the
		/// copy constructor.
		/// </summary>
		public void Set(ScorecardMember sm) 
		{	
			Name = sm.Name;
			Notation = sm.Notation;
			LineColorIndex = sm.LineColorIndex;
			LineWeightIndex = sm.LineWeightIndex;
			EndIDotDisplayCode = sm.EndIDotDisplayCode;
			EndJDotDisplayCode = sm.EndJDotDisplayCode;
			EndIDotIndex = sm.EndIDotIndex;
			EndJDotIndex = sm.EndJDotIndex;
		}

		/// <summary>
		/// Name is ignored, and a null or an empty Notation both count as default.
		/// </summary>
		public bool IsAllDefault(){
			return (
			LineColorIndex == 0 && 
			LineWeightIndex == 0 && 
			EndIDotDisplayCode == 0 && 
			EndJDotDisplayCode == 0 && 
			EndIDotIndex == 0 && 
			EndJDotIndex == 0 && 
			(Notation == null || Notation == ""));
		}

		/// <summary>
		/// Members that differ only in Name, line color or line weight count as equal.
		/// </summary>
		public bool EqualUnderDisplay(ScorecardMember sm){
			if ((object)sm == null) {
				return false;
			}
			if (EndIDotDisplayCode != sm.EndIDotDisplayCode){
				return false;
			}
			if (EndJDotDisplayCode != sm.EndJDotDisplayCode){
				return false;
			}
			if (EndIDotIndex != sm.EndIDotIndex || EndJDotIndex != sm.EndJDotIndex){
				return false;
			}
			if (EndIDotIndex != sm.EndIDotIndex || EndJDotIndex != sm.EndJDotIndex){
				return false;
			}
			if (!ObjectUtil.Equal(Notation, sm.Notation)){
				return false;
			}
			return true;			
		}
	}
}
