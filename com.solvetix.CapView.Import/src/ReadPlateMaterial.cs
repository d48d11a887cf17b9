/*
 * Imports plate materials from blank-separated rows into the material table, asking the user
 * before each add or change. Import looks up the row's name in dbMat. A found record is copied,
 * overlaid with the row through SetData and compared, and only a differing copy is written back.
 * An unknown name gets a fresh material. The updateAll, addAll and confirmImport flags keep the
 * user's blanket answers from one row to the next, and IsImportCanceled is set when the user
 * cancels.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Import
{
    public class ReadPlateMaterial : Read, ICapImport
    {
        public const string INSTRUCTION = "MatName Youngs_Modulus Poisson_Ratio Error_Tol Tol_Angle Weight_Density Yield_Stress"
                                        + "\r\n\r\nExamples:\r\nmat1 29000 0.3 0.0 0.0 0.49 7200\r\nmat2 29000 0.3 0.1 0.2 0.23 5184";

        public DbQuadMat dbMat = new DbQuadMat();

        public ReadPlateMaterial(string dataFileName) : base(dataFileName) { }
                
        protected bool Import(string[] rowDataStr, string name)
        {
            IsDataGood(rowDataStr);
            if(dbMat.Get(name))
            {
                // Starting from a copy of the stored record means columns the row omits keep their
                // database values, and the EqualD comparison flags only real differences.
                DrQuadMat m0 = new DrQuadMat((DrQuadMat)dbMat.ODr);
                SetData(m0, rowDataStr);
                if(!((DrQuadMat)dbMat.ODr).EqualD(m0))
                {
                    bool update = true;
                    if(!updateAll)
                    {   
                        // OK from this dialog acts as yes to all and suppresses later update
                        // prompts, No skips only this material, and Cancel marks the import
                        // cancelled and returns false.
                        DialogResult r = (new UtilG.FrmMessageBoxYesToAll("Do you want to update Plate Material, '" + m0.Name + "'?")).ShowDialog();
                        if(DialogResult.OK.Equals(r)) updateAll = true;
                        else if(DialogResult.Cancel.Equals(r))
                        {
                            IsImportCanceled= true;
                            return false;
                        }
                        else if(DialogResult.No.Equals(r)) update = false;
                    }
                    if(updateAll || update)
                    {                        
                        // The changed material replaces the old one by deleting the stored record
                        // and then adding the edited copy; the result of Add is returned.
                        dbMat.Delete();
         	            return dbMat.Add(m0);
                    }                
                }
                else
                {
                    // An identical record is not written. The user is asked once whether to
                    // continue, and a yes sets confirmImport so later identical rows pass without
                    // a prompt.
                    if(!confirmImport)
                    {
                        DialogResult r = MessageUtil.Confirmation("Skip the data update to material " + m0.Name + " since this record of data are the same as those in database.\r\nDo you want to continue for the rest of data import?'");
                        if(DialogResult.No.Equals(r)) IsImportCanceled = true;
                        else confirmImport = true;
                    }
                }                
            }
            else
            {
                bool add = true;
                if(!addAll)
                {
                    // The add dialog works like the update one: OK adds this and all later new
                    // materials, No skips this one, and Cancel stops the import.
                    DialogResult r = (new UtilG.FrmMessageBoxYesToAll("Do you want to add new Plate Material, '" + name + "'?")).ShowDialog();
                    if(DialogResult.OK.Equals(r)) addAll = true;
                    else if(DialogResult.Cancel.Equals(r))
                    {
                         IsImportCanceled= true;
                         return false;
                    }
                    else if(DialogResult.No.Equals(r)) add = false;
                }

                if(addAll || add)
                {
                    // A new material starts from the DrQuadMat defaults, so any omitted trailing
                    // columns keep those defaults.
                    DrQuadMat m1 = new DrQuadMat();
                    SetData(m1, rowDataStr);
                    if(dbMat.Add(m1))
                        return true;
                }
            }
            // This is reached when a row is declined, is identical to the stored record, or fails
            // to add.
            return false;
        }
     
        protected override bool IsDataGood(string[] rowDataStr)
        {
            // Only the name and Young's modulus are required; the rest are optional trailing
            // columns.
            if(rowDataStr == null || rowDataStr.Length < 2)
                return false;            
            return true;
        }

        protected override bool Import(string[] rowDataStr)
        {
            // Token 0 is the material name and serves as the lookup key.
            return Import(rowDataStr, rowDataStr[0]);
        }

        protected override string[] ProcessLine(string line)
        {
            return StringUtil.SplitBlank(line);
        }

        protected void SetData(DrQuadMat m, string[] rowDataStr)
        {
            m.Name = rowDataStr[0];
            m.YoungsModulus = Unit.ToDbStress(rowDataStr[1]);            
            
            int length = rowDataStr.Length;

            // Each optional column is read only if it is present, so parsing stops at the first
            // missing one: "mat1 29000 0.3" sets only the name, the modulus and Poisson's ratio.
            if(length <= 2) return;
            m.PoissonsRatio = double.Parse(rowDataStr[2]);
    
            if(length <= 3) return;
            // The error tolerance is converted as a stress, like the modulus and the yield stress,
            // while Poisson's ratio and the tolerance angle are parsed without conversion.
            m.ErrorTol = Unit.ToDbStress(rowDataStr[3]);
            
            if(length <= 4) return;
            m.TolAngle = double.Parse(rowDataStr[4]);

            if(length <= 5) return;
            m.WeigthDensity = Unit.ToDbWeightDensity(rowDataStr[5]);

            if(length <= 6) return;
            m.YieldStress = Unit.ToDbStress(rowDataStr[6]);
        }

        public string GetInstruction()
        {
            return INSTRUCTION;
        }

        public string GetLabel()
        {
            return CapPropList.IEF_PLATE_MATERIAL;
        }

        public override string GetFirstBadDataLine()
        {
            return "No data check is implemented.";
        }

        void ICapImport.SetDataFile(string dataFile)
        {
            base.SetDataFile(dataFile);
        }
    }
}
