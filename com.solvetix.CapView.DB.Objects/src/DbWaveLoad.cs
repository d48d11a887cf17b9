/*
 * Keeps the in-memory table of wave load records keyed by name and supplies what the shared
 * named-entity base calls: list access, column names, record factories, the current record and the
 * static change flags.
 */
using System;
using System.Collections;
using com.solvetix.CapView.Util;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects {
	public class DbWaveLoad: DbEntityListHasName{
		/// <summary>
		/// Static, so all instances share one table and SetList swaps it for all of them.
		/// </summary>
		public static SortedList List=new SortedList();
		//######################## Factory access to the Object ########################
		public DrWaveLoad WaveLoad=new DrWaveLoad();
		//################ End of Factory access to the Object ########################

		//#################### Backup and Confirmation #################################
		public static bool IsDataChanged=false;
		public static bool IsDataChangedBk=false;
		/// <summary>
		/// Public name of a default record; this class only exposes it and never reads it.
		/// </summary>
		public  const string DefaultRecord="GenOverLoad";
		//############## End of Backup and Confirmation ###################
				
		public override System.Collections.SortedList GetList() {
			return List;
		}
		
		public override void  SetList(System.Collections.SortedList list) {
			List=list;
		}
		
		/// <summary>
		/// Copy factory: the argument must be a DrWaveLoad or the cast throws, and the new record
		/// comes from its copy constructor.
		/// </summary>
		public override object NewObject(object obj) {
			return new DrWaveLoad((DrWaveLoad)obj);
		}

		public override object NewObject(DataRow dr){
			return new DrWaveLoad(dr);
		}
		public override Object NewObject(String[] dr) {
			return new DrWaveLoad(dr);
		}
		public override object ODr {
			get {
				return WaveLoad;
			}
			set {
				WaveLoad=(DrWaveLoad)value;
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
			return DrWaveLoad.DbColumnNames;
		}
		
		public DbWaveLoad():base(){
		}

		/// <summary>
		/// Runs the base constructor with the name first, then calls Restore with the current
		/// record field.
		/// </summary>
		public DbWaveLoad(String name):base(name){
			Restore(WaveLoad);
		}

		public override Entity NewEntity(DataRow dr){
			return new DrWaveLoad(dr);
		}

		public override Entity NewEntity(String[] dr){
			return new DrWaveLoad(dr);
		}
		
		public override Entity GetEntity(){
			return WaveLoad;
		}

		/// <summary>
		/// Writes the id into the current record, the same object that ODr and GetEntity return.
		/// </summary>
		public override void SetEntityId(Int64 id){
			WaveLoad.Id=id;
		}
		
		//############# End of Database Code for Factory ####################################

		
		
				

	}
}
