/*
 * Base element record holding a name, IMEM, location array, KST and a CsGroup; GroupType and NODF
 * read through Group, so they need it non-null.
 */
using com.solvetix.UtilG;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects
{
	public class CsObject
	{
		public string	Name;
		public int		IMEM;
		public int[]	ndkodlm;
		public int      KST;
		public CsGroup	Group;

		public CsObject(CsGroup g)
		{
			this.Group	= g;
		}

		public CsObject (CsObject o)
		{
			this.Set(o);
		}

		/// <summary>
		/// Copies only Name, IMEM and the Group reference, so both objects share one group; ndkodlm
		/// and KST are left to the subclass copy methods.
		/// </summary>
		public void Set (CsObject o)
		{
			this.Name				= o.Name;			
			this.IMEM				= o.IMEM;			
			this.Group				= o.Group;
		}

		public int GetIMEM()
		{
			return IMEM;
		}

		public int GroupType()
		{
			return this.Group.GroupType;
		}

		public int NODF()
		{
			return Group.ndof;
		}

		public int GetKST()
		{
			return KST;
		}

		public string GetName()
		{
			return Name;
		}

		public void WriteBasic(WriteBinary file)
		{
			file.Write(this.IMEM);
			file.Write(this.Name);
		}

		public int[] GetLM()
		{
			return this.ndkodlm;
		}
	}
}
