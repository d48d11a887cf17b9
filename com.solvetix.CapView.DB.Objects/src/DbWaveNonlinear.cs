/*
 * Keeps the in-memory table of nonlinear wave records keyed by name and supplies what the shared
 * named-entity base needs: list access, column names, factories from a copy, a DataRow or a string
 * array, the current record and static change flags.
 */
using System;
using System.Collections;
using com.solvetix.CapView.Util;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects {
	public class DbWaveNonlinear: DbEntityListHasName{
		/// <summary>
		/// Static table shared by all instances and replaced as a whole by SetList.
		/// </summary>
		public static SortedList List=new SortedList();
		//######################## Factory access to the Object ########################
		public DrWaveNonlinear WaveNonlin=new DrWaveNonlinear();
		//################ End of Factory access to the Object ########################

		public static bool IsDataChanged=false;
		/// <summary>
		/// Both flags are static, handed by reference to SetIsDataChanged0 and combined by
		/// GetIsDataChanged0 when read.
		/// </summary>
		public static bool IsDataChangedBk=false;
		
		public override System.Collections.SortedList GetList() {
			return List;
		}
		public override void SetList(System.Collections.SortedList list) {
			List=list;
		}
		
		public override object NewObject(object obj) {
			return new DrWaveNonlinear((DrWaveNonlinear)obj);
		}

		public override object NewObject(DataRow dr){
			return new DrWaveNonlinear(dr);
		}
		public override Object NewObject(String[] dr) {
			return new DrWaveNonlinear(dr);
		}
		
		/// <summary>
		/// ODr's setter casts, so a value other than a DrWaveNonlinear or null throws
		/// InvalidCastException.
		/// </summary>
		public override object ODr {
			get {
				return WaveNonlin;
			}
			set {
				WaveNonlin=(DrWaveNonlinear)value;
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
			return DrWaveNonlinear.DbColumnNames;
		}

		public DbWaveNonlinear():base(){
		}


		/// <summary>
		/// Runs the base constructor with the name first, then calls Restore with WaveNonlin.
		/// </summary>
		public DbWaveNonlinear(String name):base(name){
			Restore(WaveNonlin);
		}

		public override Entity NewEntity(DataRow dr){
			return new DrWaveNonlinear(dr);
		}

		public override Entity NewEntity(String[] dr){
			return new DrWaveNonlinear(dr);
		}
		
		public override Entity GetEntity(){
			return WaveNonlin;
		}

		public override void SetEntityId(Int64 id){
			WaveNonlin.Id=id;
		}

		//############# End of Database Code for Factory ####################################

		


		
	}
}
