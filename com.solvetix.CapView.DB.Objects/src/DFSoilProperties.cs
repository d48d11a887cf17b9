/*
 * Reads and writes one soil layer record of the binary soil data as a fixed sequence of
 * BinaryReader and BinaryWriter values, extending the base soil properties with that layout. Read
 * always takes the layer basics, takes the block of extended parameters only when the format
 * version is above 1000, and takes the reference node only above 1002. Write always emits all
 * three parts, so its output matches what Read expects for versions above 1002.
 */
using System;
using System.IO;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// This data object is for reading/writing a single continuou soil record, from the soil file(SOLVETIX.SOI) or an input file(SOLVETIX.DAT)
	/// </summary>
	public class DfSoilProperties : com.solvetix.CapView.Objects.SoilProperties
	{
		/// <summary>
		/// Soil classes of DfSoilData.GenerateSoilDataBasedOnOCLSoilClassification: CA stiff clay,
		/// D to DH sands (friction angle 39 to 30 degrees), E to ES stiff clays, F and FS soft clays.
		/// </summary>
		public enum SoilClass { CA = 0, D, DE, DF, DH, E, EF, ES, F, FS }
 
		 
		public DfSoilProperties()
		{ 
		}

		public DfSoilProperties(int soilType) : base(soilType)
		{ 
		}
		public DfSoilProperties(com.solvetix.CapView.Objects.SoilProperties sProp) : base(sProp)
		{ 
		}


        /// <summary>
        /// The stream carries no field tags, so the field order and types here must match Write
        /// exactly. SEMILAT, SEMIAXL and SEMITIP are 32-bit integers and every other extended field
        /// is an eight-byte double. Returns true whenever it finishes; a stream that ends early
        /// raises an exception from the reader instead.
        /// </summary>
        public bool Read(BinaryReader inFile, int dataFormatVersion)
		{
			Depth = inFile.ReadDouble();
			this.Density = inFile.ReadDouble();
			this.Cu = inFile.ReadDouble();
			this.Angle = inFile.ReadDouble();
			// Each of these three single-character codes is also copied into its matching
			// s-prefixed member right after it is read.
			this.Type = inFile.ReadChar();
			this.sType =  Type;
			this.ClayType = inFile.ReadChar();
			this.sClayType = ClayType;
			this.Consolidation = inFile.ReadChar();
			this.sConsolidation = Consolidation;

			if (dataFormatVersion > 1000)
			{
				this.GMOD = inFile.ReadDouble();
				this.COEFJ = inFile.ReadDouble();
				this.SEMILAT = inFile.ReadInt32();
				this.EFIF = inFile.ReadDouble();
				this.SCK = inFile.ReadDouble();
				this.EMPA = inFile.ReadDouble();
				this.GAP = inFile.ReadDouble();
				this.ZCRIT = inFile.ReadDouble();
				this.RL = inFile.ReadDouble();
				this.DL = inFile.ReadDouble();
				this.SEMIAXL = inFile.ReadInt32();
				this.EMPKL = inFile.ReadDouble();
				this.RR = inFile.ReadDouble();
				this.TR = inFile.ReadDouble();
				this.FKONE = inFile.ReadDouble();
				this.FKTWO = inFile.ReadDouble();
				this.FKTHERE = inFile.ReadDouble();
				this.BA = inFile.ReadDouble();
				this.DA = inFile.ReadDouble();
				this.SENS = inFile.ReadDouble();
				this.STRA = inFile.ReadDouble();
				this.GMODA = inFile.ReadDouble();
				this.EK0 = inFile.ReadDouble();
				this.DELTA = inFile.ReadDouble();
				this.SFVLIM = inFile.ReadDouble();
				this.SEMITIP = inFile.ReadInt32();
				this.BCF = inFile.ReadDouble();
				this.RRT = inFile.ReadDouble();
				this.TRT = inFile.ReadDouble();
				this.AONE = inFile.ReadDouble();
				this.ATWO = inFile.ReadDouble();
				this.ATHREE = inFile.ReadDouble();
				this.EBVLIM = inFile.ReadDouble();
				this.RT = inFile.ReadDouble();
				this.DT = inFile.ReadDouble();
				this.SENST = inFile.ReadDouble();
				this.STRT = inFile.ReadDouble();
				this.GMODT = inFile.ReadDouble();
			}
			if (dataFormatVersion > 1002)
			{
				// ReadString takes a length-prefixed string, and an empty one is stored as null,
				// so a layer without a reference node has none after loading.
				RefNode = inFile.ReadString();
				if (RefNode.Length == 0)
				{
					RefNode = null;
				}
			}

			return true;
		}

		/// <summary>
		/// Takes no version argument and writes the layout of the newest version Read handles. Its
		/// result is always true, and write failures surface as exceptions from the writer.
		/// </summary>
		public bool Write(BinaryWriter outFile)
		{
			bool success = true;

			outFile.Write(Depth);
			outFile.Write(Density);
			outFile.Write(Cu);
			outFile.Write(Angle);
			outFile.Write(Type);
			outFile.Write(ClayType);
			outFile.Write(Consolidation);

			outFile.Write(GMOD);
			outFile.Write(COEFJ);
			outFile.Write(SEMILAT);
			outFile.Write(EFIF);
			outFile.Write(SCK);
			outFile.Write(EMPA);
			outFile.Write(GAP);
			outFile.Write(ZCRIT);
			outFile.Write(RL);
			outFile.Write(DL);
			outFile.Write(SEMIAXL);
			outFile.Write(EMPKL);
			outFile.Write(RR);
			outFile.Write(TR);

			outFile.Write(FKONE);
			outFile.Write(FKTWO);
			outFile.Write(FKTHERE);
			outFile.Write(BA);
			outFile.Write(DA);
			outFile.Write(SENS);
			outFile.Write(STRA);
			outFile.Write(GMODA);
			outFile.Write(EK0);
			outFile.Write(DELTA);
			outFile.Write(SFVLIM);
			outFile.Write(SEMITIP);

			outFile.Write(BCF);
			outFile.Write(RRT);

			outFile.Write(TRT);
			outFile.Write(AONE);

			outFile.Write(ATWO);
			outFile.Write(ATHREE);
			outFile.Write(EBVLIM);
			outFile.Write(RT);
			outFile.Write(DT);
			outFile.Write(SENST);
			outFile.Write(STRT);
			outFile.Write(GMODT);

			outFile.Write(GetRefNodeNoNull());
			return success;
		}
	}
}
