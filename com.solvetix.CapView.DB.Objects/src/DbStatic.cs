/*
 * Holds one shared instance of each group and load-pattern table and runs project-wide steps
 * across them. CloseProject and OpenProject pass the call on to the tables. OpenProject reads each
 * list behind a status box and then opens DbScreen. IsDataModified reports whether a checked table
 * still holds unsaved edits. SaveProject writes the tables through one shared connection, adds up
 * their update counts and then writes the project property file, while CreateNewNodalForceCase
 * either registers a new nodal force case or, after confirmation, empties an existing one.
 */
using com.solvetix.CapView.Objects;
using System;
using System.Collections;
using System.Collections.Generic;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using System.Windows.Forms;


namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// Sealed with a private constructor, so it is used only through its static members; the fields
	/// are created when the class is first touched and the same instances serve every later project
	/// close and open.
	/// </summary>
	public sealed class DbStatic {
		//#########################################################################################
		// Singleton access to the Database
		//#########################################################################################
		public static DbGroup Group=new DbGroup();
		public static DbGroupSlipSlide GroupSS=new DbGroupSlipSlide();
		public static DbGroupVIV GroupVIV=new DbGroupVIV();
		public static DbGroupQuad GroupQuad=new DbGroupQuad();
		public static DbGroupPlate GroupPlate=new DbGroupPlate();
		public static DbGroupDPBC GroupDPBC=new DbGroupDPBC();
		public static DbGroupTruss GroupTruss=new DbGroupTruss();
		public static DbGroupFiber  GroupFiber =new DbGroupFiber ();
		public static DbGroupFiber19 GroupFiber19 =new DbGroupFiber19  ();
		public static DbNodalForceCase  NFC =new DbNodalForceCase();
		public static DbNodalDispCase NDC=new DbNodalDispCase();
		public static DbLoadPatternTemperature LPTemperature=new DbLoadPatternTemperature();
		
		//#########################################################################################
		private DbStatic(){
	
		}
		//#########################################################################################
		public static void CloseProject(){
			// Each table is told to close, but the static instances are kept and are refilled by
			// the next OpenProject through CreateList.
			Group.CloseProject();
			GroupSS.CloseProject();
			GroupVIV.CloseProject();
			GroupQuad.CloseProject();
			GroupPlate.CloseProject();
			GroupTruss.CloseProject();
			GroupDPBC.CloseProject();
			GroupFiber.CloseProject();
            GroupFiber19.CloseProject();
            DbScreen.CloseProject();
			DbEntity.CloseProject();

			NDC.CloseProject();
			NFC.CloseProject();
            LPTemperature.CloseProject();
		}
		public static void OpenProject(){
			// Each NextMessage names the section about to be read, so the CreateList after it runs
			// under that label; NFC and LPTemperature load under the nodal displacement label.
			// DbScreen is opened only after the status box has exited.
			FrmStatusBox status=new FrmStatusBox("Reading... ");
			status.NextMessage("Group Slip-Slide Data");
			GroupSS.CreateList();
			status.NextMessage("Group VIV Data");
			GroupVIV.CreateList();
			status.NextMessage("Group Quad Data");
			GroupQuad.CreateList();
			status.NextMessage("Group Plate Data");
			GroupPlate.CreateList();
			status.NextMessage("Group Fiber Element Data");
			GroupFiber.CreateList();
            status.NextMessage("Group Hinge Fiber Element Data");
            GroupFiber19.CreateList();
            status.NextMessage("Group Truss Data");
			GroupTruss.CreateList();
			status.NextMessage("Group Distributed Plasticity BC Data");
			GroupDPBC.CreateList();
			status.NextMessage("Group Data");
			Group.CreateList();
			status.NextMessage("Nodal Displacement Pattern Data");
			NDC.CreateList();
			NFC.CreateList();
            LPTemperature.CreateList();
			status.Exit();

            DbScreen.OpenProject();
		}
		
		//#####################################################################################
		//## Retunrs true if any data in memory is changed ...
		//#####################################################################################
		public static bool IsDataModified(){
			// Stops at the first table that reports a change; false means no checked table has
			// pending edits.
			if(Group.GetIsDataChanged()) return true;
			if(GroupSS.GetIsDataChanged()) return true;
			if(GroupDPBC.GetIsDataChanged()) return true;
			if(GroupVIV.GetIsDataChanged()) return true;
			if(GroupQuad.GetIsDataChanged()) return true;
			if(GroupFiber.GetIsDataChanged()) return true;
			if(GroupFiber19.GetIsDataChanged()) return true;
			if(GroupPlate.GetIsDataChanged()) return true;
			if(GroupTruss.GetIsDataChanged()) return true;
			if(GroupDPBC.GetIsDataChanged()) return true;
			if(NDC.GetIsDataChanged()) return true;
			if(NFC.GetIsDataChanged()) return true;
            if (LPTemperature.GetIsDataChanged()) return true;
			return false;
		}
		/// <summary>
		/// Returns the running total that Db.AddUpdatedNumber builds from each table's Save result;
		/// every Save gets a label and the shared status box, and forceToSave is passed through
		/// unchanged.
		/// </summary>
		public static int SaveProject(FrmStatusBox status, bool forceToSave) {
			int n=0;
			int incr;
			// Opened before the first Save and closed after DbScreen.SaveProject, so it brackets
			// all the table saves.
			DbScreen.GenericMember.OpenSharedConnection();
			
			incr=Group.Save("Member Group",status,forceToSave);
            // A negative count from the member group save ends the save at once and is returned as
            // is; later tables and the property file are then not written.
            if(incr<0)
            {
                return incr;
            }
			n=Db.AddUpdatedNumber(n,incr);
			
			incr = GroupSS.Save("Group Slip-SLide",status,forceToSave);
			n=Db.AddUpdatedNumber(n,incr);

			incr=GroupDPBC.Save("Group DPBC",status,forceToSave);
			n=Db.AddUpdatedNumber(n,incr);

            incr = GroupVIV.Save("Group VIV", status, forceToSave);
            n = Db.AddUpdatedNumber(n, incr);

            incr = GroupQuad.Save("Group Quad", status, forceToSave);
			n=Db.AddUpdatedNumber(n,incr);
			
			incr=GroupFiber.Save("Group Fiber Bc",status,forceToSave);
			n=Db.AddUpdatedNumber(n,incr);
			
			incr=GroupFiber19.Save("Group Hinge Fiber Bc" ,status,forceToSave);
			n=Db.AddUpdatedNumber(n,incr);
			
			incr=GroupPlate.Save("Group Plate",status,forceToSave);
			n=Db.AddUpdatedNumber(n,incr);
			
			incr=GroupTruss.Save("Group Truss" ,status,forceToSave);
			n=Db.AddUpdatedNumber(n,incr);
			
			incr=GroupDPBC.Save("Group Distributed Plasticity BC",status,forceToSave);
			n=Db.AddUpdatedNumber(n,incr);

			incr=NDC.Save("Nodal Displacement Pattern",status,forceToSave);
			n=Db.AddUpdatedNumber(n,incr);

			incr=NFC.Save("Nodal Force Pattern",status,forceToSave);
			n=Db.AddUpdatedNumber(n,incr);

			incr = LPTemperature.Save("Nodal Temperature Load Pattern", status, forceToSave);
            n = Db.AddUpdatedNumber(n, incr);
            
            incr=DbScreen.SaveProject(forceToSave);
			n=Db.AddUpdatedNumber(n,incr);

			DbScreen.GenericMember.CloseSharedConnection();

			// Property file is written once the member group step has passed, even when no table
			// reported an update.
			SaveProjectProperties();
			return n;
        }
		public static void SaveUserProperties(){
			GS.UserProp.Put(CapPropList.USER_LEVEL,DbScreen.UserLevel);
			GS.UserProp.SaveProperties();
		}
		
		/// <summary>
		/// Builds a fresh property set from the user, program and project properties, in that
		/// order, strips a fixed list of keys so they are not stored with the project, and writes
		/// it to the project file name or, while saving to backup, to the backup name derived from
		/// it.
		/// </summary>
		public static void SaveProjectProperties(){
			com.solvetix.UtilG.Properties properties=new com.solvetix.UtilG.Properties();
			if (DbHasName.IsSavingToBackup()){
				properties.FileName=DbHasName.GetBackUpName(GS.ProjProp.FileName);
			}else{
				properties.FileName=GS.ProjProp.FileName;
			}
			properties.AddProperties(GS.UserProp.properties,true);
			properties.AddProperties(GS.ProgProp.properties,false);
			properties.AddProperties(GS.ProjProp.properties,true);
			properties.properties.Remove(CapPropList.ASSIGNED_LICENSE_ID);
			properties.properties.Remove(CapPropList.LICENSE_TYPE);
			properties.properties.Remove(CapPropList.LICENSE_SITE_CONTROL);
			properties.properties.Remove(CapPropList.FILE_COMPARISON_TOOL);
			properties.properties.Remove(CapPropList.USER_EMAIL_ADDRESS);

			properties.properties.Remove(CapPropList.DEBUG_OPTION);
			properties.properties.Remove(CapPropList.DB_OPTION);
			properties.properties.Remove(CapPropList.GRAPPHICS_OPTION);
			properties.properties.Remove(PropList.EDITOR);
			properties.properties.Remove(PropList.TABLE_VIEWER);
			properties.properties.Remove(CapPropList.HELP_INDEX_FILE);
			properties.properties.Remove(CapPropList.INTERNET_EXPLORER);

			properties.properties.Remove(CapPropList.WEIGHT_WIND_LOAD_GENERATION_DEFAULT_CASE);

			properties.properties.Remove(CapPropList.USER_LEVEL);

			properties.SaveProperties();
		}

		//######################################################################################
		//#### Create new node force case in Load Data ... 
		//######################################################################################

		public static bool CreateNewNodalForceCase(string loadCaseName){
			
			// An invalid name is rejected before any lookup or prompt.
			if (!DbNodalForceCase.IsValidLoadPatternName(loadCaseName)){
				return false;
			}
			DbNodalForceCase dbNodalForceCase=NFC;
			DrNodalForceCase drArbitraryForceCase=null;
			// For an existing case the case record itself stays; only the nodal forces in its
			// group, found through its dash-added name, are deleted one by one through
			// DbScreen.NodalForce. Declining the prompt returns false with nothing changed.
			if (dbNodalForceCase.Get(loadCaseName)){
				if (DialogResult.Yes.Equals(MessageUtil.Confirmation("To proceed, you need to delete the original data in the load case, "+loadCaseName+". Is it Ok to delete it?"))){
					drArbitraryForceCase=dbNodalForceCase.NodalForceCase;
					DbNodalForce dbNodalForce=DbScreen.NodalForce;
					IList arbForceList=NFC.GetListInAllGroup();
					ArrayList forceList=DbGroupBase.GetListInGroup(drArbitraryForceCase.NameDashAdded,arbForceList);
					
					FrmStatusBox status=new FrmStatusBox("Deleting "+loadCaseName);
					foreach (DrNodalForce drForce in forceList){
						status.NextMessageAutoSkip(drForce.Name);
						dbNodalForce.Get(drForce.Name);
						dbNodalForce.Delete();
					}
					status.Exit();
				}else{
					return false;
				}
			}else{
				// A new case gets only its name before being added; true is returned both here and
				// after an existing case has been emptied.
				drArbitraryForceCase=new DrNodalForceCase();
				drArbitraryForceCase.Name=loadCaseName;
				dbNodalForceCase.Add(drArbitraryForceCase);
			}

			return true;			
		}
	}

}
