/*
 * Reads a SACS input text file and turns its **SVS1 cards into views in the screen database.
 * Process0 opens the file and reads the units from the OPTIONS card in getDefaults. It then has
 * readSVS scan the remaining lines, so getDefaults must run first because readSVS depends on the
 * units it sets. Each card gives either a view defined by three nodes or an axis-aligned plane
 * view, which is added when new or replaced when its name already exists.
 */
using System;
using System.IO;

using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
  /// <summary> this class is used to import SVS1 data from Bentley's input file.
  /// </summary>
  public class ImportSacsSpecial : ImportTextInput
  {
    /// <summary>
    /// Reader shared by every method; its CurrentLine and column reads act on whichever line the
    /// last read left current.
    /// </summary>
    protected ReadSeaStarInputFile DF;

    private string outFileName = "SacsSpecialDataProcessingMessages.txt";

    /// <summary> E for Imperial (ft,kip) and N for metric(N) and K for metric(kN).
    /// </summary>
    private char units = 'E';
    
    public ImportSacsSpecial(string sacsFile)
      : base(sacsFile)
    {
      status = new FrmStatusBox("Import special data from Sacs File ");
      DF = new ReadSeaStarInputFile(sacsFile);
      DF.Delimitors = new string[] { "//", "#" };
    }

    private void PrintOptions()
    {
      WriteInfo("Import view data from **SVS1 cards.");
    }

    /// <summary>
    /// Returns false if the message file cannot be opened, otherwise the result of Process0; the
    /// imported views are not saved here, hence the reminder.
    /// </summary>
    public bool ProcessWithoutSave()
    {
      if (!OpenOutputFile(outFileName)) return false;
      bool success = Process0();
      WriteInfoStatus("You may want to save the data now before working on this project further.");
      CloseOutputFile();
      return success;
    }

    /// <summary> Sacs input file option card seems to have different pattern.
    /// </summary>    
    private bool getDefaults()
    {
      // myResult is true when the OPTIONS card is not found, so the method returns true only after
      // a unit code has been read.
      bool myResult = !DF.StartsWith("OPTIONS");
      if (myResult)
      {
        status.NextMessage("Can't find OPTIONS card.");
      }
      else
      {
        // Unit codes sit in columns 13-14 and 15-16; the first pair is checked first, and the
        // second is consulted only for the metric codes, e.g. "XX" then "ME" gives 'K'.
        String unit1 = DF.CurrentLine.Substring(13, 2);
        String unit2 = DF.CurrentLine.Substring(15, 2);
        if (unit1.Equals("EN")) units = 'E';
        else if (unit1.Equals("MN")) units = 'N';
        else if (unit1.Equals("ME")) units = 'K';

        else if (unit2.Equals("MN")) units = 'N';
        else if (unit2.Equals("ME")) units = 'K';
        else
        {
          // Process0 catches this, writes the message and reads no SVS1 cards.
          throw new Exception("Can't figure out units");
        }
        LineProcessSucceed();
      }
      return !myResult;
    }

    private bool Process0()
    {
      if (!DF.OpenFile()) return false;
      status.Show();
      bool gotError = true;

      PrintOptions();

      try
      {
        WriteInfoStatus("--------- Reading Option data, " + InputFileName);
        // This value is overwritten by readSVS, so the result is that of readSVS, or false after
        // an exception.
        gotError = getDefaults();

        WriteInfoStatus("--------- Reading the SV data, " + InputFileName);
        gotError = readSVS();

        WriteInfoStatus("--------- Completion of Data Processing --------");
      }
      catch (Exception ex)
      {
        WriteErrStatus(ex.Message);
        gotError = false;
        WriteErrStatus("Data import into memory is incompleted due to data errors.");
      }

      DF.CloseFile();
      status.Exit();
      ProjectUtil.EditFile(ProjectUtil.GetFullName(outFileName));
      return gotError;
    }

    protected override void LineEcho()
    { outFile.WriteLine(DF.CurrentLine); }

    /// <summary> Reads the SVS1 cards and creates or updates the screen views. 
    /// </summary>
    private bool readSVS()
    {
      // Returns false without touching the database when no SVS1 card is found.
      bool hasNoData = !DF.StartsWith(" **SVS1");
      if (hasNoData)
      {
        status.NextMessage("Can't find SVS cards.");
        return false;
      }

      DbScreenEntity dbSE = DbScreen.DbScrnEntnty1; //use this for the moment.
      // Loops until GetNextLine reports no further line; lines not starting with " **SVS1" are
      // skipped.
      while (!hasNoData)
      {
        if (DF.CurrentLine.StartsWith(" **SVS1"))
        {
          LineProcessSucceed(); //initialize the error status so async call does not report error from the last read.
          string svName = DF.ReadStringTrim(10,8);

          status.NextMessage("Processing SVS1 - " + svName);

          svName = svName.Replace(' ', '_'); //Sacs view name already replaced interior blank with underscore
          // A keyword starting "PLANE DEFINED BY" selects a three-node view; one ending "PLANE
          // VIEW AT" selects an axis plane view.
          string keyword = DF.ReadStringTrim(18, 16); //PLANE DEFINED BY  

          int errorType = 0;
          // errorType comes back as 1 for a new view and 2 for an existing one; the branches reset
          // it to 0 so the view is not stored.
          DrScreenEntity myScreenView = GetScreenEntity(dbSE, svName, out errorType);
          if (keyword.StartsWith("PLANE DEFINED BY"))
          {//Visible , Editable, Point   I.  J.  K.
            // Node names are 4-character fields at columns 35, 40 and 45; each is looked up only
            // if the previous one exists, so only the first missing node is reported.
            DrNode myNodeI = GetNodeWithError(35,4); 
            DrNode myNodeJ = null; 
            DrNode myNodeK = null;
            
            if (myNodeI!=null)
            myNodeJ =GetNodeWithError(40,4);
            
            if (myNodeJ!=null)
            myNodeK = GetNodeWithError(45,4);

            if (myNodeK != null)
            {
              myScreenView.ProjectType = ProjectTypeIndex.XYZ;
              myScreenView.NodeIName = myNodeI.Name;
              myScreenView.NodeJName = myNodeJ.Name;
              myScreenView.NodeKName = myNodeK.Name;
              DbNode.SetScreenRotation(myScreenView, myScreenView.NodeIName, myScreenView.NodeJName, myScreenView.NodeKName);
            }
            else
              errorType = 0;
          }
          else if (keyword.EndsWith("PLANE VIEW AT"))
          {//1         2         3         4         5         6         7         8
            //01234567890123456789012345678901234567890123456789012345678901234567890123456789
            //PLANE VIEW AT  Z =    -150.0   (FT. )
            myScreenView.ProjectType = ProjectTypeIndex.PlaneView;
            String planeType = DF.ReadStringTrim(18, 2);

            status.NextMessage("Processing SVS1 - " + svName);

            double depth = DF.ReadDouble(35, 8);
            if (units != 'E')
            {
              // A metric depth is converted from metres to feet, e.g. -45.72 becomes -150.0.
              depth = depth / 0.3048;
            }//else already in ft

            if (planeType.Equals("YZ"))
            {
              myScreenView.Slice.A = -1;
              myScreenView.Slice.D = depth;
              myScreenView.RotationMatrix.ResetLHR(new Double3D(0, 1, 0), new Double3D(1, 0, 0)); 
            }
            else if (planeType.Equals("XY"))
            { //A xB + B yB + C zB + D w = 0   
              // With C = -1 and D = depth the slice plane is -z + depth = 0, i.e. z = depth; the
              // YZ and XZ cases do the same for x and y.
              myScreenView.Slice.C = -1;
              myScreenView.Slice.D = depth;
              myScreenView.RotationMatrix.ResetLHR(new Double3D(1, 0, 0), new Double3D(0, 0, 1));                
            }
            else if (planeType.Equals("XZ"))
            {//XZ  Z is going into the screen here. The handedness is ok.
              myScreenView.Slice.B = -1;
              myScreenView.Slice.D = depth;
             myScreenView.RotationMatrix.ResetLHR(new Double3D(1,0,0), new Double3D(0,-1,0));
            }

          } else {
            errorType = 0;
          }

          // A value of 1 adds the view and 2 replaces it; 0 means missing nodes or an unrecognised
          // keyword.
          if (errorType>0)
          {
            if (errorType == 1)
            { dbSE.Add(myScreenView); 
              WriteInfo("Create a new view, Name=" + svName); }
            else if (errorType == 2)
            { dbSE.Replace(myScreenView); 
              WriteInfo("Update an exiting view, Name=" + svName); }
          }
          else
            LineProcessWarning("Cannot process the data due to unrecognized data.");
        }
        
        hasNoData = !DF.GetNextLine(); 
      }

      return true;
    }

    private DrScreenEntity GetScreenEntity(DbScreenEntity dbSE, string svName, out int newType)
    {
      newType = 2;
      DrScreenEntity myScreenView = null;
      // On a hit, dbSE.ScrnEntity holds the found view, which is why it is read right after Get.
      if (dbSE.Get(svName))
        myScreenView = dbSE.ScrnEntity;
      else
      {
        myScreenView = new DrScreenEntity();
        myScreenView.Name = svName;
        myScreenView.Thickness = 0.1;
        newType = 1;
      }
      return myScreenView;
    }

      private DrNode GetNodeWithError(int start, int length)
    {
      string nodeName = DF.ReadStringTrim(start, length);
      DrNode nodeName1 = DbNode.GetNode(nodeName);
      // A missing node is reported and returned as null, which stops the caller from reading
      // further nodes.
      if (nodeName1 == null)
        WriteError("Import fails because node " + nodeName + " does not exist.");
      return nodeName1;
    }
  }
}
