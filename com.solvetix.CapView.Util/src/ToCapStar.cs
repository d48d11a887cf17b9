/*
 * Reads CapStar binary result files, found through LoadCaseUtil.GetFullName, and hands node, time
 * and member series to callers. Static fields cache what is read: the node-to-equation table and
 * node list from CapStar.nb, the time vector from CapStar.nd and the member layout from
 * CapStar.mb. Each is loaded on first use, and Initialize marks the table, member names and time
 * vector for reload. Node queries read NuOfEquations or Equations before using nodeList, so the
 * table is loaded first. Each CapStar.nd record holds an Int32 sequence number, a Double time and
 * one Double per equation, so offsets follow from the equation count in the file header.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Util
{
	public class ToCapStar
	{
		public ToCapStar()
		{
		}

		#region Reset
		public static void CloseProject()
		{
			Initialize();
		}

		/// <summary>
		/// Setting the counts back to -1 makes the next read of Equations, NuOfNodes or
		/// NuOfEquations reload CapStar.nb. Clearing CsMemberNames and TimeVector makes
		/// ReadMemberBasics and SetTimeVector read their files again.
		/// </summary>
		public static void Initialize()
		{
			equations=null;
			nuOfNodes=-1;
			nuOfEquations=-1;

			CsMemberNames=null;
			TimeVector=null;
		}
		#endregion

		/// <summary>
		/// These are the byte sizes used to step through records: 8 per Double and 4 per Int32. A
		/// CapStar.nd record with 10 equations therefore spans 4 + 11*8 = 92 bytes.
		/// </summary>
		public const Int32 SizeOfDouble = sizeof(Double);
		public const Int32 SizeOfInt32 = sizeof(Int32);
		/// <summary>
		/// Holds one row per node in nodeList order, with six equation numbers, one per direction.
		/// GetEquations fills it together with nuOfNodes and nuOfEquations.
		/// </summary>
		private static Int32[,] equations = null;
		public static Int32[,] Equations
		{
			get
			{
				// A count of -1 means the table has not been read. After a load, even from a
				// missing file, the count is 0 or more, so no reload is tried until Initialize.
				if(nuOfEquations==-1)
				{ equations = GetEquations(ref nuOfNodes, ref nuOfEquations); }
				return equations;
			}
		}
		private static Int32 nuOfNodes=-1;
		public static Int32 NuOfNodes
		{
			get
			{
				if(nuOfNodes==-1)
				{ equations = GetEquations(ref nuOfNodes, ref nuOfEquations); }
				return nuOfNodes;
			}
		}
		private static Int32 nuOfEquations = -1;
		public static Int32 NuOfEquations
		{
			get
			{
				if(nuOfEquations==-1)
				{ equations = GetEquations(ref nuOfNodes, ref nuOfEquations); }
				return nuOfEquations;
			}
		}
		/// <summary>
		/// Node names in file order; a name's index is its row in equations. Only GetEquations
		/// fills it, and it clears the list first.
		/// </summary>
		private static ArrayList nodeList = new ArrayList();

        #region Required CapView standard services.
        /// <summary>
        /// Revised to handle an external DOF.
        /// </summary>
        /// <returns></returns>
		private static Int32[,] GetEquations(ref Int32 nOfNodes, ref Int32 nOfEquations)
		{
            string fileName = LoadCaseUtil.GetFullName("CapStar.nb");
			Int32[,] equationList = null;
			// The counts start at 0, so a missing file leaves them at 0 and returns null, which
			// stops the lazy getters from retrying.
			nOfNodes=0;
			nOfEquations = 0;
			nodeList.Clear();
			if(File.Exists(fileName))
			{
				//We don't want any chance of leaving the file open if there's an error.
				FileStream inFile = new FileStream(fileName, FileMode.Open);
				try
				{
					BinaryReader reader = new BinaryReader(inFile);
					reader.ReadInt32(); // Reserved word to take spot.
					// After the reserved word, CapStar.nb holds the node count, the equation
					// count, one length-prefixed name per node, then six Int32 equation numbers
					// per node.
					nOfNodes=reader.ReadInt32();
					nOfEquations=reader.ReadInt32();
					for(Int32 j=0;j<nOfNodes;j++)
					{
						nodeList.Add(reader.ReadString());
					}

					equationList = new Int32[nOfNodes,6];
					for(Int32 j=0;j<nOfNodes;j++)
					{
						for(Int32 k=0;k<6;k++)
						{
							equationList[j,k]=reader.ReadInt32();
						}
					}
					reader.Close();
				}
				catch
				{
					// A read failure zeroes the counts, but the partly filled table, if it was
					// allocated, is still returned.
					nOfNodes = 0;
				    nOfEquations = 0;
				}
				finally
				{
					inFile.Close();
				}
			}
			return equationList;
		}
        #endregion

        #region Getters' Block: GetNodeAccel(ByRef x As Single(), ByRef y As Single(), ByVal nodeName, ByVal dir As Integer, ByVal startSn As Integer, ByVal endSn As Integer)
        /// <summary>
        /// CapStar.na and CapStar.nd share one record layout, so both go through GetNodeData and
        /// differ only in the reader used.
        /// </summary>
        public static void GetNodeAccel(Single[] x, Single[] y, string nodeName, Int32 dir, Int32 startSn, Int32 endSn)
        {
            GetNodeData(x, y, nodeName, dir, startSn, endSn, "CapStar.na", true);
        }

        public static void GetNodeDisp(Single[] x, Single[] y, string nodeName, Int32 dir, Int32 startSn, Int32 endSn)
        {
            GetNodeData(x, y, nodeName, dir, startSn, endSn, "CapStar.nd", false);
        }

        public static void GetNodeData(Single[] x, Single[] y, string nodeName, Int32 dir, Int32 startSn
            , Int32 endSn, string dataFileName, Boolean acc)
        {
            // Reading NuOfEquations loads CapStar.nb if needed, so nodeList and equations are
            // filled before the lookup below. NuOfEquations+1 stays as the equation when dir is
            // not positive or the node is unknown.
            Int32 dOfE = NuOfEquations + 1;
            string fileName = LoadCaseUtil.GetFullName(dataFileName);

            if (File.Exists(fileName))
            {
                //We don't want any chance of leaving the file open if there's an error.
                FileStream inFile = new FileStream(fileName, FileMode.Open);
                try
                {
                    Int32 nodalParticipation = nodeList.IndexOf(nodeName);
                    if (dir > 0 && nodalParticipation >= 0)
                    {
                        // dir is 1-based, so dir 3 takes column 2 of the node's row.
                        dOfE = equations[nodalParticipation, dir-1];
                    }
                    if (acc)
                    {
                        ReadNodeAccel(inFile, x, y, startSn, endSn, dOfE);
                    }
                    else
                    {
                        ReadNodeDisp(inFile, x, y, startSn, endSn, dOfE);
                    }
                }
                catch
                {
                }
                finally
                {
                    inFile.Close();
                }
            }
            return;
        }
        #endregion

        private static double[] TimeVector = null;
        #region GetTime() Methods. Designed to replace seaStar's (time and frequency) features.
        /// <summary>
        /// stepNo indexes TimeVector directly, so step 0 is the first record of CapStar.nd. With no
        /// equation data it answers 0 without reading the file.
        /// </summary>
        public static Double GetTime(Int32 stepNo)
        {
            if(NuOfEquations<=0) { return 0; }
            SetTimeVector();
            return TimeVector[stepNo];
        }


        public static Int32 GetFirstDynamicLoadStep()
        {
            // Returns -2 when there is no equation data and -1 when no step has a positive time.
            // Otherwise it returns the first index with a time above zero, so times 0, 0, 0.1 give
            // 2.
            if(NuOfEquations <= 0) { return -2; }
            SetTimeVector();
            Int32 totalStep = TimeVector==null? 0: TimeVector.Length;
            for(Int32 i=0;i<totalStep; ++i)
            {
                if(TimeVector[i]>0) { return i; }
            }
            return -1; // It has no significance to - say - zero.
        }

        public static double[] GetTimeVector(Int32 startSn, Int32 endSn)
        {
            if(NuOfEquations <= 0) { return null; }
            SetTimeVector();
            // Both ends are inclusive, so steps 3 to 5 copy three values.
            Int32 len = endSn - startSn + 1;
            double[] vector = new double[len];
            for(Int32 i=0; i<len; ++i)
            {
                vector[i] = TimeVector[startSn+i];
            }
            return vector;
        }

        public static void SetTimeVector()
        {
            // This runs once until Initialize clears TimeVector. If CapStar.nd is missing, the
            // all-zero array stays cached.
            if(TimeVector!=null) { return; }
            Int32 maxSeq = LoadCaseUtil.GetMaxLoadStep();
            Int32 minSeq = 0;
            // The length follows LoadCaseUtil.GetMaxLoadStep, not the file: one slot per step from
            // 0 to that maximum.
            TimeVector = new double[maxSeq-minSeq+1];

            string fileName = LoadCaseUtil.GetFullName("CapStar.nd");
            if(File.Exists(fileName))
            {
                //We don't want any chance of leaving the file open if there's an error.
                FileStream inFile = new FileStream(fileName, FileMode.Open);
                try
                {
                    BinaryReader reader = new BinaryReader(inFile);
                    reader.ReadInt32(); // Reserved word to take spot.

                    Int32 eqn=reader.ReadInt32();

                    // With minSeq at 0 the first skip is zero bytes. After each sequence number
                    // and time are read, nextData skips that record's eqn values to reach the next
                    // record's header.
                    Int32 firstData=minSeq*((eqn+1)*SizeOfDouble+SizeOfInt32);
                    Int32 nextData=eqn*SizeOfDouble;

                    for(Int32 i=minSeq; i<=maxSeq;++i)
                    {
                        byte[] tempStorage = reader.ReadBytes(firstData); 
                        Int32 tempvInt32 = reader.ReadInt32();
                        double totaltime = reader.ReadDouble();
                        // Each time is rounded to single precision before it is stored.
                        TimeVector[i-minSeq] = (float)totaltime;
                        firstData=nextData;
                    }

                    reader.Close();
                }
                catch
                {
                    MessageBox.Show("Fail to process CapStar.nd file.", "Data Processing Error");
                }
                finally
                {
                    inFile.Close();
                }
            }
            return;
        }
        #endregion

        #region Subroutine to access data files.

        public static void ReadNodeAccel(FileStream inFile, Single[] x, Single[] y, Int32 startSn, Int32 endSn, Int32 equation)
        {
            BinaryReader reader = new BinaryReader((Stream)inFile);

            // Reserved word always goes first.
            reader.ReadInt32(); // Reserved word to take spot.

            Int32 eqn=reader.ReadInt32();

            Single rm=0;
            Single ra=0;
            Int32 scale = 0;
            Int32 fByteOffset=0;
            // mByteOffset skips the values before the wanted equation and minusPoint skips those
            // after it, so together with the reads a whole record is consumed. For example, eqn 10
            // and equation 3 skip 24 bytes, read one value, then skip 48.
            Int32 mByteOffset=(equation)*SizeOfDouble;
            Int32 minusPoint=(eqn-equation-1)*SizeOfDouble;

            Int32 minStep=0;
            Int32 loadStepDelivered=-1;
            // Records are read until one has a sequence number of at least endSn. The first
            // sequence number seen is kept in loadStepDelivered, and the Double after it, the
            // time, goes to x.
            while(scale<endSn)
            {
                reader.ReadBytes(fByteOffset);
                scale = reader.ReadInt32(); // Don't move this into the bracket since it makes the JUMP wrong.
                if(loadStepDelivered==-1) {loadStepDelivered=scale; }
                rm = (float)reader.ReadDouble();
                Int32 arrayLoc=scale-startSn;
                // Only positions above 0 are written, so records before startSn and the one at
                // startSn leave x and y untouched here.
                if(arrayLoc>minStep) { x[arrayLoc]=rm; }
                fByteOffset=mByteOffset;
                reader.ReadBytes(fByteOffset);
                ra=(float)reader.ReadDouble();
                if(arrayLoc>minStep) { y[arrayLoc]=ra; }
                fByteOffset = minusPoint;
            }
            // Slots below the first sequence number in the file are then zeroed. A file starting
            // at step 2 zeroes x[0], x[1], y[0] and y[1].
            for(Int32 i=0; i<loadStepDelivered;++i)
            {
                x[i]=0;
                y[i]=0;
            }
            reader.Close();
        }

        public static void ReadNodeDisp(FileStream inFile, Single[] x, Single[] y, Int32 startSn, Int32 endSn, Int32 equation)
        {
            BinaryReader reader = new BinaryReader((Stream)inFile);

            // Reserved word always goes first.
            reader.ReadInt32(); // Reserved word to take spot.
            Int32 eqn=reader.ReadInt32();

            Single rm=0;
            Single ra=0;
            // Skips startSn whole records, each one Int32 and eqn+1 Doubles: the time followed by
            // eqn values.
            Int32 fByteOffset=startSn*((eqn+1)*SizeOfDouble+SizeOfInt32);
            Int32 mByteOffset=(equation)*SizeOfDouble;
            Int32 minusPoint=(eqn-equation-1)*SizeOfDouble;

            // x receives each record's time and y the value for equation, so both arrays need
            // endSn-startSn+1 slots. The sequence number read is not compared with scale.
            for(Int32 scale=startSn; scale<=endSn; scale++)
            {
                reader.ReadBytes(fByteOffset);
                Int32 seq=reader.ReadInt32();
                rm=(float)reader.ReadDouble();
                x[scale-startSn]=rm;
                fByteOffset=mByteOffset;
                reader.ReadBytes(fByteOffset);
                ra=(float)reader.ReadDouble();
                y[scale-startSn]=ra;
                fByteOffset=minusPoint;
            }
            reader.Close();
        }

        #region GetNodalDisplacement()
        /// <summary>
        /// Picks up a node's displacements from a global vector by node name.
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="vectors"></param>
        public static Double3D GetNodalDisplacement(string nodeName, double[] vectors)
        {
            Double3D xyz = new Double3D();
            // Reading NuOfEquations loads the node table first. An unknown node name returns xyz
            // as constructed.
            if(NuOfEquations<0) { return xyz; } // This applies for CapStar incompatibilty.
            Int32 pos = nodeList.IndexOf(nodeName);
            if(pos>=0)
            {
                // Columns 0 to 2 of the node's row give the equation numbers of its first three
                // directions, used as indices into vectors.
                xyz.X = vectors[Equations[pos,0]];
                xyz.Y = vectors[Equations[pos,1]];
                xyz.Z = vectors[Equations[pos,2]];
            }
            return xyz;
        }

        public static double[] GetNodal6Displacements(string nodeName, double[] vectors)
        {
            // An unknown node name gives six zeros.
            double[] all6 = new double[6];
            if(NuOfEquations<0) { return all6; } // This applies for CapStar incompatibilty.
            Int32 pos = nodeList.IndexOf(nodeName);
            if(pos>=0)
            {
                for(Int32 i=0;i<6;++i)
                {
                    all6[i] = vectors[Equations[pos,i]];
                }
            }
            return all6;
        }
        #endregion

        #region GetNodesDisp()
        public static void GetNodesDisp(Single[] x, Single[,] ys, string[] nodeNames, Int32 dir, Int32 startSn, Int32 endSn)
        {
            // x gets the times of startSn to endSn. Row seq-startSn, column membCnt of ys gets
            // direction dir (1-based) for each node. CapStar.nd is opened again for every step.
            double[] time = ToCapStar.GetTimeVector(startSn,endSn);
            for(Int32 i=0; time!=null && i<time.Length; ++i)
            {
                x[i] = (float)(time[i]);
            }
            for(Int32 seq=startSn; seq<=endSn; ++seq)
            {
                double[] vectors = ToCapStar.GetDisplacementVector(seq);
                for(Int32 membCnt=0; membCnt<nodeNames.Length; ++membCnt)
                {
                    double[] allDisp = ToCapStar.GetNodal6Displacements(nodeNames[membCnt], vectors);
                    ys[seq-startSn, membCnt] = (float)allDisp[dir-1];
                }
            }
        }
        #endregion

        #region Functions/routines to support riser analysis.
        /// <summary>
        /// Member names in file order. CsMemberPositions holds, at the same index, an Int2D of
        /// group index and byte offset inside a step's member data block.
        /// </summary>
        public static ArrayList CsMemberNames = null;
        public static ArrayList CsMemberPositions = null;
        public static ArrayList CsGroups = null;
        /// <summary>
        /// Bytes of member data per step record in CapStar.mf. Only groups with SaveResult above 0
        /// add to it.
        /// </summary>
        public static Int32 CsTotalSize = 0;

        public static bool ReadMemberBasics() // In place of capAnalysis.ReadMemberData
        {
            // Loaded once: a non-null CsMemberNames, even after a missing file, blocks rereading
            // until Initialize.
            if(CsMemberNames==null)
            {
                CsGroups = new ArrayList();
                CsMemberNames = new ArrayList();
                CsMemberPositions = new ArrayList();
                CsTotalSize=0;
                string fileName = LoadCaseUtil.GetFullName("CapStar.mb");
                if(File.Exists(fileName))
                {
                    //We don't want any chance of leaving the file open if there's an error.
                    FileStream inFile = new FileStream(fileName, FileMode.Open);
                    try
                    {
                        BinaryReader reader = new BinaryReader(inFile);
                        reader.ReadInt32(); // Reserved word to take spot.
                        #region From LoadCaseUtil.cs with modification
                        // After the reserved word, CapStar.mb holds the group count. Each group
                        // then has six Int32 fields and ElemCount entries, each an Int32 member
                        // number and a length-prefixed name.
                        Int32 groups = reader.ReadInt32();
                        CsTotalSize=0;
                        for(Int32 i=0;i<groups;i++)
                        {                    
                            CapStarGroup capg = new CapStarGroup();
                            capg.groupNo = reader.ReadInt32();
                            capg.GroupType = reader.ReadInt32();
                            capg.ndof = reader.ReadInt32();
                            capg.SaveResult = reader.ReadInt32();
                            capg.ElemCount = reader.ReadInt32();
                            capg.DataSizeInBytes = reader.ReadInt32();
                            CsGroups.Add(capg);
                            for(Int32 j=0;j<capg.ElemCount;j++)
                            {
                                Int32 memNo=reader.ReadInt32();
                                string memName=reader.ReadString();
                                CsMemberNames.Add(memName);
                                // The offset is taken before the member's data is added. A saving
                                // group of 96-byte members puts its first two members at 0 and 96,
                                // while a member of a non-saving group shares the next offset and
                                // adds nothing.
                                Int2D IPos = new Int2D(i, CsTotalSize);
                                CsMemberPositions.Add(IPos);
                                if(capg.SaveResult>0) 
                                {
                                    CsTotalSize+=capg.DataSizeInBytes;
                                }
                            }
                        }
                        #endregion
                    }
                    catch
                    {
                        MessageBox.Show("Fail to process CapStar.mb for member basic data.", "Data Processing Error");
                    }
                    finally
                    {
                        inFile.Close();
                    }
                }
            }
            // Returns true whatever happened; callers check CsMemberNames instead.
            return true;
        }

        /// <summary>
        /// Returns null for a name that is not in CapStar.mb.
        /// </summary>
        private static Int2D GetMemberPoistion(string capMemberName)
        {
            Int32 i = CsMemberNames.IndexOf(capMemberName);
            if(i<0) { return null; }
            return (Int2D) CsMemberPositions[i];
        }

        /// <summary>
        /// Without deformations, x receives the time of each step.
        /// </summary>
        public static Int32 GetMemForces(Single[] x, Single[] y, string capMemberName, Int32 forceComponent, Int32 startsn, Int32 endsn)
        {
            return GetMemForceDefs(x, y, capMemberName, forceComponent, startsn, endsn, 0);
        }

        /// <summary>
        /// includeDef 1 replaces the time in x with the member's matching deformation, which gives
        /// force against deformation pairs.
        /// </summary>
        public static Int32 GetMemForceDefs(Single[] x, Single[] y, string capMemberName, Int32 forceComponent, Int32 startsn, Int32 endsn)
        {
            return GetMemForceDefs(x, y, capMemberName, forceComponent, startsn, endsn, 1);
        }

        public static Int32 GetMemForceDefs(Single[] x, Single[] y, string capMemberName, Int32 forceComponent, Int32 startsn, Int32 endsn, Int32 includeDef)
        {
            // y is cleared first, so an early return leaves zeros. The return is 0 when the member
            // is unknown or its group saves no data, otherwise 1, even if CapStar.mf is missing.
            for(Int32 i=0;i<y.Length;++i) { y[i]=0; }
            ReadMemberBasics();
            if(CsMemberNames==null){ return 0; }
            Int2D memberPosition = GetMemberPoistion(capMemberName);
            if((object) memberPosition==null) { return 0; }
            CapStarGroup capg = (CapStarGroup) CsGroups[memberPosition.X];
            if(capg.SaveResult<=0 || capg.DataSizeInBytes==0) { return 0; }

            string fileName = LoadCaseUtil.GetFullName("CapStar.mf");
            if(File.Exists(fileName))
            {
                //We don't want any chance of leaving the file open if there's an error.
                FileStream inFile = new FileStream(fileName, FileMode.Open);
                try
                {
                    BinaryReader reader = new BinaryReader(inFile);
                    reader.ReadInt32();// Reserved word to take spot.
                    Int32 fByteFirst=0;
                    Int32 mByte=0;
                    Int32 minusPoint=0;
                    // Offsets are in Doubles within the member's block. Group type 5 folds
                    // components 7 to 12 onto 1 to 6 and reads the deformation 6 Doubles after the
                    // force, so component 8 reads Doubles 1 and 7. Other groups read the
                    // deformation at Double 12 plus (component-1) mod 6, so component 2 reads
                    // Doubles 1 and 13, and component 8 reads Doubles 7 and 13.
                    if(capg.GroupType==5) // The case of flexified des.(v2.12a or later) type
                    {
                        if(forceComponent>6) {forceComponent-=6; }
                        fByteFirst = (forceComponent-1)*SizeOfDouble;
                        mByte = 5*SizeOfDouble;
                        minusPoint = (6-forceComponent)*SizeOfDouble;
                    }
                    else // The case of conventional members
                    {
                        fByteFirst = (forceComponent-1)*SizeOfDouble;
                        mByte = 11*SizeOfDouble;
                        minusPoint = (6-forceComponent)*SizeOfDouble;
                        if(forceComponent>6) 
                        {
                            mByte = 5*SizeOfDouble;
                            minusPoint = (12-forceComponent)*SizeOfDouble;
                        }
                    }
                    // Every record from step 0 through endsn is walked, because each is a fixed
                    // 12-byte header plus CsTotalSize bytes. Records before startsn have j below 0
                    // and are skipped whole.
                    for(Int32 i=0;i<=endsn;++i)
                    {
                        reader.ReadInt32(); // time step or sequence no.
                        double capTime = reader.ReadDouble(); // time value at nth sequence
                        // memSize counts the unread bytes of this record's member block, so the
                        // final skip lands on the next record's header whatever was read.
                        Int32 memSize = CsTotalSize;
                        Int32 j=i-startsn;
                        // Blocks smaller than four Int32 sizes, 16 bytes, are skipped unread.
                        if(j>=0 && memSize >= 4*SizeOfInt32)
                        {
                            x[j]=(float)capTime;
                            reader.ReadBytes(memberPosition.Y); // jump to member's data zone
                            memSize-=memberPosition.Y;
                            reader.ReadBytes(fByteFirst); // jump to the first component(= no. of force component)
                            memSize-=fByteFirst;
                            double val = (float) reader.ReadDouble(); // read the component
                            y[j]=(float) val;
                            memSize-=SizeOfDouble;
                            if(includeDef==1)
                            {
                                reader.ReadBytes(mByte); // jump to the first deformation
                                memSize-=mByte;
                                val = (float) reader.ReadDouble(); // read the component
                                x[j]=(float) val;
                                memSize-=SizeOfDouble;
                                reader.ReadBytes(minusPoint);
                                memSize-=minusPoint;
                            }
                        }
                        reader.ReadBytes(memSize); // jump to next sequence
                    }
                    reader.Close();
                }
                catch
                {
                    MessageBox.Show("Fail to process CapStar.mf for member force data.", "Data Processing Error");
                }
                finally
                {
                    inFile.Close();
                }
            }
            return 1;
        }

        #endregion

        #region MyRegion
        /// <summary>
        /// This method is to get global Vector.
        /// Equation numbers come from the file storing unknowns information.
        /// </summary>
        /// <returns></returns>
        public static double[] GetDisplacementVector(Int32 sequence)
        {
            string GetCapStarName = LoadCaseUtil.GetFullName("CapStar.nd");

            if(!File.Exists(GetCapStarName))
            {
                MessageBox.Show("File CapStar.nd doesn't exist. Please perform CapStar analysis again.");
                return null;
            }
            // Stays null when the file is missing. After a read failure a message box is shown,
            // and the array, if it was created, is returned with the values read so far.
            double[] vectors = null;
            FileStream inFile = new FileStream(GetCapStarName, FileMode.Open);
            BinaryReader reader = new BinaryReader(inFile);
            reader.ReadInt32();// Reserved word to take spot
            Int32 ndofe = reader.ReadInt32(); // Equation size
            try
            {
                // Skips sequence whole records of 4 + (ndofe+1)*8 bytes, so sequence 0 is the
                // first record. For example, ndofe 10 and sequence 3 skip 276 bytes.
                Int32 firstByte = sequence*((ndofe+1)*SizeOfDouble+SizeOfInt32);
                reader.ReadBytes(firstByte);
                reader.ReadInt32(); // Time step or sequence
                reader.ReadDouble(); // Time value at nth sequence
				#region original code
                vectors= new double[ndofe];
                for(Int32 i=0;i<vectors.Length;++i) // Read consecutive vector at n-th sequence
                {
                    vectors[i]=reader.ReadDouble();
                }
				#endregion
            }
            catch
            {
                MessageBox.Show("Fail to process CapStar.nd for nodal displacement data.", "Data Processing Error");
            }
            finally
            {
                reader.Close();
                inFile.Close();
            }
            return vectors;
        }
        #endregion
        #endregion
    }
}
