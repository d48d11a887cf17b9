/*
 * Prepares a loaded structural model for analysis by numbering nodal degrees of freedom as
 * equations, converting nodal load groups and static increments from node names to equation
 * numbers, and sizing the global solution arrays. All() fixes the order: InitNodes sets CM0.NEQ
 * and CM0.NEQQ, which the later steps use to size arrays, and InitElements computes CM0.NSTO,
 * which InitAnalysisMacros needs for the stiffness arrays. State passes between steps through
 * static fields on CM0, CmWAT, CmCONSET and CMDyn, not through return values. The equation table
 * and load patterns go to the report file, and an element list is written to SSModel.phd in the
 * parent folder.
 */
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System.Collections;

namespace com.solvetix.CapStar.Main {
    /// <summary>
    /// Construct only after CM0.Nodes and CM0.ElementGroups are filled, because the fields below
    /// read them when the object is created.
    /// </summary>
    public class Initialization {
        private string ParentFolder;
        private WriteToTextFile OutFile;
        /// <summary>
        /// These hold the list references taken at construction; if CM0 later gets a new list, this
        /// object still walks the old one.
        /// </summary>
        private ArrayList Nodes = CM0.Nodes;
        private ArrayList ElementGroups = CM0.ElementGroups;
        private int NJT = CM0.Nodes.Count;

        /// <summary>
        /// outFile receives all report text; parentFolder is where SSModel.phd is created.
        /// </summary>
        public Initialization(WriteToTextFile outFile, string parentFolder) {
            OutFile = outFile;
            ParentFolder = parentFolder;
        }

        public void All() {
            OutFile.WriteLine("\n*******************");
            OutFile.WriteLine("DATA INITIALIZARION");
            OutFile.WriteLine("*******************\n");

            // InitNodes must run first because every later step sizes or indexes arrays by the NEQ
            // and NEQQ it sets.
            InitNodes();
            CMDyn.Initialization();
            InitElements();
            // InitElements must come before InitAnalysisMacros, which allocates BIGK and BIGKD
            // from the NSTO that InitElements computes.
            InitLoads();
            InitAnalysisMacros();
            PrintSelfWeight();
            PrintStaticBuoyancy();
            PrintStaticCurrent();
        }

        private void PrintStaticCurrent() {
            // The three print methods check the same CmWAT flags that decide whether InitElements
            // allocated the matching array.
            if (CmWAT.KGCRNT == 0) {
                OutFile.WriteLine("\n**** No Static Current Pattern Created");
                return;
            }
            OutFile.WriteLine("\n**** Static Current Pattern");
            PrintNodalForceTitle();
            CMDyn.PrintNodeData(OutFile, CM0.CURLD, CM0.NEQ, CM0.Nodes);
        }

        private void PrintStaticBuoyancy() {
            if (CmWAT.KGBUOY == 0) {
                OutFile.WriteLine("\n**** No Static Buoyancy Pattern Created");
                return;
            }
            OutFile.WriteLine("\n**** Static Buoyancy Pattern");
            PrintNodalForceTitle();
            CMDyn.PrintNodeData(OutFile, CM0.BUOY, CM0.NEQ, CM0.Nodes);
        }

        private void PrintSelfWeight() {
            if (CmWAT.KGSWT == 0) {
                OutFile.WriteLine("\n**** No Static Self Weight Pattern Created");
                return;
            }
            OutFile.WriteLine("\n**** Static Self Weight Pattern");
            PrintNodalForceTitle();
            CMDyn.PrintNodeData(OutFile, CM0.STWT, CM0.NEQ, CM0.Nodes);
        }

        private void PrintNodalForceTitle() {
            OutFile.WriteLine("\nNode       ----------------- Forces ---------------- ---------------- Moments ----------------");
            OutFile.WriteLine("Name              X             Y             Z             X             Y             Z     ");
        }

