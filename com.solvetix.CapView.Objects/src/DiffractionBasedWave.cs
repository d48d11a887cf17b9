/*
 * Defines two named data classes. DiffractionBasedWave is an Entity carrying a node name, file
 * name, force type and the fields ULEN, XBODY, XBODYDir, THETA1, LDIS, KTHO and FFAC, with
 * defaults, copying and comparisons. DoubleListHasName is a named ArrayList of boxed doubles that
 * supports copying, comparison, trimming after the last positive value, and scaling.
 */
using System;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class DiffractionBasedWave:Entity
    {
        public string NodeN;

        public int ForceType;
        public string FName;

        //default
        public double ULEN=1.0;
        public Double3D XBODY=new Double3D();
        public double XBODYDir=0;
        public double THETA1=0;
        public int LDIS=0;
        public int KTHO=0;
        public Double6D FFAC=new Double6D();

        public DiffractionBasedWave()
        {
            this.SetDefaults();
        }
        /// <summary>
        /// The base constructor copies the Entity fields and SetDiffractionBasedWave the rest; a
        /// null source leaves the field initialiser values.
        /// </summary>
        public DiffractionBasedWave(DiffractionBasedWave ln) : base(ln)
        {
            if(ln!=null)this.SetDiffractionBasedWave(ln);
        }

        /// <summary>
        /// Base fields are set from any object, the wave fields only when o is a
        /// DiffractionBasedWave.
        /// </summary>
        public override void Set(object o)
        {
            base.Set (o);
            if(o is DiffractionBasedWave) this.SetDiffractionBasedWave((DiffractionBasedWave)o);
        }

        public override void SetDefaults()
        {
            base.SetDefaults();
            this.NodeN=null;
            this.FName=null;
            this.XBODY=new Double3D();
            this.XBODYDir=0;
            this.THETA1=0;
            this.LDIS=0;
            this.KTHO=0;
            this.FFAC=new Double6D();
            this.ForceType=0;
            this.ULEN=1.0;
        }
        /// <summary>
        /// XBODY and FFAC are cloned so the two objects do not share vector instances; the strings
        /// are assigned directly.
        /// </summary>
        public void SetDiffractionBasedWave(DiffractionBasedWave fkw)
        {
            this.NodeN=fkw.NodeN;
            this.FName=fkw.FName;
            this.XBODY=new Double3D(fkw.XBODY);
            this.XBODYDir=fkw.XBODYDir;
            this.THETA1=fkw.THETA1;
            this.LDIS=fkw.LDIS;
            this.KTHO=fkw.KTHO;
            this.FFAC=new Double6D(fkw.FFAC);
            this.ForceType=fkw.ForceType;
            this.ULEN=fkw.ULEN;
        }

        /// <summary>
        /// Requires Entity equality through Equals, a matching Id and every field checked in
        /// Equal0.
        /// </summary>
        public override bool Equal(HasName n1)
        {
            if(! (n1 is DiffractionBasedWave) ) return false;
            if(!this.Equals((Entity)n1))return false;
            DiffractionBasedWave dbw=(DiffractionBasedWave)n1;
            if(this.Id!=dbw.Id)return false;
            if(!this.Equal0(dbw))return false;
            return true;   
        }

        public bool EqualD(DiffractionBasedWave ln)
        {
            return this.Equal(ln);
        }

        /// <summary>
        /// Doubles and strings are compared through EqualD, integers exactly.
        /// </summary>
        private bool Equal0(DiffractionBasedWave dbw)
        {
            if(!EqualD(this.Name,dbw.Name))return false;
            if(!EqualD(this.NodeN,dbw.NodeN))return false;
            if(!EqualD(this.FName,dbw.FName))return false;
            if(this.LDIS!=dbw.LDIS || this.KTHO!=dbw.KTHO ||this.ForceType!=dbw.ForceType)return false;          
            if(!EqualD(this.XBODYDir,dbw.XBODYDir))return false;
            if(!EqualD(this.THETA1,dbw.THETA1))return false;
            if(!this.XBODY.EqualD(dbw.XBODY))return false;
            if(!this.FFAC.EqualD(dbw.FFAC))return false;
            if(!EqualD(this.ULEN,dbw.ULEN))return false;
            return true;   
        }
        /// <summary>
        /// Like Equal but without the Entity-level Equals check; only Id and the Equal0 fields are
        /// compared.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            if(! (hn is DiffractionBasedWave) )return false;
            DiffractionBasedWave dbw=(DiffractionBasedWave)hn;
            if(this.Id!=dbw.Id)return false;
            if(!Equal0(dbw))return false;
            return true;
        }
    }	

    /// <summary>
    /// Doubles holds boxed double values, and each reader casts with (double), so other element
    /// types would throw.
    /// </summary>
    public class DoubleListHasName:HasName,ISet
    {   
        public ArrayList Doubles=new ArrayList();

        public void SetDefaults()
        {
            this.Doubles.Clear();
        }

        public DoubleListHasName()
        {
            this.SetDefaults();
        }
        /// <summary>
        /// Does not call SetDefaults; the field initialiser already supplies an empty list.
        /// </summary>
        public DoubleListHasName(double[] d)
        {
            foreach(double db in d)this.Doubles.Add(db);
        }

        public DoubleListHasName(DoubleListHasName d):base(d)
        {
            this.Set(d);
        }
        public  void Set(object o)
        {
            if(o is DoubleListHasName) this.SetDoubleListHasName((DoubleListHasName)o);
        }
		
        /// <summary>
        /// Builds a fresh list so the copy does not share the source's ArrayList; a null source
        /// changes nothing.
        /// </summary>
        public void SetDoubleListHasName(DoubleListHasName d)
        {
            if(d==null)return;
            this.Name=d.Name;
            ArrayList newList=new ArrayList();
            foreach(double db in d.Doubles)newList.Add(db);
            this.Doubles=newList;
        }

        /// <summary>
        /// Same as EqualD but compares the lists through EqualDWithoutZero.
        /// </summary>
        public bool EqualDWithoutZero(HasName n1)   
        {
            if(! (n1 is DoubleListHasName) ) return false;
            DoubleListHasName d=(DoubleListHasName)n1;
            if(!this.Equal1WithoutZero(d))return false;
            return true;
        }
        public bool EqualD(HasName n1)   
        {
            if(! (n1 is DoubleListHasName) ) return false;
            DoubleListHasName d=(DoubleListHasName)n1;
            if(!this.Equal1(d))return false;
            return true;
        }

        private bool Equal1(DoubleListHasName d)
        {
            if(!EqualD(this.Name,d.Name))return false;
            return ObjectUtil.EqualD(Doubles,d.Doubles);	
        }
        private bool Equal1WithoutZero(DoubleListHasName d)
        {
            if(!EqualD(this.Name,d.Name))return false;
            return ObjectUtil.EqualDWithoutZero(Doubles,d.Doubles);	
        }

        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return EqualD(hn);
        }
		
		
        /// <summary>
        /// Returns the length up to and including the last value above zero, so trailing zero and
        /// negative values are trimmed. [1, 0, 2, -1] gives 3; an empty or all non-positive list
        /// gives 0.
        /// </summary>
        public int GetLastNonZero()
        {
            int noLen=(this.Doubles==null?0:this.Doubles.Count);
            for(int i=noLen;i>0;i--)
            {
                if((double)this.Doubles[i-1]>0)return i;
            }
            return 0;
        }
        /// <summary>
        /// Indexes at or beyond the end read as 0.
        /// </summary>
        public double GetData(int index)
        {
            if(this.Doubles.Count<=index)return 0;
            return (double)this.Doubles[index];
        }
        public virtual int GetMaxNuOfData()
        {
            return 0;
        }

        /// <summary>
        /// Copies the values before the index returned by GetLastNonZero.
        /// </summary>
        public ArrayList GetArrayListUptoLastNonZero()
        {
            ArrayList list=new ArrayList();
            int len= GetLastNonZero();
            for(int i=0;i<len;i++)list.Add(Doubles[i]);
            return list;
        }
        /// <summary>
        /// Scales into a new list, then refills the existing ArrayList, so other references to
        /// Doubles see the scaled values.
        /// </summary>
        public void MultipliedBy(double sf)
        {
            ArrayList newList=new ArrayList();
            foreach(double d in this.Doubles)newList.Add(d*sf);
            this.Doubles.Clear();
            this.Doubles.AddRange(newList);
        }
    }
}
