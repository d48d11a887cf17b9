/*
 * Reads totalNumber node lines into CsNode objects and prints them as a fixed-width node table.
 * Each line gives a name, coordinates, a fixity code, translational and rotational masses and an
 * optional master node, and the later fields are read only when the line has enough of them. The
 * fixity code becomes the node's ndkod codes, and a slaved node must not have any fixed degree of
 * freedom. A map from node name to index is stored in CM0.NodeId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.solvetix.CapStar.Objects;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Input
{
	/// <summary>
	/// Summary description for ReadNodes.
	/// </summary>
	public class ReadNodes : ReadCapStarInput
	{
		public ReadNodes(ReadAsciiFile inpFile, WriteToTextFile outFile) : base(inpFile, outFile)
		{
		}

		public ArrayList Get(int totalNumber)
		{
			OutFile.WriteLine("\n*********");
			OutFile.WriteLine("NODE DATA");
			OutFile.WriteLine("*********\n");

			ArrayList nodeList = new ArrayList();

			OutFile.WriteLine("Node       "+
				"--------------- COORDINATES -------------"+
				" FIXITY ----------- TRANSLATIONAL MASS ----------"+
				" ------------ ROTATIOONAL MASS -----------"+
				" Master");
			OutFile.WriteLine("Name"+
				"             X             Y             Z       XYZXYZ"+
				"       X             Y             Z"+
				"             X             Y             Z        Node");

			SortedList nodeIds    = new SortedList();
			String[] sa;

			for(int i = 0; i < totalNumber; ++i)
			{
				sa = InpFile.GetNextLineDataInArray();
				// A blank line is skipped but still uses up one of the totalNumber lines.
				int sum = sa==null? 0 : sa.Length;

				if(sum == 0)
				{
					continue;
				}

				CsNode node = new CsNode();
            
				node.Name = sa[0];

				if(sum>1)
				{
					node.PointT = new Double3D(sa, 1);
				}

				Bool6D restrain = null;
				// Each fixity flag sets a fixed degree of freedom to -2 and a free one to -1.
				// Without this field, ndkod keeps its initial values and a default Bool6D is
				// printed.
				if(sum>4)
				{
					restrain = new Bool6D(sa[4]);
					node.ndkod[0] = restrain.X?-2:-1;
					node.ndkod[1] = restrain.Y?-2:-1;
					node.ndkod[2] = restrain.Z?-2:-1;
					node.ndkod[3] = restrain.Rx?-2:-1;
					node.ndkod[4] = restrain.Ry?-2:-1;
					node.ndkod[5] = restrain.Rz?-2:-1;
				}
				else
				{
					restrain = new Bool6D();
				}
				if(sum>5)
				{
					node.MassT = CsUtil.ConvertToDouble3D(sa, 5);
				}
				if(sum>8)
				{
					node.MassR = CsUtil.ConvertToDouble3D(sa, 8);
				}
				if(sum > 11)
				{
					node.MasterNodeRL = sa[11];
					// An empty string, "0" or "-1" each mean the node has no master.
					if(node.MasterNodeRL != null)
						if(node.MasterNodeRL.Length == 0 ||
                          node.MasterNodeRL.Equals ("0") || 
                          node.MasterNodeRL.Equals ("-1"))
							node.MasterNodeRL = null;
					// A slaved node must have all six degrees of freedom free, so any -2 code is
					// written to the output and then thrown as an error.
					if (node.MasterNodeRL != null)
					{
						for (int k = 0; k < 6; k++)
						{
							if (node.ndkod [k] == -2)
							{
								String str = "Error! " + node.Name + " is a slaved node and some of its degrees of freedom were fixed. For a slaved noe, all its degrees of freedom shall be free.";
								OutFile.WriteLine (str);
								throw new Exception (str);
							}
						}
					}
				}
				
				// Missing masses are printed as a default Double3D so that every row fills all
				// columns.
				Double3D tMass = node.MassT == null? new Double3D() : node.MassT;
				Double3D rMass = node.MassR == null? new Double3D() : node.MassR;

				OutFile.Write(ObjectUtil.ToStringAppendBlank(node.Name, 10));
				OutFile.Write(" " + ObjectUtil.To13Chars(node.PointT.X));
				OutFile.Write(" " + ObjectUtil.To13Chars(node.PointT.Y));
				OutFile.Write(" " + ObjectUtil.To13Chars(node.PointT.Z));
				OutFile.Write(" " + restrain.ToString());
				OutFile.Write(" " + ObjectUtil.To13Chars(tMass.X));
				OutFile.Write(" " + ObjectUtil.To13Chars(tMass.Y));
				OutFile.Write(" " + ObjectUtil.To13Chars(tMass.Z));
				OutFile.Write(" " + ObjectUtil.To13Chars(rMass.X));
				OutFile.Write(" " + ObjectUtil.To13Chars(rMass.Y));
				OutFile.Write(" " + ObjectUtil.To13Chars(rMass.Z));
				if (node.MasterNodeRL != null)
				{
					OutFile.Write (" " + node.MasterNodeRL);
				}
				OutFile.WriteLine("");

				nodeList.Add(node);
				// The stored index is the loop counter i, so after a skipped blank line it no
				// longer matches the node's position in the returned list; a repeated name makes
				// SortedList.Add throw.
				nodeIds.Add(node.Name, i);
			}

			OutFile.WriteLine("");

			CM0.NodeId  = nodeIds;
			return nodeList;
		}
	}
}
