/*
 * Beam element data built on the truss element. Converting from a GenericMember adds the third
 * node, end-release flags for both ends and a zero eccentricity number. The fatigue variant of
 * result output builds on the truss's SaveResults.
 */
using com.solvetix.Objects;


namespace com.solvetix.CapView.Objects
{
	public class SsBeam : SsTruss
	{			
		public string NodeK;
		public char ef_i;
		public char ef_j;
		public int InitialForceNo;
		public double PrincipalAngleinRad;
		public int EccNo;
		public Bool6D Hingei = new Bool6D();
		public Bool6D Hingej = new Bool6D();
		
		
		#region EndRelease
		/// <summary>
		/// True as soon as either end has any released component in its Bool6D.
		/// </summary>
		public bool EndRelease 
		{
			get 
			{		
				if(!Hingei.IsAllFalse() || !Hingej.IsAllFalse())
					return true;

				 return false;
			}
		}
		#endregion EndRelease
		
		public SsBeam(){}
		public SsBeam(GenericMember generic) : base(generic){}

		/// <summary>
		/// Field initializers run before the base constructor. So when SsTruss(generic) calls this
		/// override, the hinge objects set here are not replaced afterwards by the initial empty
		/// Bool6D values.
		/// </summary>
		public override void ConvertFrom(GenericMember generic) 
		{
			base.ConvertFrom(generic);
			NodeK = generic.NodeK;
			EccNo = 0;
			Hingei = new Bool6D(generic.CanI.EndRelease);
			Hingej = new Bool6D(generic.CanJ.EndRelease);
		}

		/// <summary>
		/// Returns -1 when SaveResults is 2 or either end has a fatigue check. Otherwise returns
		/// SaveResults. Needs genMember to be set.
		/// </summary>
		public virtual int PrintResultsForFatigue()
		{ 		
			if(SaveResults == 2)
				return -1;
			if(genMember.CanI.FatigueCheck!=0 || genMember.CanJ.FatigueCheck!=0)
				return -1;
			return SaveResults;
		}

	}
}
