/*
 * Reads element groups of quadrilaterals, 8-node hexahedral solids and 4-node tetrahedral solids
 * from the input file. Each Get reads one row per element for Group.nels elements and copies name
 * and material columns into a new element. It then copies a count-driven run of node names from
 * the trailing columns. ReadSolid3D adds nothing to ReadElement and serves as the shared base for
 * the two solid readers.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Input
{
	public class ReadQuad:ReadElement
	{
		public ReadQuad(FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile) : base(group, inpFile, outFile)
		{
		}
		public ArrayList Get(ArrayList nodes) 
		{
			ArrayList elmList = new ArrayList();

			string[] row=null;
			int nConnodes=0;
			FrmStatusReport frm=new FrmStatusReport("Reading Quadrilateral Element Data ...",Group.nels);
			int nodeCount1em=0;

			for (int numofele=0;numofele<Group.nels;numofele++) 
			{
				row=InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
				
				frm.Next();

				FeQuad elm=new FeQuad(Group);

				elm.Name=row[0];
				elm.THICK=StringUtil.ToDouble(row,1);
				elm.KTHO=StringUtil.ToInt(row,2);
				elm.YoungsModulus=StringUtil.ToDouble(row,3);
				elm.PoissonRatio=StringUtil.ToDouble(row,4);
				elm.ErrTol=StringUtil.ToDouble(row,5);
				elm.AngleTol=StringUtil.ToDouble(row,6);
				// Column 7 gives the node count, and node names follow from column 8; a count of 4
				// reads columns 8–11, so the row needs at least 8+count columns.
				nConnodes=StringUtil.ToInt(row,7);

				elm.NODEQ=new string[nConnodes];
				for (int i=0;i<nConnodes;i++)
				{
					elm.NODEQ[i]=row[8+i];
				}

				elmList.Add(elm);

				// The first element sets the reference count, and any later element with a
				// different count throws. For example, 4 nodes and then 8 nodes compare 8 against
				// 16. The mismatching element is already in the list when the exception is thrown.
				int nodeCount=nConnodes*2;
				if (numofele==0)
				{
					nodeCount1em=nodeCount;
				}
				else
				{
					if (nodeCount1em!=nodeCount)
						throw new Exception("For the same quadrilateral group, the number of nodes used in the element shall be the same.");
				}
			}

			frm.Exit();
			return elmList;
		}
	}
	public class ReadSolid3D:ReadElement
	{
		public ReadSolid3D(FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile) : base(group, inpFile, outFile)
		{
		}
	}

	public class ReadSolid3DHex8:ReadSolid3D
	{
		public ReadSolid3DHex8(FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile) : base(group, inpFile, outFile)
		{
		}

		public ArrayList Get(ArrayList nodes) 
		{
			ArrayList elmList = new ArrayList();

			string[] row=null;
			// This starting value of 8 is replaced by column 6, so the count in each row decides
			// how many node names are read.
			int nConnodes=8;
			FrmStatusReport frm=new FrmStatusReport("Reading 8-Node Hexahedral 3D Solid Element Data ...",Group.nels);

			for (int numofele=0;numofele<Group.nels;numofele++) 
			{
				row=InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
				
				frm.Next();

				FeSolid3DHex8 elm=new FeSolid3DHex8(Group);

				elm.Name=row[0];
				elm.KTHO=StringUtil.ToInt(row,1);
				elm.YModul=StringUtil.ToDouble(row,2);
				elm.PRatio=StringUtil.ToDouble(row,3);
				elm.WDEN=StringUtil.ToDouble(row,4);
				elm.NGPs=StringUtil.ToInt(row,5);
				// Node names start at column 7, so a row with count n needs at least 7+n columns.
				nConnodes=StringUtil.ToInt(row,6);

				elm.NODEQ=new string[nConnodes];
				for (int i=0;i<nConnodes;i++)
				{
					elm.NODEQ[i]=row[7+i];
				}
				elmList.Add(elm);

			}
			frm.Exit();
			return elmList;
		}
	}
	public class ReadSolid3dTet4:ReadSolid3D
	{
		public ReadSolid3dTet4(FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile) : base(group, inpFile, outFile)
		{
		}

		public ArrayList Get(ArrayList nodes)
		{
			ArrayList elmList = new ArrayList();

			string[] row=null;
			// As with the hexahedral reader, the value 4 is overwritten by column 6 of each row.
			int nConnodes=4;
			FrmStatusReport frm=new FrmStatusReport("Reading 4-Node Tetrahedral 3D Solid Element Data ...",Group.nels);

			for (int numofele=0;numofele<Group.nels;numofele++) 
			{
				row=InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
				
				frm.Next();

				FeSolid3dTetra4 elm=new FeSolid3dTetra4(Group);

				elm.Name=row[0];
				elm.KTHO=StringUtil.ToInt(row,1);
				elm.YModul=StringUtil.ToDouble(row,2);
				elm.PRatio=StringUtil.ToDouble(row,3);
				elm.WDEN=StringUtil.ToDouble(row,4);
				elm.NGPs=StringUtil.ToInt(row,5);
				// Column 6 sets how many node names are read from column 7 onward for this
				// tetrahedral element.
				nConnodes=StringUtil.ToInt(row,6);

				elm.NODEQ=new string[nConnodes];
				for (int i=0;i<nConnodes;i++)
				{
					elm.NODEQ[i]=row[7+i];
				}
				elmList.Add(elm);

			}
			frm.Exit();
			return elmList;
		}

	}


}
