/*
 * Models one tubular joint for code checking: a node, its member ends as CodeCheckBrace items, one
 * chosen chord and an optional opposite chord. SetChord drives the set-up. It picks the chord,
 * SetBracesByConfigurationOnly sorts the other members into signed in-plane groups with signed
 * angles, SetGapSizesBasedOnConfiguration fills gap tables within each group, and SetOtherChord
 * finds the opposite chord. Classification then fills each brace's T/X/K percentages in JTP1,
 * either from geometry or from member end forces. GetScf turns chord and brace dimensions plus
 * those percentages into stress concentration factors. Most of these methods read Chord without a
 * null check, so SetChord must run first.
 */
using System;
using System.Collections;
using System.Text;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using C = com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	public class CodeCheckJoint 
	{
		public int NodeNumber = -1;
		public string NodeName;
		/// <summary>
		/// Holds every member end at the node, the chord included, so loops over it reach the chord
		/// unless they filter by name or by NotABrace.
		/// </summary>
		public ArrayList Braces = new ArrayList();
		public bool IsRingStiffened = false;
		public int JointClassificationType = 0;
		public int GroutedType = 0;
		/// <summary>
		/// Keyed by brace Name with a DrGenericMember value; SetJointFlexibilityElements fills it
		/// and ContainsAnyOf reads it.
		/// </summary>
		public SortedList BraceToJntFlexElements = new SortedList();
		/// <summary>
		/// Set only by SetChord and cleared by RemoveChord; callers must ensure it is non-null
		/// before Update, SetCodeCheckJointData, GetScf, GetChordLengthDefault or the gap and
		/// classification methods.
		/// </summary>
		private CodeCheckBrace Chord = null;
		/// <summary>
		/// The member pointing roughly opposite the chord; its unbraced length is added to the
		/// chord's in GetChordLengthDefault.
		/// </summary>
		public CodeCheckBrace OtherChord = null;
		/// <summary>
		/// SetChord resets this to true; only SetBracesByConfigurationOnly clears it, and only when
		/// it places at least one brace into a numbered in-plane group.
		/// </summary>
		public bool NoBracesForCodeCheck = true;
		/// <summary>
		/// Tolerance on 1 ∓ cosine between plane normals: 0.034 admits normals up to about 15
		/// degrees apart, since cos 15° ≈ 0.966.
		/// </summary>
		double InPlaneConstant = 0.034;

		public CodeCheckJoint()
		{
			InPlaneConstant = 0.034;
		}

		public bool ChordNotNull()
		{
			if(Chord == null)
			  return false;
			else
			  return true;
		}

		public CodeCheckBrace GetChord()
		{
			return Chord;
		}
		
		/// <summary>
		/// Only the chord references are cleared; the braces keep their InPlaneGroup values and gap
		/// tables until SetChord runs again.
		/// </summary>
		public void RemoveChord()
		{
			Chord = null;
			OtherChord = null;
		}

		/// <summary>
		/// Linear search with exact, case-sensitive Name comparison that returns the first match,
		/// the chord included; a null name returns null instead of throwing.
		/// </summary>
		public CodeCheckBrace GetBrace(string memberName)
		{
			if(memberName == null)
				return null;

			foreach(CodeCheckBrace brace in Braces)
			{
				if(brace.Name.Equals(memberName))
				{
					return brace; 
				}
			}
			return null;
		}

		/// <summary>
		/// Returns null when no member has that SeaStarNumber; SetClassificationByLoadsOnBrace uses
		/// it to name K partners.
		/// </summary>
		public string GetBraceName(int ssNumber)
		{
			CodeCheckBrace brace = GetBrace(ssNumber);
			if(brace == null)
				return null;

			return brace.Name;
		}

		public CodeCheckBrace GetBrace(int ssNumber)
		{
			foreach(CodeCheckBrace brace in Braces)
			{
				if(brace.SeaStarNumber == ssNumber)
				{
					return brace; 
				}
			}
			return null;
		}

		
		/// <summary>
		/// Looks up each brace's flexibility element by brace name and tests that element's own
		/// name against the list; braces without an element are skipped, so an empty map or empty
		/// list gives false.
		/// </summary>
		public bool ContainsAnyOf(IList jntBracesNames)
		{
			DrGenericMember dgm;
			foreach(CodeCheckBrace brace in Braces)
			{
				dgm = (DrGenericMember)BraceToJntFlexElements[brace.Name];
				if(dgm != null && jntBracesNames.Contains(dgm.Name))
					{return true; }
			}
			return false;
		}

		/// <summary>
		/// Only fields whose UpdateXxx flag is set are pushed onto the chord, and each of those
		/// needs a chord; the ring-stiffened flag is copied every time. Null data changes nothing.
		/// </summary>
		public void Update(CodeCheckJointData ccjd)
		{
			if(ccjd == null)
				return;

			if(ccjd.UpdateChordDiameter())
				Chord.Tube.OutsideDiameter = ccjd.ChordDiameter;
			if(ccjd.UpdateChordThickness())
				Chord.Tube.WallThickness = ccjd.ChordThickness;
			if(ccjd.UpdateTn())
				Chord.Tn = ccjd.Tn;

			IsRingStiffened = ccjd.IsRingStiffened;
		}

		/// <summary>
		/// Reverse direction of Update: current chord values are written into the data object, but
		/// Tn is not written back.
		/// </summary>
		public void SetCodeCheckJointData(CodeCheckJointData ccjd)
		{
			ccjd.ChordName = Chord.Name;
			ccjd.NodeName = NodeName;
			ccjd.ChordDiameter = Chord.Tube.OutsideDiameter;
			ccjd.ChordThickness = Chord.Tube.WallThickness;
			ccjd.IsRingStiffened = IsRingStiffened;
		}

		/// <summary>
		/// Uses a suffix test, not equality, so with NodeName "1", member node names "1" and "21"
		/// both match.
		/// </summary>
		public object[] GetPotentialChordNames()
		{
			ArrayList names = new ArrayList();
			foreach(CodeCheckBrace brace in Braces)
			{
				if(brace.NodeName.EndsWith(NodeName))
				{
						names.Add(brace.Name);
				}
			}
			return names.ToArray();
		}

		/// <summary>
		/// Chord number first, then each other member's SeaStar number once, duplicates skipped
		/// through Contains; null when there is no chord.
		/// </summary>
		public ArrayList GetBraceImems()
		{
			if(Chord == null)
				return null;
			
			ArrayList ssMemNumbers = new ArrayList();
			ssMemNumbers.Add(Chord.SeaStarNumber);
			int ssNumber;
			foreach(CodeCheckBrace brace in Braces)
			{
				ssNumber = brace.SeaStarNumber;
				if(!ssMemNumbers.Contains(ssNumber))
					ssMemNumbers.Add(ssNumber);
			}
			return ssMemNumbers;
		}

		public object[] GetAllBracesNames()
		{
			ArrayList bracesNames = new ArrayList();
			foreach(CodeCheckBrace brace in Braces)
			{
				bracesNames.Add(brace.Name);
			}
			return bracesNames.ToArray();
		}

		/// <summary>
		/// With a null brace every member is returned; otherwise members in plane with it, plus
		/// every member flagged NotABrace, whatever its plane.
		/// </summary>
		public ArrayList GetBracesInPlaneWith(CodeCheckBrace brace)
		{
			ArrayList bracesNames = new ArrayList();
			foreach(CodeCheckBrace brace0 in Braces)
			{
				if(brace == null || brace.InPlaneWith(brace0) || brace0.NotABrace())
					{bracesNames.Add(brace0); }
			}
			return bracesNames;
		}

		public object[] GetBraceOnlyNames()
		{
			ArrayList bracesNames = new ArrayList();
			foreach(CodeCheckBrace brace in Braces)
			{
				if(!brace.NotABrace())
				bracesNames.Add(brace.Name);
			}
			return bracesNames.ToArray();
		}

		/// <summary>
		/// For each brace whose generic-member lookup succeeds, the flag is written as 1 or 0 to
		/// the can at the end touching this joint: CanI when IEndToJoint, else CanJ. The write goes
		/// to GenMember right after Get, so the two calls must stay in this order. Returns the
		/// number of braces found.
		/// </summary>
		public int SetBracesWithFatigueAnalysisCheckTo(bool flag)
		{
			int count = 0;
			int check = (flag ? 1: 0);
			foreach(CodeCheckBrace brace in Braces)
			{
				if(DbScreen.GenericMember.Get(brace.Name))
				{
					count++;
					if(brace.IEndToJoint)
						DbScreen.GenericMember.GenMember.CanI.FatigueCheck = check;
					else
						DbScreen.GenericMember.GenMember.CanJ.FatigueCheck = check;
				}
			}
			return count;
		}		

		/// <summary>
		/// Group 1 is the chord and group 2 holds members parallel to it, both labelled "Chord";
		/// members with |group| above 2 are labelled "Brace". Group 0 is left out. A repeated key
		/// would make SortedList.Add throw.
		/// </summary>
		public SortedList GetBracesWithNotes()
		{
			SortedList braceNotes = new SortedList();
			foreach(CodeCheckBrace brace in Braces)
			{
				if(brace.InPlaneGroup == 1)
					braceNotes.Add("Chord " + brace.Name, brace);
				else if(brace.InPlaneGroup == 2)
					braceNotes.Add("Chord " + brace.Name, brace);
				else if(Math.Abs(brace.InPlaneGroup) > 2)
					braceNotes.Add("Brace " + brace.Name, brace);
			}
			return braceNotes;
		}

		public ArrayList GetBraceOnlyEndNames()
		{
			ArrayList braceEndNames = new ArrayList();
			foreach(CodeCheckBrace brace in Braces)
			{
				if(!brace.NotABrace())
					braceEndNames.Add(brace.GetBraceEndName());
			}
			return braceEndNames;
		}
		
		/// <summary>
		/// Every other brace is reset to group 0 because SetBracesByConfigurationOnly only regroups
		/// braces whose group lies in (-3, 0]. If names repeat, the last match becomes the chord.
		/// </summary>
		public void SetChord(string chordName)
		{
			Chord = null;
			NoBracesForCodeCheck = true;
			foreach(CodeCheckBrace brace in Braces)
			{
				if(brace.Name.Equals(chordName))
				{
					Chord = brace;
				}
				else
				{
					brace.InPlaneGroup = 0;
				}
			}

			//By default, the chord == the member in chord can.
			//exmple: when chord name is not available 
			if(Chord == null && Braces.Count > 0)
			{
				Chord = (CodeCheckBrace)Braces[0];
			}

			// Grouping must come before gap sizing, because gaps are computed only between braces
			// with equal signed groups.
			if(Chord != null)
			{
				Chord.InPlaneGroup = 1;
				SetBracesByConfigurationOnly();
				SetGapSizesBasedOnConfiguration();
			}

			// Runs even without a chord, so OtherChord ends up null in that case.
			SetOtherChord();
		}

		/// <summary>
		/// Each element key is compared with brace NodeName; the first matching brace gets the
		/// element under its own Name. A second element for the same brace makes SortedList.Add
		/// throw.
		/// </summary>
		public void SetJointFlexibilityElements(SortedList jfElements)
		{
			foreach(string dgmName in jfElements.GetKeyList())
			{
				DrGenericMember dgm = (DrGenericMember)jfElements[dgmName];
				foreach(CodeCheckBrace brace in Braces)
				{
					if(dgmName.Equals(brace.NodeName) ||
						dgmName.Equals(brace.NodeName))
				   {
						BraceToJntFlexElements.Add(brace.Name,dgm);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The brace takes the current JointClassificationType, so set that field before adding
		/// braces.
		/// </summary>
		public void AddBrace(MemberCan mCan)
		{
			Braces.Add(new CodeCheckBrace(mCan, JointClassificationType)); 
		}

		/// <summary>
		/// Keys are node names: when the key equals the member's NodeI the I-end can is used,
		/// otherwise the J-end can.
		/// </summary>
		public void AddBraces(SortedList braces)
		{
			foreach(string nodeName in braces.GetKeyList())
			{
				DrGenericMember dgm = (DrGenericMember)braces[nodeName];
				if(nodeName.Equals(dgm.NodeI)) //the brace on this side
				{
					AddBrace(DbGenericMember.GetMemberCan(dgm.CanI, dgm));
				}
				else
				{
					AddBrace(DbGenericMember.GetMemberCan(dgm.CanJ, dgm));
				}
			}
		}
		
		/// <summary>
		/// n1 counts the braces with the same signed group plus this one, and n2 counts the members
		/// InPlaneWith it; the method returns early when there are none. Needs Chord for the tube.
		/// </summary>
		public void SetJointClassificationByConfiguration(CodeCheckBrace brace, bool onlyFatigueCheck)
		{
			ArrayList inPlaneGroup = GetInPlaneGrpBraces(brace);

			if(inPlaneGroup == null || inPlaneGroup.Count == 0)
				return;
			
			//count in this brace too
			int n1 = GetOtherBracesInSameSideForFatigue(brace, onlyFatigueCheck).Count + 1;
			brace.ResetJointClassificationByGeometry(n1, inPlaneGroup.Count, this.Chord.Tube);
		}

		/// <summary>
		/// With no user percentages in JTP0, the type comes from geometry. For example, 1 other
		/// brace on the same side and 2 opposite give n1 = 2 and n2 = 4. Otherwise JTP0 is copied
		/// and its type reused.
		/// </summary>
		public void SetJointClassificationByConfigurationForFatigue(CodeCheckBrace brace, bool onlyFatigueCheck)
		{
			if (brace.JTP0.EqualZeros())
			{
				ArrayList bracesInSameSide = GetOtherBracesInSameSideForFatigue(brace, onlyFatigueCheck);
				ArrayList oppositeBraces   = GetBracesOnTheOTheSideForFatigue(brace, onlyFatigueCheck);
				//count in this brace too
				int n1 = bracesInSameSide.Count + 1;
				int n2 = n1 + oppositeBraces.Count;
				brace.ResetJointClassificationByGeometry(n1, n2, this.Chord.Tube);
			}
			else
			{
				brace.JTP1.Set(brace.JTP0);
				brace.KTType = brace.JTP0.GetJointType();
			}
		}

		//this give codecheck group in-plane groups
		//something similar is in brace.InPlaneWith(BraceFromJoint brace), but calculation are slightly differnet
		public void SetBracesByConfigurationOnly()
		{
			if(Chord == null)
				return;
			if(Braces.Count == 0)
				return;

			Double3D vAxis = Chord.DirAwayJoint;
			
			int inPlaneCount = 0;
			int inPlaneGrpCounter = 2;
			do
			{
				Double3D v0 = null;
			
				inPlaneCount = 0;
				int n0 = 0;
				inPlaneGrpCounter ++;

				foreach(CodeCheckBrace brace in Braces)
				{
					if(brace.InPlaneGroup <= 0 &&  brace.InPlaneGroup > -3)
					{
						//if brace and chord are parallel, it is not qualified for this group
						if(Math.Abs(brace.DirAwayJoint.DotProduct(vAxis)) > 0.999)
						{
							brace.InPlaneGroup = 2 ;
						}
						else
						{
							if(v0 == null) //brace can be in chord first group
							{
								// The first non-parallel brace fixes the plane normal v0 for this
								// pass as the unit cross product of its direction with the chord
								// axis.
								v0 = brace.DirAwayJoint.CrossProductUnit(vAxis);
								brace.InPlaneGroup = -1;
								inPlaneCount ++;
								n0++;
							}
							else
							{
								//get another plane defined by the first brace vector and chord vector
								Double3D v1 = brace.DirAwayJoint.CrossProductUnit(vAxis);
								double d = v0.DotProduct(v1);
								// d is the cosine between normals. For example, normals 10 degrees
								// apart give d ≈ 0.985, and 1 - d ≈ 0.015 is below 0.034, so the
								// brace joins on the same side.
								if(1 - d < this.InPlaneConstant) //same plan or angle < 5
								{
									brace.InPlaneGroup = -1;
									inPlaneCount ++;
									n0++;
								}
								else if(1 + d < this.InPlaneConstant) //plan + 180 or angle > 175
								{
									brace.InPlaneGroup = -2;
									inPlaneCount ++;
								}
							}
						}
					}
				}

				if(inPlaneCount > 0)
				{
					foreach(CodeCheckBrace brace in Braces)
					{
						if(brace.InPlaneGroup < 0 &&  brace.InPlaneGroup > -3)
						{
							// n0 counts the -1 side and inPlaneCount counts both sides. For
							// example, 2 braces on one side and 1 opposite give (2, 3) for the
							// first two and (1, 3) for the third.
							if(brace.InPlaneGroup == -1)
								brace.ResetJointClassificationByGeometry(n0, inPlaneCount, this.Chord.Tube);
							else
								brace.ResetJointClassificationByGeometry(inPlaneCount - n0, 
									inPlaneCount, this.Chord.Tube);

							//angle.. that easy! and accurate.
							double d =vAxis.DotProduct(brace.DirAwayJoint);
							// brace0 is the first brace already renumbered into this group; for
							// the first brace processed there is none, so it is measured against
							// itself, which gives d2 ≥ 0 and a positive group.
							CodeCheckBrace brace0 = GetFirstBraceInGroup(inPlaneGrpCounter);
							if(brace0 == null) 
								brace0 = brace;
							Double3D v2 = C.MathUtil.GetInPlaneOrthogonalUnitVector(brace0.DirAwayJoint, 
								vAxis);
							double d2 = v2.DotProduct(brace.DirAwayJoint);

							// Acos gives 0 to 180 degrees from the chord direction; the sign of d2
							// against v2 makes both the group number and the angle negative on the
							// far side.
							brace.Angle = C.MathUtil.ToDegree(Math.Acos(d));
							if(d2 >= 0.0)
								brace.InPlaneGroup = inPlaneGrpCounter;
							else
							{
								brace.InPlaneGroup = -inPlaneGrpCounter;
								brace.Angle = -brace.Angle;
							}

							NoBracesForCodeCheck = false;
						}
					}
				}

			}while(inPlaneCount > 0);
		}

		/// <summary>
		/// Compares absolute values, so +n and -n both match.
		/// </summary>
		private CodeCheckBrace GetFirstBraceInGroup(int inPlaneGroupNumber)
		{
			foreach(CodeCheckBrace brace in Braces)
			{
				if(Math.Abs(brace.InPlaneGroup) == Math.Abs(inPlaneGroupNumber))
					return brace;
			}
			return null;
		}

		/// <summary>
		/// Uses double.Parse with the current culture and throws on text that is not a number.
		/// </summary>
		public static double GetAngleInRadianForSin(string angleInDeg)
		{
			return GetAngleInRadianForSin(double.Parse(angleInDeg));
		}

		/// <summary>
		/// Folds an angle into 0..90 degrees before converting, since the sine is unchanged: -120 →
		/// 120 → 60.
		/// </summary>
		public static double GetAngleInRadianForSin(double angleInDeg)
		{
			if(angleInDeg < 0)
				angleInDeg = -angleInDeg;
			if(angleInDeg > 90.0)
				angleInDeg = 180 - angleInDeg;
			return C.MathUtil.ToRadian(angleInDeg);
		}

		/// <summary>
		/// True only when some brace in the list has an angle more than 0.001 below this one and
		/// another has one more than 0.001 above; angles within 0.001, the brace itself included,
		/// are ignored.
		/// </summary>
		public bool IsCenterBrace(CodeCheckBrace brace, IList braces)
		{
			bool b1 = false;
			bool b2 = false;
			foreach(CodeCheckBrace brace0 in braces)
			{
				double d = brace.Angle - brace0.Angle;
				if(d > 0.001)
					b1 = true;
				else if(d < -0.001)
					b2 = true;
			}
			return (b1 && b2);
		}

		/// <summary>
		/// The product is negative only when braceM lies strictly between the two. For example,
		/// angles 30, 10 and 50 give 20 × -20 &lt; 0; an equal angle gives 0, so false.
		/// </summary>
		public bool IsCenterBrace(CodeCheckBrace braceM, CodeCheckBrace brace1, CodeCheckBrace brace2)
		{
			return ((braceM.Angle - brace1.Angle) * (braceM.Angle - brace2.Angle) < 0.0);
		}

		/// <summary>
		/// Keys are the double Angle values, so the result is in ascending angle order. A brace
		/// with an identical angle replaces the stored entry only if that entry is not the
		/// reference brace and the newcomer's tube is stronger.
		/// </summary>
		public SortedList GetBracesInSameSideIncreasingAngleForFatigue(CodeCheckBrace brace, bool onlyFatigueCheck)
		{
			ArrayList otherBracesInSameSizde = GetOtherBracesInSameSideForFatigue(brace, onlyFatigueCheck);
			
			//order braces according angle
			SortedList filterBraceInSameSideSizde = new SortedList();
			filterBraceInSameSideSizde.Add(brace.Angle, brace);
			
			foreach(CodeCheckBrace brace1 in otherBracesInSameSizde)
			{
				CodeCheckBrace brace2 = (CodeCheckBrace)filterBraceInSameSideSizde[brace1.Angle];
				//if angle identical
				if(brace2 != null)
				{
					if(!brace2.Name.Equals(brace.Name) && 
						brace1.Tube.StrongerThan(brace2.Tube))
					{
						filterBraceInSameSideSizde.Remove(brace2.Angle);
						filterBraceInSameSideSizde.Add(brace1.Angle, brace1);
					}
				}
				else
					filterBraceInSameSideSizde.Add(brace1.Angle, brace1);
			}

			return filterBraceInSameSideSizde;
		}

		/// <summary>
		/// Matches the same signed group by exact value and excludes the reference by name; with
		/// onlyFatigueCheck, braces whose FatigueCheck is 0 are skipped.
		/// </summary>
		public ArrayList GetOtherBracesInSameSideForFatigue(CodeCheckBrace brace, bool onlyFatigueCheck)
		{
			ArrayList bracesInSameSide = new ArrayList();
			foreach(CodeCheckBrace brace1 in Braces)
			{
				if(onlyFatigueCheck && brace1.FatigueCheck == 0)
					continue;

				if(!brace1.Name.Equals(brace.Name) && brace1.InPlaneGroup == brace.InPlaneGroup)
					bracesInSameSide.Add(brace1);
			}

			return bracesInSameSide;
		}

		/// <summary>
		/// The opposite side is the negated group, for example 4 against -4.
		/// </summary>
		public ArrayList GetBracesOnTheOTheSideForFatigue(CodeCheckBrace brace, bool onlyFatigueCheck)
		{
			ArrayList bracesOnTheOpositeSide = new ArrayList();
			foreach(CodeCheckBrace brace1 in Braces)
			{
				if(onlyFatigueCheck && brace1.FatigueCheck == 0)
					continue;
				
				if(!brace1.Name.Equals(brace.Name) && brace1.InPlaneGroup == -brace.InPlaneGroup)
					bracesOnTheOpositeSide.Add(brace1);
			}

			return bracesOnTheOpositeSide;
		}
		
		/// <summary>
		/// X holds the raw ratio 2L/D and Y holds a clamped value to [4, 40] only when X is out of
		/// range, else 0. For example, L = 10 and D = 1 give (20, 0), while L = 1 and D = 1 give
		/// (2, 4). A non-positive X is returned unclamped.
		/// </summary>
		public static Double2D GetAlpha2(double entireChordEffectiveLength, double chordOD)
		{
			Double2D adjusted = new Double2D(2 * entireChordEffectiveLength / chordOD, 0);
			if(adjusted.X <= 0)
				return adjusted;

			if(adjusted.X < 4)
				adjusted.Y = 4;
			else if(adjusted.X > 40)
				adjusted.Y = 40;

			return adjusted;
		}

		/// <summary>
		/// Same X/Y convention with gamma = (D/2)/T clamped to [8, 32]; D = 1.2 and T = 0.05 give
		/// 12, inside the range, so Y = 0.
		/// </summary>
		public static Double2D GetGamma2(double outsideDiameter, double wallThickness)
		{
			Double2D adjusted = new Double2D((outsideDiameter/2)/wallThickness, 0);
			if(adjusted.X <= 0)
				return adjusted;

			if(adjusted.X < 8)
				adjusted.Y = 8;
			else if(adjusted.X > 32)
				adjusted.Y = 32;

			return adjusted;
		}

		/// <summary>
		/// Same X/Y convention, with beta clamped to [0.2, 1].
		/// </summary>
		public static Double2D GetBeta2(double beta)
		{
			Double2D adjusted = new Double2D(beta, 0);
			if(adjusted.X <= 0)
				return adjusted;

			if(adjusted.X < 0.2)
				adjusted.Y = 0.2;
			else if(adjusted.X > 1)
				adjusted.Y = 1;

			return adjusted;
		}

		/// <summary>
		/// The upper limit is 1. The lower limit -0.6β/|sinθ| applies only to negative zeta; for
		/// example, β = 0.5 and θ = 30° give -0.6, so a zeta of -0.8 gets Y = -0.6. A non-positive
		/// θ or a zero β returns no adjustment.
		/// </summary>
		public static Double2D GetZeta2(double zeta, double beta, double thetaInRad)
		{
			Double2D adjusted = new Double2D(zeta, 0);

			if(thetaInRad <= 0 || beta == 0)
				return adjusted;

			if(adjusted.X > 1)
				adjusted.Y = 1.0;
			else if(adjusted.X < 0)
			{
				double Y = -0.6 * beta/Math.Abs(Math.Sin(thetaInRad));
				if(adjusted.X < Y)
					adjusted.Y = Y;
			}
			return adjusted;
		}
		
		/// <summary>
		/// Same X/Y convention, with tau clamped to [0.2, 1].
		/// </summary>
		public static Double2D GetTau2(double tau)
		{
			Double2D adjusted = new Double2D(tau, 0);
			if(adjusted.X <= 0)
				return adjusted;

			if(adjusted.X < 0.2)
				adjusted.Y = 0.2;
			else if(adjusted.X > 1.0)
				adjusted.Y = 1.0;
			return adjusted;
		}
		
		/// <summary>
		/// Among the non-chord members pointing nearly opposite the chord (cosine below -0.9, i.e.
		/// beyond about 154 degrees), the one with the stronger tube wins; on a tie the earlier one
		/// stays.
		/// </summary>
		public void SetOtherChord()
		{
			OtherChord = null;
			if(Chord == null)
				return;

			foreach(CodeCheckBrace brace in Braces)
			{
				if(!brace.Name.Equals(Chord.Name))
				{
					if(brace.DirAwayJoint.DotProduct(Chord.DirAwayJoint) < -0.9)
					{
						if(OtherChord == null || 
							brace.Tube.StrongerThan(OtherChord.Tube))
							OtherChord = brace;
					}
				}
			}
		}

		/// <summary>
		/// Returns 0.70 with no chord. A non-positive fixity triggers an override load, and
		/// whatever value that leaves is returned, even if it is still non-positive.
		/// </summary>
		private double GetChordFixityC()
		{
			if(Chord == null)
				return 0.70;
			
			if(Chord.GetFixityC() <= 0)
				SetChordJointOverride();

			return Chord.GetFixityC();
		}
		
		/// <summary>
		/// The override load is triggered by a non-positive fixity, not by the length; a positive
		/// override length wins, otherwise the unbraced lengths are summed.
		/// </summary>
		public double GetChordLength()
		{
			if(Chord == null)
				return 0;
			
			if(Chord.GetFixityC() <= 0)
				SetChordJointOverride();

			if(Chord.GetSCFChordLength() > 0)
				return Chord.GetSCFChordLength();

			return GetChordLengthDefault();
		}

		public double GetChordLengthDefault()
		{
			double chordLength = Chord.GetUnbracedLength();
			if(OtherChord != null)
				chordLength += OtherChord.GetUnbracedLength();
			return chordLength;
		}
		
		/// <summary>
		/// The override key is "node-chord", for example "101-C1", or "101-" with no chord.
		/// </summary>
		public string GetNameOfJointOverride()
		{
			if(Chord == null)
				return NodeName + "-";

			return NodeName + "-" + Chord.Name;
		}
		
		/// <summary>
		/// The looked-up record is used directly, and both fixity and chord length are copied onto
		/// the chord.
		/// </summary>
		public void SetChordJointOverride()
		{
			if(Chord == null)
				return;

			xJointOverride jointOR = DbScreen.DxJointOv.GetxJointOverride(GetNameOfJointOverride());
			Chord.SetFixityC(jointOR.FixityC);
			Chord.SetSCFChordLength(jointOR.ChordLength);
		}

		/// <summary>
		/// These checks test the raw X value and return a warning text when it is out of range, or
		/// null when it is within range; for example, 3 gives "alpha 3 &lt; 4".
		/// </summary>
		public static string CheckValidityRangesForAlpha(double alpha)
		{
			if(alpha < 4)
				return "alpha " + alpha.ToString("0.#") + " < 4";
			if(alpha > 40)
				return "alpha " + alpha.ToString("#00.#") + " > 40";
			return null;
		}
		
		/// <summary>
		/// Theta is in radians here.
		/// </summary>
		public static string CheckValidityRangesForZeta(double zeta, double beta, double theta)
		{
			if(zeta > 1)
				return "zeta " + zeta.ToString("#0.#")  + " > 1";
			double y = -0.6 * beta/Math.Sin(theta);
			if(zeta < y)
				return "zeta " + zeta.ToString("##0.#") + " < " + y.ToString("###.#") + " (-0.6β/sinθ)";
			return null;
		}
		public static string CheckValidityRangesForBeta(double beta)
		{
			if(beta < 0.2)
				return "beta " + beta.ToString("0.0#") + " < 0.2";
			if(beta > 1)
				return "beta " + beta.ToString("##0.#") +  " > 1";
			return null;
		}

		public static string CheckValidityRangesForTau(double tau)
		{
			if(tau < 0.2)
				return "tau " + tau.ToString("0.0#") + " < 0.2";
			if(tau > 1)
				return "tau " + tau.ToString("##0.#") + " > 1";
			return null;
		}

		public static string CheckValidityRangesForGamma(double gamma)
		{
			if(gamma < 8)
				return "gamma " + gamma.ToString("0.#") + " < 8";
			if(gamma > 32)
				return "gamma " + gamma.ToString("#00") + " > 32";
			return null;
		}

		/// <summary>
		/// Null or empty messages are skipped; each other message is followed by "; " so the
		/// warnings can be joined.
		/// </summary>
		private static void AddStringToStringBuilder(string str, StringBuilder sb)
		{
			if(str == null || str.Length == 0)
				return;
			sb.Append(str + "; ");
		}

		/// <summary>
		/// Sums weighted factors: each T, X, K or KT share in JTP1 is divided by 100 and scales
		/// that case's axial and bending results at four locations. Range warnings go to the
		/// builder. A member flagged NotABrace returns an empty result. Needs Chord.
		/// </summary>
		public ScfMem GetScf(CodeCheckBrace braceR, string nodeName, StringBuilder warning)
		{
			ScfMem scfm = new ScfMem(braceR.Name, nodeName, braceR.IEndToJoint);
			if(braceR.NotABrace())
				return scfm;

			double p1 = 1;
			// The chord length may trigger the joint-override load. The raw ratios are checked,
			// and the Double2D with the clamped Y is passed on to the formulas.
			Double2D alpha2 = GetAlpha2(this.GetChordLength(), this.Chord.Tube.OutsideDiameter); //Dimensionless Chord Length
			AddStringToStringBuilder(CheckValidityRangesForAlpha(alpha2.X), warning);
			
			Double2D gamma2 = GetGamma2(this.Chord.Tube.OutsideDiameter, this.Chord.Tube.WallThickness);
			AddStringToStringBuilder(CheckValidityRangesForGamma(gamma2.X), warning);

			ScfAt4Locations axialLoadSigma = new ScfAt4Locations();
			ScfAt4Locations bendingMomentSigma = new ScfAt4Locations();
			ScfAt4Locations tmp = null;

			// Beta and tau are brace-to-chord ratios; a 0.6 m brace on a 1.2 m chord gives Beta =
			// 0.5.
			double Beta = braceR.Tube.OutsideDiameter/Chord.Tube.OutsideDiameter;
			AddStringToStringBuilder(CheckValidityRangesForBeta(Beta), warning);
			double tau = braceR.Tube.WallThickness/Chord.Tube.WallThickness;
			AddStringToStringBuilder(CheckValidityRangesForTau(tau), warning);

			//in radian!
			double thetaBrace = GetAngleInRadianForSin(Math.Abs(braceR.Angle));

			// For example, PercentTBrace 60 gives p1 = 0.6, which scales both the axial and the
			// bending T results.
			if(braceR.JTP1.PercentTBrace != 0)
			{
				tmp = ScfEfthymiou.TAxialLoadGeneralFixity(alpha2, Beta, gamma2, tau, 
					thetaBrace, this.Chord.GetFixityC());
				p1 = braceR.JTP1.PercentTBrace/100.0;
				tmp.Multiply(p1);
				axialLoadSigma.Add(tmp);

				tmp = ScfEfthymiou.TBending(alpha2, Beta, gamma2, tau, thetaBrace);
				tmp.Multiply(p1);
				bendingMomentSigma.Add(tmp);

				scfm.AddToNote(braceR.JTP1.PercentTBrace, "T");
			}


			if(braceR.JTP1.PercentXBrace != 0)
			{
				tmp = ScfEfthymiou.XAxialLoad(alpha2, Beta, gamma2, tau, thetaBrace, 
					this.Chord.GetFixityC());
				p1 = braceR.JTP1.PercentXBrace/100.0;
				tmp.Multiply(p1);
				axialLoadSigma.Add(tmp);

				tmp = ScfEfthymiou.XBending(alpha2, Beta, gamma2, tau, thetaBrace);
				tmp.Multiply(p1);
				bendingMomentSigma.Add(tmp);

				scfm.AddToNote(braceR.JTP1.PercentXBrace, "X");
			}


			// Partner names come from the classification; a missing or unknown name leaves the
			// partner null.
			double percentKB2 = braceR.JTP1.PercentKBrace2;
			CodeCheckBrace brace2 = null;
			if(braceR.JTP1.KBrace2Name != null)
				brace2 = GetBrace(braceR.JTP1.KBrace2Name);

			double percentKB3 = braceR.JTP1.PercentKBrace3;
			CodeCheckBrace brace3 = null;
			if(braceR.JTP1.KBrace3Name != null)
				brace3 = GetBrace(braceR.JTP1.KBrace3Name);

			int itmp = 1;
			
			if(percentKB2 + percentKB3 > 0)
			{
				ArrayList bracesInSameSide = GetOtherBracesInSameSideForFatigue(braceR, true);
				// When exactly one other fatigue-checked brace shares the side, it becomes the K
				// partner whatever names are stored.
				if(bracesInSameSide.Count == 1)
				{
					brace2 = (CodeCheckBrace)bracesInSameSide[0];
					brace3 = null;
				}

				// When only the KB3 share is set and a single partner exists, that share moves to
				// KB2 so the plain K path runs. With several partners, itmp marks the KT case: 2
				// when braceR lies between the first two by angle, otherwise 1 or 3.
				if(percentKB2 <= 0 && percentKB3 > 0)
				{
					//extra brace for for P2
					if(bracesInSameSide.Count == 1)
					{
						percentKB2 = percentKB3;
						percentKB3 = 0;
					}
					else if(bracesInSameSide.Count > 1)
					{
						//find brace diretion
						CodeCheckBrace brace0 = (CodeCheckBrace)bracesInSameSide[0];
						CodeCheckBrace brace1 = (CodeCheckBrace)bracesInSameSide[1];
						if(!IsCenterBrace(braceR, brace0, brace1)) //if not center brace for mulitple, assume he belongs to the side same to brace2!!!
						{
							// For example, braceR 20, brace0 40 and brace1 30 swap so that brace0
							// = 30 and itmp = 3; braceR 50, brace0 30 and brace1 40 swap to brace0
							// = 40 with itmp still 1.
							if(braceR.Angle < brace0.Angle)
							{
								if(brace1.Angle < brace0.Angle)
								{
									brace1 = (CodeCheckBrace)bracesInSameSide[0];
									brace0 = (CodeCheckBrace)bracesInSameSide[1];
									itmp = 3; //special case k1
								}
							}
							else if(brace0.Angle < brace1.Angle)
							{
								brace1 = (CodeCheckBrace)bracesInSameSide[0];
								brace0 = (CodeCheckBrace)bracesInSameSide[1];
							}
						}
						else
						{
							itmp = 2;
						}
						brace2 = brace0;
						brace3 = brace1;
					}
				}

				double p2 = percentKB3/100.0;
				// The KT path needs both partners and no KB2 share, and it is scaled by the KB3
				// share.
				if(brace2 != null && brace3 != null && percentKB2 <= 0)
				{
					//when브레이스 k 가 한쪽에 두개가 있는 경우임.
					//이때 공식대로 계산하면 6개의 하중이 동시에 작동하는 것으로 계산되는 데
					//이경우는 두 브레이스가 서로 반대방향으로 하중을 가하는 경우 나머지 브레이스가 하중을 받게 됨.
					//따라서 정적으로 계산에 적합 하지 않음. 
					//따라서 이처럼 두개이상의 브레이스가 k의 주축의 한쪽에 있을때만 적용함.
					double Beta3 = brace3.Tube.OutsideDiameter/Chord.Tube.OutsideDiameter;
					double tau3 = brace3.Tube.WallThickness/Chord.Tube.WallThickness;
					double thetaBrace3 = GetAngleInRadianForSin(Math.Abs(brace3.Angle));
					double sinTheta3 = Math.Abs(Math.Sin(thetaBrace3));

					double thetaMax = Math.Max(thetaBrace, thetaBrace3);
					double thetaMin = Math.Min(thetaBrace, thetaBrace3);
					double betaMax = Math.Max(Beta, Beta3);
					double betaMin = Math.Min(Beta, Beta3);

					double Beta24 = brace2.Tube.OutsideDiameter/Chord.Tube.OutsideDiameter;
					double beta24 = Math.Max(betaMax, Beta24);
					double thetaBrace2 = GetAngleInRadianForSin(Math.Abs(brace2.Angle));
					double sinTheta = Math.Abs(Math.Sin(thetaBrace2));
					
					// Gaps are divided by the chord diameter to make them dimensionless.
					double gap12 = braceR.GetGapTo2ndBrace(brace2.Name)/Chord.Tube.OutsideDiameter;
					double gap13 = braceR.GetGapTo2ndBrace(brace3.Name)/Chord.Tube.OutsideDiameter;
					double tau24 = brace2.Tube.WallThickness/Chord.Tube.WallThickness;

					double gap23 = brace2.GetGapTo2ndBrace(brace3.Name)/Chord.Tube.OutsideDiameter;

					if(itmp == 2)
					{
						// In the centre case the larger of the two gaps is used, along with the
						// angle and beta extremes over all three braces.
						double gap1213 = Math.Max(gap12, gap13);
						double thetaMax2 = Math.Max(thetaMax, thetaBrace2);
						double thetaMin2 = Math.Min(thetaMin, thetaBrace2);
						double betaMin2 = Math.Min(betaMin, Beta24);
						tmp = ScfEfthymiou.KTAxialLoadCenter1(gamma2, 
							Beta, tau, thetaBrace, 
							gap1213, beta24, betaMin2, thetaMax2, thetaMin2);
					}
					else if(itmp == 1)
					{
						// The span runs from braceR across brace2 to brace3: both gaps plus
						// brace2's diameter ratio.
						double groove = gap12 + gap23 + Beta24;
						tmp = ScfEfthymiou.KTAxialLoadDiagonal(gamma2, 
							Beta, tau, groove, thetaBrace, 
							betaMax, betaMin, thetaMax, thetaMin);
					}
					else if(itmp == 3)
					{
						// Case 3 uses the two gaps plus brace3's diameter ratio, and takes its
						// extremes over braceR and brace2.
						double groove = gap13 + gap23 + Beta3;
						double thetaMax2 = Math.Max(thetaBrace, thetaBrace2);
						double thetaMin2 = Math.Min(thetaBrace, thetaBrace2);
						double betaMax2 = Math.Max(Beta, Beta24);
						double betaMin2 = Math.Min(Beta, Beta24);
						tmp = ScfEfthymiou.KTAxialLoadDiagonal(gamma2, 
							Beta, tau, groove, thetaBrace, 
							betaMax2, betaMin2, thetaMax2, thetaMin2);
					}

					tmp.Multiply(p2);
					axialLoadSigma.Add(tmp);

					double sinTheta0 = Math.Abs(Math.Sin(thetaBrace));

					// Argument order differs by case: the centre formula puts brace2 first, while
					// the diagonal ones put braceR first.
					if(itmp == 2)
					{
						tmp = ScfEfthymiou.KTBendingForCenterlBrace(alpha2, Beta24, gamma2, 
							gap12, tau24, sinTheta, 
							Beta3, tau3, sinTheta3,
							Beta, tau, gap13, sinTheta0);
					}
					else if(itmp == 1)
					{
						tmp = ScfEfthymiou.KTBendingForDiagonalBrace(alpha2, Beta, gamma2,
							gap12, tau, sinTheta0, 
							Beta3, tau3, sinTheta3,
							Beta24, tau24, gap23, sinTheta);
					}
					else if(itmp == 3)
					{
						tmp = ScfEfthymiou.KTBendingForDiagonalBrace(alpha2, Beta, gamma2,
							gap13, tau, sinTheta0, 
							Beta24, tau24, sinTheta, 
							Beta3, tau3, gap23, sinTheta3);
					}


					tmp.Multiply(p2);
					bendingMomentSigma.Add(tmp);

					scfm.AddToNote(percentKB3, "KT");
					scfm.AddToNote(brace2.Name);
					scfm.AddToNote(brace3.Name);
				}
				else
				{
					// The simple K path adds one K term for each partner with a positive share,
					// using that partner's own gap, diameter ratio, thickness ratio and angle.
					double sinTheta0 = Math.Abs(Math.Sin(thetaBrace));

					if(brace2 != null && percentKB2 > 0)
					{
						double gap12 = braceR.GetGapTo2ndBrace(brace2.Name)/Chord.Tube.OutsideDiameter;
						double thetaBrace2 = GetAngleInRadianForSin(Math.Abs(brace2.Angle));
						double sinTheta = Math.Abs(Math.Sin(thetaBrace2));
						double Beta2 = brace2.Tube.OutsideDiameter/Chord.Tube.OutsideDiameter;
						double tau2 = brace2.Tube.WallThickness/Chord.Tube.WallThickness;

						double p3 = percentKB2/100.0;

						tmp = ScfEfthymiou.KAxialLoad(Beta, gamma2, tau, gap12, 
							thetaBrace, Beta2, tau2, thetaBrace2);
						tmp.Multiply(p3);
						axialLoadSigma.Add(tmp);	

						tmp = ScfEfthymiou.KBening(alpha2, Beta, gamma2, tau, 
							gap12, sinTheta0, Beta2, tau2, sinTheta);
						tmp.Multiply(p3);
						bendingMomentSigma.Add(tmp);


						scfm.AddToNote(percentKB2, "K2");
						scfm.AddToNote(brace2.Name);	
					}

					if(brace3 != null && percentKB3 > 0)
					{
						double Beta3 = brace3.Tube.OutsideDiameter/Chord.Tube.OutsideDiameter;
						double tau3 = brace3.Tube.WallThickness/Chord.Tube.WallThickness;
						double thetaBrace3 = GetAngleInRadianForSin(Math.Abs(brace3.Angle));
						double sinTheta3 = Math.Abs(Math.Sin(thetaBrace3));
						double gap13 = braceR.GetGapTo2ndBrace(brace3.Name)/Chord.Tube.OutsideDiameter;

						double p3 = percentKB3/100.0;

						tmp = ScfEfthymiou.KAxialLoad(Beta, gamma2, tau, gap13, 
							thetaBrace, Beta3, tau3, thetaBrace3);
						tmp.Multiply(p3);
						axialLoadSigma.Add(tmp);	

						tmp = ScfEfthymiou.KBening(alpha2, Beta, gamma2, tau, 
							gap13, sinTheta0, Beta3, tau3, sinTheta3);
						tmp.Multiply(p3);
						bendingMomentSigma.Add(tmp);


						scfm.AddToNote(percentKB3, "K3");
						scfm.AddToNote(brace3.Name);	
					}
				}
			}

			scfm.SetScfAxialLoad(axialLoadSigma);
			scfm.SetScfBendingMoment(bendingMomentSigma);

			// 1.5 is the fallback passed to the property lookup, and the minimum is applied after
			// all contributions are summed.
			float fsd = (float)C.GS.GetDouble(CapPropList.FATIGUE_MIN_SCF, 1.5);
			scfm.Scf.SetMinTo(fsd);
			// ThetaSCF comes from DirK through GetScfTheta, not from the geometric Angle.
			scfm.Scf.ThetaSCF = (float)GetScfTheta(braceR);

			scfm.AddToNoteChordName(this.Chord.Name);
			return scfm;
		}

		//angle input from source code!! not the brace angle calucated from geometry.
		//output <= 90 && >= -90
		public double GetScfTheta(CodeCheckBrace brace)
		{
			// vn is the normal of the chord-brace plane; DirK is split into its chord-axis part y
			// and its normal part x.
			Double3D vn = this.Chord.DirAwayJoint.CrossProduct(brace.DirAwayJoint);

			double y = brace.DirK.DotProduct(this.Chord.DirAwayJoint);
			double x = brace.DirK.DotProduct(vn);
			
			// When DirK has almost no component along the chord, the result is 90 if x is
			// significant, else 0.
			if(Math.Abs(y) < 0.001)
			{
				//chord and brace are parallel
				if(Math.Abs(x) > 0.001)
					return 90;
				return 0;
			}
			double angle = Math.Atan2(x, y) * 180.0/Math.PI;
			// The Atan2 result is folded into -90..90: x = 1, y = -1 gives 135, which becomes 45;
			// x = -1, y = -1 gives -135, which becomes -45.
			if(angle > 90.0)
				return 180.0 - angle;
			else if(angle < -90.0)
				return -180.0 - angle;
			return angle;
		}

		private SortedList GetBraceInplaneGroupsWihtoutChord()
		{
			SortedList inPlaneGrps = new SortedList();
			foreach(CodeCheckBrace brace in Braces)
			{
				if(brace.NotABrace())
					continue;
				// Grouping by absolute value puts both sides of a plane, +n and -n, into one list;
				// the keys sort ascending.
				int key = Math.Abs(brace.InPlaneGroup);
				ArrayList braces = (ArrayList)inPlaneGrps[key];
				if(braces == null)
				{
					braces = new ArrayList();
					inPlaneGrps.Add(key, braces);
				}
				braces.Add(brace);
			}
			return inPlaneGrps;
		}

		private ArrayList GetInPlaneGrpBraces(CodeCheckBrace brace0)
		{
			ArrayList al = new ArrayList();
			foreach(CodeCheckBrace brace1 in Braces)
			{
				if(brace1.InPlaneWith(brace0))
				{
					al.Add(brace1);
				}
			}
			return al;
		}

		public void SetClassificationsByLoads(SortedList genericForces,
			HydroParameters hp, double buoyancySF, bool removeHydroStress)
		{
			// Component forces are computed once per group, relative to the group's first brace,
			// and then every brace of that group is classified with them.
			foreach (ArrayList braces in this.GetBraceInplaneGroupsWihtoutChord().GetValueList())
			{
				CodeCheckBrace brace0 = (CodeCheckBrace)braces[0];
				SortedList componentForces = this.GetOrthogonalComponentForces(brace0, genericForces, 
					hp, buoyancySF, removeHydroStress);
				
				foreach(CodeCheckBrace brace in braces)
					SetClassificationByLoadsOnBrace(brace, componentForces);
			}
		}

		public void SetClassificationByLoadsForAll(CodeCheckBrace brace, SortedList genericForces,
			HydroParameters hp, double buoyancySF, bool removeHydroStress)
		{
			SortedList componentForces = GetOrthogonalComponentForces(brace, genericForces, hp, 
				buoyancySF, removeHydroStress);
			SetClassificationByLoadsOnBrace(brace, componentForces);
		}

		/// <summary>
		/// Every member gets an entry, and members out of plane or without force data get 0. The
		/// axial end force is negated at the I-end so that both ends share one sign. It is then
		/// scaled by |sin(Angle)|: 100 at 30° gives 50. A repeated SeaStar number would make Add
		/// throw.
		/// </summary>
		public SortedList GetOrthogonalComponentForces(CodeCheckBrace brace, SortedList genericForces,
			HydroParameters hp, double buoyancySF, bool removeHydroStress)
		{
			SortedList newComponets = new SortedList();
			foreach(CodeCheckBrace brace1 in Braces)
			{
				double force = 0;
				if(brace.InPlaneWith(brace1))
				{
					Double12D fs = (Double12D)genericForces[brace1.SeaStarNumber];
					double d = 0;
					if(fs != null)
					{
						if (brace1.IEndToJoint)
							d = -fs.Data[0];
						else
							d = fs.Data[6];

						if (removeHydroStress && buoyancySF != 0 && hp != null)
							d = brace1.GetModifiedAxialForceOnChord(hp, fs, buoyancySF);
					}
					force = Math.Abs(Math.Sin(C.MathUtil.ToRadian(brace1.Angle))) * d;
				}
				newComponets.Add(brace1.SeaStarNumber, force);
			}
			return newComponets;
		}

		/// <summary>
		/// nodeF is this brace's own component. p1 sums the same-side components, and those
		/// opposite in sign to nodeF are kept as K partners. p2 sums the other-side components at
		/// 120 degrees or more from this brace. Every member must have an entry in ComponentForces,
		/// or the cast fails.
		/// </summary>
		public void SetClassificationByLoadsOnBrace(CodeCheckBrace brace, SortedList ComponentForces)
		{
			double p1 = 0;
			double p2 = 0;
			double nodeF = (double)(ComponentForces[brace.SeaStarNumber]);
			
			//assuming this many load will apply at a time
			SortedList tmpLst = new SortedList();

			//every time calculate from the proportion of the sumF value.
			foreach(CodeCheckBrace brace0 in Braces)
			{
				if(brace.SeaStarNumber == brace0.SeaStarNumber)
					continue;
				if(brace.InPlaneWith(brace0))
				{
					double sumF = (double)ComponentForces[brace0.SeaStarNumber];

					if(sumF == 0)
						continue;

					if(brace.InPlaneGroup == brace0.InPlaneGroup)
					{
						p1 += sumF;
						if((sumF * nodeF) < 0)
						{
							tmpLst.Add(brace0.SeaStarNumber, sumF);
						}
					}
					else
					{
						//same to assume K joint
						if(brace.DirAwayJoint.DotProduct(brace0.DirAwayJoint) <= -0.5)
						{
							p2 += sumF;
						}
					}
				}
			}

			brace.JTP1.Reinitialized();

			if(nodeF != 0)
			{
				// For example, nodeF = 100 and p1 = -60 give factor -0.6, so 60% K; p1 = -150
				// gives 100%.
				double factor = (p1 / nodeF);

				if(factor < 0)
				{
					double percent = 100;
					if(factor > -1.0)
						percent = 100 * Math.Abs(factor);
					// A negative factor means some partner was opposite in sign, so the list holds
					// at least one entry here.
					if(tmpLst.Count <= 1)
						brace.SetPercentKBrace(percent, GetBraceName((int)(tmpLst.GetKey(0))));
					else
					{
						// Only the first two partners by SeaStar number are used, and the share is
						// split by force. For example, d1 = -30 and d2 = -10 split 40% into 30%
						// and 10%.
						double d1 = (double)(tmpLst.GetByIndex(0));
						double d2 = (double)(tmpLst.GetByIndex(1));
						double d3 = d1+d2;
						double percent2 = 0.5;
						if(d3 != 0)
							percent2 = d1/(d1+d2);

						brace.SetPercentKBrace(percent * percent2, 
							GetBraceName((int)(tmpLst.GetKey(0))),
							percent * (1-percent2), 
							GetBraceName((int)(tmpLst.GetKey(1))));
					}
				}

				// X takes part of what remains after K: a remainder of 40 with factor2 = 0.5 gives
				// 20% X. A factor2 of 1 or more takes the whole remainder.
				double p12 = brace.JTP1.GetRemainingPercentage();
				if(p12 > 0)
				{
					double factor2 = p2 / nodeF;
					if(factor2 > 0)
					{
						if(factor2 >= 1) 
							brace.JTP1.PercentXBrace = p12;
						else
							brace.JTP1.PercentXBrace = p12 * factor2;
					}
				}
			}
		
			// T receives what is left; a zero nodeF skips both the K and the X steps.
			brace.JTP1.SetRemainingToTBrace();

			brace.SetJointType();
		}

		/// <summary>
		/// Picks each member's force by its int SeaStar number; members with no entry get a null
		/// value.
		/// </summary>
		public SortedList GetAllForces(SortedList forces)
		{
			SortedList newComponets = new SortedList();
			foreach(CodeCheckBrace brace in Braces)
			{
				newComponets.Add(brace.SeaStarNumber, forces[brace.SeaStarNumber]);
			}
			return newComponets;
		}
		
		/// <summary>
		/// Source keys are strings such as "12-3" for member 12 at step 3, while result keys are
		/// the int member numbers.
		/// </summary>
		public SortedList GetAllForces(SortedList forces, int ls)
		{
			SortedList newComponets = new SortedList();
			string strLS = "-" + ls;
			foreach(CodeCheckBrace brace in Braces)
			{
				newComponets.Add(brace.SeaStarNumber, forces[brace.SeaStarNumber + strLS]);
			}
			return newComponets;
		}

		/// <summary>
		/// Gap tables are rebuilt from scratch, and only members with identical signed groups are
		/// paired, so SetChord must have grouped the braces first. Needs Chord; repeated names make
		/// Add throw.
		/// </summary>
		public void SetGapSizesBasedOnConfiguration()
		{
			foreach(CodeCheckBrace brace1 in Braces)
			{
				brace1.GapWidths.Clear();
				foreach(CodeCheckBrace brace2 in Braces)
				{
					if(brace1.InPlaneGroup == brace2.InPlaneGroup &&
						!brace1.Name.Equals(brace2.Name))
					{
						double size = GetGapSize(brace1, brace2);
						brace1.GapWidths.Add(brace2.Name, size);
					}
				}
			}
		}

		//calculate gap sizes
		private double GetGapSize(BraceFromJoint brace1, BraceFromJoint brace2)
		{
			return BraceFromJoint.GetGapSize(brace1.EndLocation, brace2.EndLocation, 
				this.Chord.EndLocation, brace1.DirAwayJoint, brace2.DirAwayJoint, 
				this.Chord.DirAwayJoint, brace1.Tube.OutsideDiameter, brace2.Tube.OutsideDiameter,
				this.Chord.Tube.OutsideDiameter);
		}

		/// <summary>
		/// Chooses a path in this order: classes 0 and 1 with user percentages copy JTP0;
		/// specified-percent or FE-convention classes, or a load step of 0 or less, use geometry
		/// only; missing force data leaves JTP1 unchanged; otherwise geometry then loads. editMacro
		/// is used only when removeHydroStress is set.
		/// </summary>
		public void SetJointClassification(CodeCheckBrace brace, int jointClass, 
			SortedList sData, int loadStep, HydroParameters hp, DfEditMacro editMacro,
			bool removeHydroStress, bool onlyFatigueCheck)
		{
			if(brace == null)
				return;

			if((jointClass == 0 || jointClass == 1) && 
				brace != null && !brace.JTP0.EqualZeros())
			{
				brace.JTP1.Set(brace.JTP0);
				return;
			}

			if(jointClass == (int)JointClassType.SpecifiedPercents || 
				jointClass == (int)JointClassType.FeConvention ||
				loadStep <= 0)
			{
				SetJointClassificationByConfigurationForFatigue(brace, onlyFatigueCheck);
				return;
			}

			if(sData == null)
				return;

			double buoyancySF = 0; 
			if(removeHydroStress)
				buoyancySF = DfEditMacro.GetBuoyancySF(editMacro.GetLoadTotalFactorsAtLoadStep(loadStep));
			//Do configuration call first, because some classification types 
			//depend on the configuation type("T", "X", "KT ANGLE")
			//e.g., all config format will be "T" when the chord and the member are parallel

			SetJointClassificationByConfigurationForFatigue(brace, onlyFatigueCheck);

			//Then load call will set the direction (center + or outer -)
			//In the calculation of axial and bending loads on chord geometry
			//The hydrostatic effects if any are removed to get original 
			//results from Orcaflex "raw" force data
			SetClassificationByLoadsForAll(brace, sData, hp, buoyancySF, removeHydroStress);		
		
		}
	}

}