        private void InitAnalysisMacros() {
            CmCONSET.TSTART = 0.0;
            CM0.TIME = 0;
            CM0.RZ = null;
            // All vectors span NEQQ, so they also hold the restrained slot at NEQ and any slaved
            // equations above it.
            CM0.RIMIN = new double[CM0.NEQQ];
            CM0.RVEC = new double[CM0.NEQQ];
            CM0.BIGK = new double[CM0.NSTO];
            CM0.BIGKD = new double[CM0.NSTO];
            CM0.RU = new double[CM0.NEQQ];
            CM0.UPDIS = new double[CM0.NEQQ];
            CM0.FACAL = new double[CM0.NodalForcesData.Count + 3];

            // Each static increment lists its DOFs as node name plus DOF index pairs; these are
            // turned into equation numbers once, now that ndkod is final.
            foreach(var obj in CM0.AnalysisMacros) {
                if(obj is InpStat) {
                    foreach(InpStatInc incrementData in ((InpStat)obj).Inc) {
                        {
                            int nData = incrementData.svNode.Count;
                            incrementData.svEqn = new ArrayList();

                            for(int n=0; n< nData; n++) {
                                string[] nodesAtLocation = (string[])incrementData.svNode[n];
                                int[] dofAtLocation = (int[])incrementData.svDOF[n];
                                // The node array and DOF array are read position by position, so
                                // each DOF array must be at least as long as its node array. A DOF
                                // index of 2 on a node with ndkod [4,5,6,...] gives equation 6.
                                int nDofAtLocation = nodesAtLocation.Length;
                                int[] eqnAtLocation = new int[nDofAtLocation];

                                for(int dof = 0; dof<nDofAtLocation; dof++) {
                                    var node = CM0.GetNode(nodesAtLocation[dof]);
                                    eqnAtLocation[dof] = node.ndkod[ dofAtLocation[dof] ];
                                }
                                incrementData.svEqn.Add(eqnAtLocation);
                            }
                        }

                        {
                            int nData = incrementData.ivNode.Count;
                            incrementData.ivEqn = new ArrayList();

                            for(int n=0; n< nData; n++) {
                                string[] nodesAtLocation = (string[])incrementData.ivNode[n];
                                int[] dofAtLocation = (int[])incrementData.ivDOF[n];
                                int nDofAtLocation = nodesAtLocation.Length;
                                int[] eqnAtLocation = new int[nDofAtLocation];

                                for(int dof = 0; dof<nDofAtLocation; dof++) {
                                    var node = CM0.GetNode(nodesAtLocation[dof]);
                                    eqnAtLocation[dof] = node.ndkod[ dofAtLocation[dof] ];
                                }
                                incrementData.ivEqn.Add(eqnAtLocation);
                            }
                        }

                    }
                }
            }
        }

        private void InitLoads() {
            // Allocated per equation, including the restrained and slaved slots.
            CM0.LBC = new int[CM0.NEQQ];
            CM0.LBCP = new int[CM0.NEQQ];
            CM0.PDPAT = new double[CM0.NEQQ];

            InitNodalForceLoads();
            InitNodalDisplacementLoads();
        }

        private void InitNodalDisplacementLoads() {
            ArrayList lgCntl = new ArrayList();

            // Displacement groups use the same CsNodalForce layout and the same per-equation
            // summing as force groups.
            foreach(ArrayList loadGroup in CM0.NodalDisplacementsData) {
                SortedList eqnLoad = new SortedList();

                foreach(CsNodalForce load in loadGroup) {
                    CsNode node = CM0.GetNode(load.NodeName);
                    if(load.Force != null) {
                        AddTo(eqnLoad, node.ndkod[0], load.Force.X);
                        AddTo(eqnLoad, node.ndkod[1], load.Force.Y);
                        AddTo(eqnLoad, node.ndkod[2], load.Force.Z);
                    }
                    if(load.Moment != null) {
                        AddTo(eqnLoad, node.ndkod[3], load.Moment.X);
                        AddTo(eqnLoad, node.ndkod[4], load.Moment.Y);
                        AddTo(eqnLoad, node.ndkod[5], load.Moment.Z);
                    }
                }

                ArrayList eqns = new ArrayList();
                // SortedList yields keys in ascending order, so each group becomes a list of
                // (equation, value) pairs sorted by equation. Loads of 5 and 3 on the same node's
                // X give a single pair with 8.
                foreach(int key in eqnLoad.GetKeyList()) {
                    eqns.Add(new IntDouble(key, (double)eqnLoad[key]));
                }
                lgCntl.Add(eqns);
            }
            CM0.NodalDisplacementGroups = lgCntl;
        }

        private void InitNodalForceLoads() {
            ArrayList lgCntl = new ArrayList();

            foreach (ArrayList loadGroup in CM0.NodalForcesData) {
                SortedList eqnLoad = new SortedList();

                foreach (CsNodalForce load in loadGroup) {
                    CsNode node = CM0.GetNode(load.NodeName);
                    if(load.Force != null) {
                        AddTo(eqnLoad, node.ndkod[0], load.Force.X);
                        AddTo(eqnLoad, node.ndkod[1], load.Force.Y);
                        AddTo(eqnLoad, node.ndkod[2], load.Force.Z);
                    }
                    if(load.Moment != null) {
                        AddTo(eqnLoad, node.ndkod[3], load.Moment.X);
                        AddTo(eqnLoad, node.ndkod[4], load.Moment.Y);
                        AddTo(eqnLoad, node.ndkod[5], load.Moment.Z);
                    }
                }

                ArrayList eqns = new ArrayList();
                foreach (int key in eqnLoad.GetKeyList()) {
                    eqns.Add(new IntDouble(key, (double)eqnLoad[key]));
                }
                lgCntl.Add(eqns);
            }
            CM0.NodalForceGroups = lgCntl;
        }

