/*
 * Skeleton element with group type -1 that satisfies IElement on top of CsElementTemplate without
 * adding anything to the model. Init registers a DOF index array of NODF() entries with CM0.sband
 * but fills none of its entries, so they keep the C# default of zero. Rint, Stat and Stif do
 * nothing, and Mdse and Rdyn only zero their outputs.
 */
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;
using com.solvetix.UtilG;
using com.solvetix.Objects;

#pragma warning disable CS0168





namespace com.solvetix.CapStar.Elements
{
    public class FeTemplate : CsElementTemplate, IElement
    {
		public const int ThisGroupType = -1;
        public const int ThisNDF = 12;
        public const int ThisDataSizeInBytes = 0;

		public FeTemplate(FeGroup group) : base(group) { }

		/// <summary>
		/// The cast throws InvalidCastException unless the argument is a CsElementTemplate.
		/// </summary>
		public FeTemplate(IElement P) : base((CsElementTemplate)P) { }


		public IElement DuplicateObject()
		{
			return new FeTemplate(this);
		}


		public void Init(int[] na, int iel)
		{
			KST = 1;
			IMEM = iel;
       		int ndof = NODF(); 
       		ndkodlm = new int[ndof];
			CM0.sband(na, ndkodlm, ndof);
		}


        public void Initialization(System.Collections.ArrayList nodes) { }


        /// <summary>
        /// Requests no events: the step factor stays 1.0 and the flag stays 0.
        /// </summary>
        public void Evnt(double[] q, ref double efac, ref int iev)
        {
            efac = 1.0;
            iev = 0;
        }



		public void Rint(double[] q, double[] VEL, double[] FE, double[] FD, double time, int IFLAG)
        {
        }
        public void Stat(double[] Q, double[] VEL, double[] ACC, double TIME)
        {
        }
		/// <summary>
		/// FK is not touched, so callers see whatever it held before.
		/// </summary>
		public void Stif(int ISTEP, double CDKO, double CDKT, double[] FK, int ISTFC)
        {
        }
        public void WMFNew(WriteBinary file) { }


        public void WMFss(SsWriteElementForces file) { }



        /// <summary>
        /// The header is printed once when kpr is nonzero and pHeader is true, and then pHeader is
        /// cleared. There is no KTHO check, and the element name is left as question marks.
        /// </summary>
        public void Outs(int kpr, double time, ref bool pHeader)
        {
            if (kpr == 0) return;
            if (pHeader) {
				CM0.OutFile.WriteLine("\n  *** Results for Group " + kpr.ToString() + " (??? Elements), time = " + time.ToString());
                pHeader = false;
            }
        }

        public void Mdse(double[] dvele)
        {
            int ndof = NODF();
            CsUtil.Zero(dvele, ndof);
        }

        /// <summary>
        /// Returns a zero damping force whatever VEL, ACC, C7 and C8 are.
        /// </summary>
        public void Rdyn(double[] VEL, double[] ACC, double[] FZ, double C7, double C8)
        {
            int ndof = NODF();
            CsUtil.Zero(FZ, ndof);
        }


		#region  // interface

		/// <summary>
		/// The interface calls forward to CsElementTemplate.
		/// </summary>
		string IElement.		GetName()				  { return base.GetName();}
		int IElement.			GetIMEM()				  { return base.GetIMEM();}
		void IElement.			WriteBasic(WriteBinary file) { base.WriteBasic(file);}
		int IElement.			GetKST()				  { return base.GetKST();}
		int[] IElement.			GetLM()					  { return base.GetLM();}
		int IElement.			GroupType()				  { return base.GroupType();}
		int IElement.			NODF()					  { return base.NODF();}
		void IElement.			SetAll(object o)		  { base.SetAll(o);}
		void IElement.			SetStatOnly(object o)	  { base.SetStatOnly(o);}
		void IElement.			Update(object o)		  { base.Update(o);}
		void IElement.			UpdateState(object o)	  { base.UpdateState(o);}
		void IElement.			UpdateStiffness(object o) { base.UpdateStiffness(o);}

		#endregion
	}
}
