/*
 * Keeps the in-memory table of wind load element records keyed by name and supplies record
 * factories, column names and change flags to the shared named-entity base. Static helpers look up
 * an element, report which element refers to a structural node, and rename a node in every element
 * with optional undo.
 */
using System;
using System.Collections;
using com.solvetix.CapView.Util;
using System.Data;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects {
	public class DbWindLoadElem: DbEntityListHasName{
		/// <summary>
		/// Static list shared by every instance; the static helpers read it directly.
		/// </summary>
		public static SortedList List=new SortedList();
		//######################## Factory access to the Object ########################
		public DrWindLoadElem WindLoadElem=new DrWindLoadElem();
		//################ End of Factory access to the Object ########################

		public static bool IsDataChanged=false;
		public static bool IsDataChangedBk=false;
		
		public override System.Collections.SortedList GetList() {
			return List;
		}
		public override void  SetList(System.Collections.SortedList list) {
			List=list;
		}
		
		public override object NewObject(object obj) {
			return new DrWindLoadElem((DrWindLoadElem)obj);
		}

		public override object NewObject(DataRow dr){
			return new DrWindLoadElem(dr);
		}
		public override Object NewObject(String[] dr) {
			return new DrWindLoadElem(dr);
		}
		
		public override object ODr {
			get {
				return WindLoadElem;
			}
			set {
				WindLoadElem=(DrWindLoadElem)value;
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
			return DrWindLoadElem.DbColumnNames;
		}
		
		public DbWindLoadElem():base(){

		}

		public DbWindLoadElem(String name):base(name){
			Restore(WindLoadElem);
		}

		public override Entity NewEntity(DataRow dr){
			return new DrWindLoadElem(dr);
		}

		public override Entity NewEntity(String[] jr){
			return new DrWindLoadElem(jr);
		}
		
		public override Entity GetEntity(){
			return WindLoadElem;
		}

		public override void SetEntityId(Int64 id){
			WindLoadElem.Id=id;
		}

		//############# End of Database Code for Factory ####################################
		//###############################################################################
		public static DrWindLoadElem GetWindLoadElem(String name){
			// SortedList.IndexOfKey returns -1 for an absent name, which becomes null; a null name
			// throws ArgumentNullException.
			int k =List.IndexOfKey(name);
			if(k <0 )return null;
			return (DrWindLoadElem)List.GetValueList()[k];
		}
		public static String isNodeUsedBy(string nodeName){
			// Elements are scanned in key order and null slots in StructuralNodes are skipped; the
			// first element naming the node wins, and null means no element uses it.
			foreach(DrWindLoadElem drWindLoadElem in List.GetValueList()){
				for(int ii=0; ii<drWindLoadElem.StructuralNodes.Length; ii++){
					if(drWindLoadElem.StructuralNodes[ii]!=null && nodeName.Equals(drWindLoadElem.StructuralNodes[ii])){
						return drWindLoadElem.Name;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Only the first matching slot of each element is renamed, so StructuralNodes {A, A}
		/// becomes {B, A} when A is renamed to B. The copy given to undoProj is made before the
		/// change and keeps the old names; with a null undoProj no copy is made. Returns true if at
		/// least one element changed.
		/// </summary>
		public static bool  ReplaceNameWith(string oldNodeName,string newNodeName,Undo undoProj){
			bool isFound=false;
			foreach(DrWindLoadElem drWindLoadElem in List.GetValueList()){
				for(int ii=0; ii<drWindLoadElem.StructuralNodes.Length; ii++){
					if(drWindLoadElem.StructuralNodes[ii]!=null && oldNodeName.Equals(drWindLoadElem.StructuralNodes[ii])){
						if(undoProj!=null){
							undoProj.Replace(new DrWindLoadElem(drWindLoadElem));
						}
						drWindLoadElem.StructuralNodes[ii]=newNodeName;
						isFound=true;
						break;
					}
				}
			}
			return isFound;
		}

	}
}