        private void AddTo(SortedList eqnLoad, int eqnId, double force) {
            // Zero values are dropped, and so is any equation at or above NEQ, which covers the
            // shared restrained slot and all slaved equations; only free equations carry loads.
            if(force!=0 && eqnId < CM0.NEQ) {
                int index = eqnLoad.IndexOfKey(eqnId);
                if(index < 0) {
                    eqnLoad.Add(eqnId, force);
                }
                else {
                    double storedForce = (double)eqnLoad[eqnId];
                    eqnLoad.RemoveAt(index);
                    eqnLoad.Add(eqnId, storedForce + force);
                }
            }            
        }

        private void InitNodes() {
            CMDyn.FMASS = null;
            // Numbers are assigned in three passes: free DOFs get 0 to NEQ-1, restrained DOFs all
            // share NEQ, and DOFs of rigidly slaved nodes get NEQ+1 upward.
            int freeDof = 0;

            foreach(CsNode node in Nodes) {
                EqualDofAssignment edof = (EqualDofAssignment)CM0.EqualDofs[node.Name];
                CsNode masterNode = null;
                if(edof != null) masterNode = CM0.GetNode(edof.MasterNode);

                for(int d = 0; d < 6; d++) {
                    // Only DOFs still marked -1 on nodes with no MasterNodeRL are numbered, in
                    // node order and then DOF order. A DOF tied through EqualDofs takes its
                    // master's number, numbering the master first if it is still -1; if the master
                    // is -2, the tied DOF copies -2 and is resolved in the next pass.
                    if(node.MasterNodeRL == null && node.ndkod[d] == -1) {
                        if(edof == null || !edof.DOF.Data[d]) node.ndkod[d] = freeDof++;
                        else {
                            if(masterNode.ndkod[d] == -1) masterNode.ndkod[d] = freeDof++;
                            node.ndkod[d] = masterNode.ndkod[d];
                        }
                    }
                }
            }
            CM0.NEQ = freeDof;

            foreach (CsNode node in Nodes) {
                EqualDofAssignment edof = (EqualDofAssignment)CM0.EqualDofs[node.Name];
                CsNode masterNode = null;
                if (edof != null) masterNode = CM0.GetNode(edof.MasterNode);
                if(node.MasterNodeRL == null) {
                    for (int d =0; d<6; d++) {
                        // -2 marks a restrained DOF; every one of them gets the single number NEQ.
                        if(node.ndkod[d] == -2) node.ndkod[d] = freeDof;
                        else if(edof!=null && edof.DOF.Data[d]) {
                            if(masterNode.ndkod[d] == -2) {
                                masterNode.ndkod[d] = freeDof;
                                node.ndkod[d] = masterNode.ndkod[d];
                            }
                        }
                    }
                }
            }

            foreach(CsNode node in Nodes) {
                // A node with MasterNodeRL stores the master's equation numbers and its offset
                // from the master, and gets six equations of its own.
                if(node.MasterNodeRL != null) {
                    CsNode masterNode = CM0.GetNode(node.MasterNodeRL);
                    CsNodeSlaved rls = new CsNodeSlaved(node.Name, node.PointT - masterNode.PointT);
                    for(int d = 0; d < 6; d++) {
                        rls.NdkodMaster[d] = masterNode.ndkod[d];
                        // The pre-increment skips NEQ: with NEQ 10, the first slaved node gets 11
                        // to 16 and leaves freeDof at 16.
                        node.ndkod[d] = ++freeDof;
                        CM0.SlaveToMasterDof.Add(masterNode.ndkod[d]);
                    }
                    rls.StartEq = node.ndkod[0];
                    CM0.SlavedListMS.Add(rls);
                }
            }
            // NEQQ is one past the highest number used; with no slaved nodes it is NEQ+1, just
            // enough to hold the restrained slot.
            CM0.NEQQ = ++freeDof;

            OutFile.WriteLine("**** EQUATION NUMBERS FOR NODAL DEGREES OF FREEDOM\n");
            OutFile.WriteLine("Node        -------- Equation Number -----------");
            OutFile.WriteLine("Name          Xt    Yt    Zt    Xr    Yr    Zr");

            foreach (CsNode node in Nodes) {
                OutFile.Write(ObjectUtil.ToStringAppendBlank(node.Name, 10));
                for (int d=0; d<6; d++) {
                    OutFile.Write("{0, 6:G}", GetEquationNumber(node.ndkod[d]));
                }
                OutFile.WriteLine("");
            }
            
            // NEQQ exceeds NEQ+1 only when at least one slaved node was numbered.
            if(CM0.NEQQ > CM0.NEQ+1) {
                OutFile.WriteLine("  Note: Equation numbers greater than " + CM0.NEQ + " are slaved degrees of freedom.");
            }
            OutFile.WriteLine("");
        }

