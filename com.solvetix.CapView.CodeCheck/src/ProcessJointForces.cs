using System;
using System.IO;
using com.solvetix.SpecialFiles;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// A helper class to run code check analysis from external software
    /// </summary>
    public class ProcessJointForces
    {
        /// <summary>
        /// Set by InitializeData. When it is true, GetForces(int, int, bool) reads through the RSA
        /// path and never touches the sData cache.
        /// </summary>
        protected bool CDataFileExist;
        protected FileTimeHistory thf = null;
        protected FileSSModelGravity gravity = null;
        protected FileRespForce respForce = null;

        public int MaxLoadStep;

        /// <summary>
        /// -1 matches no real load step, so the first GetForces call always loads fresh data.
        /// </summary>
        private int sDataLoadStep = -1;
        private System.Collections.ArrayList sDataImems = new System.Collections.ArrayList();
        protected System.Collections.SortedList sData = new System.Collections.SortedList();
        protected string loadCasePath;

        /// <summary>
        /// Constructor
        /// </summary>
        public ProcessJointForces() { }

        /// <summary>
        /// Initialize member data for later use.
        /// This method must be called first befor any others
        /// </summary>
        public void InitializeData()
        {
            // This must run before any GetForces call, because the file readers and MaxLoadStep it
            // sets are used by every lookup.
            CDataFileExist = File.Exists(LoadCaseUtil.GetFullName("SSModel.phd"));
            loadCasePath  = LoadCaseUtil.GetLoadCaseFullName();
               thf = new FileTimeHistory(loadCasePath);
            gravity = new FileSSModelGravity(loadCasePath);
            respForce = new FileRespForce(loadCasePath);
            MaxLoadStep = LoadCaseUtil.GetMaxLoadStep();
        }
        /// <summary>
        /// Get forces through one member at one load step
        /// </summary>
        /// <param name="loadStep">ssmodel loadStep</param>
        /// <param name="imem">mid</param>
        /// <param name="noGravity">true if gravity load is not included</param>
        public Double12D GetForces(int loadStep, int imem, bool noGravity)
        {
            Double12D forces;
            // The RSA result is used first. A null result falls back to the beam end forces stored
            // under loadCasePath.
            if (CDataFileExist)
            {
                forces = LoadCaseUtil.GetForcesFromRSA(loadStep, imem, thf, gravity, respForce, this.MaxLoadStep, noGravity);
                if (forces == null)
                    forces = Util.SeaPostFiles.GetBeam12EndForces(loadCasePath, loadStep, imem);
                return forces;
            }
            else if (loadStep != sDataLoadStep || noGravity)
                return LoadCaseUtil.GetForces(loadStep, imem, thf, gravity, respForce, this.MaxLoadStep, noGravity);
            else if (sData.Contains(imem))
                return (Double12D)sData[imem];
            else
            {
                // A cache miss on the cached step is read once and stored, so a repeat call for
                // the same member returns the stored object.
                Double12D forces12D = LoadCaseUtil.GetForces(loadStep, imem, thf, gravity, respForce, this.MaxLoadStep, noGravity);
                sData.Add(imem, forces12D);
                return forces12D;
            }
        }

        /// <summary>
        /// Get forces through some members at one load step
        /// </summary>
        /// <param name="loadStep">ssmodel loadStep</param>
        /// <param name="imems">A list of member IDs</param>
        public System.Collections.SortedList GetForces(int loadStep, System.Collections.ArrayList imems)
        {
            // The cache is reused only when the step matches and the member IDs match in the same
            // order. The same IDs in a different order cause a reload.
            if (loadStep != sDataLoadStep ||
                !EqualOfIntegersBetween(imems, sDataImems))
            {
                // RSA data is tried first. On null, the source depends on whether SSModel.phd
                // existed at initialization.
                sData = LoadCaseUtil.GetForcesFromRSA(loadStep, imems, thf, gravity, respForce, this.MaxLoadStep);
                if (sData == null)
                {
                    if (CDataFileExist)
                        sData = Util.SeaPostFiles.GetForces(loadCasePath, loadStep, imems);
                    else
                        sData = thf.GetRecords(loadStep, imems);
                }
                this.sDataLoadStep = loadStep;
                // A copy of the caller's list is kept here, so later changes the caller makes to
                // it are seen as a different member list.
                this.sDataImems = new System.Collections.ArrayList(imems);
            }
            return sData;
        }

        /// <summary>
        /// Substract forces at reference node from forces at bracing node
        /// </summary>
        /// <param name="braceForcesAtNode">Forces at bracing node</param>
        /// <param name="refForcesAtNode">Forces at reference node</param>
        public static void SubstratFrom(System.Collections.SortedList braceForcesAtNode, System.Collections.SortedList refForcesAtNode)
        {
            // Only joints present in the brace list are visited. Entries are changed in place, and
            // a joint missing or null in either list is left as it was.
            foreach (int joint in braceForcesAtNode.GetKeyList())
            {
                Double12D forcesAtJoint = (Double12D)braceForcesAtNode[joint];
                Double12D refForceAtJoint = (Double12D)refForcesAtNode[joint];
                if (forcesAtJoint != null && refForceAtJoint != null)
                    forcesAtJoint.Substract(refForceAtJoint);
            }
        }

        /// <summary>
        /// The comparison is order-sensitive. object.Equals compares boxed integers by value, so
        /// equal IDs match even when they are separate boxes.
        /// </summary>
        private bool EqualOfIntegersBetween(System.Collections.ArrayList imems1, System.Collections.ArrayList imems2)
        {
            int n = imems1.Count;
            if (n != imems2.Count)
                return false;
            for (int i = 0; i < n; i++)
            {
                if (!object.Equals(imems1[i], imems2[i]))
                    return false;
            }
            return true;
        }
    }
}
