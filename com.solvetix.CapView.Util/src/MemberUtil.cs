using System;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Util
{
	public sealed class MemberUtil
	{
		/// <summary>
		/// The index is the other numbering's type number and the value is an ElementTypes index,
		/// or -1 for none. Entries 1–11 map to one less, and entry 13 gives 15, Distributed
		/// Plasticity B-C.
		/// </summary>
		public static readonly int[] SeaStarToCapViewElementTypeNumbers
			= {-1,0,1,2,3,4,5,6,7,8,9,10
				  ,-1,15,11,-1,-1,-1,22,23,16 // 12~20
				  ,5, -1, 21, 18, 19 // 21~25, Lumped Mass Node is Linear beam, leading 5
				  ,17, 12, 14, 25, 24, 26 // 26~31
			  };

		/// <summary>
		/// Reordering or inserting names renumbers every type, which breaks the map above and the
		/// Idx constants.
		/// </summary>
		public static readonly String[] ElementTypes
			= 
			{
				"Nonlinear Truss" // 0
				,"Large Displacement Beam" // 1
				,"Linear Beam"// 2
				,"Beam Column"// 3
				,"Gap Friction"// 4
				,"Generalized B-C"// 5
				,"Linear Beam Wave"// 6
				,"Marshall Strut"// 7
				,"PSAS"// 8
				,"3-D Cable-Spring"// 9
				
				,"Shim"// 10
				,"Lumped Plasticity Beam Column"// 11
				,"VIV LDB Element"// 12
				,"Linear 4-Node Quadrilateral"// 13
				,"Plate Bending(No Wave Load)"// 14

				,"Distributed Plasticity B-C"// 15
				,"Wave In Deck (Load Only)"// 16
				,"Lumped Node"// 17
				,"Froude-Krylov Wave"// 18
				,"Diffraction-Base Wave"// 19

				,"Wind Load Element"// 20
				,"Slip-Slide Element"// 21
				,"Fiber Beam-Column Element"// 22
				,"Fiber Hinge Beam-Column Element"// 23
				,"Hexahedral Element (No Wave Load)"//24

				,"Tetrahedral Element (No Wave Load)"//25
				,"Thin Shell Elemeny (Under Develpment)"//26
			};

		/// <summary>
		/// General element kinds, as the exports to other solvers name them. Each kind that has a
		/// counterpart in ElementTypes holds its index there; the others lie past the end of
		/// ElementTypes, so no group is of that kind.
		/// </summary>
		public const int Idx1dTruss = 0, Idx1dFrame3d = 2, Idx1dGap = 4, Idx1dPipe = 6, Idx2dSoilLoadTable = 8,
			Idx2dPlane = 13, Idx0dDataPoint = 17, Idx3dBrick = 24, Idx3dSolid = 25, Idx2dAreaShellQ4 = 26;
		public const int Idx1dFrame2d = 27, Idx1dPipeRigid = 28, Idx1dCable = 29, Idx1dCable2d = 30, IdxButtPipe = 31,
			Idx3dTruss = 32, Idx1dNonlinearElastic = 33, Idx1dCableCompression = 34, Idx1dCableBending = 35,
			Idx1dTetherConstRef = 36, Idx1dTether1Dir = 37, Idx1dTetherConstRefPipe = 38, Idx2dCableSurface = 39,
			Idx2dCableSurfaceBending = 40, Idx1d3NodeBeam = 41, Idx2dOpening = 42;

		private MemberUtil()
		{
		}
		/// <summary>
		/// Exact, case-sensitive match, -1 when none; a null name throws, since Equals is called on
		/// it.
		/// </summary>
		public static int GetElementType(String elementTypeName)
		{
			for (int I = 0; I < ElementTypes.Length; I++)
			{
				if (elementTypeName.Equals(ElementTypes[I]))
				{
					return I;
				}
			}
			return -1;
		}

		/// <summary>
		/// Only the first dash splits, so " a-b-c " gives "b-c"; a leading dash or no dash gives
		/// null.
		/// </summary>
		public static String GetMemberName(String member)
		{
			if (member == null)
			{
				return null;
			}
			String m = member.Trim();
			int firIndex = m.IndexOf('-');
			if (firIndex > 0)
			{
				return m.Substring(firIndex + 1);
			}

			return null;
		}

		/// <summary>
		/// Example: "G-AB" gives "AB  " and "G-ABCDE" gives "ABCD"; nothing after the dash gives
		/// null.
		/// </summary>
		public static String GetMemberName4C(String member)
		{
			String mmb = GetMemberName(member);
			if (mmb == null)
				return null;
			int membLen = mmb.Length;
			if (membLen >= 4) 
			{
				return mmb.Substring(0, 4);
			}
			if (membLen == 1)
				return mmb + "   ";
			if (membLen == 2)
				return mmb + "  ";
			if (membLen == 3)
				return mmb + " ";
			return null;
		}
		
		public static bool CheckMemberFirstNameValidity(String memberFirstName)
		{
			if (memberFirstName.IndexOf("-") >= 0)
			{
				System.Windows.Forms.MessageBox.Show("No dash letter is allowed in member name :" + memberFirstName);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Example: "G1-M5" gives "G1-". Without a dash past the first character the trimmed text
		/// gets one appended, so "G1" also gives "G1-".
		/// </summary>
		public static String GetGroupName(String member)
		{
			if (member == null)
			{
				return null;
			}

			String m = member.Trim();

			int firIndex = m.IndexOf('-');
			if (firIndex > 0)
			{
				return m.Substring(0, firIndex + 1);
			}
			
			return m + "-";
		}
		/// <summary>
		/// True for 4–6 and for 10 and up, so with 1–12 numbering it picks M11–M33 at both ends;
		/// zero and negatives count as forces.
		/// </summary>
		public static bool IsMoment(int dir)
		{
			if (dir >= 10 || (dir>3 && dir <7))
			{
				return true;
			}

			return false;
		}

		public static String GetDeformationLabel(int dof)
		{
			String label = null;
			if (IsMoment(dof))
			{
				label = "Rotation";
			}
			else
			{
				label = "Extension";
			}

			return label;
		}

		public static String Get6DofLabel(int dof)
		{
			switch (dof)
			{
				case 1:
					return "F1";
				case 2:
					return "F2";
				case 3:
					return "F3";
				case 4:
					return "M11";
				case 5:
					return "M22";
				case 6:
					return "M33";
				default:
					return "";
			}
		}

		public static String GetDofLabel(int dof)
		{
			switch (dof)
			{
				case 1:
					return "F1 at end I";
				case 2:
					return "F2 at end I";
				case 3:
					return "F3 at end I";
				case 4:
					return "M11 at end I";
				case 5:
					return "M22 at end I";
				case 6:
					return "M33 at end I";
				case 7:
					return "F1 at end J";
				case 8:
					return "F2 at end J";
				case 9:
					return "F3 at end J";
				case 10:
					return "M11 at end J";
				case 11:
					return "M22 at end J";
				case 12:
					return "M33 at end J";
				default:
					return "";
			}
		}

		/// <summary>
		/// Any number outside 1–12 returns null, unlike the empty string from the two label methods
		/// above.
		/// </summary>
		public static String GetForceLabel(int dof)
		{
			String label = null;
			switch (dof)
			{
				case 1:
				case 7:
					label = "Axial Force";
					break;
				case 2:
				case 3:
				case 8:
				case 9:
					label = "Shear";
					break;
				case 4:
				case 10:
					label = "Torsion";
					break;
				case 5:
				case 6:
				case 11:
				case 12:
					label = "Moment";
					break;
			}

			return label;
		}
	}
}
