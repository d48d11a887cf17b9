/*
 * Holds what a group of elements shares: a type code, degrees of freedom, a size in bytes and an
 * element list, plus nels, dko, dkt and SaveResult, which the four-argument Set assigns together.
 */
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
	public class CsGroup
	{
		public int GroupType		= 1;
		public int DataSizeInBytes;

		public ArrayList ElementList = new ArrayList();
		public int mfst;
		public int ndof;
		public double dko;
		public double dkt;
		public int SaveResult;		
		public int nels;
	
		public CsGroup (int gt, int ndf, int ds)
		{
			this.GroupType		= gt;
			this.ndof           = ndf;
			this.DataSizeInBytes= ds;
		}

		public CsGroup(CsGroup g)
		{
			this.Set(g);
		}

		/// <summary>
		/// Copies every scalar field from g but leaves ElementList alone, so a group made by the
		/// copy constructor starts with its own empty list.
		/// </summary>
		public void Set(CsGroup g)
		{
			this.GroupType		    = g.GroupType;
			this.DataSizeInBytes	= g.DataSizeInBytes;
			this.mfst               = g.mfst;
			this.ndof			    = g.ndof;
			this.dko			    = g.dko;
			this.dkt			    = g.dkt;
			this.SaveResult		    = g.SaveResult;
			this.nels			    = g.nels;}

		public void Set(int nels0, double dko0, double dkt0, int saveResult0)
		{
			this.nels     = nels0;
            this.dko      = dko0;
            this.dkt      = dkt0;
			this.SaveResult = saveResult0;
		}
	}
}
