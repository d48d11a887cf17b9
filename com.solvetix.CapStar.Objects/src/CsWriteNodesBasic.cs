/*
 * Writes a node list to a binary file in one call that opens the file and closes it. WriteAndClose
 * writes a version number, the node count and the equation count. It then makes three separate
 * passes for all names, all ndkod arrays and all point coordinates, so each kind of data lies in
 * one contiguous block. SsWriteAndClose writes no version number, only the counts followed by
 * equation numbers.
 */
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Util;
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Objects
{
	public class CsWriteNodesBasic : WriteBinary
	{
		const int VersionNo = 0;

		public  CsWriteNodesBasic(string fileName): base(fileName)
		{
		}

		public bool WriteAndClose(int nOfEquations, ArrayList nodeList)
		{
			if (!Open())
				return false;

			this.Write(VersionNo);

			int nnodes = nodeList.Count;
			this.Write(nnodes);

			this.Write(nOfEquations);

			foreach (CsNode node in nodeList)
			{
				this.Write(node.Name);
			}

			foreach (CsNode node in nodeList)
			{
				this.Write(node.ndkod);
			}
			
			foreach (CsNode node in nodeList)
			{
				this.Write(node.PointT.ToArray());
			}

			// The file is closed only on this success path. An exception during writing leaves it
			// to the caller.
			Close();

			return true;
		
		}

		
		/// <summary>
		/// Each node's ndkod needs at least six entries. The first pass writes entries 0 to 2 of
		/// every node and the second pass writes entries 3 to 5. Every value is shifted by one, so
		/// 0 becomes 1 and -1 becomes 0.
		/// </summary>
		public bool SsWriteAndClose(int nOfEquations, ArrayList nodeList)
		{
			if (!Open())
				return false;


			int nnodes = nodeList.Count;
			this.Write(nnodes);

			this.Write(nOfEquations);

			// 1-based eqn no
			foreach (CsNode node in nodeList)
			{
				this.Write(node.ndkod[0]+1);
				this.Write(node.ndkod[1]+1);
				this.Write(node.ndkod[2]+1);
			}
			
			// 1-based eqn no
			foreach (CsNode node in nodeList)
			{
				this.Write(node.ndkod[3]+1);
				this.Write(node.ndkod[4]+1);
				this.Write(node.ndkod[5]+1);
			}

			Close();

			return true;
		
		}
	}
}
