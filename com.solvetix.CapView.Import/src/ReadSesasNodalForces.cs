using System;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Import
{
	public class ReadSesasNodalForces : ReadFixedNodalForces
	{
		private string NamePrefix = "";
		/// <summary>
		/// Number used for automatic case names "LC1", "LC2", and so on. It advances when a line
		/// with index 0 closes a case that was named or already held loads.
		/// </summary>
		private int NodalForceNumber = 1;

		private string LoadCaseName;
		private System.Collections.ArrayList NameList = new System.Collections.ArrayList();
		/// <summary>
		/// Example: with a shift of 3, the index is read from column 3 and the type from column 12.
		/// </summary>
		private int EXTRA;
		/// <summary>
		/// Both factors stay 1 unless a setting line changes them, and SetData applies them to
		/// force and moment.
		/// </summary>
		private double Sf2Kip = 1;
		private double Sf2KipFt = 1;

		public ReadSesasNodalForces(string dataFileName, string preFix):base(dataFileName)
		{
			//Default to SESAS Line Data
			this.Delimitors = new string[]{"%"};			

			if(preFix != null && preFix.Trim().Length>0)
			{
				this.NamePrefix = preFix;
			}
		}

		#region main routine
		protected override bool IsDataGood(string[] rowDataStr)
		{
			if(rowDataStr==null || rowDataStr.Length<4)
			{
				return false;
			}

			return true;
		}
		protected override bool ProcessLineData()
		{	
			
			// 16 is the length of "Load Case Name =". A non-empty name starts a fresh NameList,
			// while a blank one returns to automatic names without clearing the list.
			if(CurrentLine.StartsWith("Load Case Name ="))
			{
				string newCaseName = CurrentLine.Substring(16).Trim();
				if(newCaseName.Length>0)
				{
					this.LoadCaseName = newCaseName;
					NameList = new System.Collections.ArrayList();
				}
				else
				{
					this.LoadCaseName = null;
				}
				return true;
			}

			if(CurrentLine.StartsWith("Name Prefix ="))
			{
				string newPrefix = CurrentLine.Substring(13).Trim();
				if(newPrefix.Length>0)
				{
					this.NamePrefix = newPrefix;
				}
				return true;
			}

			if(CurrentLine.StartsWith("END"))
			{
				return true;
			}

			// int.Parse throws when the shift is not an integer.
			if(CurrentLine.StartsWith("Data Column Shift ="))
			{
				string newShift = CurrentLine.Substring(19).Trim();
				if(newShift.Length>0)
				{
					this.EXTRA = int.Parse(newShift);
				}
				return true;
			}

			// The " =" after "Kip" keeps this test from matching the Kip-Ft line below, so the two
			// settings can come in either order.
			if(CurrentLine.StartsWith("Scale Factor to Kip ="))
			{
				string newScale = CurrentLine.Substring(21).Trim();
				if(newScale.Length>0)
				{
					this.Sf2Kip = double.Parse(newScale);
				}
				return true;
			}

			if(CurrentLine.StartsWith("Scale Factor to Kip-Ft ="))
			{
				string newScale = CurrentLine.Substring(24).Trim();
				if(newScale.Length>0)
				{
					this.Sf2KipFt = double.Parse(newScale);
				}
				return true;
			}



			int index = 0;
			try
			{
				// An unreadable index counts as 0, so blank or text lines act as case terminators.
				index = base.ReadInt(EXTRA, 5);
			}
			catch
			{
				index=0;
			}

			// An index of 0 ends a case. If a named case was active, or the automatic case took
			// loads, the numbering moves on and the next lines fall back to the automatic LC name.
			if(index==0)
			{
				if(LoadCaseName!=null || NameList.Count>0)
				{
					NodalForceNumber ++;
					LoadCaseName = null;
					this.NameList = new System.Collections.ArrayList();
				}
				return true;
			}

			string[] rowDataStr = new string[9];
			

			int type;
			double F1;
			double F2;
			double p;

			// Loads outside a named case go to "LC" plus the current number, for example "LC1"
			// before any terminator.
			if(LoadCaseName==null)
			{
				rowDataStr[0] ="LC"+this.NodalForceNumber.ToString();
			}
			else
			{
				rowDataStr[0] = LoadCaseName;
			}

			// Type 0 is a nodal load. Types 2, 3 and 4 put a member load into the first, second or
			// third force slot, and any other nonzero type passes the member checks but imports
			// nothing.
			type = base.ReadInt(EXTRA+9, 1);
			F1= base.ReadDouble(EXTRA+10, 10 );
			F2 = base.ReadDouble(EXTRA+20, 10 );
			p = base.ReadDouble(EXTRA+30, 10 );


			rowDataStr[2] = (type).ToString();

			// A nodal load needs an existing node named prefix plus index. F1, F2 and p fill the
			// three force slots, and all moments are zero.
			if(type == 0)
			{
				rowDataStr[1] = NamePrefix+index.ToString();
				if(!DbScreen.Node.Get(rowDataStr[1]))
				{
					return false;
				}
				
				rowDataStr[3] = (F1).ToString();
				rowDataStr[4] = (F2).ToString();
				rowDataStr[5] = (p).ToString();
				rowDataStr[6] = "0.0";
				rowDataStr[7] = "0.0";
				rowDataStr[8] = "0.0";

				return this.Import(rowDataStr, GetLoadName(rowDataStr));
			}
			else
			{
				double dist = base.ReadDouble(EXTRA+40, 10 );
				// This field is compared with the member's J node to decide whether the end forces
				// are swapped.
				string member = NamePrefix+base.ReadStringTrim(EXTRA+70, 5 );
				
				string mSub = NamePrefix+index.ToString();
				// Members are matched by name suffix: index 12 with no prefix matches any member
				// ending in "-12". No match, or more than one, skips the line.
				System.Collections.ArrayList memberNames = DbScreen.GenericMember.GetEndWith("-"+mSub);

				if(memberNames.Count !=1 )
				{
					return false;
				}
				DrGenericMember m = (DrGenericMember)memberNames[0];
			
				string nodeI = m.NodeI;
				string nodeJ = m.NodeJ;
				
				// p is where the loaded span starts and dist where it ends, both along the member;
				// an end beyond the member is clamped to its length.
				double tempDist = p; //From I to J, doe need to account for this
				double mLen = m.GetMemberTrueLength(); 
				
				if(dist>mLen)
				{
					dist =mLen;
				}

				// An end of 0 runs the load to the member length, and an F2 of 0 then makes the
				// load uniform at F1.
				if(dist == 0)
				{
					if(F2==0)
					{
						F2 = F1;
					}
					dist = mLen;
				}

				// A start beyond the end is reported in a message box, and the line is skipped.
				if(tempDist>dist)
				{
					MessageBox.Show("Skip the import of the data line due to a resonable load location - "+this.CurrentLine);
					return false;
				}

				bool flipped = false;
				if(member.Equals(nodeJ))
				{
					flipped = true;
				}

				Double2D shear = this.shearAtMemberEnds(F1, F2, tempDist, dist,mLen);

				if(flipped)
				{
					ImportForceData(nodeI, type, shear.Y, rowDataStr);
					ImportForceData(nodeJ, type, shear.X, rowDataStr);
				}
				else
				{
					ImportForceData(nodeI, type, shear.X, rowDataStr);
					ImportForceData(nodeJ, type, shear.Y, rowDataStr);
				}
			}
			return true;

		}

		
		#endregion
		
		


		#region utility

		//Force in Kip, Moment in Kip-Feet
		private void ImportForceMomentData(string nodeName, int type, double force, double moment, string[] rowDataStr, RotationMatrix rMatrix)
		{
			rowDataStr[1] = nodeName;
			rowDataStr[3] ="0.0";
			rowDataStr[4] ="0.0";
			rowDataStr[5] ="0.0";
			rowDataStr[6]="0.0";
			rowDataStr[7]="0.0";
			rowDataStr[8]="0.0";
			Double3D newMoment = new Double3D();
		


			if(type == 2)
			{
				rowDataStr[3] = force.ToString();
			}
			else if (type ==3)
			{
				
				rowDataStr[4] = force.ToString();
			}
			else if (type ==4)
			{
				
				rowDataStr[5] = force.ToString();
				newMoment.Y = - moment;
			}
			else
			{
				return;
			}
			
			this.Import(rowDataStr, GetLoadName(rowDataStr));
		}


		/// <summary>
		/// Clears all six slots, then puts the force in the slot chosen by type 2, 3 or 4 and
		/// imports it; any other type returns without importing.
		/// </summary>
		private void ImportForceData(string nodeName, int type, double force, string[] rowDataStr)
		{
			rowDataStr[1] = nodeName;
			rowDataStr[3] ="0.0";
			rowDataStr[4] ="0.0";
			rowDataStr[5] ="0.0";
			rowDataStr[6]="0.0";
			rowDataStr[7]="0.0";
			rowDataStr[8]="0.0";


			if(type == 2)
			{
				rowDataStr[3] = force.ToString();
			}
			else if (type ==3)
			{
				
				rowDataStr[4] = force.ToString();
			}
			else if (type ==4)
			{
				
				rowDataStr[5] = force.ToString();
			}
			else
			{
				return;
			}

			this.Import(rowDataStr, GetLoadName(rowDataStr));
		}



		private Double4D shearAndMomentAtForceEnds(double f1, double f2, double fLen)
		{

			double fk = f2 - f1;

			double shear1;
			double shear2;
		
			shear1 = f1 * fLen/2 +  fk * fLen/20;
			shear2 = shear1 + fk * fLen/10*3;
			shear1 = shear1 + fk * fLen/10*1;
		
			double fLength2 = fLen * fLen;
			double ql2 = f1 * fLength2 / 12;
			double property = fk * fLength2 / 30;
			double moment1 =  - ql2 - property;
			double moment2 = ql2 + property*1.5;

			return new Double4D(shear1, shear2, moment1, moment2);
		}


		private Double4D shearAndMomentAtMemberEnds(double p, double m, double a, double l)
		{

			double b = l-a;

			double l2 = l * l;

			double vs;
			double ms;
			double mz;
			double vz;

			double ql = p*a*b;

			ms = ql*a/l2;
			mz = -ql*b/l2;

			
			double l3 = l2*l;
			double a2b = a*a*b;
			double ab2 = a*b*b;
			vs = p* (b/l - a2b/l3 + ab2/l3);
			vz = p* (a/l + a2b/l3 -ab2/l3);


			double mo = m/l;
			ms += mo*b*(2.0-3.0*b/l);
			mz += mo*a*(2.0-3.0*a/l);
			double mz2 = 6.0*m*a*b/l3;

			vs += mz2;
			vz -= mz2;


			return new Double4D(vs, vz, ms, mz);
		}

		private Double4D shearAndMomentAtMemberEnds(double f1, double f2, double a, double b, double mLen)
		{
			double fLen = b-a;
			//load at start of the member.
			Double4D forceSA= this.shearAndMomentAtForceEnds(f1, f2, fLen);

			Double4D memberP1 = this.shearAndMomentAtMemberEnds(forceSA.A, forceSA.C, a, mLen);
			Double4D memberP2 = this.shearAndMomentAtMemberEnds(forceSA.B, forceSA.D, b, mLen);
			
			return new Double4D(memberP1.A+memberP2.A, 
				memberP1.B+memberP2.B,
				memberP1.C+memberP2.C,
				memberP1.D+memberP2.D);
		}

		/// <summary>
		/// Splits a load varying linearly from f1 at a to f2 at b. s1 + s2 is the total load, and
		/// rE takes moments about the member start with s1 at a and s2 at b; the start gets the
		/// remainder. Example: f1 = 0, f2 = 6, a = 0, b = mLen = 6 give s1 = 6, s2 = 12, rE = 12
		/// and start force 6.
		/// </summary>
		private Double2D shearAtMemberEnds(double f1, double f2, double a, double b, double mLen)
		{
			double fLen = b-a;
			//load at start of the member.

			double f_avg = f1*fLen/2;
			double f_var = (f2-f1)*fLen/2/3;

			double s1 = f_avg +f_var;
			double s2 = f_avg+2*f_var;

			double rE = s1*a/mLen + s2*b/mLen;

			return new Double2D(s1+s2 - rE, rE);
		}

		/// <summary>
		/// The name joins the case's group prefix and the node name, so two loads on one node in
		/// one case get the same name.
		/// </summary>
		protected string GetLoadName(string[] rowDataStr)
		{
			return GroupBase.GetGroupNameWithDash(rowDataStr[0])+rowDataStr[1];
		}

		/// <summary>
		/// Returns false when the name is already in NameList, which is reset only by a new named
		/// case or a case terminator. Force and moment strings pass through Double3D before
		/// MultipliedBy is called with their factors.
		/// </summary>
		protected override bool SetData(DrNodalForce nf, string[] rowDataStr)
		{
			//IHasName
			nf.Name = this.GetLoadName(rowDataStr);
			nf.Node = rowDataStr[1];
			nf.Force = new Double3D(rowDataStr[3], rowDataStr[4], rowDataStr[5]);
			nf.Force.MultipliedBy(this.Sf2Kip);
			nf.Moment = new Double3D(rowDataStr[6], rowDataStr[7], rowDataStr[8]);
			nf.Moment.MultipliedBy(this.Sf2KipFt);

			if(this.NameList.Contains(nf.Name))
			{
				return false;
			}
			else
			{
				this.NameList.Add(nf.Name);
				return true;
			}
		}

		/// <summary>
		/// No line is checked; the same fixed text is returned every time.
		/// </summary>
		public override string GetFirstBadDataLine()
		{
			return "No data check is implemented.";
		}
		#endregion
	}	
}
