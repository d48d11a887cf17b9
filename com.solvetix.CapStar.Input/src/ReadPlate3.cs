/*
 * Reads each element line of a plate group into FePlate3 objects. Each line gives the name,
 * thickness, KTHO, YModul, PRatio and WDen, then the four factors SherSF, BendSF, StrtSF and
 * TwstSF, a node count at field 10 and the node names after it.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Input
{
	/// <summary>
	/// Summary description for ReadPlate3.
	/// </summary>
	public class ReadPlate3 : ReadElement
	{
		public ReadPlate3(com.solvetix.CapStar.Elements.FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile) : base(group, inpFile, outFile)
		{
		}

		public ArrayList Get (ArrayList nodes)
		{
			ArrayList list = new ArrayList ();

			String[] sa = null;

			FrmStatusReport elementDialog = new FrmStatusReport ( "Reading Plate Element Data ...", Group.nels);

			for (int i = 0; i < Group.nels; i++)
			{
				sa = InpFile.GetNextLineDataInArrayByhWritingCommentLines (OutFile);
				// The status dialog advances once per element line and is closed after the loop.
				elementDialog.Next ();

				com.solvetix.CapStar.Elements.FePlate3 element = new com.solvetix.CapStar.Elements.FePlate3 (Group);

				element.Name =            sa[0];
				element.THICK = StringUtil.ToDouble  (sa, 1);
				element.KTHO =  StringUtil.ToInt     (sa, 2);
				element.YModul =   StringUtil.ToDouble  (sa, 3);
				element.PRatio =   StringUtil.ToDouble  (sa, 4);
				element.WDen =  StringUtil.ToDouble  (sa, 5);
				element.SherSF = StringUtil.ToDouble  (sa, 6);
				element.BendSF = StringUtil.ToDouble  (sa, 7);
				element.StrtSF= StringUtil.ToDouble  (sa, 8);
				element.TwstSF = StringUtil.ToDouble  (sa, 9);
				// NODES at field 10 sets how many node names are taken from field 11 onward; with
				// NODES 3, fields 11, 12 and 13 fill NODEQ[0] to NODEQ[2].
				element.NODES = StringUtil.ToInt     (sa, 10);
			
				for (int nln = 0; nln < element.NODES; ++nln)
				{
					element.NODEQ [nln] = sa [11 + nln];
				}


				list.Add(element);
			}

			elementDialog.Exit ();

			return list;
		}
		
	}
}
