/*
 * Keeps the in-memory table of wave data records keyed by name and supplies what the shared
 * named-entity base needs: the static list, column names, factories from a copy, a DataRow or a
 * string array, and the current record. GetWaveProperties turns one record plus the load-case
 * water data into a period, wave height and water level triple.
 */
using System;
using System.Collections;
using com.solvetix.CapView.Util;
using System.Data;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Objects {
	public class DbWaveData: DbEntityListHasName{
		/// <summary>
		/// Static, so every DbWaveData instance reads and writes the same list, and SetList
		/// replaces it for all of them.
		/// </summary>
		public static SortedList List=new SortedList();
		//######################## Factory access to the Object ########################
		public DrWaveData WaveData=new DrWaveData();
		//################ End of Factory access to the Object ########################

		//###########################  Backup and Confirmation    ####################
		public static bool IsDataChanged=false;
		/// <summary>
		/// Both change flags are static like the list and are passed by reference to the base
		/// helpers, so a change set through one instance is seen through all.
		/// </summary>
		public static bool IsDataChangedBk=false;
		
		public  const string DefaultRecordOriginal="GenOverLoad";
		public  const string DefaultRecord="Default";

		
		public override System.Collections.SortedList GetList() {
			return List;
		}
		
		public override void SetList(System.Collections.SortedList list) {
			List=list;
		}
		
		public override object NewObject(object obj) {
			return new DrWaveData((DrWaveData)obj);
		}

		public override object NewObject(DataRow dr){
			return new DrWaveData(dr);
		}
		public override Object NewObject(String[] dr) {
			return new DrWaveData(dr);
		}
		/// <summary>
		/// The setter casts, so a value other than a DrWaveData or null throws
		/// InvalidCastException.
		/// </summary>
		public override object ODr {
			get {
				return WaveData;
			}
			set {
				WaveData=(DrWaveData)value;
			}
		}
		public override void SetIsDataChanged(bool flag) {
			SetIsDataChanged0(ref IsDataChanged,ref  IsDataChangedBk,flag);
		}
		public override bool GetIsDataChanged() {
			return GetIsDataChanged0(IsDataChanged,IsDataChangedBk);
		}
                
		//################ End of Application Specific Code ####################################
		
		//################ Database Code for Factory ####################################
		public override String[] GetDbColumnNames(){
			return DrWaveData.DbColumnNames;
		}
		
		public DbWaveData():base(){
		}

		public DbWaveData(String name):base(name){
			Restore(WaveData);
		}

		public override Entity NewEntity(DataRow dr){
			return new DrWaveData(dr);
		}

		public override Entity NewEntity(String[] dr){
			return new DrWaveData(dr);
		}
		
		public override Entity GetEntity(){
			return WaveData;
		}

		public override void SetEntityId(Int64 id){
			WaveData.Id=id;
		}
		
		//############# End of Database Code for Factory ####################################

		public static Double3D GetWaveProperties(DrWaveData waveData){
		
			//#### Compute default water level and water bottom...
			double wrsElev = DbScreen.LoadCaseWaterData.GetWaterSurfaceFullElevation();
			double wbotElev =waveData.GetDepth(DbScreen.LoadCaseWaterData);
			
		
			double gravity=DbScreen.LoadCaseWaterData.GetGravity();
			double waveHeight=0,period=0,MLWL=0,depth=0;
			// Scratch arrays are sized from the record (Norder+2 heights, Nthts angles per axis,
			// five entries each for xs and ys) and filled by SetWaveProperties; none of them is
			// returned.
			double[] heights=new double[waveData.Norder+2];
			double[] thetax, thetay;
			
			thetax=new double[waveData.Nthts];
			thetay=new double[waveData.Nthts];
			double[] xs=new double[5];
			double[] ys=new double[5];
			
			// A false result yields null, so callers must check before reading the triple; the
			// computed depth is left out of the result.
			if(!waveData.SetWaveProperties(xs,ys,ref MLWL,ref period,ref waveHeight, wrsElev,wbotElev,heights,thetax,thetay,gravity, 
				ref depth))return null;
			
			// Triple order is period, wave height, then mean water level.
			return new Double3D(period,waveHeight,MLWL);

		
		}
				

	}
}
