using System;
using System.IO;
using System.Collections;
using System.Windows;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.CapStar;
using com.solvetix.CapView.Util;
namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Writes one PSAS group section. Convert must run before Write, because Write reads only the
	/// sorted element list that Convert fills.
	/// </summary>
	public class E09PsasList
	{
		DfEditMacro editMacro;
		/// <summary>
		/// Static and reset by every constructor, so legs are lettered across all groups converted
		/// since the last E09PsasList was created.
		/// </summary>
		static public int LegNumber;

		DfSoilProfiles	soilDataProfiles = new DfSoilProfiles();
		DfSoilData	soilData = new DfSoilData();
		/// <summary>
		/// Filled by Convert, grouped by base node and sorted by elevation within each group. Write
		/// emits elements in this order.
		/// </summary>
		ArrayList 	sortedList = new ArrayList();//Node is sorted all the way

		public E09PsasList(DfEditMacro em)
		{
			soilDataProfiles.Read();
			LegNumber = 0;
			editMacro = em;
		}

		public int Write(StreamWriter outFile,DrGroup group,ref int seastarNumber, bool PrintLabels)
		{
			// ModelType picks the output form: 0 writes soil profiles plus element geometry,
			// anything else writes nonlinear materials plus full element data.
			soilData = (DfSoilData) soilDataProfiles.GetSoildDataWithError(group.NameWithoutDash);

			int errCount = 0;

			// The control block must come first in the section. Its POST flag scans the sorted
			// list, so an unconverted group never turns on POST from element print flags.
			WriteControl(outFile, group, sortedList);
			if (soilData.ModelType == 0)
			{
				GeneratePSASAutoMat(outFile);
				errCount += WriteAIPileElements(outFile,group,ref seastarNumber, PrintLabels);
			}
			else{
				errCount += WriteGIPileElement(outFile,group,ref seastarNumber, PrintLabels);
			}
			// Closes the PSAS section in both branches.
			outFile.WriteLine("{0, 4:G}", "EPSAS");
			return errCount;
		}
		private int NodeNumber(string nodeName)
		{
			return DbScreen.Node.GetNodeKNumberWithError(nodeName);
		}
		/// <summary>
		/// This method does:
		/// 1. Number PSAS elements.
		/// 2. Find group - those elements with same base node.
		/// 3. Sort PSAS elements in first group by top node elevation and assign a leg element 
		///	  name, starting from the first PSAS element.  It will increment leg index by 1.
		/// 4. Process other gorups likewise.
		/// </summary>
		public int Convert(ArrayList eList, DrGroup group, ref int seastarNumber)
		{
			// Distinct base nodes in first-seen order. Each becomes one leg and takes the next
			// LegNumber.
			ArrayList baseNodeGroups = new ArrayList();

			// An empty list leaves sortedList as it was and does not advance LegNumber.
			if (eList.Count <=0) return 0;

			foreach(PileElem pe in eList)
			{
				string s = pe.NodeKAxialDir;
				if (!baseNodeGroups.Contains(s)) baseNodeGroups.Add(s);
			}
			sortedList.Clear();

			//process according to parent node
			for(int i=0;i<baseNodeGroups.Count;i++)
			{
				ArrayList group_Member = GetGroup((string) baseNodeGroups[i],eList);
				IList sortedByNode = Sort(group_Member);

				//Sort PSAS element by parent node elevation
				for (int j = 0; j<sortedByNode.Count; j++)
				{
					PileElem pe = (PileElem) sortedByNode[j];
					// Numbers run on across groups through the ref counter, in sorted order within
					// each leg.
					pe.ObjectNumber = seastarNumber ++;
					string s = group.Name + SeaStarName(LegNumber,j);
					// Writes back to the database only when the generated name differs, so reruns
					// with unchanged data cause no updates.
					if (!s.Equals(pe.SeastarName))
					{
						pe.SeastarName = s;
						DbScreen.PileElem.Replace(pe);
					}
					sortedList.Add(pe);
				}
				// Incremented per base-node group. Past 26*26 legs the first letter runs beyond
				// 'Z'.
				LegNumber++;
			}

			
			return 0;
		}

		private ArrayList GetGroup(string nodeKName, ArrayList eList)
		{
			ArrayList found = new ArrayList();
			foreach(PileElem pe in eList)
			{
				if (nodeKName.Equals(pe.NodeKAxialDir))
					found.Add(pe);
			}

			return found;
		}

		/// <summary>
		/// Sort PSAS element by top node elevation (nodeK), from the highest elevation 
		/// </summary>
		private IList Sort(ArrayList eList)
		{
			// SortedList orders keys ascending. Negating Z makes the highest node come first; for
			// example Z = -10 and Z = -20 give keys 10 and 20.
			SortedList s = new SortedList();
			foreach(PileElem pe in eList)
			{
				/* Must make sure the node elevation is in increasing order */
				double z = -DbScreen.Node.GetNodeWithError(pe.NodeJPile).PointT.Z;
				// Nudges a tip element just below a non-tip element at the same node, so the two
				// no longer share a key and the tip sorts after it.
				if (pe.IsTip) z += 0.01; //one inch is enough
				// Two elements with the same key in one group are rejected, because the names and
				// numbers would otherwise depend on input order.
				int i = s.IndexOfKey(z);
				if (i < 0) s.Add(z,pe);
				else
					throw new Exception("PSAS two elements, " +pe.Name+" and "+
						((PileElem) s.GetByIndex(i)).Name+", in the same group locate at the same elevation. Please remove one of them "+
						" before generating SSModel.inp again.\r\n");
			}
			return s.GetValueList();
		}

		
		/// <summary>
		/// Leg index becomes two letters and position becomes two digits. For example, leg 27 at
		/// position 5 gives "BB05". Only positions 0 to 99 stay digits; 100 or more gives non-digit
		/// characters.
		/// </summary>
		private string SeaStarName(int pileIndex, int i) 
		{
			char [] nameLetters = new char[4];
			int iq = pileIndex / 26;
			int ir = pileIndex % 26;
			int iBase = (int) 'A';
			nameLetters[0] = (char) (iBase + iq);
			nameLetters[1] = (char) (iBase + ir);
			iq = i / 10;
			ir = i % 10;
			iBase = (int) '0';
			nameLetters[2] = (char) (iBase + iq);
			nameLetters[3] = (char) (iBase + ir);

			return new string(nameLetters);
		}

		private int WriteGIPileElement(StreamWriter outFile,DrGroup grp,ref int seastarNumber, bool PrintLabels)
		{
			//Data file E.9.1 - Nonlinear Material
			//generate material list and keep original name
			ArrayList matNames = new ArrayList();

			// If any material's name is longer than the 4-character field, every material is
			// written by number instead, so references stay consistent.
			bool keepOriginalName = true;
			foreach(PileElem pe in sortedList)
			{
				if (!matNames.Contains(pe.MatName))
				{
					matNames.Add(pe.MatName); 
					string s = GetMaterialName(pe.MatName);
					if (s!=null && s.Length > 4)
					{
						keepOriginalName = false;
					}
				}
			}
			DbSoilPyMat db = new DbSoilPyMat();
			ArrayList matHasWritten = new ArrayList();

			// Materials are written in database order and numbered by that order. Element
			// references use the same numbers, taken from matHasWritten.
			if (db.First())
			{
				if (matNames.Contains(db.Name))
				{
					matHasWritten.Add(db.Name);
					WriteGenMaterial(db.SoilPyMat,outFile,db.Name, matHasWritten.IndexOf(db.Name) + 1, keepOriginalName, PrintLabels);
				}
				while (db.Next())
				{
					if (matNames.Contains(db.Name))
					{
						matHasWritten.Add(db.Name);
						WriteGenMaterial(db.SoilPyMat,outFile,db.Name, matHasWritten.IndexOf(db.Name) +1, keepOriginalName, PrintLabels);
					}
				}

				// EGINP is written only when the material table has at least one row.
				outFile.WriteLine("EGINP");
			}

			//Data file E.9.4 - General Pile and Soil element data

			int errorNumber = 0;
			foreach (PileElem pe in sortedList)
			{
				int numError = 0;

				int nodei = NodeNumber(pe.NodeIFreeField);
				if (nodei < 0) numError++;
				int nodej = NodeNumber(pe.NodeJPile);
				if (nodej < 0) numError++;
				int nodek = NodeNumber(pe.NodeKAxialDir);
				if (nodek <0) numError++;

				if (PrintLabels) outFile.WriteLine("# E.9.4");

				string s = MemberUtil.GetMemberName(pe.SeastarName);
				outFile.Write(" {0, 4:G}",s);                //	Write element name
				outFile.Write(" {0, 3:G}",pe.IsTip? "TIP" : "   "); //	Write tip character
				outFile.Write("{0, 6:G}", nodei);					    //	Write Free field node number 
				outFile.Write("    {0, 6:G}", nodej);				    //	Write pile upper node number
				outFile.Write("    {0, 6:G}", nodek);					//	Write axial loading node number
	
				// Print is suppressed whenever AnalysisMode is 1, whatever the element's flag.
				if (pe.ToPrint && 1 != editMacro.AnalysisMode)
					outFile.Write("  YES"); //	Write print output character.
				else
					outFile.Write("   NO"); //	Write print output character.

				outFile.Write(To10Chars(pe.PileDiamLateral)); //	Write pile diameter for lateral loading
				outFile.Write(To10Chars(pe.PileDiamAxial));  //	Write pile diameter for axial loading.
				outFile.WriteLine(To10Chars(pe.TributaryLength)); //	Write tributary length

				// PSAS pile element data
				if (PrintLabels) outFile.WriteLine("# E.9.4.3");

				int j = matHasWritten.IndexOf(pe.MatName) + 1;
				// An element whose material was not written in the table above stops generation
				// entirely.
				if (j<=0) throw new Exception("Cannot find soil material named '"+pe.MatName+"' from PSAS element "+
					pe.Name+". Please clean up the data before regenerate a SeaStar input file.");
				if (keepOriginalName) 
					outFile.Write(" {0, 4:G}", GetMaterialName(pe.MatName));
				else
					outFile.Write(" {0, 4:G}", j.ToString());
										
				outFile.Write(To10Chars(pe.PuLateralLoad));		
				outFile.Write(To10Chars(pe.YcLateralDeflect));		
				outFile.Write(To10Chars(pe.TucAxialCompress));		
				outFile.Write(To10Chars(pe.ZcLateralDeflect));

				// Position after this lookup is unchanged. The l1, l2 and l3 values are appended
				// only when the material is found. LsDType 1 forces macro values; LsDType 2 fills
				// only zero values.
				if (db.Get(pe.MatName))  //Tension is optional in PSAS but mandatory in SeaStar
				{
					outFile.Write(To10Chars(pe.TutAxial));					
							
					int l1 = pe.LsDLat1;
					int l2 = pe.LsDLat2;
					int l3 = pe.LsDAxial;
					if (1 == editMacro.LsDType)
					{
						l1 = editMacro.LsDLat1;
						l2 = editMacro.LsDLat2;
						l3 = editMacro.LsDAxial;
					}
					else if (2 == editMacro.LsDType)
					{
						if (l1 == 0) l1 = editMacro.LsDLat1;
						if (l2 == 0) l2 = editMacro.LsDLat2;
						if (l3 == 0) l3 = editMacro.LsDAxial;
					}
					
					outFile.Write("{0, 5:G}", l1);	
					outFile.Write("{0, 5:G}", l2);	
					outFile.WriteLine("{0, 5:G}", l3);	
				}
				else
				{
					outFile.WriteLine(To10Chars(pe.TutAxial));					
						
				}
			
				//PSAS Interface data
				if (PrintLabels) outFile.WriteLine("# E.9.4.4");

				switch (pe.GapType)
				{
					case 1:
						outFile.Write(" PART");
						break;
					case 2:
						outFile.Write(" FULL");
						break;
					default: 
						outFile.Write(" NONE");
						break;
				}			
									
				outFile.Write(To10Chars(pe.GapParam));		
				outFile.Write(To10Chars(pe.DampLateral));		
				outFile.WriteLine(To10Chars(pe.DampAxial));		

				errorNumber+= numError;
				if (numError > 0)
				{
					// A missing node is written as its negative lookup result and counted, not
					// thrown, so the file is still completed and the caller gets the total.
					MessageBox.Show("An error is found in PSAS element "+pe.Name);
				}				
			}
			return errorNumber;
		}

		//
		// Data file E.9.4 - General Pile and Soil element data
		//
		public int WriteAIPileElements(StreamWriter outFile,DrGroup grp,ref int seastarNumber, bool PrintLabels)
		{
			int totalErrorNumber = 0;
			foreach (PileElem pe in sortedList)
			{
				int errNumber = 0;
				if (PrintLabels) outFile.WriteLine("# E.9.4");

				string s = MemberUtil.GetMemberName(pe.SeastarName);
				int nodei = NodeNumber(pe.NodeIFreeField);
				if (nodei < 0) errNumber++;
				int nodej = NodeNumber(pe.NodeJPile);
				if (nodej < 0) errNumber++;
				int nodek = NodeNumber(pe.NodeKAxialDir);
				if (nodek <0) errNumber++;
				outFile.Write(" {0, 4:G}",s);                  //	Write element name
				outFile.Write(" {0, 3:G}",pe.IsTip? "TIP" : "   "); //	Write tip character
				outFile.Write("{0, 6:G}", nodei);					    //	Write Free field node number 
				outFile.Write("    {0, 6:G}", nodej);				    //	Write pile upper node number
				outFile.Write("    {0, 6:G}", nodek);					//	Write axial loading node number
	
				if (pe.ToPrint && 1 != editMacro.AnalysisMode)
					outFile.Write("  YES"); //	Write print output character.
				else
					outFile.Write("   NO"); //	Write print output character.

				outFile.Write(To10Chars(pe.PileDiamLateral)); //	Write pile diameter for lateral loading
				outFile.Write(To10Chars(pe.PileDiamAxial));  //	Write pile diameter for axial loading.
				outFile.WriteLine(To10Chars(pe.TributaryLength)); //	Write tributary length

				totalErrorNumber+= errNumber;
				if (errNumber > 0)
				{
					MessageBox.Show("An error is found in PSAS element "+pe.Name);
				}				
			}
			return totalErrorNumber;
		}

		private string GetMaterialName(string matName)
		{
			return DBToFEM.GetMaterialName(matName);
		}
		//
		// Data file E.9.1 - Nonlinear Material
		// for PSAS data
		private void WriteGenMaterial(DrSoilPyMat M, StreamWriter outFile, string matName, int matNumber, bool keepOriginalName, bool PrintLabels)
		{
			if (PrintLabels) outFile.WriteLine("# E.9.3");
			int nYPoints = M.GetNYPoints();

			// Keeps the same naming scheme that element references use in WriteGIPileElement.
			if (keepOriginalName) outFile.Write(" {0, 4:G}", GetMaterialName(matName));
			else outFile.Write(" {0, 4:G}", matNumber.ToString());
			outFile.Write(To10Chars(M.gamma));
			outFile.Write(To10Chars(M.gMod));
			// Writes the stored counts, but the curve loops below run to GetNYPoints and
			// GetNZPoints. If these differ, the header and the rows disagree.
			outFile.Write("{0, 5:G}", M.nYPoints); // n points on p-y curve
			outFile.Write(To10Chars(M.betaL));
			outFile.Write(To10Chars(M.lamdaL));
			outFile.Write(To10Chars(M.sigDefL));
			outFile.WriteLine(To10Chars(M.exponent));

			if (PrintLabels) outFile.WriteLine("# E.9.3.2");
			int nZPoints = M.GetNZPoints();

			outFile.Write("{0, 5:G}", M.nZPoints); // n points on tz curve
			outFile.Write(To10Chars(M.betaA));
			outFile.Write(To10Chars(M.lamdaA));
			outFile.WriteLine(To10Chars(M.sigDefA));

			if (nYPoints >0) 
			{
				if (PrintLabels) outFile.WriteLine("# E.9.3.3");
				for(int i = 0; i < nYPoints; i++)
				{
					// Stored curve values are multiplied by their scale factors before writing.
					// Two points go on each line, and an odd count ends with a line break.
					outFile.Write(To10Chars(M.sfy * M.py[i].X));
					outFile.Write(To10Chars(M.sfvp * M.py[i].Y)); 
					outFile.Write(To10Chars(M.sfdp * M.py[i].Z));
					//each line table consis two data points
					if (i % 2 == 1) outFile.WriteLine();
				}
				//each line table has two pairs, if we have odd number in last time 
				//not going go to the next line, but we have to waste it.
				if (nYPoints % 2 == 1)	outFile.WriteLine();	
			}

			if (nZPoints >0) 
			{
				if (PrintLabels) outFile.WriteLine("# E.9.3.4");
				for(int i = 0; i < nZPoints; i++)
				{
					outFile.Write(To10Chars(M.sfz * M.tqz[i].X));
					outFile.Write(To10Chars(M.sfvt * M.tqz[i].Y)); 
					outFile.Write(To10Chars(M.sfdt * M.tqz[i].Z));
					//each line table consis two data points
					if (i % 2 == 1) outFile.WriteLine();
				}
				//each line table has two pairs, if we have odd number in last time 
				//not going go to the next line, but we have to waste it.
				if (nZPoints % 2 == 1)	outFile.WriteLine();	
			}
		}

		//Data file E.9.1 - Soil models for automatic generation
		private void GeneratePSASAutoMat(StreamWriter outFile)
		{
			// Profile layers are written in stored order. Type 0 is clay; every other type is
			// treated as sand, with type 1, 2 or 3 choosing the density word.
			for(int i=0; i < soilData.Props.Count; i++)
			{
				SoilProperties sp = (SoilProperties) soilData.Props[i];
				if (sp.Type == 0) //clay
				{
					outFile.Write(" {0, 4:G}", "CLAY");
					WriteAClayMaterial(outFile,sp);
				}
				else		  //sand
				{
					outFile.Write(" {0, 4:G}", "SAND");
					WriteASandMaterial(outFile,sp);
				}
			}
			//finsh the PSAS part.
			outFile.WriteLine("EPROF");
		}

		private void WriteASandMaterial(StreamWriter outFile, SoilProperties sp)
		{
			// An unmatched type falls back to LOOSE.
			string s = "LOOSE ";
			if (sp.Type == 1)		s = "LOOSE ";
			else if (sp.Type == 2)	s = "MEDIUM";
			else if (sp.Type == 3)	s = "DENSE ";

			outFile.Write(" {0, 6:G}        ", s);	
			outFile.Write(To10Chars(sp.Depth));		
			outFile.Write(To10Chars(sp.Density));		
			outFile.Write(To10Chars(sp.Angle));
			outFile.Write(To10Chars(sp.GMOD));
			outFile.WriteLine("          ");
			
			WriteAutoSemiData(outFile,sp);
		}

		private void WriteSemiTip(StreamWriter outFile, SoilProperties sp)
		{
			outFile.WriteLine(" SEMI-TIP ");
			outFile.Write(To10Chars(sp.BCF));				//bcf
			outFile.Write(To10Chars(sp.RRT));				//rrt
			outFile.Write(To10Chars(sp.TRT));				//tct
			outFile.Write(To10Chars(sp.AONE));				//confining pressure
			outFile.Write(To10Chars(sp.ATWO));				//empirical k
			outFile.Write(To10Chars(sp.ATHREE));				//pult = k * r * z
			outFile.WriteLine(To10Chars(sp.EBVLIM));		//bullet load. 
			outFile.Write(To10Chars(sp.RT));				//yult
			outFile.Write(To10Chars(sp.DT));				//ymax
			outFile.Write(To10Chars(sp.SENST));				//sensitivity
			outFile.Write(To10Chars(sp.STRT));				//strain
			outFile.WriteLine(To10Chars(sp.GMODT));
		}
		private void WriteSemiAxial(StreamWriter outFile, SoilProperties sp)
		{
			outFile.WriteLine(" SEMI-AXL ");
			if (sp.Type == 0) //clay
			{
				outFile.Write(To10Chars(sp.EMPKL));			//empk
				outFile.Write("          ");
				outFile.Write(To10Chars(sp.RR));			//yult
				outFile.Write(To10Chars(sp.TR));			//ymax
				outFile.Write(To10Chars(sp.FKONE));
				outFile.Write(To10Chars(sp.FKTWO));			//shaft type
				outFile.WriteLine(To10Chars(sp.FKTHERE));		//compute tult if = 2
				outFile.Write(To10Chars(sp.BA));				//confining pressure
				outFile.Write(To10Chars(sp.DA));				//defl if tult = 2
				outFile.Write(To10Chars(sp.SENS));				//sensitivity
				outFile.Write(To10Chars(sp.STRA));
				outFile.WriteLine(To10Chars(sp.GMODA));
			}
			else //sand
			{
				outFile.Write(To10Chars(sp.EK0));				//empk
				outFile.Write(To10Chars(sp.FKONE));
				outFile.Write(To10Chars(sp.BA));
				outFile.Write(To10Chars(sp.DA));
				outFile.WriteLine(To10Chars(sp.SENS));
				outFile.Write(To10Chars(sp.STRA));
				outFile.Write(To10Chars(sp.DELTA));
				outFile.Write(To10Chars(sp.GMODA));
				outFile.WriteLine(To10Chars(sp.SFVLIM));
			}
		}

		private void WriteSemiLateral(StreamWriter outFile, SoilProperties sp)
		{
			outFile.WriteLine(" SEMI-LAT ");
			if (sp.Type == 0) //clay
			{
				outFile.Write(To10Chars(sp.EFIF));			//fif
				outFile.Write(To10Chars(sp.SCK));
				outFile.WriteLine(To10Chars(sp.EMPA));		//empa = fif. 
				outFile.Write(To10Chars(sp.GAP));			//1 from the sand
				outFile.Write(To10Chars(sp.ZCRIT));			//.5
				outFile.Write(To10Chars(sp.RL));			//pult
				outFile.WriteLine(To10Chars(sp.DL));		//yult
			}
			else //sand
			{
				outFile.Write(To10Chars(sp.SCK));
				outFile.Write(To10Chars(sp.GAP));			//1 from the sand
				outFile.WriteLine(To10Chars(sp.ZCRIT));		//.5
				outFile.Write(To10Chars(sp.RL));			//pult
				outFile.WriteLine(To10Chars(sp.DL));		//yult
			}
		}

		//Data file E.9.2 - Automatica Soil Model Data.
		private void WriteAClayMaterial(StreamWriter outFile, SoilProperties sp)
		{
			outFile.Write(" {0, 4:G}", (sp.ClayType == 0) ? "SOFT" : "STIF");
			// A Consolidation value outside 0 to 2 writes no tag, which shifts the columns that
			// follow.
			if (sp.Consolidation == 0)
				outFile.Write("      {0, 4:G}", "NC  ");
			else if (sp.Consolidation == 2)
				outFile.Write("      {0, 4:G}", "OC  ");
			else if (sp.Consolidation == 1)
				outFile.Write("      {0, 4:G}", "UC  ");

			double cf = sp.Depth;
			double dsty = sp.Density;
			double cu = sp.Cu;
			double gm = sp.GMOD;
			double cj = sp.COEFJ;

			outFile.Write(To10Chars(cf));		
			outFile.Write(To10Chars(dsty));		
			outFile.Write(To10Chars(cu));		
			outFile.Write(To10Chars(gm));		
			outFile.WriteLine(To10Chars(cj));

			//typed semi data. 
			WriteAutoSemiData(outFile,sp);
		}
		private void WriteAutoSemiData(StreamWriter outFile, SoilProperties sp)
		{
			// Each of the lateral, axial and tip blocks is written as either explicit SEMI data
			// (flag 1) or an AUTO keyword, always in this order.
			if (sp.SEMILAT == 1)				WriteSemiLateral(outFile,sp);
			else outFile.WriteLine(" AUTO-LAT ");

			//AutoAxial
			if (sp.SEMIAXL == 1)				WriteSemiAxial(outFile,sp);
			else outFile.WriteLine(" AUTO-AXL ");
			
			if (sp.SEMITIP == 1)				WriteSemiTip(outFile,sp);
			else outFile.WriteLine(" AUTO-TIP ");
		}
		
	
		//Seastar control model data file
		private void WriteControl(StreamWriter outFile, DrGroup grp, ArrayList eList)
		{
			//check if any element needs to save results.
			bool post = (SaveResults.None != grp.SaveResults);
			if (!post)
			{
				foreach(PileElem pe in eList)
				{
					if (pe.ToPrint)
					{
						post = true;
						break;
					}
				}
			}

			// ElementType is stored zero-based but written one-based.
			outFile.Write("{0, 5:G}", grp.ElementType + 1 );				//elType
			outFile.Write("                              ");               //E09PS
			outFile.Write("     {0}", post? "POST" : "    ");        //postFlag
			outFile.Write(" (GROUP {0}) ", grp.SequenceNumber);
			outFile.WriteLine(grp.Name +" PSAS");	//"title"
			outFile.Write("{0, 1:G}",(soilData.Response == 0 ? " " : "D"));
			outFile.Write("{0, 4:G}", (soilData.ModelType == 0? "AUTO" :"GNRL")); //" GNRL"
			outFile.Write("        -Z");                                 //direction    
			outFile.Write(To10Chars(soilData.MudLine));
			outFile.Write(To10Chars(soilData.LatDiam));
			outFile.Write(To10Chars(soilData.AxlDiam));
			outFile.Write(To10Chars(soilData.TipDiam));
								//rotate 0 degree from vertical
			outFile.Write(To10Chars(editMacro.SoilSpringDirInDeg));
			outFile.Write(" CONS    P"); //consistent mass
			outFile.WriteLine("{0, 5:G}", soilData.CodeType);  //code type. 
			// Fixed line written as is, with factors of 1.
			outFile.WriteLine("   K  1.000e+00   Ft 1.000e+00");
		}
		
		private string To10Chars(double value1)
		{
			return ObjectUtil.To10Chars(value1);
		}
		private string To5Chars(double value1)
		{
			return ObjectUtil.To5Chars(value1);
		}
	}
}
