using progUtil = com.solvetix.CapView.Util.ProgramUtil;

using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
    /// Upgrades the schema and data of a project database to the current version.
	/// </summary>
        public class UpdateDb {

            private ConnectionShared connection;
            private String DbName;
            private FrmStatusBox status;
	 
			  
			  /*******************************/
			  
			  /// <summary>
			  /// the first number is for major upgrade of CapView. The second number (2 after the dot) is for the prog revision
			  /// </summary>
			  public static float CurrentVersionJS = 2.03f;
			  /// <summary>
			  /// This is the version of CapView.
			  /// </summary>
			  public float CurrentVersion = 1.44f;
			  /// <summary>
			  /// This is the version number of a project database before upgrading to the corresponding to the CapView version.
			  /// </summary>
			  public float DataVersion = 1.00f;
			  private ArrayList VersionCsvList = new ArrayList();
				private String capMDBName;
			  /*******************************/

				/// <summary>
				/// The constructor On Set Up from Menu
				/// </summary>
				public UpdateDb() {
					InitializeComponent();	
					string ProjectLocation = com.solvetix.UtilG.GS.GetString(CapPropList.PROJECT_LOCATION);
					string versionCsvFileName = ProjectLocation + "\\capDB\\Version.csv";
					
					 
					/// Db Option is retrieved from Prop File.
					Db.DbOption = com.solvetix.UtilG.GS.GetInt(CapPropList.DB_OPTION,  0);

					// This local variable hides the field of the same name. The field is set
					// later, in InitializeDBAccess.
					string capMDBName = ProjectLocation + "\\cap.mdb";
					if(System.IO.File.Exists(versionCsvFileName)) {
						Db.DbOption = 2;
						// With a CSV store present, cap.mdb is backed up under the JS version and
						// deleted, so the CSV data wins over a leftover mdb.
						BackupCapMDBFileAndDelete(CurrentVersionJS, capMDBName);
					} 
					else if (System.IO.File.Exists(capMDBName)) {
						/// 1st Priority
						Db.DbOption = 0;
					}
					DbName = Db.GetDataBaseDefaultName(Db.DbOption);

					InitializeDBAccess();
				}

				private void InitializeComponent() {
				}

                /// <summary>
                /// Returns null, not a connection, when the file does not exist, and callers check
                /// for that.
                /// </summary>
                protected ConnectionShared GetDbConnection(String dbName) {

                    if (System.IO.File.Exists(dbName)) {
                        return new ConnectionShared(dbName);
                    } else {
                        return null;
                    }
                }

				/// <summary>
				/// Returns true only when cap.mdb exists and a connection to it was created.
				/// Without the file, CapMdbActive is cleared and connection stays null.
				/// </summary>
				protected bool InitializeDBAccess() {
                    Db.CapMdbActive = true;
                    capMDBName = GS.GetString(CapPropList.PROJECT_LOCATION) + "\\cap.mdb";
                    if (! System.IO.File.Exists(capMDBName)) {
                        Db.CapMdbActive = false;
                    } else {
                        connection = GetDbConnection(capMDBName);
                    }
                    return (connection != null);
                }

				/// <summary>
				/// Upgrade Version of Database.
				/// </summary>
				public bool SchemaUpgrade() {
					return SchemaUpgrade(true, true);
				}

				/// for schema change only for now. 12/6/2007
				/// <returns></returns>
				public static void BackupCapMDBFile(float dataVersion, string dbName) {
					// The version's dot is removed to form the backup name. Version 2.03f gives
					// "cap203.mdb", and 1.5 gives "cap15.mdb".
					string newExtName = ("cap" + dataVersion.ToString().Replace(".", "") + ".mdb");
					// This replaces every "cap.mdb" occurrence in the path, so a folder with that
					// text in its name would be rewritten too.
					string name4Backup = dbName.Replace("cap.mdb", newExtName);
					// An existing backup for the same version is never overwritten, so the first
					// copy taken for a version is the one kept.
					if(System.IO.File.Exists(dbName) && !System.IO.File.Exists(name4Backup)) {
						System.IO.File.Copy(dbName, name4Backup,false);
					}
				}

				/// <summary>
				/// Deletion errors are swallowed. A locked cap.mdb stays on disk, and later code
				/// will still see it through File.Exists.
				/// </summary>
				public static void BackupCapMDBFileAndDelete(float dataVersion, string dbName) {
					BackupCapMDBFile(dataVersion, dbName);
					try{
						System.IO.File.Delete(dbName);
					}catch{}
				}

				/// for schema change only for now. 12/6/2007
				/// <returns></returns>
				public static ArrayList  ReadCapMDBVersionData2CvsList(ref float dataVersion, string projectCapMDBName) {
					/// we are trying to open cap.mdb, and upgrade it. So we have to put false to disable cap.mdb temporarily.
					ConnectionShared conn1 = null;
					if(Db.CapMdbActive && System.IO.File.Exists(projectCapMDBName)) {
						conn1 = new ConnectionShared(projectCapMDBName);
					}

					ArrayList list = null;
					if(conn1 != null) {
						/// this is for schema evaluation to verify the data version number.
						try {
							list = new ArrayList();
							OleDbCommand query3 = conn1.dcConnection.CreateCommand();
							query3.CommandText = "SELECT * from version";
							OleDbDataReader dr3 = query3.ExecuteReader();
							while (dr3.Read())
							{
								string verStr = dr3.GetString(0);
								float ver = float.Parse(verStr);
								if(ver > dataVersion){
									dataVersion = ver;
								}
								// This assumes columns 0 and 2 are text and column 1 is a date. A
								// row with other types throws and is reported through the catch
								// below.
								string[] stringArray3 = {verStr, dr3.GetDateTime(1).ToString("MM/dd/yyyy"), dr3.GetString(2)};
								list.Add(stringArray3);
							} 
							dr3.Close();
						} catch (System.Exception se) {
							MessageBox.Show("Fail to verify database version number: " +  se.Message + se.StackTrace.ToString(),"DB Error");
							return null;
						}
					}
					return list;
				}

				/// for schema change only for now. 12/6/2007
				/// <returns></returns>
				public bool SchemaUpgrade(bool query, bool registered) {
                        // DataVersion starts at 1.0 and only grows as version rows are read. A
                        // store with no version rows therefore upgrades from 1.0.
                        DataVersion = 1.0f;
                        int dbOption;
                        // For a non-zero option the target becomes the CSV release, and the
                        // history comes from Version.csv. The first line is headings and each
                        // later line is split on commas, with the first field as the version.
                        if (Db.DbOption != 0) {
                            CurrentVersion = CurrentVersionJS;
                            /// this is for schema evaluation to verify the data version number.
                            ReadAsciiFlexibleFormat vFile = new ReadAsciiFlexibleFormat(DbName + "\\Version.csv");
                            if (vFile.OpenFile()) {
                                vFile.GetNextLine(); //headings
                                while (vFile.GetNextLine()) {
                                    string[] tuple = vFile.CurrentLine.Split(',');
                                    // float.Parse uses the invariant culture, so a value such as
                                    // "2.03" reads the same under any culture setting.
                                    float ver = float.Parse(tuple[0], System.Globalization.CultureInfo.InvariantCulture);
                                    if (ver > DataVersion) {
                                        DataVersion = ver;
                                    }
                                    VersionCsvList.Add(tuple);
                                }
                                vFile.CloseFile();
                            }
                            // Once the CSV history has been read, cap.mdb is backed up under the
                            // data version and deleted, so the CapMdbActive branch below is
                            // skipped.
                            Db.CapMdbActive = false;
                            if (System.IO.File.Exists(capMDBName)) {
                                BackupCapMDBFileAndDelete(DataVersion, capMDBName);
                            }
                        }

                        dbOption = GS.GetInt(CapPropList.DB_OPTION, 0);
                            /// accessible with dbOption priority, 
                        if (Db.CapMdbActive) {
                            VersionCsvList = ReadCapMDBVersionData2CvsList(ref DataVersion, capMDBName);
                            if (VersionCsvList == null) {
                                VersionCsvList = new ArrayList();
                            }
                            /// 1.29 should be the version number in cap.mdb, anyway even if it's wrong, just follow CurrentVersionJS. So database is upgraded to CurrentVersionJS. Just some versinos are updated in advance.
                            if (dbOption != 0) {
                                CurrentVersion = CurrentVersionJS;
                            }
                        } else if (Db.DbOption == 0) {
                            MessageBox.Show("No valid database can be found in this model.", "Error!");
                            return false;
                        } /// rest from Csv read in CapMdb version. 

                        /// Cannot open a newer version of the database
                        if (DataVersion > CurrentVersion) {
                            MessageBox.Show("Cannot open a database which has a version number, v" + DataVersion.ToString() + " newer than CapView version, v" + CurrentVersion.ToString(), "DB Error");
                            return false;
                        } else if (DataVersion == CurrentVersion) {
                            return true;
                        /// can't open an old version of the database with an unregistered program.
                        } else if (!registered) {
                            MessageBox.Show("Cannot open an old database with an unregistered program.", "DB Error");
                            return false;
                        }

                        /// backup capMdb even if the model has not accessed C100+ new version yet. 
                        if (query) {

                            // Yes backs up the data and continues, No continues without a backup,
                            // and Cancel aborts before any change is made.
                            DialogResult result = MessageBox.Show("Do you want to backup the current project database before the program upgrades it to the one compatible with this newer version of CapView?", "Database Backup", MessageBoxButtons.YesNoCancel);

                            if (DialogResult.Yes.Equals(result)) {
                                if (Db.CapMdbActive) {
                                    BackupCapMDBFile(DataVersion, capMDBName);
                                } else {
                                    /// move into backup folder
                                    string oldDir = GS.GetString(CapPropList.PROJECT_LOCATION) + "\\capDB";
                                    // The CSV backup folder name ends in DataVersion.ToString(),
                                    // for example "capDB1.5" for version 1.5. If that folder
                                    // already exists, the copy is skipped so an earlier backup is
                                    // never overwritten.
                                    string csvDir = GS.GetString(CapPropList.PROJECT_LOCATION) + "\\capDB" + DataVersion.ToString();
                                    if (!Directory.Exists(csvDir)) {
                                        FileUtil.CopyDirectory(oldDir, csvDir);
                                    }
                                }
                            } else if (DialogResult.Cancel.Equals(result)) {
                                return false;
                            }
                        }

                        status = new FrmStatusBox("Upgrade database schema and data. It may take more than 30 minutes for upgrading a large model.");
                        // The numbered steps apply only to data stored in cap.mdb, below 2.0. CSV
                        // data at 2.00 or higher skips to the status messages, and the data steps
                        // in DataUpgrade do the rest.
                        if (DataVersion < 2) {
                            // Each step compares against DataVersion as it was read before any
                            // step ran, so every step above that version runs once, in ascending
                            // order. The first failure returns false and leaves the earlier steps
                            // applied.
                            if (1.01f > DataVersion) {
                                status.NextMessage("Upgrade to v1.01...");
                                if (!UpgradeTo101()) {
                                    return false;
                                }
                            }
                            if (1.02f > DataVersion) {
                                status.NextMessage("Upgrade to v1.02...");
                                if (!UpgradeTo102()) {
                                    return false;
                                }
                            }
                            if (1.03f > DataVersion) {
                                status.NextMessage("Upgrade to v1.03...");
                                if (!UpgradeTo103()) {
                                    return false;
                                }
                            }
                            if (1.04f > DataVersion) {
                                status.NextMessage("Upgrade to v1.04...");
                                if (!UpgradeTo104()) {
                                    return false;
                                }
                            }
                            if (1.05f > DataVersion) {
                                status.NextMessage("Upgrade to v1.05...");
                                if (!UpgradeTo105()) {
                                    return false;
                                }
                            }
                            if (1.06f > DataVersion) {
                                status.NextMessage("Upgrade to v1.06...");
                                if (!UpgradeTo106()) {
                                    return false;
                                }
                            }
                            if (1.07f > DataVersion) {
                                status.NextMessage("Upgrade to v1.07...");
                                if (!UpgradeTo107()) {
                                    return false;
                                }
                            }
                            if (1.08f > DataVersion) {
                                status.NextMessage("Upgrade to v1.08...");
                                if (!UpgradeTo108()) {
                                    return false;
                                }
                            }
                            if (1.09f > DataVersion) {
                                status.NextMessage("Upgrade to v1.09...");
                                if (!UpgradeTo109()) {
                                    return false;
                                }
                            }
                            if (1.10f > DataVersion) {
                                status.NextMessage("Upgrade to v1.10...");
                                if (!UpgradeTo110()) {
                                    return false;
                                }
                            }
                            if (1.11f > DataVersion) {
                                status.NextMessage("Upgrade to v1.11...");
                                if (!UpgradeTo111()) {
                                    return false;
                                }
                            }
                            if (1.12f > DataVersion) {
                                status.NextMessage("Upgrade to v1.12...");
                                if (!UpgradeTo112()) {
                                    return false;
                                }
                            }
                            if (1.13f > DataVersion) {
                                status.NextMessage("Upgrade to v1.13...");
                                if (!UpgradeTo113()) {
                                    return false;
                                }
                            }
                            if (1.14f > DataVersion) {
                                status.NextMessage("Upgrade to v1.14...");
                                if (!UpgradeTo114()) {
                                    return false;
                                }
                            }
                            if (1.15f > DataVersion) {
                                status.NextMessage("Upgrade to v1.15...");
                                if (!UpgradeTo115()) {
                                    return false;
                                }
                            }
                            if (1.16f > DataVersion) {
                                status.NextMessage("Upgrade to v1.16...");
                                if (!UpgradeTo116()) {
                                    return false;
                                }
                            }
                            if (1.17f > DataVersion) {
                                status.NextMessage("Upgrade to v1.17...");
                                if (!UpgradeTo117()) {
                                    return false;
                                }
                            }
                            if (1.18f > DataVersion) {
                                status.NextMessage("Upgrade to v1.18...");
                                if (!UpgradeTo118()) {
                                    return false;
                                }
                            }
                            if (1.19f > DataVersion) {
                                status.NextMessage("Upgrade to v1.19...");
                                if (!UpgradeTo119()) {
                                    return false;
                                }
                            }
                            if (1.20f > DataVersion) {
                                status.NextMessage("Upgrade to v1.20...");
                                if (!UpgradeTo120()) {
                                    return false;
                                }
                            }
                            if (1.21f > DataVersion) {
                                status.NextMessage("Upgrade to v1.21...");
                                if (!UpgradeTo121()) {
                                    return false;
                                }
                            }
                            if (1.22f > DataVersion) {
                                status.NextMessage("Upgrade to v1.22...");
                                if (!UpgradeTo122()) {
                                    return false;
                                }
                            }
                            if (1.23f > DataVersion) {
                                status.NextMessage("Upgrade to v1.23...");
                                if (!UpgradeTo123()) {
                                    return false;
                                }
                            }
                            if (1.24f > DataVersion) {
                                status.NextMessage("Upgrade to v1.24...");
                                if (!UpgradeTo124()) {
                                    return false;
                                }
                            }
                            if (1.25f > DataVersion) {
                                status.NextMessage("Upgrade to v1.25...");
                                if (!UpgradeTo125()) {
                                    return false;
                                }
                            }
                            if (1.26f > DataVersion) {
                                status.NextMessage("Upgrade to v1.26...");
                                if (!UpgradeTo126()) {
                                    return false;
                                }
                            }
                            if (1.27f > DataVersion) {
                                status.NextMessage("Upgrade to v1.27...");
                                if (!UpgradeTo127()) {
                                    return false;
                                }
                            }
                            if (1.28f > DataVersion) {
                                status.NextMessage("Upgrade to v1.28...");
                                if (!UpgradeTo128()) {
                                    return false;
                                }
                            }
                            if (1.29f > DataVersion) {
                                status.NextMessage("Upgrade to v1.29...");
                                if (!UpgradeTo129()) {
                                    return false;
                                }
                            }
                            if (1.30f > DataVersion) {
                                status.NextMessage("Upgrade to v1.30...");
                                if (!UpgradeTo130()) {
                                    return false;
                                }
                            }
                            if (1.31f > DataVersion) {
                                status.NextMessage("Upgrade to v1.31...");
                                if (!UpgradeTo131()) {
                                    return false;
                                }
                            }
                            if (1.32f > DataVersion) {
                                status.NextMessage("Upgrade to v1.32...");
                                if (!UpgradeTo132()) {
                                    return false;
                                }
                            }
                            if (1.33f > DataVersion) {
                                status.NextMessage("Upgrade to v1.33...");
                                if (!UpgradeTo133()) {
                                    return false;
                                }
                            }
                            if (1.34f > DataVersion) {
                                status.NextMessage("Upgrade to v1.34...");
                                if (!UpgradeTo134()) {
                                    return false;
                                }
                            }
                            if (1.35f > DataVersion) {
                                status.NextMessage("Upgrade to v1.35...");
                                if (!UpgradeTo135()) {
                                    return false;
                                }
                            }
                            if (1.36f > DataVersion) {
                                status.NextMessage("Upgrade to v1.36...");
                                if (!UpgradeTo136()) {
                                    return false;
                                }
                            }
                            if (1.37f > DataVersion) {
                                status.NextMessage("Upgrade to v1.37...");
                                if (!UpgradeTo137()) {
                                    return false;
                                }
                            }
                            if (1.38f > DataVersion) {
                                status.NextMessage("Upgrade to v1.38...");
                                if (!UpgradeTo138()) {
                                    return false;
                                }
                            }
                            if (1.39f > DataVersion) {
                                status.NextMessage("Upgrade to v1.39...");
                                if (!UpgradeTo139()) {
                                    return false;
                                }
                            }
                            // Data at exactly 1.40 takes a shorter path that only adds two columns
                            // to WaveNonlinear. Data below 1.40 creates the whole table instead.
                            // Both paths log version 1.41, and the version 1.40 is never logged by
                            // its own step.
                            if (1.40f == DataVersion) {
                                status.NextMessage("Upgrade to v1.40...");
                                if (!UpgradeTo141From140()) {
                                    return false;
                                }
                            } else if (1.40f > DataVersion) {
                                status.NextMessage("Upgrade to v1.40...");
                                if (!UpgradeTo141()) {
                                    return false;
                                }
                            }
                            // No step exists for 1.41, so after either branch above the chain
                            // continues at 1.42.
                            if (1.42f > DataVersion) {
                                status.NextMessage("Upgrade to v1.42...");
                                if (!UpgradeTo142()) {
                                    return false;
                                }
                            }
                            if (1.43f > DataVersion) {
                                status.NextMessage("Upgrade to v1.43...");
                                if (!UpgradeTo143()) {
                                    return false;
                                }
                            }
                            // The shared connection is closed only when the whole chain succeeds.
                            // An early return false leaves it open and leaves the status box up.
                            connection.CloseConnection();
                        }

						status.NextMessage("Upgrade completed");
						status.Exit();

					return true;
				}

				public static void AddDescriptionToVersionDataList(string description, ArrayList verDataList, float currentVersion) {
					String[] tuple = {currentVersion.ToString(), DateTime.Now.ToString("MM/dd/yyyy"), description} ; 
					verDataList.Add(tuple);
				}

				public static void WriteVersionData2Csv(ArrayList verDataList, float currentVersion, string jsFolderName, string description) {
					String[] tuple = {currentVersion.ToString(), DateTime.Now.ToString("MM/dd/yyyy"), description} ; 
					verDataList.Add(tuple);

					WriteVersionData2Csv(verDataList, jsFolderName);
				}

				public static void WriteVersionData2Csv(ArrayList verDataList, string cvsFolderName) {
					String[] headings = {"VersionNumber", "ReleaseDate", "Description"} ; 
					Db.SaveToCsvFile(verDataList, headings, cvsFolderName, "Version");	
				}

				///<summary>
				///Version 1.43
				///Add JointClassificationType into Node
				///UPATE Node Set JointClassificationType=1
				///UPATE Node Set JointClassificationType=0 where IsCodeCheck=2
				///ALTER TABLE Node ADD COLUMN IsFatigueCheck INTEGER, JointClassificationType INTEGER
				///</summary>
				private bool UpgradeTo143() {
					
					// Both columns are added in one statement, so either both exist afterwards or
					// neither does.
					if(!ExecuteSqlStmt("ALTER TABLE Node ADD COLUMN IsFatigueCheck INTEGER, JointClassificationType INTEGER")) {
						return false;
					}

					// Every node is set to 1 first, then the nodes with IsCodeCheck 2 are reset to
					// 0. Reversing these two statements would lose the distinction.
					if(!ExecuteSqlStmt("UPDATE Node Set JointClassificationType=1")) {
						return false;
					}

					if(!ExecuteSqlStmt("UPDATE Node Set JointClassificationType=0 where IsCodeCheck=2")) {
						return false;
					}

					// This must run after the statement above, because that statement selects on
					// IsCodeCheck=2.
					if(!ExecuteSqlStmt("UPDATE Node Set IsCodeCheck=1 where IsCodeCheck=2")) {
						return false;
					}

					if(!CompleteUpgrade("1.43", "Add IsFatigueCheck and JointClassificationType INTEGER columns into Table Node.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///ALTER TABLE QuadMat ADD COLUMN WeigthDensity DOUBLE
				///UPDATE QuadMat Set WeigthDensity=0.0
				///</summary>
				private bool UpgradeTo142() {
					
					if(!ExecuteSqlStmt("ALTER TABLE QuadMat ADD COLUMN WeigthDensity DOUBLE")) {
						return false;
					}

					if(!ExecuteSqlStmt("UPDATE QuadMat Set WeigthDensity=0.0")) {
						return false;
					}

					if(!CompleteUpgrade("1.42", "Add WeigthDensity double column into Table QuadMat.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.41
				///CREATE TABLE WaveNonlinear (Name TEXT(255), IrregularWaveName TEXT(255), PeakTime DOUBLE, WavePeriod DOUBLE, WaveHeight DOUBLE,  NOrderSF INTEGER,EntityId INTEGER)
				///</summary>
				private bool UpgradeTo141() {
					
					if(!ExecuteSqlStmt("CREATE TABLE WaveNonlinear (Name TEXT(255), IrregularWaveName TEXT(255), PeakTime DOUBLE, WavePeriod DOUBLE, WaveHeight DOUBLE,  NOrderSF INTEGER,EntityId INTEGER)")) {
						return false;
					}

					if(!CompleteUpgrade("1.41", "Add new table WaveNonlinear.")) {
						return false;
					}
		
					return true;
				}

				private bool UpgradeTo141From140() {
					
					// This applies only to a 1.40 database that already has WaveNonlinear without
					// these two columns.
					if(!ExecuteSqlStmt("ALTER TABLE WaveNonlinear ADD COLUMN PeakTime DOUBLE, WavePeriod DOUBLE")) {
						return false;
					}

					if(!CompleteUpgrade("1.41", "Add two columns PeakTime and WavePeriod into table WaveNonlinear.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.39
				///Add coodinate system ref axis into fk table from diffract table
				///ALTER TABLE FroudeKrylovWave ADD COLUMN XYZRefCode INTEGER
				///</summary>
				private bool UpgradeTo139() {
					
					if(!ExecuteSqlStmt("ALTER TABLE FroudeKrylovWave ADD COLUMN XYZRefCode INTEGER")) {
						return false;
					}

					if(!CompleteUpgrade("1.39", "Add XYZRefCode integer column into Table FroudeKrylovWave.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.38
				///CREATE TABLE GroupSlipSlide (Name TEXT(255), OdSlip DOUBLE, ThSlip DOUBLE, OdSlide DOUBLE, ThSlide DOUBLE, SkR DOUBLE, SkA DOUBLE, CFric DOUBLE, TolA DOUBLE, KTHO INTEGER,
				///		SlideNode1 TEXT(255), SlideNode2 TEXT(255), SlideNode3 TEXT(255), SlideNode4 TEXT(255), SlideNode5 TEXT(255), SlideNode6 TEXT(255), 
				///		SlideNode7 TEXT(255), SlideNode8 TEXT(255), SlideNode9 TEXT(255), SlideNode10 TEXT(255), SlideNode11 TEXT(255), SlideNode12 TEXT(255),
				///		SlideNode13 TEXT(255), SlideNode14 TEXT(255), SlideNode15 TEXT(255), SlideNode16 TEXT(255), SlideNode17 TEXT(255), SlideNode18 TEXT(255),
				///		SlideNode19 TEXT(255), SlideNode20 TEXT(255))
				///CREATE TABLE SlipSlideElem (Name TEXT(255), SlipNode TEXT(255), EntityId INTEGER)
				///</summary>
				private bool UpgradeTo138() {
					
					if(!ExecuteSqlStmt("CREATE TABLE GroupSlipSlide (Name TEXT(255), OdSlip DOUBLE, ThSlip DOUBLE, OdSlide DOUBLE, ThSlide DOUBLE, SkR DOUBLE, SkA DOUBLE, CFric DOUBLE, TolA DOUBLE, KTHO INTEGER,"
						+ " SlideNode1 TEXT(255), SlideNode2 TEXT(255), SlideNode3 TEXT(255), SlideNode4 TEXT(255), SlideNode5 TEXT(255), SlideNode6 TEXT(255), "
						+ " SlideNode7 TEXT(255), SlideNode8 TEXT(255), SlideNode9 TEXT(255), SlideNode10 TEXT(255), SlideNode11 TEXT(255), SlideNode12 TEXT(255),"
						+ " SlideNode13 TEXT(255), SlideNode14 TEXT(255), SlideNode15 TEXT(255), SlideNode16 TEXT(255), SlideNode17 TEXT(255), SlideNode18 TEXT(255),"
						+ " SlideNode19 TEXT(255), SlideNode20 TEXT(255))")) {
						return false;
					}

					if(!ExecuteSqlStmt("CREATE TABLE SlipSlideElem (Name TEXT(255), SlipNode TEXT(255), EntityId INTEGER)")) {
						return false;
					}

					if(!CompleteUpgrade("1.38", "Add two new tables, GroupSlipSlide, and SlipSlideElem")) {
						return false;
					}
		
					return true;
				}


				///<summary>
				///Version 1.37
				///CREATE TABLE WindLoadElem (Name TEXT(255), StrNode0 TEXT(255), StrNode1 TEXT(255), StrNode2 TEXT(255), StrNode3 TEXT(255), 
				///		StrNode4 TEXT(255), StrNode5 TEXT(255), StrNode6 TEXT(255), StrNode7 TEXT(255), NodeRef TEXT(255), SurfaceType INTEGER,
				///		LocationX DOUBLE, LocationY DOUBLE, LocationZ DOUBLE, ShapeFactor DOUBLE, Length1 DOUBLE, Width2 DOUBLE, Height3 DOUBLE,
				///		ThetaInDegFromX DOUBLE, AreaType INTEGER, EntityId INTEGER)
				///</summary>
				private bool UpgradeTo137() {
					
					if(!ExecuteSqlStmt("CREATE TABLE WindLoadElem (Name TEXT(255), StrNode0 TEXT(255), StrNode1 TEXT(255), StrNode2 TEXT(255), StrNode3 TEXT(255), "
						+ "StrNode4 TEXT(255), StrNode5 TEXT(255), StrNode6 TEXT(255), StrNode7 TEXT(255), NodeRef TEXT(255), SurfaceType INTEGER, "
						+ "LocationX DOUBLE, LocationY DOUBLE, LocationZ DOUBLE, ShapeFactor DOUBLE, Length1 DOUBLE, Width2 DOUBLE, Height3 DOUBLE, "
						+ "ThetaInDegFromX DOUBLE, AreaType INTEGER, EntityId INTEGER)")) {
						return false;
					}

					if(!CompleteUpgrade("1.37", "Add Table WindLoadElem.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///ALTER TABLE DiffractionBasedWave ADD COLUMN ForceType int
				///ALTER TABLE DiffractionBasedWave ADD COLUMN ULEN DOUBLE
				///</summary>
				private bool UpgradeTo136() {
					
					if(!ExecuteSqlStmt("ALTER TABLE DiffractionBasedWave ADD COLUMN ULEN DOUBLE")) {
						return false;
					}

					if(!ExecuteSqlStmt("ALTER TABLE DiffractionBasedWave ADD COLUMN ForceType INTEGER")) {
						return false;
					}

					if(!CompleteUpgrade("1.36", "Add ULEN and ForceType columns into Table DiffractionBasedWave.")) {
						return false;
					}
		
					return true;
				}


				///<summary>
				///Version 1.35
				///CREATE TABLE DiffractionBasedWave (Name TEXT(255), NodeN TEXT(255), FName4WaveFreqF TEXT(255), FName4DriftF TEXT(255), 
				///	LDIS INTEGER,	KTHO INTEGER, THETA1 DOUBLE,		XBODYX DOUBLE,	XBODYY DOUBLE,	XBODYZ DOUBLE,	XBODYDIR DOUBLE,
				///	FFAC1 DOUBLE,	FFAC2 DOUBLE,	FFAC3 DOUBLE,	FFAC4 DOUBLE,FFAC5 DOUBLE,	FFAC6 DOUBLE, 	EntityId INTEGER)
				///CREATE TABLE FroudeKrylovWave (Name TEXT(255), NodeN TEXT(255), PgName TEXT(255), Morit INTEGER, NDRIFT INTEGER,	LIN INTEGER,
				///	NGauss INTEGER,	IOUT INTEGER,	ElaborateDisplay INTEGER,		PresFac DOUBLE,	SYMM INTEGER,
				///	XYZRefOX DOUBLE, XYZRefOY DOUBLE, XYZRefOZ DOUBLE, DcRef1X DOUBLE, DcRef1Y DOUBLE, DcRef1Z DOUBLE,
				///	DcRef2X DOUBLE, DcRef2Y DOUBLE, DcRef2Z DOUBLE,	DcRef3X DOUBLE,	DcRef3Y DOUBLE,	DcRef3Z DOUBLE, EntityId INTEGER)
				///</summary>
				private bool UpgradeTo135() {
					
					if(!ExecuteSqlStmt("CREATE TABLE DiffractionBasedWave (Name TEXT(255), NodeN TEXT(255), FName4WaveFreqF TEXT(255), FName4DriftF TEXT(255), "
						+ "LDIS INTEGER,	KTHO INTEGER, THETA1 DOUBLE,		XBODYX DOUBLE,	XBODYY DOUBLE,	XBODYZ DOUBLE,	XBODYDIR DOUBLE,"
						+ "FFAC1 DOUBLE,	FFAC2 DOUBLE,	FFAC3 DOUBLE,	FFAC4 DOUBLE,FFAC5 DOUBLE,	FFAC6 DOUBLE, 	EntityId INTEGER)")) {
						return false;
					}

					if(!ExecuteSqlStmt("CREATE TABLE FroudeKrylovWave (Name TEXT(255), NodeN TEXT(255), PgName TEXT(255), Morit INTEGER, NDRIFT INTEGER,	LIN INTEGER,"
						+ "	NGauss INTEGER,	IOUT INTEGER,	ElaborateDisplay INTEGER,		PresFac DOUBLE,	SYMM INTEGER,"
						+ "	XYZRefOX DOUBLE, XYZRefOY DOUBLE, XYZRefOZ DOUBLE, DcRef1X DOUBLE, DcRef1Y DOUBLE, DcRef1Z DOUBLE, "
						+ "	DcRef2X DOUBLE, DcRef2Y DOUBLE, DcRef2Z DOUBLE,	DcRef3X DOUBLE,	DcRef3Y DOUBLE,	DcRef3Z DOUBLE, EntityId INTEGER)")) {
						return false;
					}

					if(!CompleteUpgrade("1.35", "Add two new Tables FroudeKrylovWave and DiffractionBasedWave for Frounder-Krylov Wave Element and Diffraction-Based Wave Element.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.34
				///ALTER TABLE GenericMember ADD COLUMN InnerPipeDiam DOUBLE
				///UPDATE GenericMember Set InnerPipeDiam=0.0
				///</summary>
				private bool UpgradeTo134() {
					
					if(!ExecuteSqlStmt("ALTER TABLE GenericMember ADD COLUMN InnerPipeDiam DOUBLE")) {
						return false;
					}

					if(!ExecuteSqlStmt("UPDATE GenericMember Set InnerPipeDiam=0.0")) {
						return false;
					}
	
					// The logged description repeats the 1.33 text rather than describing
					// InnerPipeDiam.
					if(!CompleteUpgrade("1.34", "change Node.IsCodeCheck to integer from bool")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.33
				///alter table Node alter column IsCodeCheck integer
				///</summary>
				private bool UpgradeTo133() {

					if(!ExecuteSqlStmt("ALTER TABLE Node ALTER COLUMN IsCodeCheck INTEGER")) {
						return false;
					}
	
					if(!CompleteUpgrade("1.33", "change Node.IsCodeCheck to integer from bool")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.32 adds Data36 into MatrixK6x6, MatrixM6x6, and MatrixD6x6 and 
				///Version 1.32 adds DampingFlag into LumpedNode.
				///ALTER TABLE MatrixK6x6 ADD COLUMN Data36 DOUBLE
				///ALTER TABLE MatrixM6x6 ADD COLUMN Data36 DOUBLE
				///ALTER TABLE MatrixD6x6 ADD COLUMN Data36 DOUBLE
				///ALTER TABLE LumpedNode ADD COLUMN DampingFlag int
				///</summary>
				private bool UpgradeTo132() {
	
					if(!ExecuteSqlStmt("ALTER TABLE MatrixK6x6 ADD COLUMN Data36 DOUBLE")) {
						return false;
					}

					if(!ExecuteSqlStmt("ALTER TABLE MatrixM6x6 ADD COLUMN Data36 DOUBLE")) {
						return false;
					}

					if(!ExecuteSqlStmt("ALTER TABLE MatrixD6x6 ADD COLUMN Data36 DOUBLE")) {
						return false;
					}

					if(!ExecuteSqlStmt("ALTER TABLE LumpedNode ADD COLUMN DampingFlag int")) {
						return false;
					}

					if(!CompleteUpgrade("1.32", "Add Data36 into Tables MatrixK6x6, MatrixM6x6, and MatrixD6x6 and DampingFlag into Table LumpedNode.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.31
				///CREATE TABLE LumpedNode (Name TEXT(255), NodeN TEXT(255), NodeI TEXT(255), NodeJ TEXT(255), NodeK TEXT(255), 
				///AngleZInDeg DOUBLE, StiffMatrixName TEXT(255), MassMatrixName TEXT(255), DampMatrixName TEXT(255), LargeDispCode INTEGER, OutputCode INTEGER,
				///EntityId INTEGER)
				///CREATE TABLE MatrixK6x6 (Name TEXT(255), Data0 DOUBLE, Data1 DOUBLE, Data2 DOUBLE, Data3 DOUBLE, Data4 DOUBLE, Data5 DOUBLE, Data6 DOUBLE, Data7 DOUBLE, Data8 DOUBLE, Data9 DOUBLE, Data10 DOUBLE, Data11 DOUBLE, Data12 DOUBLE, Data13 DOUBLE, Data14 DOUBLE, Data15 DOUBLE, Data16 DOUBLE, Data17 DOUBLE, Data18 DOUBLE, Data19 DOUBLE, Data20 DOUBLE, Data21 DOUBLE, Data22 DOUBLE, Data23 DOUBLE, Data24 DOUBLE, Data25 DOUBLE, Data26 DOUBLE, Data27 DOUBLE, Data28 DOUBLE, Data29 DOUBLE, Data30 DOUBLE, Data31 DOUBLE, Data32 DOUBLE, Data33 DOUBLE, Data34 DOUBLE, Data35 DOUBLE)
				///CREATE TABLE MatrixM6x6 (Name TEXT(255), Data0 DOUBLE, Data1 DOUBLE, Data2 DOUBLE, Data3 DOUBLE, Data4 DOUBLE, Data5 DOUBLE, Data6 DOUBLE, Data7 DOUBLE, Data8 DOUBLE, Data9 DOUBLE, Data10 DOUBLE, Data11 DOUBLE, Data12 DOUBLE, Data13 DOUBLE, Data14 DOUBLE, Data15 DOUBLE, Data16 DOUBLE, Data17 DOUBLE, Data18 DOUBLE, Data19 DOUBLE, Data20 DOUBLE, Data21 DOUBLE, Data22 DOUBLE, Data23 DOUBLE, Data24 DOUBLE, Data25 DOUBLE, Data26 DOUBLE, Data27 DOUBLE, Data28 DOUBLE, Data29 DOUBLE, Data30 DOUBLE, Data31 DOUBLE, Data32 DOUBLE, Data33 DOUBLE, Data34 DOUBLE, Data35 DOUBLE)
				///CREATE TABLE MatrixD6x6 (Name TEXT(255), Data0 DOUBLE, Data1 DOUBLE, Data2 DOUBLE, Data3 DOUBLE, Data4 DOUBLE, Data5 DOUBLE, Data6 DOUBLE, Data7 DOUBLE, Data8 DOUBLE, Data9 DOUBLE, Data10 DOUBLE, Data11 DOUBLE, Data12 DOUBLE, Data13 DOUBLE, Data14 DOUBLE, Data15 DOUBLE, Data16 DOUBLE, Data17 DOUBLE, Data18 DOUBLE, Data19 DOUBLE, Data20 DOUBLE, Data21 DOUBLE, Data22 DOUBLE, Data23 DOUBLE, Data24 DOUBLE, Data25 DOUBLE, Data26 DOUBLE, Data27 DOUBLE, Data28 DOUBLE, Data29 DOUBLE, Data30 DOUBLE, Data31 DOUBLE, Data32 DOUBLE, Data33 DOUBLE, Data34 DOUBLE, Data35 DOUBLE)
				///</summary>
				private bool UpgradeTo131() {
					
					if(!ExecuteSqlStmt("CREATE TABLE LumpedNode (Name TEXT(255), NodeN TEXT(255), NodeI TEXT(255), NodeJ TEXT(255), NodeK TEXT(255), AngleZInDeg DOUBLE, StiffMatrixName TEXT(255), MassMatrixName TEXT(255), DampMatrixName TEXT(255), LargeDispCode INTEGER, OutputCode INTEGER, EntityId INTEGER)")) {
						return false;
					}

					string s =" (Name TEXT(255), Data0 DOUBLE, Data1 DOUBLE, Data2 DOUBLE, Data3 DOUBLE, Data4 DOUBLE, Data5 DOUBLE, Data6 DOUBLE, Data7 DOUBLE, Data8 DOUBLE, Data9 DOUBLE, Data10 DOUBLE, Data11 DOUBLE, Data12 DOUBLE, Data13 DOUBLE, Data14 DOUBLE, Data15 DOUBLE, Data16 DOUBLE, Data17 DOUBLE, Data18 DOUBLE, Data19 DOUBLE, Data20 DOUBLE, Data21 DOUBLE, Data22 DOUBLE, Data23 DOUBLE, Data24 DOUBLE, Data25 DOUBLE, Data26 DOUBLE, Data27 DOUBLE, Data28 DOUBLE, Data29 DOUBLE, Data30 DOUBLE, Data31 DOUBLE, Data32 DOUBLE, Data33 DOUBLE, Data34 DOUBLE, Data35 DOUBLE)";

					// All three matrix tables share one column list of 36 values, Data0 to Data35.
					// Version 1.32 adds Data36 to each.
					if(!ExecuteSqlStmt("CREATE TABLE MatrixK6x6 " + s)) {
						return false;
					}
					if(!ExecuteSqlStmt("CREATE TABLE MatrixM6x6 " + s)) {
						return false;
					}
					if(!ExecuteSqlStmt("CREATE TABLE MatrixD6x6 " + s)) {
						return false;
					}

					if(!CompleteUpgrade("1.31", "Add four New Tables LumpedNode, MatrixK6x6, MatrixM6x6, and MatrixD6x6 for Lumped Node Element.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.30
				///ALTER TABLE GenericMember ADD COLUMN RenderOption
				///ALTER TABLE QuadElem ADD COLUMN RenderOption
				///</summary>
				private bool UpgradeTo130() {

					if(!ExecuteSqlStmt("ALTER TABLE GenericMember ADD COLUMN RenderOption INT")) {
						return false;
					}

					if(!ExecuteSqlStmt("ALTER TABLE QuadElem ADD COLUMN RenderOption INT")) {
						return false;
					}

					if(!CompleteUpgrade("1.30", "Add RenderOption column into GenericMember and QuadElem tables.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.29 adds StrengthType into GenericMember
				///Version 1.29 adds Cyie2Fy, Cbuk2Cyie, Tyie2Fy, and Tbuk2Tyie into GenericMaterial
				///ALTER TABLE GenericMember ADD COLUMN StrengthType INT
				///ALTER TABLE GenericMaterial ADD COLUMN Cyie2Fy DOUBLE
				///ALTER TABLE GenericMaterial ADD COLUMN Cbuk2Cyie DOUBLE
				///ALTER TABLE GenericMaterial ADD COLUMN Tyie2Fy DOUBLE
				///ALTER TABLE GenericMaterial ADD COLUMN Tbuk2Tyie DOUBLE
				///UPDATE GenericMember Set StrengthType=0
				///UPDATE GenericMaterial Set Cyie2Fy=0.0
				///UPDATE GenericMaterial Set Cbuk2Cyie=0.0
				///UPDATE GenericMaterial Set Tyie2Fy=0.0
				///UPDATE GenericMaterial Set Tbuk2Tyie=0.0
				///UPDATE GenericMaterial Set StrainSM1=0.0
				///UPDATE GenericMaterial Set StrainSM2=0.0
				///</summary>
				private bool UpgradeTo129() {

					if(!ExecuteSqlStmt("ALTER TABLE GenericMember ADD COLUMN StrengthType INT")) {
						return false;
					}

					if(!ExecuteSqlStmt("ALTER TABLE GenericMaterial ADD COLUMN Cyie2Fy DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE GenericMaterial ADD COLUMN Cbuk2Cyie DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE GenericMaterial ADD COLUMN Tyie2Fy DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE GenericMaterial ADD COLUMN Tbuk2Tyie DOUBLE")) {
						return false;
					}

					if(!ExecuteSqlStmt("UPDATE GenericMember Set StrengthType=0")) {
						return false;
					}

					if(!ExecuteSqlStmt("UPDATE GenericMaterial Set Cyie2Fy=0.0")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE GenericMaterial Set Cbuk2Cyie=0.0")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE GenericMaterial Set Tyie2Fy=0.0")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE GenericMaterial Set Tbuk2Tyie=0.0")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE GenericMaterial Set StrainSM1=0.0")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE GenericMaterial Set StrainSM2=0.0")) {
						return false;
					}

					if(!CompleteUpgrade("1.29", "Add StrengthType column into GenericMember table and Cyie2Fy, Cbuk2Cyie, Tyie2Fy, and Tbuk2Tyie columns into GenericMaterial table.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.28 adds ForceType into NodalForceCase
				///ALTER TABLE NodalForceCase ADD COLUMN ForceType INT
				///</summary>
				private bool UpgradeTo128() {

					if(!ExecuteSqlStmt("ALTER TABLE NodalForceCase ADD COLUMN ForceType INT")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE NodalForceCase Set ForceType=0")) {
						return false;
					}

					if(!ExecuteSqlStmt("CREATE TABLE MemberLoad (Name TEXT(255), EntityId INTEGER, MemberName TEXT(255), Type INTEGER, DOF INTEGER, CoordinateSystem INTEGER, Distance2I DOUBLE, ForceValueI DOUBLE, ForceLength DOUBLE, ForceValueJ DOUBLE)")) {
						return false;
					}

					if(!CompleteUpgrade("1.28", "Add new table MemberLoad and Add ForceType column into NodalForceCase table.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.27 adds AngleInDeg double into GenericMember
				///ALTER TABLE GenericMember ADD COLUMN AngleInDeg double
				///UPDATE GenericMember Set AngleInDeg=0.0
				///</summary>
				private bool UpgradeTo127() {
					
					if(!ExecuteSqlStmt("ALTER TABLE GenericMember ADD COLUMN AngleInDeg DOUBLE")) {
						return false;
					}

					if(!ExecuteSqlStmt("UPDATE GenericMember Set AngleInDeg=0.0")) {
						return false;
					}

					if(!CompleteUpgrade("1.27", "Add AngleInDeg into Table GenericMember.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.26 adds EntityId Integer Into IrregularSea
				///ALTER TABLE IrregularSea ADD COLUMN EntityId INTEGER
				///</summary>
				private bool UpgradeTo126() {
					
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN EntityId INTEGER")) {
						return false;
					}

					if(!CompleteUpgrade("1.26", "Add EntityId into Table IrregularSea.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.25 adds WaveInDeck Table
				///CREATE TABLE WaveInDeck (Name TEXT(255), Node0 TEXT(255), Node1 TEXT(255), Node2 TEXT(255), Node3 TEXT(255), OutputCode INTEGER, NodeC TEXT(255), LocationX DOUBLE, LocationY DOUBLE, LocationZ DOUBLE, ThetaInDegFromX DOUBLE, NX INTEGER, NY INTEGER, Height DOUBLE, LengthA DOUBLE, WidthB DOUBLE, PhiInDeg DOUBLE, GammaX DOUBLE, GammaY DOUBLE, GammaZ DOUBLE, CDX DOUBLE, CDY DOUBLE, CDZ DOUBLE, KIX DOUBLE, KIY DOUBLE, KIZ DOUBLE, FVX0 DOUBLE, FVY0 DOUBLE, KSX DOUBLE, KSY DOUBLE, KSZ DOUBLE, EntityId INTEGER)
				///</summary>
				private bool UpgradeTo125() {
					
					if(!ExecuteSqlStmt("CREATE TABLE WaveInDeck (Name TEXT(255), Node0 TEXT(255), Node1 TEXT(255), Node2 TEXT(255), Node3 TEXT(255), OutputCode INTEGER, NodeC TEXT(255), LocationX DOUBLE, LocationY DOUBLE, LocationZ DOUBLE, ThetaInDegFromX DOUBLE, NX INTEGER, NY INTEGER, Height DOUBLE, LengthA DOUBLE, WidthB DOUBLE, PhiInDeg DOUBLE, GammaX DOUBLE, GammaY DOUBLE, GammaZ DOUBLE, CDX DOUBLE, CDY DOUBLE, CDZ DOUBLE, KIX DOUBLE, KIY DOUBLE, KIZ DOUBLE, FVX0 DOUBLE, FVY0 DOUBLE, KSX DOUBLE, KSY DOUBLE, KSZ DOUBLE, EntityId INTEGER)")) {
						return false;
					}

					if(!CompleteUpgrade("1.25", "Add New Table WaveInDeck.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.24 MemberCan.FatigueCheck
				///ALTER TABLE MemberCan ADD COLUMN FatigueCheck INTEGER
				///</summary>
				private bool UpgradeTo124() {
					
					if(!ExecuteSqlStmt("ALTER TABLE MemberCan ADD COLUMN FatigueCheck INTEGER")) {
						return false;
					}

					if(!CompleteUpgrade("1.24", "Add integer column FatigueCheck into Table MemberCan.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.23 Modify SecAISC Table
				///Modify bundled DB and prog db too.
				///ALTER TABLE SecAISC ADD COLUMN Type INTEGER
				///ALTER TABLE SecAISC ADD COLUMN Description TEXT(255)
				///ALTER TABLE SecAISC ADD COLUMN JS DOUBLE
				///ALTER TABLE SecAISC ADD COLUMN JZ DOUBLE
				///ALTER TABLE SecAISC ADD COLUMN Ay DOUBLE
				///ALTER TABLE SecAISC ADD COLUMN Az DOUBLE
				///UPDATE SecAISC Set Type=1
				///UPDATE SecAISC Set Description='WF'
				///UPDATE SecAISC Set JS=0
				///UPDATE SecAISC Set JZ=0
				///UPDATE SecAISC Set Ay=0
				///UPDATE SecAISC Set Az=0
				///</summary>
				private bool UpgradeTo123() {
					
					// The user database is upgraded first. If it fails, the project's SecAISC
					// table is left untouched.
					if(!UpgradeUserDBTo123()) {
						return false;
					}

					if(!ExecuteSqlStmt("ALTER TABLE SecAISC ADD COLUMN Type INTEGER")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE SecAISC ADD COLUMN Description TEXT(255)")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE SecAISC ADD COLUMN JS DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE SecAISC ADD COLUMN JZ DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE SecAISC ADD COLUMN Ay DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE SecAISC ADD COLUMN Az DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE SecAISC Set Type=1")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE SecAISC Set Description='WF'")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE SecAISC Set JS=0")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE SecAISC Set JZ=0")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE SecAISC Set Ay=0")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE SecAISC Set Az=0")) {
						return false;
					}

					if(!CompleteUpgrade("1.23", "Expand SecAISC Table to include Type, Description, Ay, Az, JS, and JZ.")) {
						return false;
					}
		
					return true;
				}

				private bool UpgradeUserDBTo123() {
					ConnectionShared connection = GetDbConnection(progUtil.UserDbName);
					if(connection == null) {
						return true;
					}
					OleDbCommand query = connection.dcConnection.CreateCommand();
					query.CommandText = "SELECT * FROM SecAISC";
					OleDbDataReader aDataReader = query.ExecuteReader();
					int count = aDataReader.FieldCount;
					aDataReader.Close();
					// A user SecAISC table with more than 27 columns is treated as already
					// expanded, which makes this step repeatable. A missing user database counts
					// as success.
					if(count > 27) {
						return true;
					}

					// These statements go to the user database through its own connection, which
					// hides the project connection field.
					if(!connection.ExecuteSqlStmtWithOpenConnection("ALTER TABLE SecAISC ADD COLUMN Type INTEGER")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("ALTER TABLE SecAISC ADD COLUMN Description TEXT(255)")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("ALTER TABLE SecAISC ADD COLUMN JS DOUBLE")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("ALTER TABLE SecAISC ADD COLUMN JZ DOUBLE")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("ALTER TABLE SecAISC ADD COLUMN Ay DOUBLE")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("ALTER TABLE SecAISC ADD COLUMN Az DOUBLE")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("UPDATE SecAISC Set Type=1")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("UPDATE SecAISC Set Description='WF'")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("UPDATE SecAISC Set JS=0")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("UPDATE SecAISC Set JZ=0")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("UPDATE SecAISC Set Ay=0")) {
						return false;
					}
					if(!connection.ExecuteSqlStmtWithOpenConnection("UPDATE SecAISC Set Az=0")) {
						return false;
					}
					connection.CloseConnection();

					return true;
				}


				///<summary>
				///Version 1.22 Added SecGeneral Table
				///It allows users to input some output values directly.
				///CREATE TABLE SecGeneral (Name TEXT(255), AreaAxial DOUBLE, AreaShear2 DOUBLE, AreaShear3 DOUBLE, TorsionOfInertia DOUBLE, MomentOfInertia2 DOUBLE, MomentOfInertia3 DOUBLE, DisplayDiameter DOUBLE, WaveDiameter DOUBLE, ElasticSecModulus2 DOUBLE, ElasticSecModulus3 DOUBLE, ElasticSecModulus1 DOUBLE, PlasticSecModulus1 DOUBLE, PlasticSecModulus2 DOUBLE, PlasticSecModulus3 DOUBLE)
				///</summary>
				private bool UpgradeTo122() {

					if(!ExecuteSqlStmt("CREATE TABLE SecGeneral (Name TEXT(255), AreaAxial DOUBLE, AreaShear2 DOUBLE, AreaShear3 DOUBLE, TorsionOfInertia DOUBLE, MomentOfInertia2 DOUBLE, MomentOfInertia3 DOUBLE, DisplayDiameter DOUBLE, WaveDiameter DOUBLE, ElasticSecModulus2 DOUBLE, ElasticSecModulus3 DOUBLE, ElasticSecModulus1 DOUBLE, PlasticSecModulus1 DOUBLE, PlasticSecModulus2 DOUBLE, PlasticSecModulus3 DOUBLE)")) {
						return false;
					}
					if(!CompleteUpgrade("1.22", "Create new table SecGeneral.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.21 modifies IrregularSea Table
				///ALTER TABLE IrregularSea ADD COLUMN CrestToHmaxMin DOUBLE
				///ALTER TABLE IrregularSea ADD COLUMN CrestToHmaxMax DOUBLE
				///</summary>
				private bool UpgradeTo121() {
					
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN CrestToHmaxMin DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN CrestToHmaxMax DOUBLE")) {
						return false;
					}

					if(!CompleteUpgrade("1.21", "Expand IrregularSea Table to include CrestToHmaxMin and CrestToHmaxMax.")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.20 modifies IrregularSea Table
				///ALTER TABLE IrregularSea ADD COLUMN GenerationType INTEGER
				///</summary>
				private bool UpgradeTo120() {
					
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN GenerationType INTEGER")) {
						return false;
					}
					if(!CompleteUpgrade("1.20", "Expand IrregularSea Table to include GenerationType.")) {
						return false;
					}

					return true;
				}

				/// <summary>
				/// Version 1.19 
				/// ADD COLUMN Hs DOUBLE
				/// ADD COLUMN Tp DOUBLE
				/// ADD COLUMN Gamma DOUBLE
				/// ADD COLUMN NoOfCompnts INTEGER
				/// ADD COLUMN QualifType INTEGER
				/// ADD COLUMN TimeMax DOUBLE
				/// ADD COLUMN WaveDuration DOUBLE
				/// ADD COLUMN TimeInterval DOUBLE
				/// ADD COLUMN TargetWHeight DOUBLE
				/// ADD COLUMN WHTolRatio DOUBLE
				/// </summary>
				private bool UpgradeTo119() {
					
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN Hs DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN Tp DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN Gamma DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN NoOfCompnts INTEGER")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN QualifType INTEGER")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN TimeMax DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN WaveDuration DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN TimeInterval DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN TargetWHeight DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN WHTolRatio DOUBLE")) {
						return false;
					}

					if(!CompleteUpgrade("1.19", "Expand IrregularSea Table to include Hs, Tp, Gamma, NoOfCompnts, QualifType, TimeMax, WaveDuration, TimeInterval, TargetWHeight, and WHTolRatio.")) {
						// Ten columns are added one statement each. A failure partway through
						// leaves the earlier columns in place and nothing logged.
						return false;
					}
		
					return true;
				}


				/// <summary>
				/// Verison 1.18 
				/// ADD COLUMN LcETL DOUBLE
				/// ADD COLUMN GroutedType INTEGER
				/// </summary>
				private bool UpgradeTo118() {
					if(!ExecuteSqlStmt("ALTER TABLE MemberCan ADD COLUMN LcETL DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Node ADD COLUMN GroutedType INTEGER")) {
						return false;
					}
                    // The logged description repeats the 1.17 text rather than describing the
                    // LcETL and GroutedType columns.
                    if (!CompleteUpgrade("1.18", "change GenericMaterial.FractureFlag to integer from bool")) {
						return false;
					} 

					return true;
				}

				private bool UpgradeTo117() {

                    if (!ExecuteSqlStmt("ALTER TABLE GenericMaterial ALTER COLUMN FractureFlag INTEGER"))
                    {
						return false;
					}
                    if (!ExecuteSqlStmt("ALTER TABLE GenericMaterial ADD COLUMN FraDuctBend DOUBLE"))
                    {
						return false;
					}
                    if (!ExecuteSqlStmt("ALTER TABLE GenericMaterial ADD COLUMN FraDuctComp DOUBLE"))
                    {
						return false;
					}
                    if (!CompleteUpgrade("1.17", "change GenericMaterial.FractureFlag to integer from bool")) {
						return false;
					} 
		
					return true;
				}

				///<summary>
				///Version 1.16 modifies IrregularSea Table
				///ALTER TABLE IrregularSea ADD COLUMN FetchInFt DOUBLE
				///</summary>
				private bool UpgradeTo116() {

					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN FetchInFt DOUBLE")) {
						return false;
					}

					if(!CompleteUpgrade("1.16", "Add Wind Fetch Parameter to Table IrregularSea")) {
						return false;
					}
		
					return true;
				}


				///<summary>
				///Version 1.15 modifies GapMaterial Table
				///ALTER TABLE GapMaterial ADD COLUMN ARate DOUBLE
				///UPDATE GapMaterial Set ARate=45.74
				///</summary>
				private bool UpgradeTo115() {

					if(!ExecuteSqlStmt("ALTER TABLE GapMaterial ADD COLUMN ARate DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE GapMaterial Set ARate=45.74")) {
						return false;
					}

					if(!CompleteUpgrade("1.15", "Add ARate Parameter for damping control to Table GapMaterial")) {
						return false;
					}
		
					return true;
				}


				///<summary>
				///Version 1.14 modifies QuadElem Table
				///ALTER TABLE QuadElem ADD COLUMN ShearFactor DOUBLE
				///UPDATE QuadElem Set ShearFactor=1.0
				///</summary>
				private bool UpgradeTo114() {

					if(!ExecuteSqlStmt("ALTER TABLE QuadElem ADD COLUMN ShearFactor DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE QuadElem Set ShearFactor=1.0")) {
						return false;
					}

					if(!CompleteUpgrade("1.14", "Add ShearFactor Column to Table QuadElem")) {
						return false;
					}
		
					return true;
				}


				///<summary>
				///Version 1.13 uodates DB utilitiess: DO not customize for now.
				///CREATE TABLE CableElem (Name TEXT(255), NodeIConnect TEXT(255), NodeJAnchor TEXT(255), NodeKDir TEXT(255), 
				///FDTableName TEXT(255), OutputCode INTEGER, EntityId INTEGER)
				///CREATE TABLE DoubleList (Name TEXT(255), Data0 DOUBLE, Data1 DOUBLE, Data2 DOUBLE, Data3 DOUBLE, Data4 DOUBLE, Data5 DOUBLE, Data6 DOUBLE, Data7 DOUBLE, Data8 DOUBLE, Data9 DOUBLE, Data10 DOUBLE, Data11 DOUBLE, Data12 DOUBLE, Data13 DOUBLE, Data14 DOUBLE, Data15 DOUBLE, Data16 DOUBLE, Data17 DOUBLE, Data18 DOUBLE, Data19 DOUBLE, Data20 DOUBLE, Data21 DOUBLE, Data22 DOUBLE, Data23 DOUBLE, Data24 DOUBLE, Data25 DOUBLE, Data26 DOUBLE, Data27 DOUBLE, Data28 DOUBLE, Data29 DOUBLE)
				///</summary>
				private bool UpgradeTo113() {
					
					if(!ExecuteSqlStmt("CREATE TABLE CableElem (Name TEXT(255), NodeIConnect TEXT(255), NodeJAnchor TEXT(255), NodeKDir TEXT(255), FDTableName TEXT(255), OutputCode INTEGER, EntityId INTEGER)")) {
						return false;
					}
					if(!ExecuteSqlStmt("CREATE TABLE DoubleList (Name TEXT(255), Data0 DOUBLE, Data1 DOUBLE, Data2 DOUBLE, Data3 DOUBLE, Data4 DOUBLE, Data5 DOUBLE, Data6 DOUBLE, Data7 DOUBLE, Data8 DOUBLE, Data9 DOUBLE, Data10 DOUBLE, Data11 DOUBLE, Data12 DOUBLE, Data13 DOUBLE, Data14 DOUBLE, Data15 DOUBLE, Data16 DOUBLE, Data17 DOUBLE, Data18 DOUBLE, Data19 DOUBLE, Data20 DOUBLE, Data21 DOUBLE, Data22 DOUBLE, Data23 DOUBLE, Data24 DOUBLE, Data25 DOUBLE, Data26 DOUBLE, Data27 DOUBLE, Data28 DOUBLE, Data29 DOUBLE)")) {
						return false;
					}

					if(!CompleteUpgrade("1.13", "Add two new tables CableElem, and DoubleList")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.12 modifies IrregularSea Table
				///ALTER TABLE IrregularSea ADD COLUMN ISeed INTEGER
				///UPDATE IrregularSea Set ISeed=0
				///</summary>
				private bool UpgradeTo112() {
					
					if(!ExecuteSqlStmt("ALTER TABLE IrregularSea ADD COLUMN ISeed INTEGER")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE IrregularSea Set ISeed=0")) {
						return false;
					}
					if(!CompleteUpgrade("1.12", "Add ISeed Column to Tables IrregularSea")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.11 modifies NodalDispCase and NodalForceCase Tables
				///ALTER TABLE NodalDispCase ADD COLUMN ColorRep INTEGER
				///ALTER TABLE NodalForceCase ADD COLUMN ColorRep INTEGER
				///UPDATE NodalForceCase Set ColorRep=-32576
				///UPDATE NodalDispCase Set ColorRep=-256
				///</summary>
				private bool UpgradeTo111() {
					
					if(!ExecuteSqlStmt("ALTER TABLE NodalDispCase ADD COLUMN ColorRep INTEGER")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE NodalForceCase ADD COLUMN ColorRep INTEGER")) {
						return false;
					}
					// Both colour defaults are written as raw signed integers.
					if(!ExecuteSqlStmt("UPDATE NodalForceCase Set ColorRep=-32576")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE NodalDispCase Set ColorRep=-256")) {
						return false;
					}

					if(!CompleteUpgrade("1.11", "Add ColorRep Column to Tables NodalDispCase and NodalForceCase")) {
						return false;
					}

					return true;
				}

				///<summary>
				///Version 1.10 adds MemberGroup.ColorRep and GenericMaterial.ColorRep
				///ALTER TABLE MemberGroup ADD COLUMN ColorRep INTEGER
				///ALTER TABLE GenericMaterial ADD COLUMN ColorRep INTEGER
				///</summary>
				private bool UpgradeTo110() {
					
					if(!ExecuteSqlStmt("ALTER TABLE MemberGroup ADD COLUMN ColorRep INTEGER")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE GenericMaterial ADD COLUMN ColorRep INTEGER")) {
						return false;
					}

					if(!ExecuteSqlStmt("UPDATE GenericMaterial Set ColorRep=-32576")) {
						return false;
					}
					if(!ExecuteSqlStmt("UPDATE MemberGroup Set ColorRep=-256")) {
						return false;
					}

					if(!CompleteUpgrade("1.10", "Add ColorRep Column to Tables MemberGroup and GenericMaterial")) {
						return false;
					}

					return true;
				}

				///<summary>
				///Version 1.09 adds  MemberCan.Fy4CC and MemberCan.IsLocalFy4CC columns
				///ALTER TABLE MemberCan ADD COLUMN IsLocalFy4CC INTEGER
				///ALTER TABLE MemberCan ADD COLUMN Fy4CC DOUBLE
				///</summary>
				private bool UpgradeTo109() {

					if(!ExecuteSqlStmt("ALTER TABLE MemberCan ADD COLUMN IsLocalFy4CC INTEGER")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE MemberCan ADD COLUMN Fy4CC DOUBLE")) {
						return false;
					}

					// The history message names an FCoeffV column that this step does not add.
					if(!CompleteUpgrade("1.09", "Add Fy4CC and IsLocalFy4CC Columns to Table MemberCan and also Add FCoeffV column to Table MemberCan")) {
						return false;
					}
		
					return true;
				}

				///<summary>
				///Version 1.08 adds  GapContactPlane.Radius and GapContactPlane.Angle columns
				///And Add GapMaterial.FCoeffV column to Table GapMaterial
				///ALTER TABLE GapContactPlane ADD COLUMN Radius DOUBLE
				///ALTER TABLE GapContactPlane ADD COLUMN Angle DOUBLE
				///ALTER TABLE GapMaterial ADD COLUMN FCoeffV DOUBLE
				///</summary>
				private bool UpgradeTo108() {

					if(!ExecuteSqlStmt("ALTER TABLE GapContactPlane ADD COLUMN Radius DOUBLE")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE GapContactPlane ADD COLUMN Angle DOUBLE")) {
						return false;
					}

					if(!ExecuteSqlStmt("ALTER TABLE GapMaterial ADD COLUMN FCoeffV DOUBLE")) {
						return false;
					}
					if(!CompleteUpgrade("1.08", "Add Radius and Theta Columns to Table GapContactPlane and also Add FCoeffV column to Table GapMaterial")) {
						return false;
					}

					/// 26-Aug-2007, ALTER TABLE GenericMaterial doesn't create default value 
					/// same as the creation of the matrial during MatList.hcl constructor.
					/// We write a script for it. 
					if(!ExecuteSqlStmt("UPDATE GenericMaterial Set BcMyRigidity1=0.5, BcMyRigidity2=0.01, BcMyRigidity3=0.002, BcMzRigidity1=0.5, BcMzRigidity2=0.01, BcMzRigidity3=0.002, BcTRigidity1=0.03, BcTRigidity2=0.01, BcTRigidity3=0.002, BcARigidity1=0.03, BcARigidity2=0.01, BcARigidity3=0.002, BcMyRatio1=1.2, BcMyRatio2=1.273, BcMzRatio1=1.2, BcMzRatio2=1.273, BcTRatio1=1.45, BcTRatio2=1.50, BcARatio1=1.45, BcARatio2=1.50, BcARatio3=1.0")) {
						return false;
					}

					return true;
				}

				///<summary>
				///Version 1.07 changes MemberGroup.SaveResults to integer type.
				///alter table MemberGroup alter column SaveResults integer
				///</summary>
				private bool UpgradeTo107() {
					
					if(!ExecuteSqlStmt("alter table MemberGroup alter column SaveResults integer")) {
						return false;
					}
					if(!CompleteUpgrade("1.07", "change MemberGroup.SaveResults to integer from bool")) {
						return false;
					}

					return true;
				}

				///<summary>
				///Version 1.06 changes GroupVIV.VIVBinFileName from Memo to Text().
				///alter table GroupVIV alter column VIVBinFileName text(255)
				///</summary>
				private bool UpgradeTo106() {
					
					if(!ExecuteSqlStmt("ALTER TABLE GroupVIV ALTER COLUMN VIVBinFileName TEXT(255)")) {
						return false;
					}
					if(!CompleteUpgrade("1.06", "Change VIVBinFileName to Text(255)")) {
						return false;
					}

					return true;
				}

				///<summary>
				///Version 1.05 adds EntityID Column to QuadElem Table
				///ALTER TABLE QuadElem ADD COLUMN EntityId LONG INTEGER
				///</summary>
				private bool UpgradeTo105() {

					// LONG INTEGER is used here, while later EntityId columns use INTEGER.
					if(!ExecuteSqlStmt("ALTER TABLE QuadElem ADD COLUMN EntityId LONG INTEGER")) {
						return false;
					}
					if(!CompleteUpgrade("1.05", "Add EntityId Column to Table QuadElem")) {
						return false;
					}

					return true;
				}

				///<summary>
				///Version 1.04 Adds Three Tables related with VIV; GroupVIV, QuadElem, QuadType
				///CREATE TABLE GroupVIV (Name TEXT(255), Algorithm INTEGER, OscillatoryLoad INTEGER, CorrelationNumber INTEGER,
				///StrouhalNumber DOUBLE, LiftCoefficient DOUBLE, DragCoefficient DOUBLE, 
				///TimeMotionTrackingBegin DOUBLE, TimeLockin DOUBLE, TimeMorisonStop DOUBLE,
				///DistributionParam DOUBLE, CutoffAmplitudeRatio DOUBLE,
				///RandomNumberSeed DOUBLE, LockinParameter DOUBLE,
				///PronyMethodNOP DOUBLE, VIVBinFileName TEXT(255))
				///CREATE TABLE QuadElem (Name TEXT(255), MatName TEXT(255),
				///Node0 TEXT(255), Node1 TEXT(255), Node2 TEXT(255), Node3 TEXT(255),
				///Node4 TEXT(255), Node5 TEXT(255), Node6 TEXT(255), Node7 TEXT(255),
				///Thickness DOUBLE, OutputCode INTEGER)
				///CREATE TABLE GroupQuad (Name TEXT(255), MaterialModel INTEGER, RIntegrationOrder INTEGER,
				///SIntegrationOrder INTEGER, ConstitutiveModel INTEGER, MaxNoOfPoints INTEGER)
				///CREATE TABLE QuadMat (Name TEXT(255), YoungsModulus DOUBLE, PoissonsRatio DOUBLE,
				///ErrorTol DOUBLE, TolAngle DOUBLE)
				/// 
				///</summary>
				private bool UpgradeTo104() {
					/// Text in Access: Text(255) is mapped to System.String
					/// Varchar is System.String too. But maximum length of string is 8000 characters.
					if(!ExecuteSqlStmt("CREATE TABLE GroupVIV (Name TEXT(255), Algorithm INTEGER, OscillatoryLoad INTEGER, CorrelationNumber INTEGER, StrouhalNumber DOUBLE, LiftCoefficient DOUBLE, DragCoefficient DOUBLE, TimeMotionTrackingBegin DOUBLE, TimeLockin DOUBLE, TimeMorisonStop DOUBLE, DistributionParam DOUBLE, CutoffAmplitudeRatio DOUBLE, RandomNumberSeed DOUBLE, LockinParameter DOUBLE, PronyMethodNOP DOUBLE, VIVBinFileName TEXT(255) )")) {
						return false;
					}
					if(!ExecuteSqlStmt("CREATE TABLE QuadElem (Name TEXT(255), MatName TEXT(255), Node0 TEXT(255), Node1 TEXT(255), Node2 TEXT(255), Node3 TEXT(255), Node4 TEXT(255), Node5 TEXT(255), Node6 TEXT(255), Node7 TEXT(255), Thickness DOUBLE, OutputCode INTEGER)")) {
						return false;
					}
					if(!ExecuteSqlStmt("CREATE TABLE GroupQuad (Name TEXT(255), MaterialModel INTEGER, RIntegrationOrder INTEGER, SIntegrationOrder INTEGER, ConstitutiveModel INTEGER, MaxNoOfPoints INTEGER)")) {
						return false;
					}
					if(!ExecuteSqlStmt("CREATE TABLE QuadMat (Name TEXT(255), YoungsModulus DOUBLE, PoissonsRatio DOUBLE, ErrorTol DOUBLE, TolAngle DOUBLE)")) {
						return false;
					}
					if(!CompleteUpgrade("1.04", "Add three new tables, GroupVIV, QuadElem, and QuadType")) {
						return false;
					}

					return true;
				}

				///<summary>
				///Version 1.03 expands ScreenEntity Table Columns:
				///ALTER TABLE ScreenEntity ALTER COLUMN OffsetX DOUBLE
				///ALTER TABLE ScreenEntity ALTER COLUMN OffsetY DOUBLE
				///ALTER TABLE ScreenEntity ALTER COLUMN ZoomOriginX DOUBLE
				///ALTER TABLE ScreenEntity ALTER COLUMN ZoomOriginY DOUBLE
				///ALTER TABLE GapElement ADD COLUMN Node4M TEXT(50)
				///</summary>
				private bool UpgradeTo103() {
					if(!ExecuteSqlStmt("ALTER TABLE ScreenEntity ALTER COLUMN OffsetX double")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE ScreenEntity ALTER COLUMN OffsetY double")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE ScreenEntity ALTER COLUMN ZoomOriginX double")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE ScreenEntity ALTER COLUMN ZoomOriginY double")) {
						return false;
					}

					// Node4M is limited to 50 characters, unlike the 255 used for the other node
					// columns.
					if(!ExecuteSqlStmt("ALTER TABLE GapElement ADD COLUMN Node4M TEXT(50)")) {
						return false;
					}

					if(!CompleteUpgrade("1.03", "Add moving boundary condition node to Gap Element and also improve zoom feature") ){
						return false;
					}

					return true;
				}

				/// <summary>
				/// Version 1.02 cleans up Entity
				/// </summary>
				/// <returns></returns>
				private bool UpgradeTo102() {

					// Dropping a column that is absent fails the step, so this step cannot be
					// rerun on a cleaned table.
					if(!ExecuteSqlStmt("ALTER TABLE Entity DROP COLUMN PenWidth")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Entity DROP COLUMN PenColorType")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Entity DROP COLUMN lineType")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Entity DROP COLUMN PenNo")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Entity DROP COLUMN IsDisplayable")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Entity DROP COLUMN IsDeletable")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Entity DROP COLUMN IsSelectable")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Entity DROP COLUMN IsBlanked")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Entity DROP COLUMN Layer")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Entity DROP COLUMN IsAttentionOn")) {
						return false;
					}

					if(!CompleteUpgrade("1.02", "Cleanup Entity") ){
						return false;
					}

					return true;
				}

				/// <summary>
				/// Each step must end here so that both UpdateHistory and Version record the step.
				/// The Version row is what later runs read to decide which steps to skip.
				/// </summary>
				private bool CompleteUpgrade(string version, string updateMessage) {
					DateTime now = DateTime.Now;					
					// The message is concatenated straight into the SQL, so a message with an
					// apostrophe would break the statement.
					if(!ExecuteSqlStmt("INSERT INTO UpdateHistory (UpdateDate, Description) VALUES ('" + now.ToShortDateString() + "', '" + updateMessage + "') ")) {
						return false;
					}
					// The version is put in as an unquoted numeric literal, while the date uses
					// the short date format of the current culture.
					if(!ExecuteSqlStmt("INSERT INTO Version (VersionNumber, RealeaseDate, Description) VALUES (" + version + ", '" + now.ToShortDateString() + "', 'Upgraded by Program') ")) {
						return false;
					}
					return true;
				}

				/// <summary>
				/// A schema update is always tied with a new release
				/// </summary>
				private bool UpgradeTo101() {

					if(!ExecuteSqlStmt("alter table GenericMember alter column SaveTimeHistory INTEGER")) {
						return false;
					}

					if(!ExecuteSqlStmt("ALTER TABLE UpdateHistory ALTER COLUMN Description TEXT(255)")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE UpdateHistory ADD COLUMN UpdateDate DateTime")) {
						return false;
					}
					if(!ExecuteSqlStmt("ALTER TABLE Version ALTER COLUMN Description TEXT(255)")) {
						return false;
					}

					if(!CompleteUpgrade("1.01", "alter GenericMember.SaveTimeHistory, UpdateHistory.Descdription and add UpdateHistory.UpdateDate") ){
						return false;
					}

					return true;
				}

				/// <summary>
				/// This removes every row of UpdateHistory. The Version table is left as it is.
				/// </summary>
				public void Delete() {
					ExecuteSqlStmt("delete from UpdateHistory");
				}


				/// <summary>
				/// Throws if no cap.mdb connection was opened, because connection is then null.
				/// </summary>
				public bool ExecuteSqlStmt(string sqlStmt) {
					return connection.ExecuteSqlStmtWithOpenConnection(sqlStmt);
				}

				/// <summary>
				/// Upgrade Data from an older version to the current version.
				/// </summary>
				public bool DataUpgrade()
				{
                    bool dataUpgraded = false;
                    if ((DataVersion < 1.09f) && DataUpgradeTo109())
                    {
						dataUpgraded = true;
					}
                    // Each data step is gated on the version read before the schema steps ran, so
                    // a step runs only for data older than its release; the steps run in ascending
                    // order and all of them run, since each result is OR-ed into dataUpgraded
                    // rather than short-circuiting the chain.
                    if ((DataVersion < 1.17f) && DataUpgradeTo117())
                    {
						dataUpgraded = true;
					}
                    if ((DataVersion < 1.22f) && DataUpgradeTo122())
                    {
						dataUpgraded = true;
					}
					if((DataVersion < 1.32f) && DataUpgradeTo132()) {
						dataUpgraded = true;
					}
					if((DataVersion < 1.33f) && DataUpgradeTo133()) {
						dataUpgraded = true;
					}
					if((DataVersion < 1.43f) && DataUpgradeTo143()) {
						dataUpgraded = true;
					}
					if((DataVersion < 2.03f) && DataUpgradeTo203()) {
						dataUpgraded = true;
					}

					/// to csv files
                    if (((DataVersion < 2.00f) && (Db.DbOption != 0)) || (DataVersion < CurrentVersion))
                    {
						dataUpgraded = true;
						Db.CapMdbActive = false;
						Db.DbOption = 2;

                        if (DataVersion < 2.00f)
                        {
							status.NextMessage("Write to version.csv:");
						}
						DbName = Db.GetDataBaseDefaultName(Db.DbOption);
						string csvFolderName = GS.GetString(CapPropList.PROJECT_LOCATION) + "\\capDB";
                        if (DataVersion < 2.00f)
                        {
							// Every history row added here is stamped with CurrentVersion and
							// today's date, not with the release that introduced the change. Data
							// at 1.50 gets all three rows; data at 2.02 gets only the cone-height
							// row.
							AddDescriptionToVersionDataList("Upgraded to Csv Files", VersionCsvList, CurrentVersion);
						}
                        if (DataVersion < 2.02f)
                        {
							AddDescriptionToVersionDataList("Changes to Cmy and Cmz in GenericMember.csv from int to double", VersionCsvList, CurrentVersion);
						}
						if(DataVersion < 2.03f) {
							AddDescriptionToVersionDataList("Set Cone Height (Tw) = 0.0", VersionCsvList, CurrentVersion);
						}

						// VersionCsvList holds the rows read from Version.csv or cap.mdb plus the
						// rows added above, so the whole history is rewritten in one pass.
						WriteVersionData2Csv(VersionCsvList, csvFolderName);
					}

					return dataUpgraded;
				}

				/// <summary>
				/// Below 1.32
				/// </summary>
				/// <returns></returns>
				private bool DataUpgradeTo132() {
					bool changed = false;
					foreach(DrMatrixK6x6 drMatK in DbScreen.MatK6x6.GetList().GetValueList()) {
						// Only 37-value matrices whose last value is exactly 0.0 change, and that
						// last value becomes 1.0. Lists of any other length are left alone.
						if(drMatK.Doubles.Count == 37 && (double)drMatK.Doubles[36] == 0.0) {
							drMatK.Doubles.RemoveAt(36);
							drMatK.Doubles.Add(1.0);
							changed = true;
						}
					}
					if(changed) {
						// The change flag is raised on DbLumpedNode even though the rows changed
						// belong to MatK6x6.
						DbLumpedNode.IsDataChanged = true;
					}
					return changed;
				}

				/// <summary>
				/// Below 1.09
				/// </summary>
				/// <returns></returns>
				private bool DataUpgradeTo109() {
					bool changed = false;
					// Both member ends copy the member's yield stress and its local flag. Any
					// member present marks the data as changed, even when the values were equal.
					foreach(DrGenericMember drGenMem in DbScreen.GenericMember.GetList().GetValueList()) {
						/// all YieldStress vals are local
						drGenMem.CanI.IsLocalFy4CC = drGenMem.IsLocalYieldStress;
						drGenMem.CanI.Fy4CC = drGenMem.YieldStress;

						drGenMem.CanJ.IsLocalFy4CC = drGenMem.IsLocalYieldStress;
						drGenMem.CanJ.Fy4CC = drGenMem.YieldStress;
						changed = true;
					}
					if(changed) {
						DbGenericMember.IsDataChanged = true;
						DbMemberCan.IsDataChanged = true;
					}
					return changed;
				}

				/// <summary>
				/// Below 1.17
				/// </summary>
				/// <returns></returns>
				private bool DataUpgradeTo117() {
					bool changed = false;
					foreach(DrGenericMaterial drGenMat in DbScreen.GenMat.GetList().GetValueList()) {
						// Any non-zero fracture flag becomes 2 after the column changed from bool
						// to integer. A value of 0 stays 0.
						if(drGenMat.FractureFlag != 0) {
							drGenMat.FractureFlag = 2;
							changed = true;
						}
					}
					if(changed) {
						DbGenericMaterial.IsDataChanged = true;
					}
					return changed;
				}

				/// <summary>
				/// Below 1.22
				/// </summary>
				/// <returns></returns>
				private bool DataUpgradeTo122() {
					bool changed = false;
					DbSecGeneral dbGenSec = new DbSecGeneral();

					ArrayList  arrayList = new ArrayList();
					int iSec = 0;
					string name = "genSec";

					// Only members with SecType 2 take part. Each distinct general section,
					// compared without its name, becomes one shared section named genSec0,
					// genSec1, and so on.
					foreach(DrGenericMember drMem in DbScreen.GenericMember.GetList().GetValueList()) {
						if(drMem.SecType == 2) {
							DrSecGeneral drSec = null;
							foreach(DrSecGeneral drSecGen in arrayList) {
								if(drSecGen.EqualDNoName(drMem.GeneralSecT)) {
									drSec = drSecGen;
                                    break;
                                }
                            }
							if(drSec == null) {
								drSec = new DrSecGeneral(drMem.GeneralSecT);
								drSec.Name = name + iSec.ToString();
								// If Add fails, the section is not cached, but the member still
								// takes its name and the counter still moves on. A later identical
								// member then makes another section under the next number.
								if(dbGenSec.Add(drSec)) {
									arrayList.Add(drSec);
								}
								iSec++;
							}
							drMem.SecName = drSec.Name;
							changed = true;
						}
					}
					if(changed) {
						DbGenericMember.IsDataChanged = true;
                    }
                    return changed;

				}

				/// <summary>
				/// below 1.33 where Node.IsCodeCheck was bool type. Needed for header attribute
				//when Node.IsCodeCheck is bool type.
				/// </summary>
				/// <returns></returns>
				private bool DataUpgradeTo133() {
					bool changed = false;
					foreach (DrNode drNode in DbScreen.Node.GetList().GetValueList()) {
						// Any non-zero bool-era value becomes 1, so a stored -1 for true maps to
						// 1.
						if (drNode.IsCodeCheck != 0) {
							drNode.IsCodeCheck = 1;
							changed = true;
						}
					}
					if(changed) {
						DbNode.IsDataChanged = true;
					}
					return changed;
				}

				private bool DataUpgradeTo143() {
					bool changed = false;
					// Names with no matching node are skipped.
					foreach(String name in DbGenericMember.GetJointNamesConnectedWithAnyBraceWithFatigueAnalysis()) {
						DrNode node = (DrNode)(DbNode.List[name]);
						if(node != null) {
							node.IsFatigueCheck = 1;
							changed = true;
						}
					}
					if(changed) {
						DbNode.IsDataChanged = true;
					}

					return changed;
				}

				private bool DataUpgradeTo203() {
					bool changed = false;
					foreach(DrSecAISC drSec1 in DbScreen.AiscProject.GetArrayList()) {
						// Only sections of type 9 with a non-zero Tw change. Project sections are
						// flagged as changed, while user sections are written back one by one
						// through Replace.
						if(drSec1.SecType == 9 && drSec1.Tw != 0.0) {
							drSec1.Tw = 0.0;
							DbSecAISCProj.IsDataChanged = true;
							changed = true;
						}
					}
					foreach(DrSecAISC drSec2 in DbScreen.AiscUser.GetListDB().GetValueList()) {
						if(drSec2.SecType == 9 && drSec2.Tw != 0.0) {
							drSec2.Tw = 0.0;
							DbScreen.AiscUser.Replace((HasName)drSec2);
							changed = true;
						}
					}
					return changed;
				}
	}
}
