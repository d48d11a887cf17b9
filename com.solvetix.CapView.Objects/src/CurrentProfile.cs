/*
 * Stores one current profile as a flat row-major double array with a fixed column count per row.
 * The angle type uses three columns (depth, angle in degrees, speed) and the vector type five
 * (depth, x, y, z, speed). Get computes the index of a column in a row and returns 0 past the end,
 * and the depth, speed, angle and direction accessors all read through it. AddByVector and
 * AddByAngle fill preallocated rows, converting units and between the two forms;
 * SortedIncreaseDepth restores depth order, and GetVelocity interpolates by depth. An instance
 * also serves as an IComparer ordering profiles by StartingTime.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class CurrentProfile:CapObject,IComparer
    {

        /// <summary>
        /// Time from which this profile applies; CurrentHistory interpolates between neighbouring
        /// profiles by it.
        /// </summary>
        public double StartingTime;
        public const int ANGLE=0;
        public const int VECTOR=1;
        /// <summary>
        /// The input modes of a profile: speed with an angle, or velocity components.
        /// </summary>
        public const int USE_ANGLE_MODE=ANGLE;
        public const int VELO_COMP_MODE=VECTOR;
        public class CurrentProfileType
        {
            public const int Vectors=VECTOR;
        }
        /// <summary>
        /// ANGLE or VECTOR; decides the column count and how rows are read. Any value other than
        /// ANGLE is treated as five columns.
        /// </summary>
        public int Type;
        public static string[] AngleHeaders=new string[]{"Depth","Angle(deg)","Speed"};
        public static string[] VectorHeaders=new string[]{"Depth","X-Component","Y-Component","Z-Component","Speed"};
        /// <summary>
        /// Row r, column c sits at index c + r*NoOfColumns.
        /// </summary>
        public double[] Data=new double[0];
        public CurrentProfile()
        {     
        }
        public CurrentProfile(int type)
        {
            this.Type=type;
        }
        public CurrentProfile(CurrentProfile p)
        {
            this.Set(p);
        }
        /// <summary>
        /// A source with empty Data leaves this object's own array in place; otherwise the values
        /// are copied into a new array. A null source changes nothing.
        /// </summary>
        public void Set(CurrentProfile p)
        {
            if(p!=null)
            {
                this.StartingTime=p.StartingTime;
                this.Type=p.Type;
                if(p.Data.Length!=0)
                {
                    this.Data=new double[p.Data.Length];
                    for(int i=0;i<p.Data.Length;i++)
                        this.Data[i]=p.Data[i];
                }
            }
        }

        public CurrentProfile(double[] data,int type)
        {
            this.Set(data,type);
        }
        /// <summary>
        /// Stores the given array itself without copying, so later writes to it show in this
        /// profile.
        /// </summary>
        public void Set(double[] data,int type)
        {
            this.Data=data;
            this.Type=type;
        }

        /// <summary>
        /// Comma-separated text: the first field is the type, the rest are the data values in row
        /// order. int.Parse and double.Parse throw on malformed fields.
        /// </summary>
        public CurrentProfile(string profile)
        {
            string[] strs=StringUtil.Split(profile,',');
            int noOfStrs=(strs==null? 0: strs.Length);
            if(strs!=null && noOfStrs>0)
            {
                this.Type=int.Parse(strs[0]);
                if(noOfStrs>1)this.Data=CurrentProfile.GetCurrentProfileData(strs); 
            }
        }
        public static string[] GetHeaders(int type)
        {
            if(type==ANGLE)return AngleHeaders;
            else return VectorHeaders;

        }

        private int GetNoOfColumns(int type)
        {
            if(type==ANGLE)return 3;
            else return 5;
        }

        public int NoOfColumns
        {
            get
            {
                return this.GetNoOfColumns(this.Type);
            }
        }

        /// <summary>
        /// Exact comparison of type, starting time and data; EqualD below does the same through the
        /// EqualD helpers.
        /// </summary>
        public bool Equal(CurrentProfile d)
        {
            if(this.Type!=d.Type || this.NoOfColumns!=d.NoOfColumns)return false;
            if(this.StartingTime!=d.StartingTime)return false;
            return ObjectUtil.Equal(this.Data,d.Data);
        }
        public bool EqualD(CurrentProfile d)
        {
            if(this.Type!=d.Type || this.NoOfColumns!=d.NoOfColumns)return false;
            if(!CurrentProfile.EqualD(this.StartingTime,d.StartingTime))return false;
            return ObjectUtil.EqualD(this.Data,d.Data);
        }
        /// <summary>
        /// Integer division drops a trailing partial row: 11 values in an angle profile give 3
        /// rows.
        /// </summary>
        public int NoOfElevations
        {
            get
            {
                if(this.Data!=null)return Data.Length/NoOfColumns;
                else return 0;
            }
        }
        public int Length
        {
            get
            {
                if(this.Data!=null)return Data.Length;
                else return 0;
            }
        }
		
        /// <summary>
        /// Angle rows store the angle directly; vector rows derive it with Atan2(y, x) in degrees,
        /// between -180 and 180. For example, x=0 and y=1 give 90.
        /// </summary>
        public double AngleInDeg(int elevNo)
        {
            if(this.Type==ANGLE)return this.Get(1,elevNo);  
            double x=this.Get(1,elevNo); 
            return (Math.Atan2(this.Get(2,elevNo),x)*180/Math.PI);
        }
        /// <summary>
        /// Angle rows become a unit horizontal vector with zero Z, so 90 degrees gives (0,1,0) up
        /// to rounding; vector rows return their stored components.
        /// </summary>
        public Double3D  Vector(int elevNo)
        {
            if(this.Type==ANGLE)
            {
                double rad=this.Get(1,elevNo)/180*Math.PI;
                return new Double3D(Math.Cos(rad),Math.Sin(rad),0);
            }
            return new Double3D(this.Get(1,elevNo),this.Get(2,elevNo),this.Get(3,elevNo));
        }
        public double Get(int i,int elevNo)
        {
            // Example: column 2 of row 3 in a vector profile is index 2+3*5=17.
            int startIdx=i+elevNo*this.NoOfColumns;
            if(Data.Length<=startIdx)return 0;
            return Data[startIdx];
        }

        public double Depth(int elevNo)
        {
            return this.Get(0,elevNo);
        }
        public double Velocity(int elevNo)
        {
            if(this.Type==ANGLE)return this.Get(2,elevNo);
            else return this.Get(4,elevNo);
        }
        /// <summary>
        /// Skips the first field, which holds the type, and parses the remaining fields in order.
        /// </summary>
        public static double[] GetCurrentProfileData(string[] strs)
        {
            double[] data=new double[strs.Length-1];
            int idx=0;
            for(int i=0;i<data.Length;i++)
            {
                idx++;
                data[i]=double.Parse(strs[idx]);
            }
            return data;
        }

        /// <summary>
        /// Writes the type first, then every value joined with separator, in the order the string
        /// constructor reads. Returns null when there is no data.
        /// </summary>
        public string ToString(string separator)
        {
            if(this.Data==null || this.Data.Length==0)return null;
            string currProfilePt=this.Type.ToString();
            foreach(double datum in this.Data)currProfilePt+=separator+ObjectUtil.ToDisplayString(datum);
            return currProfilePt;
        }

        /// <summary>
        /// Ascending by StartingTime; the comparer instance's own fields play no part.
        /// </summary>
        public int Compare(object x,object y)
        {
            CurrentProfile cx=(CurrentProfile)x;
            CurrentProfile cy=(CurrentProfile)y;
            return cx.StartingTime.CompareTo(cy.StartingTime);
        }

        public string IsDataValid()
        {
            if(this.NoOfElevations<2)
                return "Invalid current data! Current profile requires data at two elevations or more.";
            return null;
        }
        /// <summary>
        /// Stops at the first zero speed and shows a warning box, so at most one message appears
        /// per call.
        /// </summary>
        public bool IsAnyZeroVelocity()
        {
            for(int i=0;i<this.NoOfElevations;i++)
            {
                if(this.Velocity(i)==0) 
                {
                    MessageBox.Show("A velocity value of zero is specified. It will be used as a unit velocity.","Warning");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adjacent-row exchange sort on the depth column. Whenever a row is deeper than the next
        /// one, every column of the two rows is swapped and the scan restarts from the top.
        /// Example: depths 5, 0, 10 become 0, 5, 10 after one swap and a clean pass.
        /// </summary>
        public void SortedIncreaseDepth()
        {
            if(this.Data==null || this.Data.Length<2)return;
            int colLen=this.Type==ANGLE? 3:5;
            int maxIdx=this.Data.Length-colLen;
            int i=0; 
            while(i<maxIdx)
            {
                int nextIdx=i+colLen;
                if(this.Data[i]<=this.Data[nextIdx])
                    i+=colLen;
                else
                {
                    double depth=this.Data[i];
                    double valX=this.Data[i+1];
                    double valY=this.Data[i+2];
                    this.Data[i]=this.Data[nextIdx];
                    this.Data[nextIdx]=depth;
                    this.Data[i+1]=this.Data[nextIdx+1];
                    this.Data[nextIdx+1]=valX;
                    this.Data[i+2]=this.Data[nextIdx+2];
                    this.Data[nextIdx+2]=valY;
                    if(colLen==5)
                    {
                        double valZ=this.Data[i+3];
                        this.Data[i+3]=this.Data[nextIdx+3];
                        this.Data[nextIdx+3]=valZ;
                        double valVel=this.Data[i+4];
                        this.Data[i+4]=this.Data[nextIdx+4];
                        this.Data[nextIdx+4]=valVel;
                    }
                    i=0;
                }
            }
        }
        /// <summary>
        /// Cells are depth, x, y, z and speed, and Data must already hold row idx. A depth equal at
        /// display precision to any earlier row is rejected. The direction is normalised and its
        /// length folded into the speed: (3,4,0) with speed 2 stores direction (0.6,0.8,0) and
        /// speed 10 before conversion. An angle-type profile keeps the Atan2 angle of the direction
        /// instead.
        /// </summary>
        public bool AddByVector(int idx,string[] dataImnVector,UnitSystem unit)
        {
            if(dataImnVector==null || dataImnVector.Length<5)return false;
            int colLen=this.GetNoOfColumns(this.Type);
            int startIdx=idx*colLen;
            this.Data[startIdx]=unit.ToDbLength(dataImnVector[0]);
            for(int i=0;i<idx;i++)
            {
                int sIdx=i*colLen;
                if(ObjectUtil.EqualUnderDisplay(Data[startIdx],Data[sIdx]))
                {
                    MessageBox.Show("Data Current depth "+this.Data[startIdx]+" which already exists.");
                    return false;
                }
            }
            Double3D v=new Double3D(dataImnVector[1],dataImnVector[2],dataImnVector[3]);
            double magV=v.Magnitude();
            v.DividedBy(magV);
            double vel=unit.ToDbLength(double.Parse(dataImnVector[4])*magV);
            // 1 is the VECTOR type.
            if(this.Type==1)
            {
                this.Data[startIdx+1]=v.X;
                this.Data[startIdx+2]=v.Y;
                this.Data[startIdx+3]=v.Z;
                this.Data[startIdx+4]=vel;
            }
            else
            {
                double angle=Math.Atan2(v.Y,v.X)*180/Math.PI;
                this.Data[startIdx+1]=angle;
                this.Data[startIdx+2]=vel;
            }
            return true;
        }
        /// <summary>
        /// Angle-format counterpart of AddByVector, with cells depth, angle in degrees and speed. A
        /// vector-type profile stores the angle as a unit horizontal direction with zero Z. Angle
        /// and speed use double.Parse, which throws on bad text instead of returning false.
        /// </summary>
        public bool AddByAngle(int idx,string[] dataInAgnle,UnitSystem unit)
        {

            if(dataInAgnle==null || dataInAgnle.Length<3)return false;
            int colLen=this.NoOfColumns;
            int startIdx=idx*colLen;

            this.Data[startIdx]=unit.ToDbLength(dataInAgnle[0]);
            for(int i=0;i<idx;i++)
            {
                int sIdx=i*colLen;
                if(ObjectUtil.EqualUnderDisplay(Data[startIdx],Data[sIdx]))
                {
                    MessageBox.Show("Data Current depth "+this.Data[startIdx]+" which already exists.");
                    return false;
                }
            }
            double angle=double.Parse(dataInAgnle[1]);
            double vel=double.Parse(dataInAgnle[2]);
            if(this.Type==1)
            {
                double rad=angle*Math.PI/180;
                this.Data[startIdx+1]=Math.Cos(rad);
                this.Data[startIdx+2]=Math.Sin(rad);
                this.Data[startIdx+3]=0;
                this.Data[startIdx+4]=vel;
            }
            else
            {
                this.Data[startIdx+1]=angle;
                this.Data[startIdx+2]=vel;
            }
            return true;
        }

        /// <summary>
        /// Appends one row by copying into an array one row longer and does not sort by depth. A
        /// vector profile keeps vx and vy as given with zero Z; an angle profile stores their Atan2
        /// angle in degrees.
        /// </summary>
        public void Add(double depth,double vx,double vy,double vel)
        {
            int oneLen=this.Type==VECTOR?5:3;
            int noOfElements=this.Data.Length;
            int len=noOfElements+oneLen;
            double[] newData=new double[len];
            for(int i=0;i<noOfElements;i++)newData[i]=this.Data[i];
            this.Data=newData;
            this.Data[noOfElements]=depth;
            if(this.Type==VECTOR)
            {
                this.Data[noOfElements+1]=vx;
                this.Data[noOfElements+2]=vy;
                this.Data[noOfElements+3]=0;
                this.Data[noOfElements+4]=vel;
            }
            else if(this.Type==ANGLE)
            {
                double ax=Math.Atan2(vy,vx)*180/Math.PI;
                this.Data[noOfElements+1]=ax;
                this.Data[noOfElements+2]=vel;
            }
        }
        /// <summary>
        /// Appends like the other overload but takes the direction as an angle; a vector profile
        /// gets its cosine and sine with zero Z.
        /// </summary>
        public void Add(double depth,double angleInDeg,double vel)
        {
            int oneLen=this.Type==VECTOR?5:3;
            int noOfElements=this.Data.Length;
            int len=noOfElements+oneLen;
            double[] newData=new double[len];
            for(int i=0;i<noOfElements;i++)newData[i]=this.Data[i];
            this.Data=newData;
            this.Data[noOfElements]=depth;
            if(this.Type==VECTOR)
            {
                double rad=angleInDeg/180*Math.PI;
                this.Data[noOfElements+1]=Math.Cos(rad);
                this.Data[noOfElements+2]=Math.Sin(rad);
                this.Data[noOfElements+3]=0;
                this.Data[noOfElements+4]=vel;
            }
            else if(this.Type==ANGLE)
            {
                this.Data[noOfElements+1]=angleInDeg;
                this.Data[noOfElements+2]=vel;
            }
        }

        /// <summary>
        /// Linear interpolation by depth between the last row at or above the point and the first
        /// at or below; this assumes rows are sorted by increasing depth. Outside the stored range
        /// it returns zero. Example: speeds 1 and 3 at depths 0 and 10 give 2 at depth 5. The
        /// direction is interpolated but not renormalised before scaling.
        /// </summary>
        public Double3D GetVelocity(double depthBelowSurface)
        {
            // mIdx ends as the last row at or above the depth and lIndex as the first row at or
            // below it; the loop stops once lIndex is found.
            int mIdx=-1; int lIndex=-1;
            for(int i=0;i<this.NoOfElevations;i++)
            {
                double depth=this.Depth(i);
                if(depth<=depthBelowSurface)mIdx=i;
                if(lIndex<0 && depth>=depthBelowSurface)lIndex=i;
                if(lIndex>=0)break;
            }
            if(mIdx<0 || lIndex<0)return new Double3D();
            double depth1=this.Depth(mIdx);
            double vel1=this.Velocity(mIdx);
            Double3D v1=this.Vector(mIdx);
            // An exact depth match gives both indices the same row, which also keeps diffDepth
            // from being zero.
            if(mIdx==lIndex)return v1*vel1; 
            double depth2=this.Depth(lIndex);
            double vel2=this.Velocity(lIndex);
            Double3D v2=this.Vector(lIndex);
            double diffDepth=depth2-depth1;
            double coeff=(depthBelowSurface-depth1)/diffDepth;
            double vel=(coeff)*(vel2-vel1)+vel1;
            double x=((coeff)*(v2.X-v1.X))+v1.X;
            double y=((coeff)*(v2.Y-v1.Y))+v1.Y;
            double z=((coeff)*(v2.Z-v1.Z))+v1.Z;
            return new Double3D(x*vel,y*vel,z*vel);   
        }
    }
}
