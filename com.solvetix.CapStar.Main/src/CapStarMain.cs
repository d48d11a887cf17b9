/*
 * Runs one analysis from start to finish. The constructor points the shared CM0 log at the given
 * output file and records the start date and time. PerformAnalysis first calls Initialize, which
 * sets up the model, sizes the shared displacement and force arrays, writes the node and element
 * files and opens the writers. It then runs each analysis macro in list order and stops at the
 * first static, constant-step dynamic or eigen run that returns false. Finally it logs the total
 * elapsed time and closes the writers that Initialize opened.
 */
using System;
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Util;


namespace com.solvetix.CapStar.Main
{
    public class  CapStarMain
    {
        private WriteToTextFile OutFile;
        string ParentFolder;
        public CapStarMain(WriteToTextFile outFile )
        {
            // CM0.OutFile and the OutFile field refer to the same writer; PerformAnalysis and
            // anything else reading CM0 log through CM0.OutFile.
            com.solvetix.CapStar.Objects.CM0.OutFile = outFile;
            OutFile = outFile;
            ParentFolder = FileUtil.GetParentDirectory(outFile.FileName);
            OutFile.WriteLine("\nCurrent Date: " + System.DateTime.Now.ToLongDateString());
            OutFile.WriteLine("Current Time: " + System.DateTime.Now.ToLongTimeString() + "\n");

            CsUtil.ParentAnalysisFolder = ParentFolder;
        }

        private void Initialize()
        {
            Initialization init = new Initialization(OutFile, ParentFolder);
            // Initialization runs before anything below, since the arrays and files that follow
            // are built from CM0 values (NEQQ, NEQ, Nodes, ElementGroups) read after init.All()
            // returns.
            init.All();

            //remove the .sno file
            if (File.Exists(CsUtil.GetFileNameSNO()))
            {
                File.Delete(CsUtil.GetFileNameSNO());
            }

            // All four shared vectors have NEQQ entries and start as zeros; DIS being all zero is
            // what the initial-state record at the end of this method writes.
            int d_NEQQ = CM0.NEQQ;
            com.solvetix.CapStar.Objects.CM0.DDIS = new double[d_NEQQ];
            com.solvetix.CapStar.Objects.CM0.DIS = new double[d_NEQQ];
            com.solvetix.CapStar.Objects.CM0.RA = new double[d_NEQQ];
            com.solvetix.CapStar.Objects.CM0.RInternal = new double[d_NEQQ];


            // The node and element files are written once here, before any macro runs, from the
            // model as initialization left it.
            CsWriteNodesBasic swn = new CsWriteNodesBasic(ParentFolder + "\\SSModel.nct");
            swn.SsWriteAndClose(CM0.NEQ, CM0.Nodes);

            CsWriteElementsBasic swe = new CsWriteElementsBasic(ParentFolder + "\\CapStar.mb");
            swe.WriteAndClose(CM0.ElementGroups);


            CM0.WriteND = new CsWriteNodalDisp(ParentFolder + "\\SSModel.nds");
            // Headers are sized by NEQQ. Both displacement writers stay open across all macros and
            // are closed only at the end of PerformAnalysis.
            CM0.WriteND.WriteHeaders(CM0.NEQQ);

            CM0.WriteNA = new CsWriteNodalDisp(ParentFolder + "\\SSModel.nac");
            CM0.WriteNA.WriteHeaders(CM0.NEQQ);

            CM0.WriteSsMF = new SsWriteElementForces(ParentFolder);

            CM0.StatusFile = new WriteToTextFile(ParentFolder, "CapStar.sts");
            CM0.StatusFile.OpenFileToWriteAlways();
            // Write, not WriteLine, so the version and the current time share the first line of
            // the status file.
            CM0.StatusFile.Write(CM0.CapStarVersion);

            CM0.StatusFile.WriteLine(" Current Time: " + System.DateTime.Now.ToString());
            CM0.LdfFile = new WriteToTextFile(ParentFolder , "CapStar.ldf");
            CM0.LdfFile.OpenFileToWriteAlways();
            // Column header for the load-level file, which stays open for the whole run and is
            // closed after the macro loop.
            CM0.LdfFile.WriteLine(" SEQ_NO  TIME  LOAD_LEVEL UNBALANCED_FORCE MACRO MACRO_SEQ");

            ////initial state recording for post
            CM0.NOSEQ = 0;
            // NOSEQ is reset to 0 and passed by reference so the writer can advance the sequence
            // number; this records the state at TIME before any macro, with DIS still all zero.
            CsPrint.RSTRT6(ref CM0.NOSEQ, CM0.TIME, CM0.DIS);
        }

        public  void PerformAnalysis()
        {
            DateTime st = System.DateTime.Now;
            CM0.OutFile.WriteLine("\nStarting Time: " + st.ToLongTimeString() + "\n");
            Initialize();


            // NMACRO is the 1-based number of the macro being run. It rises only after a macro
            // finishes, so after a break it still names the macro that returned false.
            CM0.NMACRO = 1;
            CM0.NSTREF = 0;
            foreach (object macro in CM0.AnalysisMacros)
            {
                CM0.OutFile.WriteLine("Current Time: " + System.DateTime.Now.ToLongTimeString() + StringUtil.ToSpringForTimeSpang(System.DateTime.Now - st, " Total Elapsed Time") + "\n");

                // A macro of any other type runs nothing and only advances NMACRO.
                if (macro is InpStat)
                {
                    if (!new Static().Run((InpStat)macro))
                        break;
                }
                else if (macro is InpDynConstStep)
                {
                    if (!new DynamicConstantStep().Run((InpDynConstStep)macro))
                        break;
                }
                else if (macro is InpEign)
                {
                    if (!new Eigen().Run((InpEign)macro))
                        break;
                }

                CM0.NMACRO++;
            }

            string q = StringUtil.ToSpringForTimeSpang(System.DateTime.Now - st, "Total Elapsed Time");

            CM0.OutFile.WriteLine("Current Time: " + System.DateTime.Now.ToLongTimeString() + " ; " + q);
            CM0.StatusFile.WriteLine(q);
            CM0.StatusFile.CloseFileToWrite();
            CM0.LdfFile.CloseFileToWrite();
            CM0.WriteND.Close();
            CM0.WriteNA.Close();
            CM0.WriteSsMF.Close();
            // This writer is closed only when it has been created.
            if (FePsas.WriteSsPsasCap != null)
            {
                FePsas.WriteSsPsasCap.Close();
            }
            CM0.WriteSsMF.Close();
        }
    }
}
