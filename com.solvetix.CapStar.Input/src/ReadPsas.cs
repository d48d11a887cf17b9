/*
 * Reads PSAS near-field soil–pile interaction elements from the input file and returns them as a
 * list. Get first reads one group header row into static CsPsas fields and sets fixed constants.
 * Then, for each of Group.nels elements, it reads an element row, a soil row, a lateral row, NPY
 * p-y rows and NTZ t-z rows. Most of these values go into static CsPsas and FePsas fields rather
 * than onto the element object. ELRD14 runs on each element right after its rows are read, while
 * those shared fields still hold that element's data.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Input
{
	public class ReadPsas : ReadElement
	{
		public ReadPsas(FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile) : base(group, inpFile, outFile)
		{
		}

		public ArrayList Get(ArrayList nodes)
		{
			ArrayList elmList = new ArrayList();
			// The first data row is the group header; its columns 0–7 fill the group-wide settings
			// below.
			string[] row = this.InpFile.GetNextLineDataInArrayByhWritingCommentLines(this.OutFile);

			//PSASDATA
			CsPsas.KDEG = StringUtil.ToInt(row, 0);
			CsPsas.KODIN = StringUtil.ToInt(row, 1);
			CsPsas.ZML = StringUtil.ToDouble(row, 2);
			CsPsas.DLG = StringUtil.ToDouble(row, 3);
			CsPsas.DAG = StringUtil.ToDouble(row, 4);
			CsPsas.DTG = StringUtil.ToDouble(row, 5);
			CsPsas.THETNF = StringUtil.ToDouble(row, 6);
			CsPsas.ICODE = StringUtil.ToInt(row, 7);

			for (int i = 0; i < 12; ++i)
			{
				CsPsas.LPAR[i] = 0;
			}

			CsPsas.LPAR[0] = 0;
			// BETAL, BETATA and BETAQA are copied out of FLPAR before FLPAR[0] and FLPAR[1] are
			// overwritten with 0 and 1, so these lines must stay in this order.
			CsPsas.BETAL = CsPsas.FLPAR[0];
			CsPsas.BETATA = CsPsas.FLPAR[1];
			CsPsas.BETAQA = CsPsas.FLPAR[1];
			CsPsas.FLPAR[0] = 0.0;
			CsPsas.FLPAR[1] = 1.0;
			CsPsas.GRAV = 32.2;
			CsPsas.GAMWAT = 0.064;

			// A zero DAG or DTG in the header means "use DLG"; for example DLG=2.0 with DAG=0
			// gives DAG=2.0.
			if (CsPsas.DAG == 0.0)
			{
				CsPsas.DAG = CsPsas.DLG;
			}

			if (CsPsas.DTG == 0.0)
			{
				CsPsas.DTG = CsPsas.DLG;
			}

			CM0.OutFile.WriteLine(" PSAS NEAR FIELD SOIL - PILE INTERACTION ELEMENTS");

			// The progress form is sized to the element count; it advances once per element and is
			// closed after the loop.
			FrmStatusReport frm = new FrmStatusReport("Reading PSAS Element Data ...",Group.nels);
			//ELEMENT
			for (int numofele = 0; numofele < Group.nels; ++numofele)
			{
				row = this.InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);

				frm.Next();
				FePsas elm = new FePsas(Group);
				// These locals are filled by reference from the element row and then passed on to
				// ELRD14.
				double PILEDL = 0, PILEDA = 0, TRIBT = 0;
				ReadPsasElementData(row, elm, ref PILEDL, ref PILEDA, ref TRIBT);

				// Psas Element Data 
				row = this.InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);

				// The soil row is read from column 1 on, so column 0 is not used.
				FePsas.GAMMA = StringUtil.ToDouble(row, 1);
				FePsas.GMOD = StringUtil.ToDouble(row, 2);
				CsPsas.NPY = StringUtil.ToInt(row, 3);
				FePsas.RL = StringUtil.ToDouble(row, 4);
				// For RL, EL, RA and SCAL, a zero input is replaced by 1.
				if (FePsas.RL == 0.0)
				{
					FePsas.RL = 1.0;
				}
				FePsas.DL = StringUtil.ToDouble(row, 5);
				// When KDEG is 1, DL is forced to 0 whatever the row holds.
				if (CsPsas.KDEG == 1)
				{
					FePsas.DL = 0.0;
				}
				FePsas.YSIG = StringUtil.ToDouble(row, 6);
				FePsas.EL = StringUtil.ToDouble(row, 7);
				if (FePsas.EL == 0.0)
				{
					FePsas.EL = 1.0;
				}

				// Pile Element Data Lateral
				row = this.InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);

				CsPsas.NTZ = StringUtil.ToInt(row, 0);
				FePsas.RA = StringUtil.ToDouble(row, 1);
				if (FePsas.RA == 0.0)
				{
					FePsas.RA = 1.0;
				}
				FePsas.DA = StringUtil.ToDouble(row, 2);
				FePsas.ZSIG = StringUtil.ToDouble(row, 3);
				FePsas.DA1 = StringUtil.ToDouble(row, 4);
				FePsas.ZSIG1 = StringUtil.ToDouble(row, 5);
				FePsas.SCAL = StringUtil.ToDouble(row, 6);
				if (FePsas.SCAL == 0.0)
				{
					FePsas.SCAL = 1;
				}

				// Data for Each Layer
				CsUtil.Zero(CsPsas.YV);
				CsUtil.Zero(CsPsas.PV);
				CsUtil.Zero(CsPsas.PD);
				for (int k = 0; k < CsPsas.NPY; ++k)
				{
					row = this.InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);

					CsPsas.YV[k] = StringUtil.ToDouble(row, 0);
					CsPsas.PV[k] = StringUtil.ToDouble(row, 1);
					CsPsas.PD[k] = StringUtil.ToDouble(row, 2);
				}

				// Input t-z curves 
				CsUtil.Zero(CsPsas.ZV);
				CsUtil.Zero(CsPsas.TV);
				CsUtil.Zero(CsPsas.TD);

				for (int k2 = 0; k2 < CsPsas.NTZ; ++k2)
				{
					row = this.InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
					CsPsas.ZV[k2] = StringUtil.ToDouble(row, 0);
					CsPsas.TV[k2] = StringUtil.ToDouble(row, 1);
					CsPsas.TD[k2] = StringUtil.ToDouble(row, 2);
				}

				ELRD14(elm, PILEDL, PILEDA, TRIBT);
				elmList.Add(elm);
			}
			frm.Exit();
			return elmList;
		}//Get

		/// <summary>
		/// Maps element-row columns 0–20 into the element and the shared CsPsas fields, and fills
		/// in defaults for zero lengths.
		/// </summary>
		void ReadPsasElementData(string[] data, FePsas psas, ref double PILEDL, ref double PILEDA, ref double TRIBT)
		{
			psas.Name = data[0];
			psas.ITIP = StringUtil.ToInt(data, 1);
			psas.INODE = data[2];
			psas.JNODE = data[3];
			psas.KNODE = data[4];
			psas.KOUT = StringUtil.ToInt(data, 5);
			PILEDL = StringUtil.ToDouble(data, 6);

			if (PILEDL == 0.0)
			{
				PILEDL = CsPsas.DLG;
			}

			PILEDA = StringUtil.ToDouble(data, 7);
			TRIBT = StringUtil.ToDouble(data, 8);

			// A zero PILEDA falls back by tip flag: ITIP=1 takes DTG, any other value takes DAG.
			if (PILEDA == 0.0)
			{
				if (psas.ITIP != 1)
				{
					PILEDA = CsPsas.DAG;
				}
				else
				{
					PILEDA = CsPsas.DTG;
				}
			}

			CsPsas.PU = StringUtil.ToDouble(data, 9);
			CsPsas.YC = StringUtil.ToDouble(data, 10);
			CsPsas.TUC = StringUtil.ToDouble(data, 11);
			CsPsas.ZC = StringUtil.ToDouble(data, 12);
			CsPsas.TUT = StringUtil.ToDouble(data, 13);
			int[] array = new int[]
				{
					StringUtil.ToInt(data, 14),	
					StringUtil.ToInt(data, 15),
					0
				};

			array[2] = StringUtil.ToInt(data, 16);
			CsPsas.KGAPA = StringUtil.ToInt(data, 17);
			CsPsas.GAP = StringUtil.ToDouble(data, 18);
			CsPsas.DMPL = StringUtil.ToDouble(data, 19);
			CsPsas.DMPA = StringUtil.ToDouble(data, 20);

			// A zero TUC becomes 0.0001, and a zero TUT copies TUC; both are then made positive.
			// For example, TUC=-5 and TUT=0 gives TUT=-5, and then both become 5.
			if (CsPsas.TUC == 0.0)
			{
				CsPsas.TUC = 0.0001;
			}

			if (CsPsas.TUT == 0.0)
			{
				CsPsas.TUT = CsPsas.TUC;
			}

			CsPsas.TUC = Math.Abs(CsPsas.TUC);
			CsPsas.TUT = Math.Abs(CsPsas.TUT);
		}

		/// <summary>
		/// Returns half the straight-line distance between points A and B; for (0,0,0) and (3,4,0)
		/// it returns 2.5.
		/// </summary>
		void TRIB14(double XA, double YA, double ZA, double XB, double YB, double ZB, ref double TRIBU)
		{
			double x = XA - XB;
			double y = YA - YB;
			double z = ZA - ZB;
			TRIBU = Math.Sqrt(x * x + y * y + z * z) / 2.0;
		}

		/// <summary>
		/// Loads node coordinates, computes direction cosines, checks the depth, runs SRCH14 and
		/// resets the element's response history.
		/// </summary>
		public void ELRD14(FePsas psas, double PILEDL, double PILEDA, double TRIB)
		{
			psas.NODF();
			CsNode node = CM0.GetNode(psas.INODE);
			CsNode kn = CM0.GetNode(psas.JNODE);
			CsNode ln = CM0.GetNode(psas.KNODE);
			
			// Column 0 of XYZ holds the KNODE point and column 1 holds the JNODE point.
			psas.XYZ[0, 0] = ln.PointT.X;
			psas.XYZ[1, 0] = ln.PointT.Y;
			psas.XYZ[2, 0] = ln.PointT.Z;
			psas.XYZ[0, 1] = kn.PointT.X;
			psas.XYZ[1, 1] = kn.PointT.Y;
			psas.XYZ[2, 1] = kn.PointT.Z;

			// The depth is ZML minus the JNODE z value; ZML=100 with z=105 gives -5, which raises
			// error -25 and exits.
			double temp = CsPsas.ZML - psas.XYZ[2, 1];
			CsPsas.PUCAP = 0.0;
			CsPsas.TQUCAP = 0.0;

			// The direction vector runs from JNODE to KNODE and is combined with THETNF for the
			// cosines.
			double x = psas.XYZ[0, 0] - psas.XYZ[0, 1];
			double y = psas.XYZ[1, 0] - psas.XYZ[1, 1];
			double z = psas.XYZ[2, 0] - psas.XYZ[2, 1];

			FePsas.DCOS14(x, y, z, CsPsas.THETNF, psas.DCOS);
			if (temp < 0.0)
			{
				string[] starray = new string[] { "Init", "14  " };
				FePsas.ZERROR(-25, starray, 2, psas.IMEM);
				CM0.SSEXIT();
			}

			psas.SRCH14(temp, PILEDL, PILEDA, TRIB, psas.ITIP);

			for (int l = 0; l < 3; l++)
			{
				psas.VTOT[l] = 0.0;
				psas.STOT[l] = 0.0;
				psas.XKP[l] = 0.0;
				psas.VSUMP[l] = 0.0;
				psas.VSUMN[l] = 0.0;
				psas.NCYC[l] = 0;
				psas.QUAD[l] = 1.0;
				// Max trackers start at -1e25 and min trackers at 1e25, so the first recorded
				// value replaces them.
				psas.VMAX[l] = -1e25;
				psas.VMIN[l] = 1e25;
				psas.SMAX[l] = -1e25;
				psas.SMIN[l] = 1e25;
				psas.TVMAX[l] = 0.0;
				psas.TVMIN[l] = 0.0;
				psas.TSMAX[l] = 0.0;
				psas.TSMIN[l] = 0.0;
			}

			for (int m = 0; m < 21; m++)
			{
				psas.SKP[m] = 0.0;
			}

			// A zero TUTR falls back to the global tolerance CM0.TOLK.
			if (psas.TUTR == 0.0)
			{
				psas.TUTR = CM0.TOLK;
			}
		}
	}//Class
}
