/*
 * Splits a joint's bracing into percentages for two K-brace slots (each with a member name), a T
 * brace and an X brace. GetRemainingPercentage and SetRemainingToTBrace treat these as parts of
 * 100, though the setters do not enforce that sum. Preset methods put 100 on one type. Other
 * methods rescale, push the remainder into T, build a type string, or rebuild the split from a
 * type string. Set(jtp) skips all-zero sources, so copying a fresh object keeps the current
 * values.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class JointTypeInPercentage : CapObject
	{
		public double PercentKBrace2;
		public string KBrace2Name;
		public double PercentKBrace3;
		public string KBrace3Name;
		public double PercentTBrace;
		public double PercentXBrace; 

		public JointTypeInPercentage()
		{
		}

		public JointTypeInPercentage(JointTypeInPercentage p)
		{
			// This goes through Set(jtp), so a null or all-zero source leaves every percentage at
			// 0. The member names are never copied.
			Set(p);
		}

		public bool EqualZeros()
		{
			// This uses exact comparison with zero and ignores the names.
			return (PercentTBrace == 0 && PercentXBrace == 0 && 
				PercentKBrace2 == 0 && PercentKBrace3 == 0);
		}

		public void Set(string txtJPercentK2, string txtJPercentK3, string txtJPercentT, string txtJPercentX)
		{
			PercentKBrace2 = ObjectUtil.ToDouble(txtJPercentK2);
			PercentKBrace3 = ObjectUtil.ToDouble(txtJPercentK3);
			PercentTBrace = ObjectUtil.ToDouble(txtJPercentT);
			PercentXBrace = ObjectUtil.ToDouble(txtJPercentX);
		}

		public void Reinitialized()
		{
			PercentTBrace = 0;
			PercentXBrace = 0;
			PercentKBrace2 = 0;
			PercentKBrace3 = 0;
		}

		/// <summary>
		/// Unlike Set(jtp), this also compares the two K-brace names.
		/// </summary>
		public bool EqualD(JointTypeInPercentage jtp)
		{
			if(!CapObject.EqualD(PercentTBrace, jtp.PercentTBrace)) return false;
			if(!CapObject.EqualD(PercentXBrace, jtp.PercentXBrace)) return false;
			if(!CapObject.EqualD(PercentKBrace2, jtp.PercentKBrace2)) return false;
			if(!CapObject.EqualD(PercentKBrace3, jtp.PercentKBrace3)) return false;
			if(!CapObject.EqualD(KBrace3Name, jtp.KBrace3Name)) return false;
			if(!CapObject.EqualD(KBrace2Name, jtp.KBrace2Name)) return false;
			return true;
		}

		public void SetToTJoint()
		{
			PercentTBrace = 100;
			PercentXBrace = 0; 
			PercentKBrace2 = 0;
			PercentKBrace3 = 0;
		}

		public void SetToXJoint()
		{
			PercentTBrace = 0;
			PercentXBrace = 100;
			PercentKBrace2 = 0;
			PercentKBrace3 = 0;
		}

		public void SetToKJoint()
		{
			PercentTBrace = 0;
			PercentXBrace = 0;
			PercentKBrace2 = 100;
			PercentKBrace3 = 0;
		}

		public void SetToKTJoint()
		{
			PercentTBrace = 0;
			PercentXBrace = 0;
			PercentKBrace2 = 0;
			PercentKBrace3 = 100;
		}

		public void Set(JointTypeInPercentage jtp)
		{
			// Only the percentages are copied; KBrace2Name and KBrace3Name keep their current
			// values.
			if(jtp == null || jtp.EqualZeros()) return;
			PercentKBrace2 = jtp.PercentKBrace2;
			PercentKBrace3 = jtp.PercentKBrace3;
			PercentXBrace = jtp.PercentXBrace; 
			PercentTBrace = jtp.PercentTBrace;
		}

		/// <summary>
		/// Example: a multiplier of 0.5 turns T = 100 into 50. The names are untouched.
		/// </summary>
		public void MultipliedBy(double multiplier)
		{
			PercentKBrace2 *= multiplier;
			PercentKBrace3 *= multiplier;
			PercentXBrace *= multiplier; 
			PercentTBrace *= multiplier;
		}

		public double GetTotalPercentage()
		{
			return (PercentKBrace2+PercentKBrace3+PercentXBrace+PercentTBrace);
		}

		public void SetKBracePercentage(double percent)
		{
			// The first nonzero call fills K2. Later calls go to K3, which is clipped so that K2 +
			// K3 ≤ 100. Example: K2 = 70 and percent = 40 give K3 = 30.
			if(PercentKBrace2 == 0)
			{
				PercentKBrace2 = percent;
				return;

			}
			PercentKBrace3 = percent; 
			if((PercentKBrace3+PercentKBrace2) > 100)
				PercentKBrace3 = 100.0 - PercentKBrace2;
		}

		public double GetRemainingPercentage()
		{
			return (100.0 - GetTotalPercentage());
		}
		public void SetRemainingToTBrace()
		{
			// Results below 0.1, including negative ones, are cleared. Example: K2 = 60 and X =
			// 39.95 leave 0.05, which becomes 0.
			PercentTBrace = 100 - PercentKBrace2 - PercentKBrace3 - PercentXBrace;
			if(PercentTBrace < 0.1) PercentTBrace = 0.0;
		}

		public string GetJointType()
		{
			// K2 takes priority, so K2 and K3 both above zero give "K", not "KT". A T share adds
			// "Y". Example: K3 = 40 and T = 60 give "KTY".
			string jType = "";
			if(PercentKBrace2 > 0) jType += "K";
			else  if(PercentKBrace3 > 0) jType += "KT";
			if(PercentXBrace > 0) jType += "X";
			if(PercentTBrace > 0) jType += "Y"; 
			return jType;
		}

		public void ResetByJointType(string jointType, int noOfOtherBraces)
		{
			// The percentages are cleared first but the names are kept. An unrecognised string
			// therefore ends with T = 100.
			Reinitialized();
			if(jointType.Equals("X"))
			{
				PercentXBrace =  100;
			}
			else if(jointType.Equals("KT"))
			{
				// More than one other brace goes to the K3 slot, one or fewer to K2.
				if(noOfOtherBraces > 1)
				{
					PercentKBrace3 =  100;
				}
				else
				{
					PercentKBrace2 =  100;
				} 
			}
			else if(jointType.Equals("K"))
			{
				// "K" with no other braces leaves K at 0, so T ends at 100.
				if(noOfOtherBraces > 0)
				{
					PercentKBrace2 =  100;
				}			
			}
			// Example: "X" gives X = 100, and the remainder 0 leaves T = 0.
			SetRemainingToTBrace();
		}

		public void SetPercentKBrace(double pkBrace0, string MemName0, double pkBrace1, string MemName1) 
		{
			// The name that sorts first by string CompareTo always goes into the K2 slot. Example:
			// MemName0 "B" and MemName1 "A" put pkBrace1 and "A" into K2. A null MemName0 throws.
			if( MemName0.CompareTo(MemName1) > 0)
			{
				PercentKBrace2 = pkBrace1;
				KBrace2Name = MemName1;
				PercentKBrace3 = pkBrace0; 
				KBrace3Name = MemName0;
			}
			else
			{
				PercentKBrace2 = pkBrace0;
				KBrace2Name = MemName0;
				PercentKBrace3 = pkBrace1;
				KBrace3Name = MemName1;		
			}
		}

	}
}
