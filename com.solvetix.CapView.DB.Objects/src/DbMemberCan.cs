/*
 * Stores the two end cans of each member as separate named records in one static sorted list: the
 * I-end can under the member name plus "I", and the J-end can under the name plus "J". Delete and
 * Replace handle both ends in I-then-J order through the inherited Get, Add, Replace and Delete
 * calls, with MemberCan as the current record. The Convert methods move cans between a
 * GenericMember and either the stored records (via Get) or the in-memory list (via GetFromList).
 * When an end has no record, they fall back to a new default MemberCan.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace  com.solvetix.CapView.DB.Objects
{
    public class DbMemberCan : DbListHasName
    { 
        static public int WAVE_MOMENT_NOT_RELEVANT = -1;
        static public int WAVE_MOMENT_EXISTS  = 0;
        static public int WAVE_MOMENT_NOT_EXIST = 1;

        /// <summary>
        /// Static and shared by every instance, so the end cans of all members live here together.
        /// </summary>
        static public System.Collections.SortedList List = new System.Collections.SortedList();
        public override SortedList GetList()
        {
            return List;
        }
        public override void SetList(SortedList list)
        {
            List = list;
        }
        public override Object NewObject(Object obj)
        {
            return new DrMemberCan((MemberCan)(DrMemberCan)obj);
        }
        public override Object NewObject(string[] obj)
        {
            return new DrMemberCan(obj);
        }
        public override Object NewObject(DataRow dr)
        {
            return new DrMemberCan(dr);
        }
        public DrMemberCan MemberCan = new DrMemberCan();

        public static void Initialization()
        {    
        }

        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;
        public override void SetIsDataChanged(bool flag)
        {
            SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }
        public override bool GetIsDataChanged()
        {
            return GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }
        public override String[] GetDbColumnNames()
        {
            return DrMemberCan.DbColumnNames;
        }

        public override Object ODr
        {
            get
            {
                return MemberCan;
            }
            set
            {
                this.MemberCan = (DrMemberCan)value;
            }
        }

        public void SetMemberCan(DrMemberCan mCan)
        {
            this.MemberCan = mCan;
            Name = MemberCan.Name;
        }
        public DbMemberCan(): base()
        {
        }
        public DbMemberCan(string name): base(name)
        {
        }
        public DbMemberCan(DataRow dr) :
            base(dr)
        {
        }
        /// <summary>
        /// For member "M12" this gives "M12I". The Convert methods build the same names inline, so
        /// both spellings must stay in step.
        /// </summary>
        public static string GetCanIName(string memberName) 
        {
            return memberName + "I";
        }

        public static string GetCanJName(string memberName)
        {
            return memberName + "J";
        }

        public override bool Delete(string memberName)
        {
            bool status = true;
            if (Get(GetCanIName(memberName)))
            {
                if (DbScreen.UndoProj.CurrentListActive)
                {
                    DrMemberCan tempMemberCan = new DrMemberCan((MemberCan)MemberCan);  // being used in Undo operation 
                }
                status = Delete();
            }
            if (status && Get(GetCanJName(memberName)))
            {
                if (DbScreen.UndoProj.CurrentListActive)
                {
                    DrMemberCan tempMemberCan = new DrMemberCan((MemberCan)MemberCan);  // being used in Undo operation 
                }
                status = Delete();
            }          
            return status; 
        }

        public bool Replace(GenericMember member)
        {
            bool status = true;
            member.CanI.Name = GetCanIName(member.Name);
            status = Replace(member.CanI);
            if (status)
            {
                member.CanJ.Name = GetCanJName(member.Name);
                status = Replace(member.CanJ);
            }
            return status;
        }

        /// <summary>
        /// Get decides between Replace and Add. Either way, the record and Name are set first
        /// through SetMemberCan, since both calls work on the current record.
        /// </summary>
        public bool Replace(MemberCan mCan)
        {
            string name = mCan.Name;
            bool status = false;
            bool isGood = Get(name);
            DrMemberCan drMCan = new DrMemberCan(mCan);
            if (isGood)
            {
                SetMemberCan(drMCan);
                status = Replace();
            }
            else
            {
                SetMemberCan(drMCan);
                status = Add();
            }
            return status; 
        }
        /// <summary>
        /// After a successful Get, each end is copied out of the current record, so the member
        /// never holds that record object itself. An end with no record gets a new default can.
        /// </summary>
        public void ConvertMemberCansFromDB(GenericMember member)
        {
            if (Get(member.Name + "I"))
            {
                member.CanI = new MemberCan((MemberCan)MemberCan);
            }
            else
            {
                member.CanI = new MemberCan();
            }
            if (Get(member.Name + "J"))
            {
                member.CanJ = new MemberCan((MemberCan)MemberCan);
            }
            else
            {
                member.CanJ = new MemberCan();
            }
        }

        public void ConvertMemberCansToList(GenericMember member)
        {
            // An end already in the list is updated in place with Set, so the list keeps the same
            // object under the same key.
            MemberCan oMCan = (MemberCan)GetFromList(member.Name + "I");
            if (oMCan != null) 
            {
                oMCan.Set(member.CanI);
            } 
            else
            {
                DrMemberCan temp = new DrMemberCan(member.CanI);
                temp.Name = member.Name + "I";
                // A missing can is added as a copy of the member's own can under the derived name.
                Add(temp);
            }
            oMCan = (MemberCan)GetFromList(member.Name + "J");
            if (oMCan != null)
            {
                oMCan.Set(member.CanJ);
            }
            else
            {
                DrMemberCan temp = new DrMemberCan(member.CanJ);
                temp.Name = member.Name + "J";
                Add(temp);
            }
        }
        public void ConvertMemberCansFromList(GenericMember member)
        {
            // An empty list is filled first with CreateList, so a member read before the list is
            // loaded still finds its cans.
            if (List.Count == 0)
            {
                CreateList();
            }
            MemberCan oMCan = (MemberCan)GetFromList(member.Name + "I");
            if (oMCan != null)
            {
                // The can is copied, so later edits to the member's can don't change the list
                // entry until ConvertMemberCansToList writes them back.
                member.CanI = new MemberCan(oMCan);
            }
            else
            {
                member.CanI = new MemberCan();
            }
            oMCan = (MemberCan)GetFromList(member.Name + "J");
            if (oMCan != null)
            {
                member.CanJ = new MemberCan(oMCan);
            }
            else
            {
                member.CanJ = new MemberCan();
            }
        }
    }
}
