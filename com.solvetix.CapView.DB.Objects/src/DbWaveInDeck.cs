/*
 * Keeps the in-memory table of wave-in-deck records keyed by name and supplies record factories,
 * column names and change flags to the shared named-entity base. Static helpers look up a record,
 * find which record refers to a node, and rename a node across the table with optional undo.
 */
using System;
using System.Collections;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using System.Data;

namespace com.solvetix.CapView.DB.Objects {
	public class DbWaveInDeck: DbEntityListHasName{
		/// <summary>
		/// Static list shared by all instances; the static helpers below search it directly, so
		/// they see whatever SetList last installed.
		/// </summary>
		public static SortedList List=new SortedList();
		//######################## Factory access to the Object ########################
		public DrWaveInDeck WaveInDeck=new DrWaveInDeck();
		//################ End of Factory access to the Object ########################

		//#################### Backup and Confirmation #################################
		public static bool IsDataChanged=false;
		public static bool IsDataChangedBk=false;
		
		
		public override System.Collections.SortedList GetList() {
			return List;
		}
		public override void  SetList(System.Collections.SortedList list) {
			List=list;
		}
		
		public override object NewObject(object obj) {
			return new DrWaveInDeck((DrWaveInDeck)obj);
		}

		public override object NewObject(DataRow dr){
			return new DrWaveInDeck(dr);
		}
		public override Object NewObject(String[] dr) {
			return new DrWaveInDeck(dr);
		}
		
		public override object ODr {
			get {
				return WaveInDeck;
			}
			set {
				WaveInDeck=(DrWaveInDeck)value;
			}
		}
		

		//######################### Applice Specific #################################
				
		public override void SetIsDataChanged(bool flag) {
			SetIsDataChanged0(ref IsDataChanged,ref  IsDataChangedBk,flag);
		}
		public override bool GetIsDataChanged() {
			return GetIsDataChanged0(IsDataChanged,IsDataChangedBk);
		}
                
		//################ End of Application Specific Code ####################################
		
		//################ Database Code for Factory ####################################
		public override String[] GetDbColumnNames(){
			return DrWaveInDeck.DbColumnNames;
		}
		
		public DbWaveInDeck():base(){

		}

		public DbWaveInDeck(String name):base(name){
			Restore(WaveInDeck);
		}

		public override Entity NewEntity(DataRow dr){
			return new DrWaveInDeck(dr);
		}

		public override Entity NewEntity(String[] jr){
			return new DrWaveInDeck(jr);
		}
		
		public override Entity GetEntity(){
			return WaveInDeck;
		}

		public override void SetEntityId(Int64 id){
			WaveInDeck.Id=id;
		}

		//############# End of Database Code for Factory ####################################
		//#######################################################################
		//#######################################################################
		public static DrWaveInDeck GetWaveInDeck(String name){
			// SortedList.IndexOfKey gives -1 for an absent name, which becomes null; the value
			// list is read at the same position. A null name throws ArgumentNullException.
			int k =List.IndexOfKey(name);
			if(k <0 )return null;
			return (DrWaveInDeck)List.GetValueList()[k];
		}
		public static String isNodeUsedBy(string nodeName){
			// Records are scanned in key order and null node slots are skipped; the name of the
			// first record holding nodeName is returned, or null if none does.
			foreach(DrWaveInDeck drOverHang in List.GetValueList()){
				for(int ii=0; ii<drOverHang.Nodes.Length; ii++){
					if(drOverHang.Nodes[ii]!=null && nodeName.Equals(drOverHang.Nodes[ii])){
						return drOverHang.Name;
					}
				}
			}
			return null;
		}
        /// <summary>
        /// Each record changes in at most its first matching slot: renaming N1 to N2 turns Nodes
        /// {N1, N1} into {N2, N1}. A copy of the record is handed to undoProj before the change, so
        /// it holds the old node names; a null undoProj skips this. Returns true if any record
        /// changed.
        /// </summary>
        public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
        {
            bool isFound = false;
            foreach (DrWaveInDeck drOverHang in List.GetValueList())
            {
                for (int ii = 0; ii < drOverHang.Nodes.Length; ii++)
                {
                    if (drOverHang.Nodes[ii] != null && oldNodeName.Equals(drOverHang.Nodes[ii]))
                    {
                        if (undoProj != null)
                        {
                            undoProj.Replace(new DrWaveInDeck(drOverHang));
                        }
                        drOverHang.Nodes[ii] = newNodeName;
                        isFound = true;
                        break;
                    }
                }
            }
            return isFound;
        }

	}
}
