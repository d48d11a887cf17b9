/*
 * Reads a SeaStar fixed-format input file one card at a time and keeps the header text, control
 * counts, water properties and current profiles in public fields. Every Rd method advances the
 * shared current line, so they must be called in the order the cards appear in the file.
 * RdControlCards must run first, because RdEignControl and the card loops take their counts from
 * it. Several readers parse a card and then discard the values, so calling them only moves past
 * those cards. Current directions are normalized to unit vectors, and each vector's length is
 * folded into its speed.
 */
using System;
using System.Collections;

using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.SpecialFiles
{
    public class ReadSeaStarInputFile : ReadAsciiFixedFormatFile
    {

        /// <summary>
        /// Keeps this default unless RdVersion parses a version from the title line.
        /// </summary>
        public double FormatVersion=3.22;
	    public int NoOfNodes;
	    public int NoOfControlNodes;  
	    public int NoOfCoordGenerationcards;
	    public int NoOfCatenaryGenerationCards;
	    public int NoOfRotatedGenerationCards;
	    public int NoOfCoordAssignmentCards;
	    public int NoOfDeletedDofCards;
	    public int NoOfEqualDofCards;
	    public int NoOfNodalMassCards;
	    public int NoOfElementGroups;
	    public int GravityWaveFlag;
	    public int EigenSolutionCode;
	    public int EnergyCalculationCode;
	    public int LBeamGeomStiffCode;
	    public int BandWidthCode;

        public string HeaderTitle;
        public string HeaderRestart;

	    public double WaterSurfaceZElev;
	    public double WeightDensity;
	    public double MassDensity;
	    public int Buoyancy;
	    public int StaticCurrentCode;
	    public string Direction;
	    public double Gravity;
	    public double[] CurrentData;

	    /// <summary>
	    /// Holds one double[] per time step, in the same order as DynamicCurrentTime;
	    /// RdDynamicCurrent clears both before refilling them.
	    /// </summary>
	    public ArrayList DynamicCurrentData = new ArrayList();
	    public ArrayList DynamicCurrentTime =new ArrayList();

        public ReadSeaStarInputFile(string importDataFile): base(importDataFile)
        {
        }

        /// <summary>
        /// The next line past the comment lines that Delimitors mark (the "# " labels of a SeaStar
        /// input file, which the solver's comment filter drops too), asked for or not: no comment
        /// line holds data. The searches below read every line, the markers "# F" and "# G"
        /// among them.
        /// </summary>
        public override bool GetNextLine(bool skipComments)
        {
            return base.GetNextLine(true);
        }

        /// <summary>
        /// Advances to the line that holds text at column and then to the line after it; false when
        /// no line does.
        /// </summary>
        public bool GetNextLineAfter(string text, int column)
        {
            while (ReadLine())
            {
                if (ReadString(column, text.Length) == text)
                    return GetNextLine();
            }
            return false;
        }

        /// <summary>
        /// Advances to the next line that holds text at column or stopText at stopColumn; false
        /// when neither comes before the end of the file.
        /// </summary>
        public bool GetNextLine(string text, int column, string stopText, int stopColumn)
        {
            while (ReadLine())
            {
                // Stops on whichever text matches first, so the caller must inspect CurrentLine to
                // learn which one was found.
                if (ReadString(column, text.Length) == text || ReadString(stopColumn, stopText.Length) == stopText)
                    return true;
            }
            return false;
        }

        public bool RdVersion()
        {
            // HeaderTitle is set even when the check below fails.
            GetNextLine();
            HeaderTitle=CurrentLine;
            if(!HeaderTitle.StartsWith(" STAR   P"))
            {
                return false;
            }
            // The 9-character prefix is followed by a 4-character version, so " STAR   P3.22"
            // gives 3.22; a shorter title makes Substring throw, and non-numeric text makes Parse
            // throw.
            string ver=HeaderTitle.Substring(9,4);
            FormatVersion=Double.Parse(ver, System.Globalization.CultureInfo.InvariantCulture);
            return true;
        }

	    public bool RdHeader()
	    {
            GetNextLine();
		    HeaderTitle=CurrentLine;
            return RdAfterHeader();
	    }

        public bool RdAfterHeader()
	    {            
		    // Reads the restart line, then skips the next two lines without parsing them.
		    GetNextLine();
            HeaderRestart=CurrentLine; 
		    GetNextLine();
		    GetNextLine();
		    return true;
	    }

	    public bool RdControlCards()
	    {
		    GetNextLine();
		    // Fifteen integer fields 5 columns wide, at offsets 0 through 70, are read in file
		    // order.
		    NoOfNodes=ReadInt(0,5);
		    NoOfControlNodes=ReadInt(5,5);  
		    NoOfCoordGenerationcards=ReadInt(10,5);
		    NoOfCatenaryGenerationCards=ReadInt(15,5);
		    NoOfRotatedGenerationCards=ReadInt(20,5);
		    NoOfCoordAssignmentCards=ReadInt(25,5);
		    NoOfDeletedDofCards=ReadInt(30,5);
		    NoOfEqualDofCards=ReadInt(35,5);
		    NoOfNodalMassCards=ReadInt(40,5);
		    NoOfElementGroups=ReadInt(45,5);
		    GravityWaveFlag=ReadInt(50,5);
		    EigenSolutionCode=ReadInt(55,5);
		    EnergyCalculationCode=ReadInt(60,5);
		    LBeamGeomStiffCode=ReadInt(65,5);
		    BandWidthCode=ReadInt(70,5);
            return true;
	    }

        public bool RdEignControl()
	    {
		    // Depends on RdControlCards having set EigenSolutionCode; when it is zero, no card is
		    // consumed.
		    if (EigenSolutionCode != 0)
		    {
			    // read eigencontrol cards
			    GetNextLine();
			    ReadInt(0,5);    // mode   for SubSpace iteration sol.
                // All three values are discarded, and the empty catch lets a card without the two
                // decimal fields still count as read.
                try
			    {
				    ReadDouble(10,10);    // ici1
				    ReadDouble(20,10);    // ici2
			    }
            	catch {} 
		    }
            return true;
	    }

	    public void RdGravityWaterEffects()
	    {
		    GetNextLine();
		    WaterSurfaceZElev = ReadDouble(10,10);     
		    WeightDensity = ReadDouble(20,10);      
		    MassDensity = ReadDouble(30,10);   
		    Buoyancy = ReadInt(40,5); 
		    StaticCurrentCode = ReadInt(45,5); 
		    // The direction is taken from characters 3–4 of the same card.
		    Direction = CurrentLine.Substring(3,2);
		    Gravity= ReadDouble(50,10);    
		    // Static current cards follow only when StaticCurrentCode is positive.
		    if (StaticCurrentCode > 0) 
		    { 
			    RdStaticCurrent();
		    }
	    }

	    public void RdStaticCurrent()
	    {
		    GetNextLine();
		    // The first field gives the number of current cards; the second field is read and
		    // ignored.
		    int ncurc = ReadInt(0,5);
		    ReadInt(5,5);
		    CurrentData = new double[ncurc*5];
		    Double elev = 0.0;
		    Double xc = 1.0; 
		    Double yc = 0.0;
		    Double zc = 0.0;   
		    Double cs = 1.0;

		    int j=0;
		    for (int i = 0; i < ncurc; i++) 
		    {
			    GetNextLine();
			    elev=ReadDouble(0,10);
			    xc=ReadDouble(10,10);
			    yc=ReadDouble(20,10);
			    zc=ReadDouble(30,10);
			    cs=ReadDouble(40,10);

			    // Normalizes the direction and scales the speed by its length, so (3,4,0) with
			    // speed 2 becomes (0.6,0.8,0) with speed 10; a zero vector is stored unchanged.
			    double xyz = Math.Sqrt(xc * xc + yc * yc + zc * zc);
			    if (xyz > 0.0) 
			    {
				    xc = xc / xyz;
				    yc = yc / xyz;
				    zc = zc / xyz;
				    cs = cs * xyz;
			    }

			    CurrentData[j]=elev;
			    CurrentData[j+1]=xc;
			    CurrentData[j+2]=yc;
			    CurrentData[j+3]=zc;
			    CurrentData[j+4]=cs;
			    j+=5;
		    }
		    return;
	    }

	    public void RdDynamicCurrent()
	    {
		    GetNextLine();
		    DynamicCurrentData.Clear();
            DynamicCurrentTime.Clear();
		    ReadInt(0,5);   //ic1
		    // The second field is used both as the number of time steps and as the number of
		    // profile cards per step. With ncurc = 2, the method reads 2 time cards and 4 profile
		    // cards and stores two arrays of 10 values.
		    int ncurc = ReadInt(5,5);	//ic2
		    Double elev = 0.0;
		    Double xc = 1.0; 
		    Double yc = 0.0;
		    Double zc = 0.0;   
		    Double cs = 1.0;
		    int total=ncurc*5;
		    for(int j=0; j<ncurc; j++)
		    {
			    GetNextLine();
			    double[] dataj=new double[total];
			    // Each time step begins with its own card, whose first field is the time.
			    DynamicCurrentTime.Add(ReadDouble(0,10));
			    int k=0;
			    for(int i=0; i<ncurc; i++)
			    {
				    GetNextLine();
				    elev=ReadDouble(0,10);
				    xc=ReadDouble(10,10);
				    yc=ReadDouble(20,10);
				    zc=ReadDouble(30,10);
				    cs=ReadDouble(40,10);

				    double xyz = Math.Sqrt(xc * xc + yc * yc + zc * zc);
				    if (xyz > 0.0) 
				    {
					    xc = xc / xyz;
					    yc = yc / xyz;
					    zc = zc / xyz;
					    cs = cs * xyz;
				    }

				    dataj[k]=elev;
				    dataj[k+1]=xc;
				    dataj[k+2]=yc;
				    dataj[k+3]=zc;
				    dataj[k+4]=cs;
				    k+=5;
			    }
			    DynamicCurrentData.Add(dataj);
		    }
	    }

	    public Double3D RdContrlNode(ref int n)
	    {
		    GetNextLine();
		    // The node number is returned through n, and the coordinates are read from three
		    // 10-column fields at offsets 5, 15 and 25.
		    n=ReadInt(0,5);
		    return new Double3D(ReadDouble(5,10), 
			    ReadDouble(15,10),ReadDouble(25,10));
	    }
	
	    public void RdCntrlNodes()
	    {
		    int n=0;
            // Each node's number and coordinates are discarded, so this only moves past the
            // control node cards.
            for(int i=0;i<NoOfControlNodes;i++)
                RdContrlNode(ref n);
	    }

	    public void RdNodeGenerations()
	    {
		    for(int i=0; i< NoOfCoordGenerationcards; i++)
		    {
			    RdNodeGenerationCard();
		    }
	    }
	
	    public void RdCatenaryGenerations()
	    {
		    for(int i=0; i< NoOfCatenaryGenerationCards;i++)
		    {
			    // Catenary, rotated and coordinate assignment cards are each skipped one line per
			    // card, without parsing.
			    GetNextLine();
		    }
	    }
	
	    public void RdRotatedGenerations()
	    {
		    for(int i=0;i<NoOfRotatedGenerationCards;i++)
                 GetNextLine();
	    }

	    public void RdCoordAssignments()
	    {
		    for(int i=0; i<NoOfCoordAssignmentCards; i++)
            {
                GetNextLine();
            }
	    }

	    public void RdNodeGenerationCard()
	    {
		    GetNextLine();
            ArrayList nd = new ArrayList();
		    int startNd = ReadInt(0,5);
		    ReadInt(5,5);
		    int node= ReadInt(10,5);
            int nstep=ReadInt(15,5);
    		ReadDouble(20,10);
            // A step of 0 means the card lists up to ten node numbers in 5-column fields from
            // offset 30, ending at the first zero. Otherwise, node numbers are generated from
            // startNd: start 10, count 3, step 2 gives 12, 14, 16, and startNd itself is not
            // added. The list nd is local and is dropped when the method returns.
            if(nstep==0)
            {
                int offset=30;
                for(int i=0;i<10;i++)
                {
                    int nds = ReadInt(offset,5);
                    if(nds==0)
                        break;
                    nd.Add(nds);
                    offset=offset+5;
                }
            }
            else
            {
                int nextNd=startNd;
                for(int i=0; i<node; i++)
                {
                    nextNd=nextNd+nstep;
                    nd.Add(nextNd);
                }
            }
	    }

        public Bool6D RdDeletedDof()
	    {
		    GetNextLine();
            // Two 3-character flag groups, at offsets 9 and 12, each become one Bool3D.
            string X=ReadString(9,3);
            string Y=ReadString(12,3);
		    return new Bool6D(new Bool3D(X), new Bool3D(Y));
	    }
	
	    public void RdDeletedDofs()
	    {
		    for(int i=0; i<NoOfDeletedDofCards; i++)
			    RdDeletedDof();
	    }

        public Bool6D RdSlaveCard()
	    {
		    GetNextLine();
            // Same layout as a deleted-DOF card, but the two groups start at offsets 0 and 3.
            string X=ReadString(0,3);
            string Y=ReadString(3,3);
            return new Bool6D(new Bool3D(X), new Bool3D(Y));
	    }
	
	    public void RdSlaves()
	    {
		    if(NoOfEqualDofCards==0) return;
		    for(int i=0;i<NoOfEqualDofCards;i++)
			    RdSlaveCard();
	    }

	    public Double6D RdMass()
	    {
		    GetNextLine();
		    // Six 10-column values are read from offsets 5 through 55.
		    double amx = ReadDouble(5,10);
		    double amy = ReadDouble(15,10);
		    double amz = ReadDouble(25,10);
		    double rij = ReadDouble(35,10);
		    double rjj = ReadDouble(45,10);
		    double rkj = ReadDouble(55,10);
            return new Double6D(amx, amy, amz, rij, rjj, rkj);
	    }

	    public void RdMasses()
	    {
		    if(NoOfNodalMassCards==0) return;
		    for(int i=0;i<NoOfNodalMassCards;i++)
			    RdMass();
	    }
        public void RdSecHydro()
	    {
		    GetNextLine();
		    // A single-character flag at offset 54; a value of 1 means one extra card follows, and
		    // that card is skipped.
		    int isectFlag = ReadInt(54,1);
		    if(isectFlag==1)
			    GetNextLine();
	    }
    }
}
