/*
 * Converts the current project model into a fixed-order solver input deck, made of a title and
 * case-control section followed by bulk data cards. Process reads the data, collects the
 * participating element groups and hands an open writer to ProcessControl. ProcessControl writes
 * the nodes first, because every element and force writer turns node names into grid numbers
 * through NodeName2GridID. The element writers fill the shared, deduplicated material and property
 * lists, and the property and material writers then print those lists. Nodal forces from the
 * static macros are summed per node and written under the set id that the subcase's LOAD line
 * names.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using com.solvetix.UtilG;
using com.solvetix.Objects;

using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.CapStar;

using com.solvetix.CapView.MyStran;
using com.solvetix.LicenseControl;

namespace com.solvetix.CapView.ToMyStran
{
	public class DB2MyStran : DBToFEM
	{
		const string Str8Chars = "        ";

		/// <summary>
		/// Opened and closed by Process; every Write method writes to it and assumes it is open.
		/// </summary>
		StreamWriter OutFile;
		/// <summary>
		/// Grows in WriteGRID by powers of ten until it is at least the node count; element,
		/// property and material numbering are all derived from it.
		/// </summary>
		int FirstGridNumber = 10000;
		int FirstElemNumber = 20000;

		/// <summary>
		/// Shared by the subcase's LOAD line and every FORCE card, which ties the combined nodal
		/// forces to that one subcase.
		/// </summary>
		const int ForceSID = 1992;

		/// <summary>
		/// Filled by WriteGRID. Each later lookup unboxes the stored int, so a name missing from
		/// this list throws instead of writing an empty node.
		/// </summary>
		SortedList NodeName2GridID = new SortedList();
		SortedList NodeDof2SPC1 = new SortedList();

		SortedList ElemName2ElemID = new SortedList();
		int ElemNumber = 20000;

		/// <summary>
		/// A single counter feeds PCOMP, PSOLID and PBAR ids, so property ids never repeat across
		/// the three kinds.
		/// </summary>
		int PIDNumber = 1000;
		int MAT1Number = 2000;

		/// <summary>
		/// Keyed by the assigned id, so each card list is written in increasing id order.
		/// </summary>
		SortedList MAT1List = new SortedList();
		SortedList PCOMPList = new SortedList();
		SortedList PSOLIDList = new SortedList();
		SortedList PBARList = new SortedList();

		public DB2MyStran(string fileName) : base(fileName)
		{
		}

		public DB2MyStran(string fileName, DfEditMacro em) : base(fileName)
		{
			editMacro = em;
		}

		public bool Process()
		{
			return Process(false);
		}

		public bool Process(bool warning)
		{
			bool ok = true;

			ReadCurrentData();
			newGroupList = DbStatic.Group.GetSeaStarElementGroupsInNumberOrder(XSubModel.GetParticipatedMemGroupList().GetValueList());

			// Opening the file overwrites any earlier deck at InputFileName.
			OutFile = new StreamWriter(InputFileName);
			try
			{
				ok = ProcessControl(OutFile);
			}
			catch (Exception ex)
			{
				// An exception message, such as the node-count limit from WriteGRID, ends up as
				// the last line of the deck itself.
				OutFile.WriteLine(ex.Message);
				ok = false;
			}
			finally
			{
				OutFile.Close();
			}

			if (ok)
			{
				// Written only after a successful run, into the folder that holds the deck.
				new LoadCaseVerification(FileUtil.GetParentDirectory(InputFileName)).OpenWriteClose();
			}

			return (ok);
		}

		protected override bool ProcessControl(StreamWriter outFile)
		{

			int startLocation = 0;

			// Order matters here. GRID must precede the element writers, the element writers must
			// precede the PCOMP, PSOLID, PBAR and MAT writers whose lists they fill, and FORCE
			// needs the grid numbers as well.
			WriteTitle();

			outFile.WriteLine("BEGIN BULK");

			WriteGRID();
			WriteElements();
			WritePCOMP();
			WritePSOLID();
			WritePBAR();
			WriteMAT();
			WriteFORCE();
			WriteEnd();

			CloseInputDf(outFile);
			// The project is saved after writing because WriteFORCE deletes empty load groups from
			// the project data.
			DbStatic.SaveProject(status, true);
			return (startLocation==0);
		}

		public void WriteTitle()
		{
			// The title line carries the license version in "##.00#" format, the local time and
			// the output path, plus the sub-model id when one is set.
			string title = "ID CapView V" + LicenseInfo.VersionNumber.ToString("##.00#") +
				", Time: " + DateTime.Now.ToLocalTime() + ", Location: " + InputFileName;
			if (editMacro.SubModelID != null && editMacro.SubModelID.Length != 0)
			{
				title += ", Sub-Model(Tower) ID: " + editMacro.SubModelID;
			}
			OutFile.WriteLine(title);
			OutFile.WriteLine("SOL 1");
			OutFile.WriteLine("CEND");
			OutFile.WriteLine("TITLE = CQUAD4 test");
			OutFile.WriteLine("ECHO = UNSORT");
			OutFile.WriteLine("DISP(PRINT, PLOT, PUNCH) = ALL");
			OutFile.WriteLine("ELFORCE(PRINT, PLOT, PUNCH) = ALL");
			OutFile.WriteLine("GPFORCE(PRINT, PLOT) = ALL");
			OutFile.WriteLine("MPCFORCE(PRINT, PLOT, PUNCH) = ALL");
			OutFile.WriteLine("OLOAD(PRINT, PLOT, PUNCH) = ALL");
			OutFile.WriteLine("SPCFORCE(PRINT, PLOT, PUNCH) = ALL");
			OutFile.WriteLine("STRESS(PRINT, PLOT, PUNCH) = ALL");
			OutFile.WriteLine("STRAIN(PRINT, PLOT, PUNCH) = ALL");
			OutFile.WriteLine("SET 1 = 11");
			OutFile.WriteLine("ELDATA(0, PRINT) = ALL");
			OutFile.WriteLine("ELDATA(1, PRINT) = ALL");
			OutFile.WriteLine("ELDATA(2, PRINT) = ALL");
			OutFile.WriteLine("ELDATA(3, PRINT) = ALL");
			OutFile.WriteLine("ELDATA(4, PRINT) = ALL");
			OutFile.WriteLine("ELDATA(5, PRINT) = ALL");
			OutFile.WriteLine("$");
			OutFile.WriteLine("SUBCASE 1");
			OutFile.WriteLine("  LABEL = FORCE load");
			OutFile.WriteLine("  LOAD = " + ForceSID);
			// This comment line is a column ruler that marks where each 8-character field of the
			// fixed-format cards starts.
			OutFile.WriteLine("$       2       3       4       5       6       7       8       9");
		}

		/// <summary>
		/// Right-justifies the number in 8 characters. A longer number is not cut, so it pushes the
		/// following fields out of their columns.
		/// </summary>
		static string To8Chars(int number)
		{
			return number.ToString().PadLeft(8);
		}

		static string To8Chars(double value1)
		{
			return ToDecimalString(value1, 8);
		}


		/// <summary>
		/// Formats with noOfChars significant digits in invariant culture, forces a decimal point,
		/// cuts the result to noOfChars and pads it on the left. Examples for 8 characters: 100
		/// becomes "    100.", 3.14159265358 gives "3.1415927", which is cut to "3.141592", and
		/// 1.23456789E-7 gives "1.2345679E-07", where the mantissa is cut so that the exponent
		/// survives, giving "1.23E-07".
		/// </summary>
		static string ToDecimalString(double value1, int noOfChars)
		{
			string format = "G" + noOfChars.ToString();
			string result = value1.ToString(format, CultureInfo.InvariantCulture);
			if (!(result.Contains(".")))
			{
				// A value printed with no point loses one significant digit, and a negative one a
				// second for its sign, so that the added point still fits. Example: -1234567 in G6
				// gives "-1.23457E+06", cut to "-1.2E+06" below.
				format = "G" + (noOfChars - (value1 < 0 ? 2 : 1)).ToString();
				result = value1.ToString(format, CultureInfo.InvariantCulture);
				result = AddDecemial(result);
			}
			if (result.Length > noOfChars)
			{
				// If the text has an exponent, the mantissa is shortened and the exponent kept
				// whole. Otherwise the plain text is cut on the right.
				int epos = result.IndexOf("E");
				if (epos < 0)
				{
					result = result.Substring(0, noOfChars);
				}
				else
				{
					string sH = result.Substring(0, epos);
					string sL = result.Substring(epos);
					int possibleLen = (noOfChars - sL.Length);
					if (sH.Length > possibleLen) sH = sH.Substring(0, possibleLen);
					result = sH + sL;
					if (result.Length > noOfChars) result = result.Substring(0, noOfChars);

				}
			}
			if (result.Length < noOfChars)
			{
				result = result.PadLeft(noOfChars);
			}
			return result;
		}

		/// <summary>
		/// Puts a point before the exponent, or else at the end, so "2E+11" becomes "2.E+11" and
		/// "100" becomes "100.". Text that already has a point is returned as is.
		/// </summary>
		private static string AddDecemial(string result)
		{
			if (!(result.Contains(".")))
			{
				int epos = result.IndexOf("E");
				if (epos >= 0)
				{
					result = result.Insert(epos, ".");
				}
				else
				{
					result = result + ".";
				}
			}
			return result;
		}

		/// <summary>
		/// Free-field variant with no width limit, used by the comma-separated PCOMP lines.
		/// </summary>
		static string ToDecimalStringG8(double value1)
		{
			string result;
			result = value1.ToString("G8", CultureInfo.InvariantCulture);
			return AddDecemial(result);
		}

		/// <summary>
		/// Groups node ids by their DOF string, one list per distinct string, for WriteSPC1. An
		/// empty DOF string adds nothing, and a repeated node is stored again.
		/// </summary>
		void AddNodeDofToSPC1(string dofID, int nodeID)
		{
			if (dofID.Length <= 0) return;
			ArrayList nodeList = (ArrayList)NodeDof2SPC1[dofID];
			if (nodeList == null)
			{
				nodeList = new ArrayList();
				NodeDof2SPC1.Add(dofID, nodeList);
			}
			nodeList.Add(nodeID);
		}
		
		public void WriteGRID()
		{
			OutFile.WriteLine("$GRID");
			int nodeCount = DbScreen.Node.GetList().Count;
			// Example: 25000 nodes raise 10000 to 100000, so grids run from 100001 and elements
			// start at 200000.
			while (nodeCount > FirstGridNumber)
			{
				FirstGridNumber *= 10;
			}
			if (FirstGridNumber > 89999999)
			{
				throw (new Exception("Error: Total Number of Nodes cannot exceed 89999999."));
			}
			// Element ids start at twice the first grid number, which lies above the highest
			// possible grid id.
			FirstElemNumber = FirstGridNumber * 2;

			ArrayList nodeList = DbScreen.Node.GetArrayList();
			int nodeNumber = FirstGridNumber;
			foreach (DrNode dN in nodeList)
			{
				// Grid ids are consecutive in list order, and the number is also stored back on
				// the node object.
				dN.ObjectNumber = ++nodeNumber;
				string dOfs = dN.DOfsToMytranNumberString();
				// Field layout: ID, a blank CP field, X, Y and Z, a blank CD field, then the
				// lowercase constrained-DOF string in the PS field.
				OutFile.WriteLine("GRID    " +
					To8Chars(nodeNumber) + Str8Chars + To8Chars(dN.PointT.X) +
					To8Chars(dN.PointT.Y) + To8Chars(dN.PointT.Z) + Str8Chars + dOfs.ToLower());
				// SortedList.Add throws on a repeated node name, which aborts the whole export.
				NodeName2GridID.Add(dN.Name, nodeNumber);
			}
		}


		public void WriteElements()
		{
			OutFile.WriteLine("$ELEM");
			ElemNumber = FirstElemNumber;
			// Example: with a first grid of 10000, property ids start at 1001 and material ids at
			// 2001.
			PIDNumber = FirstGridNumber / 10;
			MAT1Number = PIDNumber * 2;

			foreach (DrGroup dG in (newGroupList.GetValueList()))
			{
				ArrayList eList = DbGroup.GetElementList(dG);
				// Reduces the group's elements to those belonging to the current sub-model before
				// any numbering.
				eList = (ArrayList)XSubModel.CleanupMembers(eList);

				switch (dG.ElementType)
				{
					case MemberUtil.Idx2dAreaShellQ4:
					case MemberUtil.Idx2dPlane:
					case MemberUtil.Idx2dOpening:
						WritePlates(eList, dG);
						break;
					case MemberUtil.Idx3dBrick:
					case MemberUtil.Idx3dSolid:
						WriteSolid3DElements(eList, dG);
						break;
					case MemberUtil.Idx1dFrame2d:
					case MemberUtil.Idx1dPipe:
					case MemberUtil.Idx1dFrame3d:
					case MemberUtil.Idx1dPipeRigid:
					case MemberUtil.Idx1dCable:
					case MemberUtil.Idx1dCable2d:

						WriteBeamsToCBAR(eList, dG);
						break;
					case MemberUtil.IdxButtPipe:
						break;
					case MemberUtil.Idx3dTruss:
						break;
					case MemberUtil.Idx1dTruss:
						break;
					case MemberUtil.Idx1dGap:
						break;
					case MemberUtil.Idx1dNonlinearElastic:
					break;
					case MemberUtil.Idx2dSoilLoadTable:
					break;
						
					case MemberUtil.Idx1dCableCompression:
					break;
					case MemberUtil.Idx1dCableBending:
					break;
					case MemberUtil.Idx1dTetherConstRef:
					break;
					case MemberUtil.Idx1dTether1Dir:
					break;
					case MemberUtil.Idx1dTetherConstRefPipe:
					break;
					case MemberUtil.Idx2dCableSurface:
					break;
					case MemberUtil.Idx2dCableSurfaceBending:
					break;
					case MemberUtil.Idx1d3NodeBeam:
						break;
                    case MemberUtil.Idx0dDataPoint:
						break;
					// Unknown types only raise a message box. The loop goes on, so the export
					// still completes without those elements.
					default: 
						MessageBox.Show("Element type, " + MemberUtil.ElementTypes[dG.ElementType] + 
							", is not implemented.", "Error");
						break;
				}
			}
		}


		/// <summary>
		/// Reuses the id of an equal material found by a linear scan that ignores MID. A new id is
		/// drawn only when nothing matches, so identical materials share one MAT1 card.
		/// </summary>
		private int AddMAT1List(MAT1 mat1)
		{
			foreach (MAT1 m in MAT1List.GetValueList())
			{
				if (m.EqualsWithoutMID(mat1))
				{
					return m.MID;
				}
			}
			mat1.MID = ++MAT1Number;
			MAT1List.Add(mat1.MID, mat1);
			return mat1.MID;
		}


		/// <summary>
		/// Plates with the same material id and thickness share one PCOMP.
		/// </summary>
		private int AddPCOMPList(int mid, double thickness)
		{
			PCOMP p = new PCOMP(mid,thickness);
			foreach (PCOMP pcomp in PCOMPList.GetValueList())
			{
				if (p.EqualsWithoutPID(pcomp))
				{
					return pcomp.PID;
				}
			}
			p.PID = ++PIDNumber;
			PCOMPList.Add(p.PID, p);
			return p.PID;
		}

		private int AddPSOLIDList(int mid)
		{
			PSOLID p = new PSOLID(mid);
			foreach (PSOLID psolid in PSOLIDList.GetValueList())
			{
				if (p.EqualsWithoutPID(psolid))
				{
					return psolid.PID;
				}
			}
			p.PID = ++PIDNumber;
			PSOLIDList.Add(p.PID, p);
			return p.PID;
		}

		/// <summary>
		/// The comparison also covers the section data built from the member, so bars share a PBAR
		/// only when material and section both match.
		/// </summary>
		private int AddPBARList(int mid, DrGenericMaterial gMat, DrGenericMember gMem)
		{
			PBAR p = new PBAR(mid, gMat, gMem);
			foreach (PBAR pbar in PBARList.GetValueList())
			{	
				if (p.EqualsWithoutPID(pbar))
				{
					return pbar.PID;
				}
			}
			p.PID = ++PIDNumber;
			PBARList.Add(p.PID, p);
			return p.PID;
		}

		public void WritePlates(ArrayList eList, DrGroup group)
		{
			// Every item must be a DrQuadElem, or the cast in the foreach throws.
			foreach (DrQuadElem m in eList)
			{				
				int noOfNodes = m.NoOfValidNodes();
				// The number is taken before the node count is checked, so an element with neither
				// 3 nor 4 valid nodes uses up an id but writes no card.
				m.ObjectNumber = ++ElemNumber;
				int pid = 0;
				int mid = 0;
				MAT1 mat = null;
				// When the material name is not found, mid stays 0, no property is made, and the
				// card carries property id 0.
				if (DbScreen.QuadMat1.Get(m.MatName))
				{
					mat = new MAT1(DbScreen.QuadMat1.QuadMat);
					if (mat != null)
					{
						mid = AddMAT1List(mat);
					}
				}
				if (mid > 0)
				{
					pid = AddPCOMPList(mid, m.Thickness);
				}

				int n1 = (int)NodeName2GridID[m.Nodes[0]];
				int n2 = (int)NodeName2GridID[m.Nodes[1]];
				int n3 = (int)NodeName2GridID[m.Nodes[2]];

				if (noOfNodes == 4)
				{
					int n4 = (int)NodeName2GridID[m.Nodes[3]];
					if (group.ElementType == MemberUtil.Idx2dPlane)
					{
						OutFile.WriteLine("CQUAD4  " + To8Chars(ElemNumber) +
							To8Chars(pid) + To8Chars(n1) + To8Chars(n2) + To8Chars(n3) + To8Chars(n4));
					}
					else
					{
						OutFile.WriteLine("CQUAD4  " + To8Chars(ElemNumber) +
							To8Chars(pid) + To8Chars(n1) + To8Chars(n2) + To8Chars(n3) + To8Chars(n4));
					}
				}
				else if (noOfNodes == 3)
				{
					OutFile.WriteLine("CTRIA3  " + To8Chars(ElemNumber) +
						To8Chars(pid) + To8Chars(n1) + To8Chars(n2) + To8Chars(n3));
				}
			}
		}


		public void WriteSolid3DElements(ArrayList eList, DrGroup group)
		{
			// The first four nodes are always looked up, so each element needs at least four node
			// names present in the grid map.
			foreach (DrSolid3DElem m in eList)
			{
				int noOfNodes = m.NoOfValidNodes();
				m.ObjectNumber = ++ElemNumber;
				int pid = 0;
				int mid = 0;
				MAT1 mat = null;
				if (DbScreen.QuadMat1.Get(m.MatName))
				{
					mat = new MAT1(DbScreen.QuadMat1.QuadMat);
					if (mat != null)
					{
						mid = AddMAT1List(mat);
					}
				}
				if (mid > 0)
				{
					pid = AddPSOLIDList(mid);
				}

				int n1 = (int)NodeName2GridID[m.Nodes[0]];
				int n2 = (int)NodeName2GridID[m.Nodes[1]];
				int n3 = (int)NodeName2GridID[m.Nodes[2]];
				int n4 = (int)NodeName2GridID[m.Nodes[3]];

				if (noOfNodes == 4)
				{
					OutFile.WriteLine("CTETRA  " + To8Chars(ElemNumber) +
						To8Chars(pid) + To8Chars(n1) + To8Chars(n2) + To8Chars(n3) + To8Chars(n4));
				}
				else if (noOfNodes == 8)
				{
					int n5 = (int)NodeName2GridID[m.Nodes[4]];
					int n6 = (int)NodeName2GridID[m.Nodes[5]];
					int n7 = (int)NodeName2GridID[m.Nodes[6]];
					int n8 = (int)NodeName2GridID[m.Nodes[7]];
					// The first line fills fields 2 to 9 with the element id, the property id and
					// grids G1 to G6. The continuation line, starting with a blank field, holds G7
					// and G8.
					OutFile.WriteLine("CHEXA   " + To8Chars(ElemNumber) +
						To8Chars(pid) + To8Chars(n1) + To8Chars(n2) + To8Chars(n3) + To8Chars(n4) +
						To8Chars(n5) + To8Chars(n6));
					OutFile.WriteLine(Str8Chars + To8Chars(n7) + To8Chars(n8));
				}
			}
		}

		public void WriteBeamsToCBAR(ArrayList eList, DrGroup group)
		{
			foreach (DrGenericMember dgm in eList)
			{
				dgm.ObjectNumber = ++ElemNumber;

				DrGenericMaterial gMat = 
					DbScreen.GenMat.GetMaterial(((GenericMember)dgm).MaterialName);
				int mid = 0;
				int pid = 0;

				MAT1 mat = new MAT1(gMat);
				if (mat != null)
				{
					mid = AddMAT1List(mat);
				}
				if (mid > 0)
				{
					pid = AddPBARList(mid, gMat, dgm);
				}

				int n1 = (int)NodeName2GridID[((GenericMember)dgm).NodeI];
				int n2 = (int)NodeName2GridID[((GenericMember)dgm).NodeJ];
				Double3D d3d = dgm.GetLocal2Dir();
				// Fields after the two grids are the orientation vector X1, X2 and X3, taken from
				// the member's local 2 direction.
				OutFile.WriteLine("CBAR    " + To8Chars(ElemNumber) +
					To8Chars(pid) + To8Chars(n1) + To8Chars(n2) +
					To8Chars(d3d.X) + To8Chars(d3d.Y) + To8Chars(d3d.Z));

				Double3D d1 = ((GenericMember)dgm).CanI.Eccentricity;
				Double3D d2 = ((GenericMember)dgm).CanJ.Eccentricity;
				// The offset continuation line is written only when at least one end has a nonzero
				// eccentricity. After the blank first field and the blank pin flags PA and PB, the
				// offsets fill W1A to W3B.
				if (d1.NotAllEqual2(0.0) || d2.NotAllEqual2(0.0))
				{
					OutFile.WriteLine(Str8Chars + Str8Chars + Str8Chars +
						To8Chars(d1.X) + To8Chars(d1.Y) + To8Chars(d1.Z) +
						To8Chars(d2.X) + To8Chars(d2.Y) + To8Chars(d2.Z));
				}
			}
		}

		public void WritePCOMP()
		{
			if (PCOMPList.Count <= 0) return;

			OutFile.WriteLine("$");
			OutFile.WriteLine("$ PCOMP PID  Z0 NSM    SB FT   TREF GE     LAM");
			OutFile.WriteLine("$       MID1 T1  THETA1 SOUT1 MID2 T2   THETA2 SOUT2");
			OutFile.WriteLine("$       MID3 T3  THETA3 SOUT3 ...");
			//		PCOMP,2,,1.20000
			//		,3,0.100E0, 0.E0,2,0.100E0,90.E0
			//		    MID    T  THETA

			foreach (PCOMP pcomp in PCOMPList.GetValueList())
			{
				// Comma-separated free field: PID, a blank Z0 and the NSM value. Each ply then
				// follows on a line starting with a comma, carrying MID, thickness and angle.
				OutFile.WriteLine("PCOMP, " + pcomp.PID + ", , " + ToDecimalStringG8(pcomp.NSM));
				foreach (PCOMP_MID pm in pcomp.MIDs)
				{
					OutFile.WriteLine(", " + pm.MID + ", " + ToDecimalStringG8(pm.T) +
						",  " + ToDecimalStringG8(pm.THETA));
				}
			}
		}

		public void WritePSOLID()
		{
			if (PSOLIDList.Count <= 0) return;
			OutFile.WriteLine("$");
			//PSOLID,PID, MID1, CID, IN, STRESS, ISOP, FCTN

			foreach (PSOLID p in PSOLIDList.GetValueList())
			{
				// The STRESS field is left empty between IN and ISOP.
				OutFile.WriteLine("PSOLID, " + p.PID + ", " + p.MID1 + ", " + p.CID + ", " + p.IN + ",  , " + p.ISOP);
			}
		}

		public void WritePBAR()
		{
			if (PBARList.Count <= 0) return;

			//PBAR,1,2,2.,3.,4.,,,
			//PID,MID,A,I1,I2,J,NSM,C1,C2,D1,D2,E1,E2,F1,F2,K1,K2,I12

			OutFile.WriteLine("$PBAR");
			foreach (PBAR p in PBARList.GetValueList())
			{
				// Fixed 8-character fields in the order PID, MID, A, I1, I2, J, then MPL.
				OutFile.WriteLine(
					"PBAR    " +
					To8Chars(p.PID) +
					To8Chars(p.MID) +
					To8Chars(p.A) +
					To8Chars(p.I1) +
					To8Chars(p.I2) +
					To8Chars(p.J) +
					To8Chars(p.MPL) +
					" ");
			}
		}

		public void WriteMAT()
		{
			if (MAT1List.Count <= 0) return;
			//MAT1, 1,1.E7,,0.3,7.4996E-5,,,+MAT1
			//      +MAT1,USER,300.,347.1,20.
			//      MID,E,G,NU,RHO,A,TREF,GE,+MAT1
			//		+MAT1,TYP,TA,CA,SA

			OutFile.WriteLine("$MAT1");
			foreach (MAT1 m in MAT1List.GetValueList())
			{
				// The trailing "+MAT1   " in field 10 matches the first field of the next line,
				// which joins TA, CA and SA to this card.
				OutFile.WriteLine(
					"MAT1    " +
					To8Chars(m.MID) +
					To8Chars(m.E) +
					To8Chars(m.G) +
					To8Chars(m.NU) +
					To8Chars(m.RHO) +
					To8Chars(m.ALPHA) +
					To8Chars(m.TREF) +
					To8Chars(m.GE) + "+MAT1   ");
				OutFile.WriteLine("+MAT1   " +
					To8Chars(m.TA) +
					To8Chars(m.CA) +
					To8Chars(m.SA));
			}
		}

		SortedList NodeName2ForceList = new SortedList();

		/// <summary>
		/// Keeps one running vector per node name, starting from a new Double3D the first time a
		/// node is seen, so repeated loads on a node add up.
		/// </summary>
		void AddNodeName2ForceList(string nodeName, Double3D forceNew)
		{
			Double3D forceToNode = (Double3D)NodeName2ForceList[nodeName];
			if (forceToNode == null)
			{
				forceToNode = new Double3D();
				NodeName2ForceList.Add(nodeName, forceToNode);
			}
			forceToNode.Add(forceNew);
		}

		public void WriteFORCE()
		{
			ArrayList emptyGroups = DbStatic.NFC.GetEmptyGroups();
			ArrayList deletedNames = new ArrayList();
			foreach (GroupBase g in emptyGroups)
			{
				deletedNames.Add(g.Name);
				DbStatic.NFC.Delete(g);
			}

			if (deletedNames.Count > 0)
			{
				// Empty nodal force groups are deleted from the project itself, not only left out
				// of the deck.
				MessageBox.Show("Empty load patters are removed: " +
					StringUtil.GetNameListString(deletedNames, ","));
			}

			DbStatic.NDC.RemoveEmptyGroups();

			IList nodalForceCaseList = DbStatic.NFC.GetListInAllGroup();
			IList participatedNodalForceCaseList =
				XSubModel.GetParticipatedNodalForceCaseList().GetValueList();
			
			// Scanning stops at the first MacroNone, skips MacroDyn2 and uses only MacroStat
			// entries. Each static segment adds its scaled loads into the same per-node totals.
			foreach (Macro m in editMacro.MacroList)
			{
				if (m is MacroNone)
				{
					break;
				}
				else if (m is MacroDyn2)
				{
					continue;
				}
				else if (m is MacroStat)
				{
					DfMacroStat mStat = (DfMacroStat)m;
					// Example: case A has factor 1.5 in segment 1 and factor 2.0 in segment 2. A
					// node load of (0,0,-10) in A then adds up to (0,0,-35).
					for (int j = 0; j < mStat.nsas; j++)
					{
						DfMacroStatSegment mssStat = (DfMacroStatSegment)mStat.segments[j];
						foreach (NodalForceCase gp in participatedNodalForceCaseList)
						{
							string pName = gp.NameWithoutDash;
							double noFactor = 0;
							for (int k = 0; k < mssStat.ndlFFcrcount; k++)
							{
								if (pName.Equals(mssStat.ndlFFcrStr[k]))
								{
									// A matching name whose switch entry is 0 keeps the factor at
									// 0, so the case is skipped just like an unmatched one.
									if (mssStat.ndlFFcrCh[k] == 0)
									{
										break;
									}
									noFactor=mssStat.ndlFFcr[k];
									break;
								}
							}
							// Only positive factors add load. Zero and negative factors leave the
							// case out.
							if (noFactor > 0)
							{
								ArrayList addedList = DbGroupBase.GetListInGroup(gp.NameDashAdded, nodalForceCaseList);
								if (gp.ForceType == 1)
								{
									// Force type 1 cases are turned into equivalent nodal forces
									// before the sub-model filter is applied.
									addedList = DrNodalForce.Convert(DbMemberLoad.ConvertedToNodalForces(addedList.ToArray()));
								}
								addedList = XSubModel.CleanupNodalForces(addedList);

								int cnt = addedList.Count;
								foreach (IDrHasName a in addedList)
								{
									if (a is DrNodalForce)
									{
										DrNodalForce n = (DrNodalForce)a;
										AddNodeName2ForceList(n.Node, n.Force * noFactor);
									}
								}
							}
						}
					} // j
				} // MacroStat
			}

			OutFile.WriteLine("$FORCE");
			// Keys come out in sorted name order, giving one FORCE card per loaded node with scale
			// 1.0 and the summed components.
			foreach (string nodeName in NodeName2ForceList.GetKeyList())
			{
				int nodeID = (int)NodeName2GridID[nodeName];
				Double3D force = (Double3D)NodeName2ForceList[nodeName];

				// FORCE, 1992,    382, 1.00E+0,-1.78E+3, 7.43E+2, 5.76E+2
				OutFile.WriteLine("FORCE   " + To8Chars(ForceSID) + To8Chars(nodeID) + Str8Chars + To8Chars(1.0) +
					To8Chars(force.X) + To8Chars(force.Y) + To8Chars(force.Z));
			}
		}

		public void WriteSPC1()
		{
			if (NodeDof2SPC1.Count <= 0) return;
			OutFile.WriteLine("$SPC1");
			int spcID = 101;

			// Each DOF string gets its own run of set ids, counting up from 101 across all
			// strings.
			foreach (string dofInt in NodeDof2SPC1.Keys)
			{
				ArrayList nodeList = (ArrayList)NodeDof2SPC1[dofInt];

				int totalNodes = nodeList.Count;
				for (int i = 0; i < totalNodes;)
				{
					// "SPC1    101    234562    8    682     989     990            ";
					string s = "SPC1, " + spcID + ", " + dofInt;
					// At most five nodes go on one line. Example: 12 nodes under one DOF string
					// give sets 101, 102 and 103, holding 5, 5 and 2 nodes.
					for (int j = 0; j < 5 && i < totalNodes; i++, j++)
					{
						s = s + ", " + To8Chars((int)nodeList[i]);
					}
					OutFile.WriteLine(s);
					spcID++;
				}
			}
		}

		public void WriteEnd()
		{
			// Closes the bulk data with fixed PARAM and DEBUG entries, then ENDDATA.
			OutFile.WriteLine("$");
			OutFile.WriteLine("PARAM   SOLLIB   IntMKL");
			OutFile.WriteLine("PARAM   GRDPNT   0");
			OutFile.WriteLine("PARAM   POST     -1");
			OutFile.WriteLine("$");
			OutFile.WriteLine("DEBUG   192     2                                                       GPFO summary");
			OutFile.WriteLine("DEBUG   200     1                                                       ANS");
			OutFile.WriteLine("$");
			OutFile.WriteLine("ENDDATA");
		}
	}



}
