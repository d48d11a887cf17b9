/*
 * Bilinear material made of a bilinear property set and a riser property set. Both constructors
 * create the pair, which Equal and RemoveWeight then rely on.
 */
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	public class SsBiLinMat : SsBase
	{
		public SsBiLinMatProp Prop;
		public SsRiserMatProp RiserProp;

		/* --------------------------------
		 * constructors
		 * --------------------------------*/
		public  SsBiLinMat()
		{
			Prop = new SsBiLinMatProp();
			RiserProp = new SsRiserMatProp();
		}
		
		public  SsBiLinMat(GenericMaterial genMat)
		{
			Prop = new SsBiLinMatProp(genMat);
			RiserProp = new SsRiserMatProp(genMat);
		}
		
		/* --------------------------------
		 * public func
		 * --------------------------------*/
		public bool Equal(SsBiLinMat mat)
		{
			// mat must not be null, and both parts must match.
			return(this.Prop.Equal(mat.Prop) && this.RiserProp.Equal(mat.RiserProp));
		}
		public void RemoveWeight()
		{
			// Zeroes only the two weight-related values, so stiffness, yield and fluid data
			// remain.
			Prop.MassDensity = 0;
			RiserProp.WeightPerLength = 0;
		}
	}
}
