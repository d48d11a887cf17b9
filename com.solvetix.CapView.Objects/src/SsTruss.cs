using com.solvetix.Objects;


namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// SsTruss is equivalent of Tendon. 
	/// SsTruss is the root of all elements.
	/// </summary>
	public class SsTruss : SsBase
	{
		public int ObjectNumber;
		public string NodeI;
		public string NodeJ;
		public int MatNo;
		public int SecNo;
		public int NoCatenary;
		public int NoWavefDivs;
		public int Buoy;
		public double InitForce;
		public int SaveResults;
		public GenericMember genMember;

		public Double12D Moments;
		public Double12D Deformations;

		/// <summary>
		/// Stays 1 until ConvertFrom copies the member's setting.
		/// </summary>
		public int GeometricStiffness = 1;
		public const int GS_LINEAR = GenericMember.GS_LINEAR, GS_GEOMETRIC = GenericMember.GS_GEOMETRIC;

		#region constructors

		public SsTruss(){}
		/// <summary>
		/// genMember is stored before ConvertFrom so that derived conversions can use it. The
		/// default constructor leaves it null.
		/// </summary>
		public SsTruss(GenericMember generic)
		{
			genMember = generic;
			ConvertFrom(generic);
		}
		public virtual void ConvertFrom(GenericMember generic)
		{				
			ObjectNumber = generic.ObjectNumber;
			NodeI = generic.NodeI;
			NodeJ = generic.NodeJ;
			NoWavefDivs = 0;
			Buoy = generic.SeaStarBuoyancyType();
			InitForce = generic.InitialForce;
			SaveResults = generic.SaveTimeHistory;
			GeometricStiffness = generic.GeomStiffness;
		}
		 #endregion constructors

		#region func
		/// <summary>
		/// Any nonzero SaveResults maps to 1.
		/// </summary>
		public virtual int PrintResults()
		{ 		
			if(SaveResults == 0)
				return 0;
			return 1;
		}
		#endregion func
	}
}
