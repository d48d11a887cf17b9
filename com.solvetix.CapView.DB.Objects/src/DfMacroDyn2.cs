/*
 * Converts a dynamic-analysis macro between three forms: a binary record (Read/Write), a
 * fixed-column text macro (ReadMacro/WriteMacro) and a space-separated text form
 * (WriteMacroCapStar). Each form holds the time-step values, the count and flag fields, the solver
 * settings, the initial-condition, force and displacement record lists, and three ground-motion
 * axes. Read keeps only records whose node DbScreen.Node finds, and reads its trailing fields only
 * for newer MacroProperties.CurrentDataFormat values. Write recomputes the list counts from
 * initCond, force and disp. The static helpers append fixed-DOF and vessel-motion displacement
 * records after the stored ones.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using com.solvetix.CapView;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;


namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Dynamic analysis parameters.
	/// </summary>
	public class DfMacroDyn2:MacroDyn2
	{
		// Constructors
        public DfMacroDyn2()
			:base()
		{
		}

        public DfMacroDyn2(MacroDyn2 dyn2) : base(dyn2)
		{
		}

		// Methods - binary i/o

		/// <summary>
		/// Reads object from binary file
		/// </summary>
		/// <param name="inFile">Binary file for reading</param>
		public override bool Read(BinaryReader inFile)
		{
			// The binary layout is positional: each value is read in the order Write emits it, so
			// a change to either method must be mirrored in the other.
			MacTitle=FileUtil.ReadString(inFile);
			dt=inFile.ReadDouble();
			alpha=inFile.ReadDouble();
			beta=inFile.ReadDouble();
			dampm=inFile.ReadDouble();
			nstep=inFile.ReadInt32();
			nicgc=FileUtil.ReadChar(inFile);
			nicgcCount=inFile.ReadInt32();
			nicgcLast=nicgcCount;
			// clear existing initial conditions
			initCond.Clear();
			int actualNicgcCount=0;
			for(int k=0;k<nicgcCount;k++)
			{
				// Each record is read in full even when it is then dropped, which keeps the stream
				// positioned at the next record. Only records whose AppliedNodeName
				// DbScreen.Node.Get finds are kept.
				DfMacroDynInitCond initCondTemp=new DfMacroDynInitCond();
				initCondTemp.Read(inFile);
				// verify node exists
				if(DbScreen.Node.Get(initCondTemp.AppliedNodeName))
				{
					initCond.Add(initCondTemp);
					actualNicgcCount++;
				}
			}
			// The count now matches initCond. For example, 4 stored records with one unknown node
			// leave nicgcCount at 3.
			nicgcCount=actualNicgcCount;

			ndlgc=FileUtil.ReadChar(inFile);
			ndlgcCount=inFile.ReadInt32();

			force.Clear();
			int actualForceCount=0;
			for(int k=0;k<ndlgcCount;k++)
			{
				// Force records follow the same read-then-filter pattern, keyed on the record's
				// nodl node.
				DfMacroForceDispRec macroTemp=new DfMacroForceDispRec();
                macroTemp.Read(inFile);
				// verfiy node exits
				if(DbScreen.Node.Get(macroTemp.nodl))
				{
					force.Add(macroTemp);
					actualForceCount++;
				}
			}
			ndlgcCount=actualForceCount;
			ndlgcLast=ndlgcCount;
			
			nsdgc=FileUtil.ReadChar(inFile);
			nsdgcCount=inFile.ReadInt32();
			disp.Clear();
			int actualDispCount=0;

			for(int k=0;k<nsdgcCount;k++)
			{
				DfMacroForceDispRec macroTemp=new DfMacroForceDispRec();
				macroTemp.Read(inFile);
				// verfiy node exits
				if(DbScreen.Node.Get(macroTemp.nodl))
				{
					disp.Add(macroTemp);
					actualDispCount++;
				}
			}
			nsdgcCount=actualDispCount;
			nsdgcLast=nsdgcCount;

			igm=FileUtil.ReadChar(inFile);
            // The ground-motion name exists only in data formats above 1002. Older files go
            // straight to the axis blocks and leave GM.Name as it was.
            if (MacroProperties.CurrentDataFormat > 1002)
            {
                GM.Name = FileUtil.ReadString(inFile);
            }
			{
				// I-45 

				int datablocksize=inFile.ReadInt32();

				// The block-size value just read is not used and only has to be consumed. An axis
				// record count outside 0..3, such as 7 or -1, is replaced by 0 and reading
				// continues.
				GM.nrX=inFile.ReadInt32();
				if(GM.nrX>3 || GM.nrX<0)
				{
					// change the value don't stop the reading
					GM.nrX=0;
				}
				GM.trX=inFile.ReadDouble();
				GM.sfacX=inFile.ReadDouble();
			}
			{
				// I-46 

				int datablocksize=inFile.ReadInt32();

				GM.nrY=inFile.ReadInt32();
				if(GM.nrY>3 || GM.nrY<0)
				{
					// change the value don't stop the reading
					GM.nrY=0;
				}
				GM.trY=inFile.ReadDouble();
				GM.sfacY=inFile.ReadDouble();
			}
			{
				// I-47 

				int datablocksize=inFile.ReadInt32();

				GM.nrZ=inFile.ReadInt32();
				if(GM.nrZ>3 || GM.nrZ<0)
				{
					// change the value don't stop the reading
					GM.nrZ=0;
				}
				GM.trZ=inFile.ReadDouble();
				GM.sfacZ=inFile.ReadDouble();
			}
			{
				// I-48 

				maxit=inFile.ReadInt32();
				ksuf=inFile.ReadInt32();
				kiuf=inFile.ReadInt32();
				ksduf=inFile.ReadInt32();
				iquit=FileUtil.ReadChar(inFile);
				tol=inFile.ReadDouble();
				inrm=FileUtil.ReadChar(inFile);
				mocd=FileUtil.ReadChar(inFile);
				nunb=inFile.ReadInt32();
				kcap=FileUtil.ReadChar(inFile);
			}
			{
				// I-49 

				nithj=inFile.ReadInt32();
				nithe=inFile.ReadInt32();
				nienv=inFile.ReadInt32();
				ksave=inFile.ReadInt32();
				kodenv=FileUtil.ReadChar(inFile);
				kedump=FileUtil.ReadChar(inFile);
				kpsave=inFile.ReadInt32();
				krisav=FileUtil.ReadChar(inFile);
			}
            // Vessel-motion fields follow only in formats above 1020, and FixedAllFreeDOFs only
            // above 1028. Older files leave these properties unchanged.
            if (MacroProperties.CurrentDataFormat > 1020)
            {
                VesselMotionDof = inFile.ReadInt32();
                VesselMotionFile = FileUtil.ReadString(inFile);
                VesselMotionNode = FileUtil.ReadString(inFile);
            }
            if (MacroProperties.CurrentDataFormat > 1028)
            {
                FixedAllFreeDOFs = (int)inFile.ReadInt32();
            }
            return true;
		}
		/// <summary>
		/// Writes object to a binary file.
		/// </summary>
		/// <param name="outFile">Binary file to write to.</param>
		public override bool Write(BinaryWriter outFile)
		{
			// The field order written here must stay in step with Read.
			base.Write(outFile);

			// I-42.2
			outFile.Write(dt);
			outFile.Write(alpha);
			outFile.Write(beta);
			outFile.Write(dampm);

			// I-43.1
			outFile.Write(nstep);
			FileUtil.Write(outFile,nicgc);
			// Counts are taken from the lists at write time, and the matching Last field records
			// the same count. A null list is written as zero records.
			if (initCond != null)
				nicgcCount = initCond.Count;
			else
				nicgcCount = 0;
			outFile.Write(nicgcCount);
			nicgcLast=nicgcCount;

			for(int k=0;k<nicgcCount;k++)
			{
				DfMacroDynInitCond initCondRec=null;
				
				// An element that is only the base record type is converted through the
				// DfMacroDynInitCond constructor that takes the base type, so it can use that
				// binary Write. Element order is kept.
				if(initCond[k] is DfMacroDynInitCond)
				{
					initCondRec=(DfMacroDynInitCond)initCond[k];
				}
				else
				{
					initCondRec=new DfMacroDynInitCond((MacroDynInitCond)initCond[k]);
				}
				initCondRec.Write(outFile);
			}

			// I-44
			FileUtil.Write(outFile,ndlgc);
			if (force != null)
				ndlgcCount=force.Count;
			else 
				ndlgcCount=0;
			outFile.Write(ndlgcCount);
			ndlgcLast=ndlgcCount;
			for(int k=0;k<ndlgcCount;k++)
			{
				DfMacroForceDispRec macroforceDisp=null;
				// Force and displacement elements get the same conversion to DfMacroForceDispRec
				// before writing.
				if(force[k] is DfMacroForceDispRec)
				{
					macroforceDisp=(DfMacroForceDispRec)force[k];
				}
				else
				{
					macroforceDisp=new DfMacroForceDispRec((MacroForceDispRec)force[k]);
				}
				macroforceDisp.Write(outFile);
			}

			// I-45
			FileUtil.Write(outFile,nsdgc);
			if(disp!=null)
				nsdgcCount=disp.Count;
			else
				nsdgcCount=0;
			outFile.Write(nsdgcCount);
			nsdgcLast=nsdgcCount;
			for(int k=0;k<nsdgcCount;k++)
			{
				DfMacroForceDispRec macroforceDisp=null;
				if(disp[k] is DfMacroForceDispRec)
				{
					macroforceDisp=(DfMacroForceDispRec)disp[k];
				}
				else
				{
					macroforceDisp=new DfMacroForceDispRec((MacroForceDispRec)disp[k]);
				}
				macroforceDisp.Write(outFile);
			}
			
			// I-46
			FileUtil.Write(outFile,igm);
			// GM.Name, the vessel-motion fields and FixedAllFreeDOFs are written unconditionally.
			// The output reads back in full only when MacroProperties.CurrentDataFormat is above
			// 1028, the highest threshold Read checks.
			FileUtil.Write(outFile,GM.Name);
			// Each axis block starts with this size value, which Read consumes without checking.
			int blocksize=4;
			{
				// I-47
				outFile.Write(blocksize); 

				outFile.Write(GM.nrX);
				outFile.Write(GM.trX);
				outFile.Write(GM.sfacX);
			}
			{
				// I-48 

				outFile.Write(blocksize); 

				outFile.Write(GM.nrY);
				outFile.Write(GM.trY);
				outFile.Write(GM.sfacY);
			}
			{
				// I-49 

				outFile.Write(blocksize); 

				outFile.Write(GM.nrZ);
				outFile.Write(GM.trZ);
				outFile.Write(GM.sfacZ);
			}
			{
				// I-50 

				outFile.Write(maxit);
				outFile.Write(ksuf);
				outFile.Write(kiuf);
				outFile.Write(ksduf);
				FileUtil.Write(outFile,iquit);
				outFile.Write(tol);
				FileUtil.Write(outFile,inrm);
				FileUtil.Write(outFile,mocd);
				outFile.Write(nunb);
				FileUtil.Write(outFile,kcap);
			}
			{
				// I-51 

				outFile.Write(nithj);
				outFile.Write(nithe);
				outFile.Write(nienv);
				outFile.Write(ksave);
				FileUtil.Write(outFile,kodenv);
				FileUtil.Write(outFile,kedump);
				outFile.Write(kpsave);
				FileUtil.Write(outFile,krisav);
			}
            outFile.Write(VesselMotionDof);
            FileUtil.Write(outFile, VesselMotionFile);
            FileUtil.Write(outFile, VesselMotionNode);
            outFile.Write(FixedAllFreeDOFs);

            return true;
		}

		/// <summary>
		/// Writes the string to the given StreamWriter as an AmlFile macro (43)
		/// readable by CapStar.
		/// </summary>
		/// <param name="outFile">File to write to</param>
		/// <param name="PrintLabels">Print the labels and "what follows" while writing.</param>
		public override void WriteMacroCapStar(StreamWriter outFile,bool PrintLabels)
		{
			//////////////////////////////////////////////////////////
			//I.1
			//////////////////////////////////////////////////////////
			base.WriteMacroCapStar(outFile,PrintLabels);

			//////////////////////////////////////////////////////////
			//I.2
			//////////////////////////////////////////////////////////
			ndlgcCount=force.Count;
			outFile.WriteLine("//dt alpha beta dampm");
			outFile.WriteLine(dt.ToString() + " " + alpha.ToString() + " " + beta.ToString() + " " + dampm.ToString());
			nicgcCount = initCond == null ? 0 : initCond.Count;
			// nicgc folds into one number: the record count when nicgc is 2, otherwise nicgc-1, so
			// 0 gives -1 and 1 gives 0. ReadMacro reverses this mapping. Force and displacement
			// counts are written only when their flag is nonzero.
			int WriteNicgcCount = nicgc==2?nicgcCount:nicgc-1;
			int WriteNdlgcCount = ndlgc!=0?ndlgcCount:0;
			int WriteNsdgcCount = nsdgc!=0?nsdgcCount:0;
			outFile.WriteLine("//nstep nicgc igm ndlgc nsdgc nithj nithe nienv ksave kodenv kedump kpsave krisav");
			outFile.WriteLine(nstep.ToString() + " " + WriteNicgcCount.ToString() + " " + ((int)igm).ToString()+ " " + WriteNdlgcCount.ToString() + " " + WriteNsdgcCount.ToString()
                + " " + nithj.ToString() + " " + nithe.ToString() + " " + nienv.ToString() + " " + ksave.ToString()
				+ " " + ((int)kodenv).ToString() + " " + ((int)kedump).ToString() + " " + kpsave.ToString() + " " + ((int)krisav).ToString());

			//////////////////////////////////////////////////////////
			//I.3
			//////////////////////////////////////////////////////////
			outFile.WriteLine("//maxit ksuf kiuf ksduf iquit tol inrm mocd nunb kcap");
			outFile.WriteLine(maxit.ToString() + " " + ksuf.ToString() + " " + kiuf.ToString() + " " + ksduf.ToString() + " " + ((int)iquit).ToString() + " " + tol.ToString() + " "
				+ ((int)inrm).ToString() + " "+ ((int)mocd).ToString() + " " + nunb.ToString() + " " + ((int)kcap).ToString());
			
			//////////////////////////////////////////////////////////
			//I.4
			//////////////////////////////////////////////////////////
			if (initCond != null)
				nicgcCount = initCond.Count;
			else
				nicgcCount = 0;
			// Records are cast to DfMacroDynInitCond here without conversion, so every element
			// must already be of that type.
			if(nicgc==2 && nicgcCount>0)
			{
				outFile.WriteLine("//Initial Conditions");
				for(int k=0;k<initCond.Count;k++)
				{
					((DfMacroDynInitCond)initCond[k]).WriteMacroCapStar(outFile,PrintLabels);
				}
			}
			if(igm!=0)
			{
				outFile.WriteLine("//Ground Acceleration Assignments");
				// A negative record count on any axis is written as 0. Other values pass through
				// unchanged.
				int NrX = GM.nrX<0?0:GM.nrX;
				outFile.Write(NrX.ToString() + " " + GM.trX.ToString() + " " + GM.sfacX.ToString()
					+ " ");
				int NrY = GM.nrY<0?0:GM.nrY;
				outFile.Write(NrY.ToString() + " " + GM.trY.ToString() + " " + GM.sfacY.ToString()
					+ " ");
				int NrZ = GM.nrZ<0?0:GM.nrZ;
				outFile.WriteLine(NrZ.ToString() + " " + GM.trZ.ToString() + " " + GM.sfacZ.ToString());
			}
			//////////////////////////////////////////////////////////
			//I.5
			//////////////////////////////////////////////////////////
			if(ndlgc!=0)
			{
				outFile.WriteLine("//Dynamic Force Assignments");
				for(int k=0;k<force.Count;k++)
				{
					((DfMacroForceDispRec)force[k]).WriteMacroCapStar(outFile,PrintLabels);
				}
			}
			//////////////////////////////////////////////////////////
			//I.6
			//////////////////////////////////////////////////////////
			if(nsdgc!=0)
			{
				outFile.WriteLine("//Dynamic Displacement Assignments");
				for(int k=0;k<disp.Count;k++)
				{
					((DfMacroForceDispRec)disp[k]).WriteMacroCapStar(outFile,PrintLabels);
				}
			}
		}

		/// <summary>
        /// Writes the string to the given StreamWriter as an AmlFile macro (43).
		/// </summary>
		/// <param name="outFile">File to write to</param>
		/// <param name="PrintLabels">Print the labels and "what follows" while writing.</param>
		public override void WriteMacro(StreamWriter outFile,bool PrintLabels)
		{
			//////////////////////////////////////////////////////////
			//I.1
			//////////////////////////////////////////////////////////
			base.WriteMacro(outFile,PrintLabels);

			//////////////////////////////////////////////////////////
			//I.3
			//////////////////////////////////////////////////////////
			int mod_nstep=0;
			int ndopti=0;
			ndlgcCount=force.Count;
			if ( ndlgc > 0 )
				ndlgcCount=force.Count+ mod_nstep*3;
			else if ( ndopti >0 )
			{
				ndlgc = (char)1;
				ndlgcCount=mod_nstep*3;
			}

			// I-42.1 the text is at the set indentation to allow easy replacement.
			if(PrintLabels)
			{
				outFile.WriteLine("# L");
				outFile.WriteLine("# L.1");
			}

			// I-42.2
			outFile.Write(To10Chars(dt));
			outFile.Write(To10Chars(alpha));
			outFile.Write(To10Chars(beta));
            outFile.WriteLine(To10Chars(dampm));

            // The stored nsdgcCount is used as is, not recomputed from disp, so it has to agree
            // with disp. The total adds CountDOFsWithNoDisplacement(), plus six when
            // VesselMotionDof is positive, matching the six vessel lines WriteDynamicDisplacements
            // emits. For example, 2 stored records, a count of 3 and vessel motion give 11.
            int NsdgcCount = nsdgc != 0 ? nsdgcCount : 0;
            NsdgcCount += CountDOFsWithNoDisplacement();
            if (VesselMotionDof > 0)
                NsdgcCount += 6;

			// I-43.1
			if(PrintLabels)
			{
				outFile.WriteLine("# L.2");
			}
			// nstep takes five columns plus a blank, and nicgc below takes four, so together they
			// fill the two 5-column fields ReadMacro reads at 0 and 5. A six-digit nstep such as
			// 123456 uses the blank column and leaves nicgc in place.
			if(nstep<100000)
			{
				outFile.Write("{0, 5:G} ", nstep);
			}
			else
			{
				// five characters not enough; let it eat #1 blank space...
				outFile.Write("{0, 6:G}", nstep);
			}
			nicgcCount = initCond == null ? 0 : initCond.Count;
			// This uses the same nicgc folding as WriteMacroCapStar: the count when nicgc is 2,
			// otherwise nicgc-1.
			outFile.Write("{0, 4:G}",nicgc==2?nicgcCount:nicgc-1);
			outFile.Write("{0, 5:G}",(int)igm);
			outFile.Write("{0, 5:G}",ndlgc!=0?ndlgcCount:0);
			outFile.Write("{0, 5:G}",NsdgcCount);
            outFile.Write("{0, 5:G}", nithj);
            outFile.Write("{0, 5:G}", nithe);
            outFile.Write("{0, 5:G}", nienv);
            outFile.Write("{0, 5:G}", ksave);
			outFile.Write("{0, 5:G}",(int)kodenv);
			outFile.Write("{0, 5:G}",(int)kedump);
			outFile.Write("{0, 5:G}",kpsave);
			outFile.WriteLine("{0, 5:G}",(int)krisav);

			// I-43.2
			if(PrintLabels)
			{
				outFile.WriteLine("# L.3");
			}
			outFile.Write("{0, 5:G}",maxit);
			outFile.Write("{0, 5:G}",ksuf);
			outFile.Write("{0, 5:G}",kiuf);
			outFile.Write("{0, 5:G}",ksduf);
			outFile.Write("{0, 5:G}",(int)iquit);
			// tol is the only 10-column value on this line, and ReadMacro reads it back at column
			// 25 between the 5-column integers.
			outFile.Write(To10Chars(tol));
			outFile.Write("{0, 5:G}",(int)inrm);
			outFile.Write("{0, 5:G}",(int)mocd);
			outFile.Write("{0, 5:G}",nunb);
			outFile.WriteLine("{0, 5:G}",(int)kcap);

			// I-43.3 1 record is required
			if (initCond != null)
				nicgcCount = initCond.Count;
			else
				nicgcCount = 0;
			// Initial-condition lines are emitted only when nicgc is 2 and the list is non-empty.
			// Each record writes its own line.
			if(nicgc==2 &&  nicgcCount>0)
			{
				if(PrintLabels)
				{
					outFile.WriteLine("# L.4");
				}
				outFile.WriteLine("# Initial Conditions");
				for(int k=0;k<initCond.Count;k++)
				{
					((DfMacroDynInitCond)initCond[k]).WriteMacro(outFile,PrintLabels);
				}
			}

			// I-43.4 0 or 1 record (up to 3 lines)
			if(igm!=0)
			{
				if(PrintLabels)
				{
					outFile.WriteLine("# L.5");
					outFile.WriteLine("# Ground Acceleration");
				}
				// The ground line holds three groups of a 5-column count and two 10-column values,
				// matching the columns ReadMacro reads (0, 5, 15; 25, 30, 40; 50, 55, 65).
				int NrX = GM.nrX<0?0:GM.nrX;
				outFile.Write("{0, 5:G}", NrX);
				outFile.Write(To10Chars(GM.trX));
				outFile.Write(To10Chars(GM.sfacX));
				int NrY = GM.nrY<0?0:GM.nrY;
				outFile.Write("{0, 5:G}", NrY);
				outFile.Write(To10Chars(GM.trY));
				outFile.Write(To10Chars(GM.sfacY));
				int NrZ = GM.nrZ<0?0:GM.nrZ;
				outFile.Write("{0, 5:G}", NrZ);
				outFile.Write(To10Chars(GM.trZ));
				outFile.WriteLine(To10Chars(GM.sfacZ));
			}

			// I-43.5 ndlgc records (possibly none)
			if(ndlgc!=0)
			{
				if(PrintLabels)
				{
					outFile.WriteLine("# L.6");
					outFile.WriteLine("# Dynamic Force");
				}
				for(int k=0;k<force.Count;k++)
				{
					((DfMacroForceDispRec)force[k]).WriteMacro(outFile,PrintLabels);
				}
			}

			// I-43.6 0 or 1 record (nsdgc records with label - no records)
			if(NsdgcCount > 0)
			{
				if(PrintLabels)
				{
					outFile.WriteLine("# L.7");
				}
				// This also runs when only appended records exist. For example, nsdgc 0 with
				// vessel motion still writes six lines here.
				DfMacroDyn2.WriteDynamicDisplacements(outFile,this,PrintLabels);
			}
		}

        /// <summary>
        /// Emits one fixed-column line per flagged DOF, but only when FixedAllFreeDOFs is 1 and the
        /// node map is set. Every line carries the same NoDisplacementRecordNumber, a direction 1
        /// to 6, the constants 0.0 and 1.0, and the node's ObjectNumber. A node whose Int6D Data is
        /// {1,1,1,0,0,0} yields three lines with directions 1, 2 and 3.
        /// </summary>
        public static void WriteDOFsWithNoDisplacement(StreamWriter outFile, MacroDyn macroDyn)
        { 
            if ( macroDyn.FixedAllFreeDOFs == 1 && macroDyn.NodeToDOFsWithNoDisplacement!=null )
            {
                // Output in same order as nodes (so probably random)
                IList orderedNodes = macroDyn.NodeToDOFsWithNoDisplacement.GetKeyList();
                foreach(string nodeName in orderedNodes)
                {
                    Int6D noDisplacement = (Int6D)macroDyn.NodeToDOFsWithNoDisplacement[nodeName];
                    // A null entry for a node writes nothing for that node.
                    if (noDisplacement != null)
                    {
                        DrNode node = DbScreen.Node.GetNodeWithError(nodeName);
                        for (int kdir = 0; kdir < 6; kdir++)
                        {
                            // Only the value 1 marks a DOF, and any other value is skipped.
                            if (noDisplacement.Data[kdir] == 1)
                            {
                                outFile.Write("{0, 5:G}", macroDyn.NoDisplacementRecordNumber); // nTemp
                                outFile.Write("{0, 5:G}", kdir + 1);                            // kdir +1
                                outFile.Write("       0.0");                                    // store.disp (if nr<0)
                                outFile.Write("       1.0");                                    // beta
                                outFile.WriteLine("{0, 5:G}", node.ObjectNumber);               // node identifier
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the stored displacement records first, then the fixed-DOF records, then six
        /// vessel-motion lines, in that order. The element cast requires every disp entry to be a
        /// DfMacroForceDispRec.
        /// </summary>
        public static void WriteDynamicDisplacements(StreamWriter outFile, MacroDyn macroDyn, bool PrintLabels)
        {
            if (PrintLabels)
            {
                outFile.WriteLine("# Dynamic Displacement");
            }

            // A zero nsdgc suppresses the stored records even when nsdgcCount is nonzero.
            int nsdgcCount = macroDyn.nsdgc != 0 ? macroDyn.nsdgcCount : 0;
            if (nsdgcCount > 0)
            {
                for (int k = 0; k < macroDyn.disp.Count; k++)
                {
                    ((DfMacroForceDispRec)macroDyn.disp[k]).WriteMacro(outFile, PrintLabels);
                }
            }

            // Write records for all DOFs with no displacement
            WriteDOFsWithNoDisplacement(outFile, macroDyn);
            // Vessel lines are numbered after the stored records: with nsdgcCount 2 they get
            // numbers 3 to 8, one per direction 1 to 6, all on VesselMotionNode.
            int nRecordNumber = nsdgcCount + 1;  // (records should start at 1)

            if ( macroDyn.VesselMotionDof > 0 )
            {
                DrNode node = DbScreen.Node.GetNodeWithError(macroDyn.VesselMotionNode);
                for (int kdir = 0; kdir < 6; kdir++)
                {
                    outFile.Write("{0, 5:G}", nRecordNumber + kdir); 
                    outFile.Write("{0, 5:G}", kdir + 1);
                    outFile.Write(ObjectUtil.To10Chars(0.0));
                    outFile.Write(ObjectUtil.To10Chars(1.0));
                    outFile.WriteLine("{0, 5:G}", node.ObjectNumber); 
                }
            }

        }

        /// <summary>
        /// Reads a macro from a legacy text file.
        /// </summary>
        /// <param name="df">Fixed format ascii file.</param>
		public override void ReadMacro(ReadAsciiFixedFormatFile df)
		{
			// Reads consecutive fixed-column lines after the base part, using the columns
			// WriteMacro produces. Fields stored as char are read into temporaries first and cast
			// afterwards.
			base.ReadMacro(df);
			df.GetNextLine();
			dt=df.ReadDouble(0,10);
			alpha=df.ReadDouble(10,10);
			beta=df.ReadDouble(20,10);
			dampm=df.ReadDouble(30,10);
			df.GetNextLine();
			nstep=df.ReadInt(0,5);
			int nicgcTmp=df.ReadInt(5,5);
			int igmTmp=df.ReadInt(10,5);
			int ndlgcTmp=df.ReadInt(15,5);
			int nsdgcTmp=df.ReadInt(20,5);
			nithj=df.ReadInt(25,5);
			nithe=df.ReadInt(30,5);
			nienv=df.ReadInt(35,5);
			ksave=df.ReadInt(40,5);
			int kodenvTmp=df.ReadInt(45,5);
			int kedumpTmp=df.ReadInt(50,5);
			kpsave=df.ReadInt(55,5);
			int krisavTmp=df.ReadInt(60,5);
			df.GetNextLine();
			maxit=df.ReadInt(0,5);
			ksuf=df.ReadInt(5,5);
			kiuf=df.ReadInt(10,5);
			ksduf=df.ReadInt(15,5);
			int iquitTmp=df.ReadInt(20,5);
			tol=df.ReadDouble(25,10);
			int inrmTmp=df.ReadInt(35,5);
			int mocdTmp=df.ReadInt(40,5);
			nunb=df.ReadInt(45,5);
			int kcapTmp=df.ReadInt(50,5);

			nicgc=(char)nicgcTmp;
			// The text nicgc field is decoded here. A positive n means n initial-condition lines
			// follow (nicgc 2). A 0 gives nicgc 1 and -1 gives nicgc 0, with the count left at 1.
			// This reverses the nicgc-1 encoding the writers use.
			if(nicgcTmp>0)
			{
				nicgcCount=nicgcTmp;
				nicgc=(char)2;
			}
			else
			{
				nicgcCount=1;
				nicgc=(char)(nicgcTmp+1);
			}
			igm=(char)igmTmp;
			// For forces and displacements, a positive field sets the flag to 1 with that count.
			// Zero or a negative value clears the flag, so no records are read even though the
			// count is set to 1.
			if(ndlgcTmp>0)
			{
				ndlgc=(char)1;
				ndlgcCount=ndlgcTmp;
			}
			else
			{
				ndlgc=(char)0;
				ndlgcCount=1;
			}
			if(nsdgcTmp>0)
			{
				nsdgc=(char)1;
				nsdgcCount=nsdgcTmp;
			}
			else
			{
				nsdgc=(char)0;
				nsdgcCount=1;
			}


			kodenv=(char)kodenvTmp;
			kedump=(char)kedumpTmp;
			krisav=(char)krisavTmp;
			
			iquit=(char)iquitTmp;
			inrm=(char)inrmTmp;
			mocd=(char)mocdTmp;
			kcap=(char)kcapTmp;
			
			// if there are no initial conditions, digital field is zero
			if(nicgc==2)
			{
				// Each record reads its own line. Records are appended to whatever initCond, force
				// and disp already hold, without clearing them first.
				for(int i=0;i<nicgcCount;i++)
				{
					DfMacroDynInitCond initCondRecord=new DfMacroDynInitCond();
					initCondRecord.ReadMacro(df);
					initCond.Add(initCondRecord);
				}
			}
			// Ground motion occupies one line when igm is positive. It receives the default name
			// because the text form carries none.
			if(igm>0)
			{
				df.GetNextLine();
				GM.nrX=df.ReadInt(0,5);
				GM.trX=df.ReadDouble(5,10);
				GM.sfacX=df.ReadDouble(15,10);
				GM.nrY=df.ReadInt(25,5);
				GM.trY=df.ReadDouble(30,10);
				GM.sfacY=df.ReadDouble(40,10);
				GM.nrZ=df.ReadInt(50,5);
				GM.trZ=df.ReadDouble(55,10);
				GM.sfacZ=df.ReadDouble(65,10);
                GM.Name = MacroDyn.GetDefaultGroundMotionName();
            }
			if(ndlgc>0)
			{
				for(int k=0;k<ndlgcCount;k++)
				{
					DfMacroForceDispRec macroForceRecord=new DfMacroForceDispRec();
					macroForceRecord.ReadMacro(df);
                    // RecordName is derived from the record's nr through
                    // MacroDyn.GetForceRecordName.
                    macroForceRecord.RecordName = MacroDyn.GetForceRecordName(macroForceRecord.nr);
                    force.Add(macroForceRecord);
				}
			}
			if(nsdgc>0)
			{
				for(int k=0;k<nsdgcCount;k++)
				{
					DfMacroForceDispRec macroForceDispRecord=new DfMacroForceDispRec();
					macroForceDispRecord.ReadMacro(df);
                    // Displacement records are named through GetDispRecordName instead.
                    macroForceDispRecord.RecordName = MacroDyn.GetDispRecordName(macroForceDispRecord.nr);
                    disp.Add(macroForceDispRecord);
				}
			}
		}
	}
}
