/*
 * Reads counted nodal load cases, each a header line (number, entry count, name) followed by node
 * lines with an optional force triple and moment triple. It returns one CsNodalForce list per case
 * and stores a map from case name to case index in CM0.NFLoadId.
 */
using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Input
{
	/// <summary>
	/// Summary description for ReadNodalForce.
	/// </summary>
	public class ReadNodalForce : ReadNodalLoad
	{
		public ReadNodalForce(ReadAsciiFile inpFile, WriteToTextFile outFile) : base(inpFile, outFile)
		{
		}

		public ArrayList Get(int totalNumber)
		{
			ArrayList loadList = new ArrayList();

			String[] sa;

			SortedList nodalLoadNameList    = new SortedList();

			for(int k = 0; k < totalNumber; ++k)
			{
				sa = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);

				int loadNumber    = StringUtil.ToInt(sa, 0);
				int totalQuantity = StringUtil.ToInt(sa, 1);

				string loadName   = StringUtil.ToString(sa, 2);
				ArrayList nodeForceList = new ArrayList();
            
				for(int i=0; i<totalQuantity; ++i)
				{
					sa = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
					// A blank line is skipped here but still uses up one of the totalQuantity
					// entries.
					int sum = sa==null? 0 : sa.Length;
					if(sum==0)
					{
						continue;
					}
					CsNodalForce nodalForce = new CsNodalForce();
					nodalForce.NodeName = sa[0];
					// With more than one field the force comes from fields 1 to 3, and with more
					// than four fields the moment is also read from field 4 on. A line holding
					// only a node name leaves both as CsNodalForce created them.
					if(sum>1)
					{
						nodalForce.Force  = CsUtil.ConvertToDouble3D(sa, 1);
					}
					if(sum>4)
					{
						nodalForce.Moment = CsUtil.ConvertToDouble3D(sa, 4);
					}

					nodeForceList.Add(nodalForce);
				}
				loadList.Add(nodeForceList);
				// Case names are keys, so a duplicate name makes SortedList.Add throw.
				nodalLoadNameList.Add(loadName, k);
			}
			CM0.NFLoadId    = nodalLoadNameList;
			return loadList;
		}
	}
}
