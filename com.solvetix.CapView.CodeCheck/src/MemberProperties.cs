/*
 * Builds a map from member object number to member name once at construction; GetMember looks a
 * member up by number through that name.
 */
using System;
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CodeCheck;
namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Tells member order from SeaStar member list
    /// </summary>
    public class MemberProperties
    {
        private SortedList memberList = new System.Collections.SortedList();

        public MemberProperties()
        {
            IList dataObjects = DbScreen.GenericMember.GetList().GetValueList();
            for (int i = 0; i < dataObjects.Count; i++)
            {
                DrGenericMember m = ((DrGenericMember)dataObjects[i]);
                // Numbers of 0 or below are skipped, and for a repeated number the first member in
                // list order keeps it.
                if (m.ObjectNumber <= 0 || memberList.Contains(m.ObjectNumber))
                    continue;
                memberList.Add(m.ObjectNumber, m.Name);
            }
        }
        /// <summary>
        /// Get member object using IMEM 
        /// </summary>
        public DrGenericMember GetMember(int imem)
        {
            string monbjName = (string)memberList[imem];
            // An unknown number gives null from the SortedList indexer, so the caller gets null.
            if (monbjName == null) return null;
            return DbGenericMember.GetGenericMember(monbjName);
        }
    }
}
