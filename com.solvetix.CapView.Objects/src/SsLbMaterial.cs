/*
 * Linear material made of elastic properties and riser properties. A static helper lets a section
 * of SecType 20 override Young's modulus, thermal coefficient and weight per length on any such
 * pair.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class SsLbMaterial : SsBase
	{
		public SsLinElasPro Prop;
		public SsRiserMatProp RiserProp;

		/* --------------------------------
		 *	constructors
		 * --------------------------------*/
		public SsLbMaterial()
		{
			Prop = new SsLinElasPro();
			RiserProp = new SsRiserMatProp();
		}
		
		public SsLbMaterial(GenericMaterial genMat)
		{
			Prop = new SsLinElasPro(genMat);
			RiserProp = new SsRiserMatProp(genMat);
			// Runs after both parts are built from genMat. The version in this class does nothing,
			// so it only matters when a subclass overrides it.
			ConvertFrom(genMat);
		}
		
		public void RemoveWeight()
		{
			Prop.MassDensity = 0;
			RiserProp.WeightPerLength = 0;
		}

		public bool Equal(SsLbMaterial mat)
		{
            return(Prop.Equal(mat.Prop) && RiserProp.Equal(mat.RiserProp));
		}

		public bool EqualD(SsLbMaterial mat)
		{
            // Same as Equal, but each part compares through its EqualD, which uses
            // ObjectUtil.EqualUnderDisplay rather than ==.
            return (Prop.EqualD(mat.Prop) && RiserProp.EqualD(mat.RiserProp));
		}

		public virtual void ConvertFrom(GenericMaterial genMat)
		{
		}

		public	void SetSpanProperties(SecAISC secAisc)
		{
			SetSpanProperties(secAisc, Prop, RiserProp);
		}

		public static void SetSpanProperties(SecAISC secAisc, SsLinElasPro prop, SsRiserMatProp riserProp)
		{
			if(secAisc.SecType == 20)
			{
				SecSpan span = (SecSpan)secAisc.GetExpandedSection();
				// Only positive span values replace the existing ones. A zero or negative value
				// leaves the material value as it was.
				if(span.YoungsModulus > 0)
					prop.YoungModulus = span.YoungsModulus;				
				if(span.ThermalCoeff > 0)
					prop.ThermalEC = span.ThermalCoeff;				
				if(span.WeightPerFt >0)					
					riserProp.WeightPerLength = span.WeightPerFt/span.GetAx();		
			}
			return;
		}
	}
}
