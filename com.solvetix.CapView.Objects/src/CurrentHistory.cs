/*
 * Holds a time series of current profiles and turns it into velocities, directions and text
 * tables. Profiles is an ArrayList of CurrentProfile objects. Lookups by time pick the last
 * profile starting at or before the time and the first starting after it, then interpolate
 * linearly between them. That relies on ascending StartingTime order, which SortProps produces.
 * Read and Write share one binary layout, and the static table methods export profiles to string
 * rows that ConvertCurrentData parses back. CallEI chains export, an edit dialog, parsing,
 * validation and confirmation, and replaces Profiles only when every step succeeds.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
    public class CurrentHistory : CapObject
    {
        /// <summary>
        /// Written as the first integer by Write; Read skips that integer without checking its
        /// value.
        /// </summary>
        public const int CurrentVersion=0;
        /// <summary>
        /// Each element is a CurrentProfile; the time-based methods cast every element and assume
        /// ascending StartingTime order.
        /// </summary>
        public ArrayList Profiles;

        public void SetDefaults()
        {
            this.Profiles=new ArrayList();
        }

        public CurrentHistory()
        {
            this.SetDefaults();
        }
        public CurrentHistory(CurrentHistory ch)
        {
            // With a null source no list is created, so Profiles stays null.
            if(ch!=null)this.SetCurrentHistory(ch);
        }
        /// <summary>
        /// Deep copy: each profile is cloned through the CurrentProfile copy constructor, so later
        /// edits to either history do not reach the other.
        /// </summary>
        public void SetCurrentHistory(CurrentHistory ch)
        {
            this.Profiles=new ArrayList();
            for(int i=0;i<ch.Profiles.Count;i++)this.Profiles.Add(new CurrentProfile((CurrentProfile)ch.Profiles[i]));
        }
        /// <summary>
        /// Profiles are compared pairwise by position, so the same profiles in a different order
        /// count as unequal.
        /// </summary>
        public bool EqualD(CurrentHistory ch)
        {
            if(this.Profiles.Count!=ch.Profiles.Count)return false;
            for(int i=0;i<this.Profiles.Count;i++)
            {
                if(!((CurrentProfile)this.Profiles[i]).EqualD((CurrentProfile)ch.Profiles[i]))return false;
            }
            return true;
        }
		
        /// <summary>
        /// Matches through Equals rather than the field-by-field EqualD, so the outcome depends on
        /// how CurrentProfile resolves Equals.
        /// </summary>
        public bool Exists(CurrentProfile currentProfile)
        {
            foreach(CurrentProfile cp in this.Profiles)
            {
                if(currentProfile.Equals(cp))return true;
            }
            return false;
        }
	

        /// <summary>
        /// The comparer is a throwaway CurrentProfile whose Compare orders by StartingTime
        /// ascending; lists of zero or one element are left alone.
        /// </summary>
        public void SortProps()
        {
            if(this.Profiles.Count<2)return;
            this.Profiles.Sort(new CurrentProfile());
        }

        /// <summary>
        /// Layout per profile, after the version and count integers: type, data length, that many
        /// doubles, then the starting time. The list is cleared before reading, so a stream that
        /// throws midway leaves a partial list.
        /// </summary>
        public void Read(BinaryReader inFile)
        {
            inFile.ReadInt32();
            int count=inFile.ReadInt32();
            this.Profiles.Clear();
            for(int i=0;i<count;i++)
            {
                int type=inFile.ReadInt32();
                int len=inFile.ReadInt32();
                double[] data=new double[len];
                for(int j=0;j<len;j++)data[j]=inFile.ReadDouble();
                // The freshly read array becomes the profile's storage directly, without a copy.
                CurrentProfile pem0=new CurrentProfile(data,type);
                pem0.StartingTime=inFile.ReadDouble();
                this.Profiles.Add(pem0);
            }
        }

        public void Write(BinaryWriter outFile)
        {
            outFile.Write(CurrentHistory.CurrentVersion);
            int count=this.Profiles.Count;
            outFile.Write(count);
            for(int i=0;i<count;i++)
            {
                CurrentProfile cp=(CurrentProfile)this.Profiles[i];
                outFile.Write(cp.Type);
                // A profile with null Data is written with length 0, which Read turns back into an
                // empty array.
                int len=cp.Data==null? 0:cp.Data.Length;
                outFile.Write(len);
                for(int j=0;j<len;j++)outFile.Write(cp.Data[j]);
                outFile.Write(cp.StartingTime);
            }
        }

        /// <summary>
        /// Returns 0 when the list is empty.
        /// </summary>
        public int GetMaxNoOfElevations()
        {
            int maxElev=0;
            foreach(CurrentProfile p in this.Profiles)
            {
                if(p.NoOfElevations>maxElev)maxElev=p.NoOfElevations;
            }
            return maxElev;
        }
        public string IsDataValid()
        {
            return IsDataValid(this.Profiles);
        }
        /// <summary>
        /// Returns null when valid, otherwise a message. Every profile must have the same row count
        /// as the first; counts 4, 4, 5 stop at the third profile and report 4 and 5.
        /// </summary>
        public static string IsDataValid(ArrayList profiles)
        {
            if(profiles==null || profiles.Count==0)return "Invalid current profile data! No current data is provided.";
            int noOfElev=((CurrentProfile)profiles[0]).NoOfElevations;
            foreach(CurrentProfile p in profiles)
            {
                if(noOfElev!=p.NoOfElevations)return "All current profile data must use the same number of elevations. Here are two different elevation numbers: "+noOfElev+" and "+p.NoOfElevations+".";
            }
            return null;
        }

        /// <summary>
        /// Direction of the first row of the first profile: an angle-type profile yields a unit
        /// horizontal vector, a vector-type one its stored components. Returns null when there is
        /// no profile or no row.
        /// </summary>
        public Double3D GetMainDirection()
        {
            if(this.Profiles==null || this.Profiles.Count==0)return null;
            CurrentProfile firstProfile=(CurrentProfile)this.Profiles[0];
            if(firstProfile.NoOfElevations==0)return null;
            return firstProfile.Vector(0);
        }

        /// <summary>
        /// Interpolates the first-row angle between the profiles that bracket time. With one
        /// profile, or a time at or after the last start, the lower profile's angle is returned
        /// unchanged.
        /// </summary>
        public double GetMainDirectionAngleInDeg(double time)
        {
            if(this.Profiles==null || this.Profiles.Count==0)return 0;
            CurrentProfile firstProfile=(CurrentProfile)this.Profiles[0];
            if(firstProfile.NoOfElevations==0)return 0;
            if(this.Profiles.Count==1)return firstProfile.AngleInDeg(0);
            CurrentProfile lastProfile=null;
            // Scanning starts at index 1 because the first profile is already the lower candidate;
            // the loop stops once an upper profile is found, which gives the right pair only with
            // ascending start times.
            for(int i=1;i<this.Profiles.Count;i++)
            {
                CurrentProfile profile=(CurrentProfile)this.Profiles[i];
                if(profile.StartingTime<=time){firstProfile=profile;}
                if(lastProfile==null && profile.StartingTime>time)lastProfile=profile;
                if(firstProfile!=null && lastProfile!=null)break;
            }
            double angle1=firstProfile.AngleInDeg(0);
            if(lastProfile==null)return angle1;
            double angle2=lastProfile.AngleInDeg(0);
            double diffTime=lastProfile.StartingTime-firstProfile.StartingTime;
            // Example: angles 0 at t=0 and 90 at t=10 with time 5 give (5-0)/10*(90-0)+0 = 45.
            return ((time-firstProfile.StartingTime)/diffTime)*(angle2-angle1)+angle1;
        }
		
        /// <summary>
        /// Searches only the first profile's rows. X of the result is the largest absolute speed
        /// and Y the angle in degrees of that row; ties keep the earlier row, and all-zero speeds
        /// give (0,0).
        /// </summary>
        public Double2D GetMaximumVelocityAndDireciton()
        {
            if(this.Profiles==null || this.Profiles.Count==0)return new Double2D(0,0);
            CurrentProfile firstProfile= (CurrentProfile)this.Profiles[0];
            double maxVel=0;
            double angleInDeg=0;
            for(int i=0;i<firstProfile.NoOfElevations;i++)
            {
                double value=firstProfile.Velocity(i);
                if(Math.Abs(value)>maxVel)
                {
                    maxVel=Math.Abs(value);
                    angleInDeg=firstProfile.AngleInDeg(i);
                }
            }
            return new Double2D(maxVel,angleInDeg);
        }
        /// <summary>
        /// Builds the vector-format table. Three comment rows starting with // come first, and
        /// ConvertCurrentData ignores them. Then each profile gets a header row of starting time,
        /// row count and direction type 1, followed by one row per elevation. Depth and speed go
        /// through FromDbLength into display units, while the direction components are written as
        /// stored.
        /// </summary>
        public static ArrayList GetCurrentDataInVector(ArrayList profiles,UnitSystem unit)
        {
            ArrayList dataList=new ArrayList();
            string[] strs=new string[5];
            strs[0]="//Current Profile Data";
            dataList.Add(strs);
            strs=new string[5];
            strs[0]="//Starting_Time(sec)";
            strs[1]="NoOfElevations 1(Vector)";
            dataList.Add(strs);
            strs=new string[5];
            strs[0]="//Depth";
            strs[1]="Vx";
            strs[2]="Vy";
            strs[3]="Vz";
            strs[4]="Velocity("+unit.GetLengthUnit()+"/sec)";
            dataList.Add(strs);    
            // Written into every header row so that ConvertCurrentData reads the following rows
            // with AddByVector.
            int dirType=1;
            foreach(CurrentProfile cp in profiles)
            {
                strs=new string[5];
                strs[0]=""+cp.StartingTime;
                strs[1]=""+cp.NoOfElevations;
                strs[2]=""+dirType;
                dataList.Add(strs);
                for(int j=0;j<cp.NoOfElevations;j++)
                {
                    strs=new string[5];
                    strs[0]=ObjectUtil.ToDisplayString(unit.FromDbLength(cp.Depth(j)));
                    Double3D dVector=cp.Vector(j);
                    strs[1]=""+dVector.X;
                    strs[2]=""+dVector.Y;
                    strs[3]=""+dVector.Z;
                    strs[4]=""+ObjectUtil.ToDisplayString(unit.FromDbLength(cp.Velocity(j)));
                    dataList.Add(strs);    
                }
            }		
            return dataList;
        }
        public static ArrayList GetCurrentDataInAngle(ArrayList profiles,UnitSystem unit)
        {
            return GetCurrentDataInAngle(profiles,unit,true);
        }
        /// <summary>
        /// Angle-format counterpart of GetCurrentDataInVector, with direction type 0 and three-cell
        /// data rows; IncludeComments false leaves out the leading // rows. Cells beyond those
        /// written stay null.
        /// </summary>
        public static ArrayList GetCurrentDataInAngle(ArrayList profiles,UnitSystem unit,bool IncludeComments)
        {
            ArrayList dataList=new ArrayList();
            string[] strs=new string[5];
            if(IncludeComments)
            {
                strs[0]="//Current Profile Data";
                dataList.Add(strs);
                strs=new string[5];
                strs[0]="//Starting_Time(sec)";
                strs[1]="NoOfElevations";
                strs[2]="0(Angle))";
                dataList.Add(strs);
                strs=new string[5];
                strs[0]="//Depth";
                strs[1]="Angle(deg)";
                strs[2]="Velocity("+unit.GetLengthUnit()+"/sec)";
                dataList.Add(strs);
            }
            int dirType=0;
            foreach(CurrentProfile cp in profiles)
            {
                strs=new string[5];
                strs[0]=""+cp.StartingTime;
                strs[1]=""+cp.NoOfElevations;
                strs[2]=""+dirType;
                dataList.Add(strs);
                for(int j=0;j<cp.NoOfElevations;j++)
                {
                    strs=new string[5];
                    strs[0]=ObjectUtil.ToDisplayString(unit.FromDbLength(cp.Depth(j)));
                    double angle=cp.AngleInDeg(j);
                    strs[1]=""+angle;
                    strs[2]=""+ObjectUtil.ToDisplayString(unit.FromDbLength(cp.Velocity(j)));
                    dataList.Add(strs);    
                }
            }		
            return dataList;
        }
        /// <summary>
        /// Parses rows in the layout written by the two export methods. Each non-comment row is a
        /// profile header (starting time, row count, direction type), and the loop then consumes
        /// that many following rows as its data. Any bad cell or duplicate starting time shows a
        /// message box and returns null for the whole list. Example: rows "0 2 0", "0 45 1" and "10
        /// 90 2" give one profile with two elevations.
        /// </summary>
        public static ArrayList ConvertCurrentData(ArrayList dataList,UnitSystem unit,int dirType)
        {
            ArrayList currentProfiles=new ArrayList();
            int elevs=0;
            // Every row is visited, so a profile header in the last rows is read as well.
            for(int i=0;i<dataList.Count;i++)
            {
                string[] strs=(string[])dataList[i]; 
                if(strs[0].StartsWith("//"))continue;
                CurrentProfile newP=null;
                // The storage type comes from dirType as it stands before this header is parsed:
                // the parameter for the first profile, the previous header's value after that.
                if(dirType==1)newP=new CurrentProfile(1);
                else newP=new CurrentProfile(0);
				
                double startingTime;
                if(!double.TryParse(strs[0],out startingTime))
                {
                    MessageBox.Show("Invalid Current Profile Data:"+VectorUtil.ToString(strs));
                    return null;
                }
                newP.StartingTime=startingTime;
                foreach(object o in currentProfiles)
                {
                    // Starting times that are equal at display precision count as duplicates.
                    if(ObjectUtil.EqualUnderDisplay(((CurrentProfile)o).StartingTime,newP.StartingTime))
                    {
                        MessageBox.Show("Bad Data! Starting Time "+strs[0]+" is defined already.");
                        return null;
                    }
                }
                // Empty second or third cells keep the previous values of elevs and dirType, so a
                // header may omit them after the first profile. A parsed dirType picks the reader
                // for the rows below and carries over to later profiles.
                if((strs.Length>1 && strs[1].Length>0 && !int.TryParse(strs[1],out elevs)) ||
                   (strs.Length>2 && strs[2].Length>0 && !int.TryParse(strs[2],out dirType)))
                {
                    MessageBox.Show("Invalid Current Profile Data:"+VectorUtil.ToString(strs));
                    return null;
                }
                int noOfCol=newP.NoOfColumns;
                // Data is preallocated because AddByVector and AddByAngle write rows by index
                // instead of appending.
                newP.Data=new double[elevs*noOfCol];
                for(int j=0;j<elevs;j++)
                {
                    // Advancing the outer index here makes the outer loop skip these data rows.
                    i++;
                    strs=(string[])dataList[i]; 
                    if(dirType==1)
                    {
                        if(!newP.AddByVector(j,strs,unit))
                        {
                            MessageBox.Show("Invalid Current Profile Data:"+VectorUtil.ToString(strs));
                            return null;
                        }
                    }
                    else 
                    {
                        if(!newP.AddByAngle(j,strs,unit))
                        {
                            MessageBox.Show("Invalid Current Profile Data:"+VectorUtil.ToString(strs));
                            return null;
                        }
                    }
                }
                // Rows are put into ascending depth order, which GetVelocity relies on.
                newP.SortedIncreaseDepth();
                currentProfiles.Add(newP);
            }
            return currentProfiles;
        }
        /// <summary>
        /// Adds the user-facing checks to ConvertCurrentData. An empty result, mixed row counts, or
        /// any answer other than Yes to the replace prompt all yield null; only a returned list
        /// should replace the current data.
        /// </summary>
        public static ArrayList ConvertCurrentProfileTextData(ArrayList dataList,UnitSystem unit,int dirType)
        {
            ArrayList profiles=ConvertCurrentData(dataList,unit,dirType);
            if(profiles==null)return null;
            if(profiles.Count==0)
            {
                MessageBox.Show("No valid data are read.");
                return null;
            }
            string message=CurrentHistory.IsDataValid(profiles);
            if(message!=null)
            {
                MessageBox.Show(message);
                return null;
            }
            if(!MessageUtil.Confirmation("Do you want to replace entire current profile with the data just being read? Click 'No' to exit.").Equals(DialogResult.Yes))return null;
            return profiles;
        }
        /// <summary>
        /// Editing round trip: exports the current profiles in the chosen format, shows them as
        /// text in a dialog, and on OK parses the edited text. currentHistory.Profiles is replaced
        /// wholesale only when parsing, validation and confirmation all succeed; otherwise it is
        /// left unchanged.
        /// </summary>
        public static void CallEI(CurrentHistory currentHistory,UnitSystem unit, Form parent, int dirType)
        {
            string title="Import Current Profile Data";
            string headerStr="Scale_Factor Group_Name";
            ArrayList dataList=null;
            if(dirType==1)dataList=CurrentHistory.GetCurrentDataInVector(currentHistory.Profiles,unit);
            else dataList=CurrentHistory.GetCurrentDataInAngle(currentHistory.Profiles,unit);
            string textData=StringUtil.ToString(dataList);
            FrmGetTextDataWithTitle fgt=new FrmGetTextDataWithTitle(title,headerStr,textData);
            DialogResult dr=fgt.ShowDialog(parent);
            if(dr.Equals(DialogResult.OK))
            {
                dataList=StringUtil.ToTextDataList(fgt.txtTextData.Text);
                ArrayList profiles=CurrentHistory.ConvertCurrentProfileTextData(dataList,unit,dirType);
                if(profiles!=null)currentHistory.Profiles= profiles;
            }
        }

        /// <summary>
        /// Returns the current velocity at a depth and time in the first three values and its rate
        /// of change over time in the last three. Before the first starting time the result is the
        /// Double6D default. At or after the last one, the latest profile's velocity is returned
        /// with zero change.
        /// </summary>
        public Double6D  GetVelAndAcc(double time,double depthBelowSurface)
        {
            CurrentProfile firstProfile=null;
            CurrentProfile lastProfile=null; 
            foreach(CurrentProfile profile in this.Profiles)                  
            {
                if(profile.StartingTime<=time){firstProfile=profile;}
                if(lastProfile==null && profile.StartingTime>time)lastProfile=profile;
                if(firstProfile!=null && lastProfile!=null)break;
            }
            if(firstProfile==null)return new Double6D(); 
            Double3D v1=firstProfile.GetVelocity(depthBelowSurface);
            if(lastProfile==null) return new Double6D(v1,new Double3D());
            Double3D v2=lastProfile.GetVelocity(depthBelowSurface);
            // Once divided by diffTime, diffV is the constant rate of change over the interval.
            Double3D diffV=v2-v1;
            double diffTime=lastProfile.StartingTime-firstProfile.StartingTime;
            diffV.DividedBy(diffTime);
            // Example: velocities (1,0,0) at t=0 and (3,0,0) at t=10 with time 5 give coeff 0.5,
            // velocity (2,0,0) and rate (0.2,0,0).
            double coeff=(time-firstProfile.StartingTime)/diffTime;
            double x=((coeff*(v2.X-v1.X))+v1.X);
            double y=((coeff*(v2.Y-v1.Y))+v1.Y);
            double z=((coeff*(v2.Z-v1.Z))+v1.Z);
            return new Double6D(new Double3D(x,y,z),diffV);   
        }
    }
}
