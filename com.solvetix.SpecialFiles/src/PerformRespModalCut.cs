/*
 * Post-processes a response spectrum run into shears and moments on horizontal cut planes. Run
 * opens the cut input, the modal output, a report and a forces file under the load case path, then
 * calls Process and closes all four files. Process reads the combination rule, damping and cut
 * elevations, and parses each node's per-mode values by input and response direction. It adds
 * those values onto every cut below the node, with their moments about the cut. It then combines
 * modes by RSS or CQC and input directions by GTYP, writing everything to the report and one line
 * per cut to the forces file.
 */
using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System.Windows.Forms;

namespace com.solvetix.SpecialFiles
{
	public class PerformRespModalCut
	{
		public const string CapCutInputName = "CapCut.inp";
		public const string CapCutForcesName = "CapCut.Forces";
		private ReadAsciiFixedFormatFile NT5;//response spectrum text
		private string TAP18 = "Resp.CutForce";
		private string OUTP = "CapCut.out";
		private ReadAsciiFixedFormatFile NT18;
		private WriteToTextFile NT6;
		private WriteToTextFile NT19;

		/// <summary>
		/// Governs how the three input directions combine: any value but ABS adds their squared
		/// totals and takes one square root, while ABS adds their square roots.
		/// </summary>
		private string GTYP = "RSS";  //modal combination method

		// C     VX, VY, VZ, VXX, VYY, AND VZZ ARE THE RESULTANT SHEARS AND
		// C     MOMENTS ON THE CUTS SPECIFIED BY THE REFERENCE POINT, ELEVATION,
		// C     AND DIRECTION COSINES IN THE NT5 FILE.  VXX, VYY, AND VZZ ARE 
		// C     THE TORSIONAL MOMENTS.

		private string LoadCasePath;
		/// <summary>
		/// Keys are int node IDs matched by IndexOfKey while parsing the modal file, and values are
		/// Double3D coordinates; positions in this list index vv.
		/// </summary>
		private SortedList NodeList;
		/// <summary>
		/// Elements are unboxed with (double), so they must be boxed double values.
		/// </summary>
		private ArrayList Periods;
		private string capCutFullInputName = "CapCut.inp";