        private int GetEquationNumber(int eq) {
            // Maps internal numbers to printed ones: free equations become 1-based, the restrained
            // slot prints as 0, and slaved numbers print unchanged. With NEQ 10, equation 9 prints
            // 10 and slaved 11 prints 11, so printed values above NEQ are exactly the slaved ones.
            if(eq < CM0.NEQ) return eq + 1;
            else if(eq == CM0.NEQ) return 0;
            else return eq;
        }

        private void InitElements() {
            int nnODf = CM0.NEQ;
            CM0.NTELS = 0;

            // The static load pattern arrays are created only for the patterns flagged on in
            // CmWAT.
            if(CmWAT.KGSWT != 0) CM0.STWT = new double[CM0.NEQQ];
            if(CmWAT.KGBUOY != 0) CM0.BUOY = new double[CM0.NEQQ];
            if(CmWAT.KGCRNT != 0) CM0.CURLD = new double[CM0.NEQQ];

            int[] krs = new int[CM0.NEQQ];

            // Entries 0 through NEQ start as their own index, and the rest start at 0; the array
            // is handed to each element's Init.
            for(int i = 0; i <= nnODf; i++) {
                krs[i] = i;
            }

            WriteToTextFile ssmodelFile = new WriteToTextFile(ParentFolder + "\\SSModel.phd");
            ssmodelFile.OpenFileToWriteAlways();
            ssmodelFile.WriteLine("1 //VersionNumber //ElemType, Group#, Element#");

            int feIndex = 0;
            int grp = 0;
            // feIndex is a 1-based element count across all groups, and grp is the 1-based group
            // number written to SSModel.phd.
            foreach (FeGroup feGroup in ElementGroups) {
                CsGroup eg = (CsGroup)feGroup;
                grp++;
                foreach (IElement element in eg.ElementList) {
                    feIndex++;
                    CM0.NTELS++;
                    element.Init(krs, feIndex);
                    int gtype = element.GroupType();
                    // Group types 1 and 2 are both written as 2, and type 8 is written as 28.
                    // Elements of any other type get no line in the file.
                    if(gtype == 1 || gtype == 2) {
                        ssmodelFile.WriteLine(" 2 " + grp + " " + element.GetIMEM());
                    }
                    else if(gtype == 21) {
                        ssmodelFile.WriteLine(" 21 " + grp + " " + element.GetIMEM());
                    }
                    else if(gtype == 8) {
                        ssmodelFile.WriteLine(" 28 " + grp + " " + element.GetIMEM());
                    }
                    else if(gtype == 5) {
                        ssmodelFile.WriteLine(" 5 " + grp + " " + element.GetIMEM());
                    }
                    else if(gtype == 9) {
                        ssmodelFile.WriteLine(" 9 " + grp + " " + element.GetName());
                    }
                }
                // mfst holds the cumulative element count after this group's last element.
                eg.mfst = feIndex;
            }
            ssmodelFile.CloseFileToWrite();

            int mBand = 0;
            int nSto = 0;
            int MIHBW = 0;
            // Here krs[ieq] is read as the lowest equation coupled to ieq, giving a column height
            // of ieq - krs[ieq] + 1. For krs [0,0,1] the heights are 1, 2 and 2, so MBAND is 2 and
            // NSTO is 5.
            for(int ieq = 0; ieq < CM0.NEQ; ieq++) {
                MIHBW = ieq - krs[ieq] + 1;
                if(mBand < MIHBW) mBand = MIHBW;
                nSto = nSto + MIHBW;
                // Each entry is rewritten as the 0-based position where its column ends in packed
                // storage; the example becomes [0,2,4]. Each entry is read just before it is
                // overwritten, so the in-place update leaves later columns intact, and only the
                // first NEQ entries change.
                krs[ieq] = nSto - 1;
            }

            CM0.MBAND = mBand;
            CM0.NSTO = nSto;
            CM0.NA = krs;
        }
    }
}
