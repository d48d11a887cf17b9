/*
 * Reads one line per element of a plate group into FePlate objects. Each line gives the name,
 * thickness, KTHO, Young's modulus, Poisson's ratio and WDen, then a node count at field 8 and
 * that many node names from field 9 onward. A status dialog advances once per element line.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Objects;

namespace com.solvetix.CapStar.Input
{
	/// <summary>
	/// Summary description for ReadPlate.
	/// </summary>
	public class ReadPlate : ReadElement
	{
		public ReadPlate(com.solvetix.CapStar.Elements.FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile) : base(group, inpFile, outFile)
		{
		}

		public ArrayList Get (ArrayList nodes)
		{
			ArrayList list = new ArrayList ();

			String[] sa = null;
            int nopd = 0;

			FrmStatusReport elementDialog = new FrmStatusReport ( "Reading Plate Element Data ...", Group.nels);

			for (int i = 0; i < Group.nels; i++)
			{
				sa = InpFile.GetNextLineDataInArrayByhWritingCommentLines (OutFile);
				elementDialog.Next ();

				com.solvetix.CapStar.Elements.FePlate element = new com.solvetix.CapStar.Elements.FePlate (Group);

				element.Name     = sa[0];
				element.THICK = StringUtil.ToDouble  (sa, 1);
				element.KTHO  = StringUtil.ToInt     (sa, 2);
				element.YoungsModulus   = StringUtil.ToDouble  (sa, 3);
				element.PoissonRatio   = StringUtil.ToDouble  (sa, 4);
				element.WDen  = StringUtil.ToDouble  (sa, 5);
				StringUtil.ToDouble  (sa, 6);
				StringUtil.ToDouble  (sa, 7);
				// The node array is sized by the count field, so "P1 0.2 0 3e7 0.3 0.15 0 0 4 N1
				// N2 N3 N4" gives NODEQ {N1, N2, N3, N4}. The line must hold at least nine fields
				// plus the count.
				element.NODEQ = new String [StringUtil.ToInt (sa, 8)];
                nopd = StringUtil.ToInt (sa, 8);
                
				for (int kk = 0; kk < nopd; ++kk)
				{
					element.NODEQ [kk] = sa [9 + kk];
				}


				list.Add(element);
			}

			elementDialog.Exit ();

			return list;
		}
		
	}
}
