using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using Double12D = com.solvetix.Objects.Double12D;
using Util = com.solvetix.CapView.Util;
using ArrayList = System.Collections.ArrayList;
using Dx = com.solvetix.CapView.DB.Objects.Dx;
using DbEntityListHasName = com.solvetix.CapView.DB.Objects.DbEntityListHasName;

namespace com.solvetix.CapView.Report
{
    public class RptMembersForcesRSA : RptMembers
    {
        private SortedList RespForceList;
        private bool SelectedMemberOnly = true;
        /// <summary>
        /// The default title is kept by the two-argument constructor. The three-argument
        /// constructor replaces it.
        /// </summary>
        private String Title1 = "//CAP Member Response Spectrum Analysis Force (dynamic only) Report ";

        public RptMembersForcesRSA(SortedList respForceList, bool selectedMemberOnly, String title1)
        {
            RespForceList = respForceList;
            SelectedMemberOnly = selectedMemberOnly;
            this.Title1 = title1;
        }

        public RptMembersForcesRSA(SortedList respForceList, bool selectedMemberOnly)
        {
            this.RespForceList = respForceList;
            this.SelectedMemberOnly = selectedMemberOnly;
        }

        public override void SetTitle()
        {
            Title = Title1 + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            Headers = new String[]{"//Member_Name", "SeaStar_ID", "P1_I", "F2_I", "F3_I", "T11_I", "M22_I", "M33_I",
		"P1_J", "F2_J", "F3_J", "T11_J", "M22_J", "M33_J"};
        }

        public override void SetData()
        {
            SetData(RespForceList, SelectedMemberOnly);
        }

        public void SetData(SortedList mfList, bool selectedMemberOnly)
        {
            // An empty or null list returns early and leaves Data as it was.
            if (mfList == null || mfList.Count == 0)
            {
                return;
            }

            // In selected mode the row count is members.Length, and a member absent from the list
            // keeps an empty row. Otherwise there is one row per list entry.
            int noOfMember = mfList.Count;
            if (selectedMemberOnly)
                noOfMember = members.Length;
            Data = new String[noOfMember, 14];
            // A single multiplier is applied per kind of quantity. Indices 0–2 and 6–8 are forces,
            // and 3–5 and 9–11 are moments.
            double mFactor = (Unit.GetMomentMultiplier());
            double fFactor = ((double)Unit.GetForceMultiplier());
            FrmStatusReport fsr = null;
            // The progress window is created only for more than 1000 rows. Its Exit at the end is
            // guarded by the same null check.
            if (noOfMember > 1000)
                fsr = (new FrmStatusReport("Creating data ...", noOfMember));
            for (int i = 0; i < noOfMember; i++)
            {
                if (fsr != null)
                {
                    fsr.Next();
                }

                DrGenericMember mem = null;
                if (selectedMemberOnly)
                {
                    mem = (DrGenericMember)members[i];
                }
                else
                {
                    // The key at position i is the object number, used to fetch the member. If no
                    // member is found, mem is null and the row stays empty.
                    mem = (DrGenericMember)DbScreen.GenericMember.GetEntity(((int)mfList.GetKey(i)));
                }

                if (mem != null)
                {
                    GetGroup(mem.Name);
                    Data[i, 0] = mem.Name;
                    int oNumber = mem.ObjectNumber;
                    Data[i, 1] = oNumber.ToString();
                    // The lookup is by the member's object number, not by row position, so in
                    // selected mode rows align with members even when the list holds others.
                    Double12D mf = (Double12D)mfList[oNumber];
                    if (mf != null)
                    {
                        Data[i, 2] = RptBase.ToDisplayString(fFactor * mf.Data[0]);
                        Data[i, 3] = RptBase.ToDisplayString(fFactor * mf.Data[1]);
                        Data[i, 4] = RptBase.ToDisplayString(fFactor * mf.Data[2]);
                        Data[i, 5] = RptBase.ToDisplayString(mFactor * mf.Data[3]);
                        Data[i, 6] = RptBase.ToDisplayString(mFactor * mf.Data[4]);
                        Data[i, 7] = RptBase.ToDisplayString(mFactor * mf.Data[5]);

                        Data[i, 8] = RptBase.ToDisplayString(fFactor * mf.Data[6]);
                        Data[i, 9] = RptBase.ToDisplayString(fFactor * mf.Data[7]);
                        Data[i, 10] = RptBase.ToDisplayString(fFactor * mf.Data[8]);
                        Data[i, 11] = RptBase.ToDisplayString(mFactor * mf.Data[9]);
                        Data[i, 12] = RptBase.ToDisplayString(mFactor * mf.Data[10]);
                        Data[i, 13] = RptBase.ToDisplayString(mFactor * mf.Data[11]);
                    }
                }
            }

            if (fsr != null)
            {
                fsr.Exit();
            }
        }

    }
}