		public PerformRespModalCut(string lcPath,SortedList nodeList,ArrayList periods)
		{
			LoadCasePath = lcPath;
			NodeList = nodeList;
			Periods = periods;
		}
		/// <summary>
		/// Prefixes the file names with LoadCasePath and opens two readers and two writers. On any
		/// failure it closes those already opened and returns false; only a missing input file
		/// shows a message box.
		/// </summary>
		private bool OpenFiles()
		{
			string fname = CapCutForcesName;
			if(LoadCasePath != null)
			{
				capCutFullInputName = LoadCasePath+"\\"+CapCutInputName;
				TAP18 = LoadCasePath+"\\"+TAP18;
				OUTP = LoadCasePath+"\\"+OUTP ;
				fname = LoadCasePath+"\\"+fname;
			}
			NT5 = new ReadAsciiFixedFormatFile(capCutFullInputName);
			if ( NT5.OpenFile() == false )
			{
				MessageBox.Show(capCutFullInputName+" doesn't exist. You can generate this file by modifying your response spectrum data through the Edit Analysis Macro option. ","Error");
				return(false);
			}
			NT18 = new ReadAsciiFixedFormatFile(TAP18);
			if ( NT18.OpenFile() == false )
			{
				NT5.CloseFile();
				return(false);
			}

			NT6	= new WriteToTextFile(OUTP);
			NT6.OpenFileToWrite(true);
			// A failed write open closes the readers and returns false.
			if(NT6.FileToWrite == null)
			{
				NT5.CloseFile();
				NT18.CloseFile();
				return(false);
			}
			NT19	= new WriteToTextFile(fname);
			NT19.OpenFileToWrite(true);
			if(NT19.FileToWrite == null)
			{
				NT5.CloseFile();
				NT18.CloseFile();
				NT6.CloseFileToWrite();
				return(false);
			}
			return(true);
		}
		/// <summary>
		/// Any exception from Process is written to the report and turned into false, and the
		/// finally block closes all four files either way.
		/// </summary>
		public bool Run()
		{
			bool retVal = true;
			if(!OpenFiles()) return(false);
			try
			{
				retVal = Process();
			}
			catch(Exception e)
			{
				NT6.Write("Fail to perform a modal cut analysis due to this Exception:"+e.Message);
				retVal = false;
			}
			finally
			{
				NT5.CloseFile();
				NT18.CloseFile();
				NT6.CloseFileToWrite();
				NT19.CloseFileToWrite();
			}
			return retVal;
		}
		private bool Process()
		{
			NT5.GetNextLine();
			// The first three characters select CQC; any other text falls back to RSS.
			string combineRule = NT5.ReadString(0,3);
			if(!combineRule.Equals("CQC"))
			{
				combineRule = "RSS";
			}
			NT6.WriteLine("     *****        RESPONSE SPECTRUM ANALYSIS POSTPROCESSOR  *****");
			NT6.WriteBlankLines(2);
			int nNode = NodeList.Count;
			int nPeriods = Periods.Count;
			NT5.GetNextLine();
			// Damping is a fraction of critical and is printed times 100; the next line gives the
			// number of cut planes.
			double DAMP = double.Parse(NT5.CurrentLine);
			NT5.GetNextLine();
			int ncut = int.Parse(NT5.CurrentLine);

			// Indexed by input direction, node position, response direction and mode; filled from
			// the modal file below.
			double [,,,] vv = new double[3,nNode,3,nPeriods];
			NT6.WriteLine("NUMBER OF NODES          = "+nNode.ToString());
			NT6.WriteLine("NUMBER OF FREQUENCIES    = "+nPeriods.ToString());
			NT6.WriteLine("NUMBER OF CUTS           = "+ncut.ToString());
			NT6.WriteLine("MODAL COMBINATION METHOD =   "+combineRule);
			if(combineRule.Equals("CQC"))
			{
				NT6.WriteLine("% OF CRITICAL DAMPING    = "+(DAMP*100).ToString());
			}
			NT6.WriteLine(" DIRECTION OF GRAVITY  = -Z");
			// Checked only after the header is written, so the report shows the rejected counts.
			if(nNode<=0 || nPeriods<0 || ncut <=0)
			{
				NT6.WriteLine("PROGRAM STOPS DUE TO THE UNREASONABLE DATA PROVIDED ABOVE.");
				return(false);
			}
     		NT6.WriteBlankLines(2);
			NT6.WriteLine(" CUT LOCATIONS (FROM BOTTOM TO TOP)");
			// Elevations are read one per line in file order; the level search below assumes they
			// ascend.
			double [] Elevation = new double[ncut];
			//HEIGHTS OF THE CUT PLANES
			for(int iElv=0; iElv<ncut; iElv++)
			{
				NT5.GetNextLine();
				Elevation[iElv] = double.Parse(NT5.CurrentLine);;
				NT6.WriteLine("CUT - "+(iElv+1).ToString()+" "+NT6.To10Chars(Elevation[iElv]));
			}
			double [] wcirc = new double[nPeriods];
			double [,] erm = new double[nPeriods,nPeriods];
			if(combineRule.Equals("CQC"))
			{  //CROSS-CORRELATION COEFFICIENTS BETWEEN ANY TWO MODES
				NT6.WriteBlankLines(2);
				NT6.WriteLine(" MODE         PERIOD");
				// Circular frequency is 2*pi divided by the period, so a period of 0.5 gives about
				// 12.57.
				for(int iPeriod=0; iPeriod<nPeriods; iPeriod++)
				{
					NT6.WriteLine("     "+(iPeriod+1).ToString()+"      "+Periods[iPeriod].ToString());
					// wcirc[iPeriod] =2 * PI * frequency = 2* PI/ Period
					wcirc[iPeriod] = 2 * Math.PI/(double)(Periods[iPeriod]); 
				}
				NT6.WriteBlankLines(2);
				NT6.WriteLine(" MODAL CROSS-CORRELATION COEFFICIENTS");
				NT6.WriteLine("     I    J        RO");
				for(int iPeriod=0; iPeriod<nPeriods; iPeriod++)
				{
					for(int iPeriod1=0; iPeriod1< nPeriods; iPeriod1++)
					{
						// Modal correlation for equal damping, with ff the frequency ratio. When
						// both indices match, ff is 1 and c1 and c2 both equal 16*DAMP*DAMP, so
						// the diagonal is 1 whenever DAMP is nonzero.
						double ff = wcirc[iPeriod1]/wcirc[iPeriod];
						//=SELECTED VALUES OF (8 * DAMP * DAMP * (1+ ff)*ff *SQRT(ff))
						double c1 = 8 * DAMP * DAMP * (1+ ff) * Math.Pow(ff,1.5);
						double c11 = ff * ff;
						double c2 =  (1 - c11) * (1 - c11) + 4 * DAMP*DAMP*ff*(1+ff)*(1+ff);
						erm[iPeriod,iPeriod1]= c1 / c2;
						NT6.Write(" ");
						NT6.Write5Chars(iPeriod+1);
						NT6.Write5Chars(iPeriod1+1);
						NT6.Write10CharsLine(erm[iPeriod,iPeriod1]);
					}	// END LOOP DJ
				}	// END LOOP DI
			}
			NT6.WriteBlankLines(2);
			NT6.WriteLine("    NODE     X-COORD   Y-COORD   Z-COORD");
			for(int iNode = 0; iNode < nNode; iNode++)
			{
				Double3D pt = (Double3D) NodeList.GetByIndex(iNode);
				NT6.Write("   ");
				NT6.Write5Chars(iNode+1);
				NT6.WriteLine("  "+NT6.To10Chars(pt.X)+"  "+NT6.To10Chars(pt.Y)+"  "+NT6.To10Chars(pt.Z));
			}
			//XYZ-SHEARS FROM EACH NODE
			double[,] bm = new double[3,nPeriods];
			// NodeID, NodeIndex and the direction indices start at -1 and carry over from one line
			// to the next.
			int NodeID = -1;
			int dirID1 = -1, NodeIndex=-1, dirID2=-1;
			// Reads the modal output as a state machine. Header lines set the node, input
			// direction and response direction, and each MODE table then reads one row per mode
			// into vv and bm, using the indices current at that point.
			while(NT18.GetNextLine())
			{
				int lineLen;
				lineLen = NT18.CurrentLine.TrimEnd(null).Length;
				if(lineLen < 5) continue;
				// Checks run in this order, so a NODE line is never taken as a direction header
				// even if column 44 holds a letter.
				if(lineLen > 15 && "NODE".Equals(NT18.CurrentLine.Substring(6,4)))
				{
					NodeID = int.Parse(NT18.CurrentLine.Substring(11,5));
					// An ID missing from NodeList gives -1 and the later vv write then throws,
					// which Run reports as a failure; a mode table that comes before its direction
					// headers does the same.
					NodeIndex = NodeList.IndexOfKey(NodeID);
					continue;
				}
				// ID is X
				if(lineLen > 44 && "X".Equals(NT18.CurrentLine.Substring(44,1)))
				{
					dirID1 = 0;
					continue;
				}
				// ID is Y
				if(lineLen > 44 && "Y".Equals(NT18.CurrentLine.Substring(44,1)))
				{
					dirID1 = 1;
					continue;
				}
				// ID is Z
				if( lineLen > 44 && "Z".Equals(NT18.CurrentLine.Substring(44,1)))
				{
					dirID1 = 2;
					continue;
				}
				// ID is Direction 1
				if(lineLen > 19 && NT18.ReadString(10,11).Equals("DIRECTION 1"))
				{
					dirID2 = 0;
					continue;
				}
				// ID is Directoon 2
				if( lineLen > 19 && NT18.ReadString(10,11).Equals("DIRECTION 2"))
				{
					dirID2 = 1;
					continue;
				}
				// ID is Direction 3
				if( lineLen > 19 && NT18.ReadString(10,11).Equals("DIRECTION 3"))
				{
					dirID2 = 2;
					continue;
				}
				// ID is vv
				if( lineLen > 64 && NT18.CurrentLine.StartsWith("                MODE          DISPL          ACCEL          FORCE"))
				{
					// Exactly nPeriods rows follow the header. The value at column 53 is stored
					// per node, and half the product of the two values read is added to the energy
					// total of the input direction.
					for(int iPeriod = 0; iPeriod < nPeriods; iPeriod++)
					{
						NT18.GetNextLine();
						double EigenValue = NT18.ReadDouble(23,12);
						double EigenVector = NT18.ReadDouble(53,12);
						vv[dirID1,NodeIndex,dirID2,iPeriod] = EigenVector;
						double bm1 = EigenValue * EigenVector * 0.5;
						bm[dirID1,iPeriod] = bm[dirID1,iPeriod]+bm1;
					}
					continue;
				}
			}
			NT6.WriteBlankLines(2);
			NT6.WriteLine("    MODE               ENERGY(X,Y,Z INPUTS)");
			for(int iPeriod=0; iPeriod < nPeriods; iPeriod++)
			{
				NT6.Write("   ");
				NT6.Write5Chars(iPeriod+1);
				NT6.WriteLine("         "+NT6.To13Chars(bm[0,iPeriod])+" "+NT6.To13Chars(bm[1,iPeriod])+" "+NT6.To13Chars(bm[2,iPeriod]));
			}
			// Combines each direction's modal energies by CQC or RSS, then combines the directions
			// by GTYP. Example under RSS: X modes with 3 and 4 and nothing in Y or Z give sum1 25
			// and ENERGY 5.
			double SUM = 0;
			dirID1 = 0;
			for(;dirID1<3;dirID1++)
			{
				double sum1 = 0;
				if(combineRule.Equals("CQC")) 
				{
					for(int iPeriod=0 ; iPeriod < nPeriods; iPeriod++)
					{
						for(int iPeriod1 =0; iPeriod1 < nPeriods; iPeriod1++)
						{
							sum1 = sum1 + bm[dirID1,iPeriod] * erm[iPeriod,iPeriod1] * bm[dirID1,iPeriod1];
						}   // END LOOP I2
					} //END LOOP I1
				}
				else
				{
					for( int iPeriod=0; iPeriod < nPeriods; iPeriod++)
					{
						sum1 = sum1 + bm[dirID1,iPeriod] * bm[dirID1,iPeriod];
					}
				}
				if (!GTYP.Equals("ABS"))
				{
					SUM += sum1;		//LOOP OVER DIRECTIONS I
				}
				else
				{
					SUM = SUM + Math.Sqrt(sum1);
				}
			}
			// ENERGY is only reported; the cut results below do not use it.
			double ENERGY = 0;
			if ( !GTYP.Equals("ABS"))
			{
				ENERGY = Math.Sqrt(SUM);
			}
			else
			{
				ENERGY = SUM;
			}	
			NT6.WriteBlankLines(1);
			if(!combineRule.Equals("CQC"))
			{
				NT6.WriteLine("    RSS ENERGY = "+ENERGY.ToString());
			}
			else
			{
				NT6.WriteLine("    CQC ENERGY = "+ENERGY.ToString());
			}
			//CALCULATE NORMALIZED RESPONSES
			double [,,] VX = new double[3,nPeriods,ncut];
			double [,,] VY = new double[3,nPeriods,ncut];
			double [,,] VZ = new double[3,nPeriods,ncut];
			double [,,] VXX = new double[3,nPeriods,ncut];
			double [,,] VYY = new double[3,nPeriods,ncut];
			double [,,] VZZ = new double[3,nPeriods,ncut];

			for(int iPeriod = 0; iPeriod <nPeriods; iPeriod++)
			{
				for(int iCut  = 0; iCut < ncut; iCut++)
				{
					dirID1 = 0;
					for(;dirID1<3;dirID1++)
					{
						VX[2,iPeriod,iCut] = 0;
						VY[2,iPeriod,iCut] = 0;
						VZ[2,iPeriod,iCut] = 0;
						VXX[2,iPeriod,iCut] = 0;
						VYY[2,iPeriod,iCut] = 0;
						VZZ[2,iPeriod,iCut] = 0;
					}
				}
			}
			for(int iNode = 0; iNode < nNode; iNode++)
			{
				int ncl = -1;
				Double3D pt = (Double3D)NodeList.GetByIndex(iNode);
				// ncl ends as the last cut whose elevation is below the node. With elevations 0,
				// 10, 20 and node Z 15 it is 1; a node at or below the lowest cut gets -1 and adds
				// nothing.
				for(int iCut = 0; iCut < ncut; iCut++)
				{
					if(Elevation[iCut] < pt.Z)
					{
						ncl = iCut;
					}  //FIND LEVEL ABOVE NODE
				}
				if(ncl >= 0)
				{
					int iclbnd = ncl;
					for(int iPeriod =0; iPeriod< nPeriods; iPeriod++)
					{
						//ADD SHEARS ON EACH CUT ABOVE NODE
						ncl = iclbnd;
						// Walks from that cut down to cut 0, so each node loads every cut below
						// it.
						for(int iCut  = 0; iCut <= iclbnd; iCut++)
						{
							double elv = Elevation[ncl];
							dirID1 = 0;
							for(;dirID1<3;dirID1++)
							{
								VX[dirID1,iPeriod,ncl] = VX[dirID1,iPeriod,ncl] + vv[dirID1,iNode,0,iPeriod];
								VY[dirID1,iPeriod,ncl] = VY[dirID1,iPeriod,ncl] + vv[dirID1,iNode,1,iPeriod];
								VZ[dirID1,iPeriod,ncl] = VZ[dirID1,iPeriod,ncl] + vv[dirID1,iNode,2,iPeriod];
								// Moments are the cross product of the arm (X, Y, Z minus cut
								// elevation) with the node values: about X it is Y*Fz -
								// (Z-elv)*Fy, and likewise for Y and Z.
								VXX[dirID1,iPeriod,ncl] = VXX[dirID1,iPeriod,ncl] - vv[dirID1,iNode,1,iPeriod] * (pt.Z-elv) + vv[dirID1,iNode,2,iPeriod]*pt.Y;
								VYY[dirID1,iPeriod,ncl] = VYY[dirID1,iPeriod,ncl] + vv[dirID1,iNode,0,iPeriod] * (pt.Z-elv) - vv[dirID1,iNode,2,iPeriod]*pt.X;
								VZZ[dirID1,iPeriod,ncl] = VZZ[dirID1,iPeriod,ncl] - vv[dirID1,iNode,0,iPeriod] * pt.Y + vv[dirID1,iNode,1,iPeriod]*pt.X;
							}
							ncl--;
						}
					}
				}
			}			
			// Prints the per-mode, per-direction cut results before they are combined.
			for(int iCut = 0; iCut < ncut; iCut++)
			{
				NT6.WriteLine("                    VX               VY               VZ              VXX              VYY              VZZ");
				NT6.WriteLine("     CUT PLANE "+(iCut+1).ToString());
				for(int iPeriod= 0; iPeriod < nPeriods; iPeriod++)
				{
					dirID1 = 0;
					for(;dirID1 < 3; dirID1++)
					{
						NT6.Write("MODE=   ");
						NT6.Write((iPeriod+1).ToString());
						if(dirID1 == 0) NT6.Write("X");
						else if(dirID1 == 1) NT6.Write("Y");
						else NT6.Write("Z");
						NT6.WriteLine("     "+NT6.To13Chars(VX[dirID1,iPeriod,iCut])+"    "+NT6.To13Chars(VY[dirID1,iPeriod,iCut])+"    "+NT6.To13Chars(VZ[dirID1,iPeriod,iCut])+"    "+NT6.To13Chars(VXX[dirID1,iPeriod,iCut])+"    "+NT6.To13Chars(VYY[dirID1,iPeriod,iCut])+"    "+NT6.To13Chars(VZZ[dirID1,iPeriod,iCut]));

					}
				}
			}
			double [] sdNr = new double[ncut];
			double [] sdMn = new double[ncut];
			double [] sdNp = new double[ncut];
			double [] sdMt = new double[ncut];
			double [] sdMIp = new double[ncut];
			double [] sdMIt = new double[ncut];
			for(int iCut = 0; iCut < ncut; iCut++)
			{
				sdNr[iCut] = 0;
				sdMn[iCut] = 0;
				sdNp[iCut] = 0;
				sdMt[iCut] = 0;
				sdMIp[iCut] = 0;
				sdMIt[iCut] = 0;
				dirID1 = 0;
				for(;dirID1<3;dirID1++)
				{
					double AA=0;
					double BB=0;
					double CC=0;
					double DD=0;
					double EE=0;
					double FF=0;
					// The six components combine over modes like the energy: squares under RSS,
					// and double sums weighted by erm under CQC.
					if(!combineRule.Equals("CQC"))
					{
						for(int iPeriod = 0; iPeriod < nPeriods; iPeriod++)
						{
							AA = AA + VX[dirID1,iPeriod,iCut] * VX[dirID1,iPeriod,iCut];
							BB = BB + VY[dirID1,iPeriod,iCut] * VY[dirID1,iPeriod,iCut];
							CC = CC + VZ[dirID1,iPeriod,iCut] * VZ[dirID1,iPeriod,iCut];
							DD = DD + VXX[dirID1,iPeriod,iCut] * VXX[dirID1,iPeriod,iCut];
							EE = EE + VYY[dirID1,iPeriod,iCut] * VYY[dirID1,iPeriod,iCut];
							FF = FF + VZZ[dirID1,iPeriod,iCut] * VZZ[dirID1,iPeriod,iCut];
						}   // END LOOP I2
					}
					else
					{
						for(int iPeriod = 0; iPeriod < nPeriods; iPeriod++)
						{
							for(int iPeriod1 = 0; iPeriod1 < nPeriods; iPeriod1++)
							{
								AA = AA + VX[dirID1,iPeriod,iCut] * erm[iPeriod,iPeriod1] * VX[dirID1,iPeriod1,iCut];
								BB = BB + VY[dirID1,iPeriod,iCut] * erm[iPeriod,iPeriod1] * VY[dirID1,iPeriod1,iCut];
								CC = CC + VZ[dirID1,iPeriod,iCut] * erm[iPeriod,iPeriod1] * VZ[dirID1,iPeriod1,iCut];
								DD = DD + VXX[dirID1,iPeriod,iCut] * erm[iPeriod,iPeriod1] * VXX[dirID1,iPeriod1,iCut];
								EE = EE + VYY[dirID1,iPeriod,iCut] * erm[iPeriod,iPeriod1] * VYY[dirID1,iPeriod1,iCut];
								FF = FF + VZZ[dirID1,iPeriod,iCut] * erm[iPeriod,iPeriod1] * VZZ[dirID1,iPeriod1,iCut];						
							}
						}
					}
					// With GTYP other than ABS, the direction totals are summed here and
					// square-rooted after the loop; with ABS, each direction's root is added.
					if(!GTYP.Equals("ABS"))
					{
						sdNr[iCut]= sdNr[iCut] + AA;
						sdMn[iCut]= sdMn[iCut] + BB;
						sdNp[iCut]= sdNp[iCut] + CC;
						sdMt[iCut]= sdMt[iCut] + DD;
						sdMIp[iCut]= sdMIp[iCut] + EE;
						sdMIt[iCut]= sdMIt[iCut] + FF;
					}
					else
					{
						sdNr[iCut]= sdNr[iCut] + Math.Sqrt(AA);
						sdMn[iCut]= sdMn[iCut] + Math.Sqrt(BB);
						sdNp[iCut]= sdNp[iCut] + Math.Sqrt(CC);
						sdMt[iCut]= sdMt[iCut] + Math.Sqrt(DD);
						sdMIp[iCut]= sdMIp[iCut] + Math.Sqrt(EE);
						sdMIt[iCut]= sdMIt[iCut] + Math.Sqrt(FF);
					}
				}
				if(!GTYP.Equals("ABS"))
				{
					sdNr[iCut] = Math.Sqrt(sdNr[iCut]);
					sdMn[iCut] = Math.Sqrt(sdMn[iCut]);
					sdNp[iCut] = Math.Sqrt(sdNp[iCut]);
					sdMt[iCut] = Math.Sqrt(sdMt[iCut]);
					sdMIp[iCut] = Math.Sqrt(sdMIp[iCut]);
					sdMIt[iCut] = Math.Sqrt(sdMIt[iCut]);
				}
			} //LOOP OVER CUT PLANES
			NT6.WriteBlankLines(2);
			NT6.WriteLine("          X                Y                Z               XX               YY              ZZ");
			for(int iCut = 0; iCut < ncut; iCut++)
			{
				NT6.WriteLine("CUT PLANE "+NT6.To5Chars((double)(iCut+1))+"     ELEVATION= "+NT6.To10Chars(Elevation[iCut]));
				NT6.WriteBlankLines(1);
				NT6.WriteLine("    "+NT6.To13Chars(sdNr[iCut])+"    "+NT6.To13Chars(sdMn[iCut])+"    "+NT6.To13Chars(sdNp[iCut])+"    "+NT6.To13Chars(sdMt[iCut])+"    "+NT6.To13Chars(sdMIp[iCut])+"    "+NT6.To13Chars(sdMIt[iCut]));
				// Each line of the forces file holds the elevation and the six combined values of
				// one cut, in input order.
				NT19.WriteLine(NT19.To10Chars( Elevation[iCut])+" "+NT19.To13Chars(sdNr[iCut])+" "+NT19.To13Chars(sdMn[iCut])+" "+NT19.To13Chars(sdNp[iCut])+" "+NT19.To13Chars(sdMt[iCut])+" "+NT19.To13Chars(sdMIp[iCut])+" "+NT19.To13Chars(sdMIt[iCut]));
			}
			return true;
		}
	}
}
