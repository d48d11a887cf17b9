#region Using directives

using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.Objects;
#endregion

namespace com.solvetix.CapView.Objects
{
  ///<summary>
  ///this class represents a table of force-displacement (This is a generic case
  ///in cabefd.out: the dimension of the table can be n by m for any input
  ///End_ Load:Read in Table
  ///   1   17   33
  ///     -2.822     -2.526     -2.097     -1.450
  ///      0.000      0.058      0.058      0.058
  ///8.660     0.000      0.000      0.000      0.000
  ///103.923    52.327     31.838     22.370     15.013
  ///173.205    89.777     53.006     36.457     23.937
  ///.
  ///should be represented by: 1 17 33 .... -2.822 .... 0.000
  ///8.660 0.000, .....
  ///for efficiency reason, and to make the later table making process easier:
  ///first, the first row and first col of the tables will be stored separately:
  ///where the line
  ///1 17 33 ... can be stored in the double array HorizontalProjection; and the
  ///whole left column can be stored in the double array VerticalProjection
  ///Second, the left upper corner of the table is of no interest anymore. the rest
  ///of the array can be stored in the double 2D Array
  ///</summary>
  public class CableFDTable: HasName
  {
    public double[] HorizontalProjection; //force (fp naming convention upper case 
    //F is used to be consistent with the text output
    public double[] VerticalProjection;//displacement
    /// <summary>
    /// dim: VerticalProjection.length x HorizontalProjection.length 
    /// 
    /// </summary>
    public double[,] HorizontalForces;
    
    /// <summary>
    /// same dimension as HorizontalForces array
    /// </summary>
    public double[,] VerticalForces;


    public CableFDTable()
    {
      SetDefaults();
    }

    public void SetDefaults()
    {
      HorizontalProjection = new double[0];
      VerticalProjection = new double[0];
      HorizontalForces = new double[0,0];
      VerticalForces = new double[0,0];
    }

    public CableFDTable(CableFDTable c) : base(c)
    {
      SetDefaults();
      Set(c);
    }
    
    public void Set(Object o)
    {
      if (o is CableFDTable)
      {
        SetCableFDTable((CableFDTable) o);
      }
    }
    
    public void SetCableFDTable(CableFDTable c)
    {
      // Returning on self-assignment matters because resizing the arrays would otherwise wipe the
      // source data before it is read.
      if ((c == null) || (this == c)) { return; }
      Name = c.Name;
      int hN = c.HorizontalProjection == null ? 0 : c.HorizontalProjection.Length;
      int vN = c.VerticalProjection == null ? 0 : c.VerticalProjection.Length;
      // The force arrays are reallocated as vN x hN whenever either projection length changes, so
      // they always match the projections. Otherwise they are reused and overwritten.
      if ((HorizontalProjection.Length != hN) || (VerticalProjection.Length != vN))
      {
        HorizontalForces = new double[vN, hN];
        VerticalForces = new double[vN, hN];
        if (HorizontalProjection.Length != hN)
        {
          HorizontalProjection = new double[hN];
        }
        if (VerticalProjection.Length != vN)
        {
          VerticalProjection = new double[vN];
        }
      }
      
      for (int j = 0; j < vN; j++)
      {
        VerticalProjection[j] = c.VerticalProjection[j];
      }
      
      for (int i = 0; i < hN; i++)
      {
        HorizontalProjection[i] = c.HorizontalProjection[i];
        
        for (int j = 0;j < vN; j++)
        {
          HorizontalForces[j, i] = c.HorizontalForces[j, i];
          VerticalForces[j, i] = c.VerticalForces[j, i];
        }
      }
    }
    
    public double[] GetHorizontalProjection(int count)
    {
      return GetProjection(count, HorizontalProjection);
    }
    
    public double[] GetVerticalProjection(int count)
    {
      return GetProjection(count, VerticalProjection);
    }

    /// <summary>
    /// if count == -1, count = length of array
    /// </summary>
    /// <param name="count"></param>
    /// <param name="project"></param>
    /// <returns></returns>
    public double[] GetProjection(int count, double[] project)
    {
      int n = project == null ? 0 : project.Length;
      if (count < 0) { count = n; }
      double[] ret = new double[count];
      if (count > n)
      {
        for (int i = 0; i < n; i++)
        {
          ret[i] = project[i];
        }
        for (int i = n; i < count; i++)
        {
          ret[i] = 0;
        }
      }
      else
      {
        for (int i = 0; i < count; i++)
        {
          ret[i] = project[i];
        }
      }
      return ret;
    }
    
    public void SetHorizontalProjection(double[,] dl)
    {
      // Only column 0 of dl is read. Trailing rows whose value is not positive are dropped.
      int n = GetLastNonZero(dl);
      //this only works when the values on this row are all zeroes and there is
      //no nozero values after this row. in which case a jump in the table.
      
      SetForceArray(n, VerticalProjection.Length);
      if (n != HorizontalProjection.Length)
      {
        HorizontalProjection = new double[n];
      }
      for (int i = 0; i < n; i++)
      {
        HorizontalProjection[i] = dl[i, 0];
      }
    }
    
    /// <summary>
    /// Keeps the overlapping block of forces and zero-fills any new cells, so existing entries stay
    /// at the same indices.
    /// </summary>
    private void SetForceArray(int hCount, int vCount)
    {
      int hCount0 = HorizontalProjection == null ? 0 : HorizontalProjection.Length;
      int vCount0 = VerticalProjection == null ? 0 : VerticalProjection.Length;
      if ((hCount != hCount0) || (vCount != vCount0))
      {
        HorizontalForces = GetForces(hCount, vCount, 
          HorizontalForces, hCount0, vCount0);
        VerticalForces = GetForces(hCount, vCount, 
          VerticalForces, hCount0, vCount0);
      }
    }

    public void SetHorizontalProjection(DoubleListHasName dl)
    {
      ArrayList oriList = dl.GetArrayListUptoLastNonZero();
      int n = oriList.Count;
      SetForceArray(n, VerticalProjection.Length);
      if (n != HorizontalProjection.Length)
      {
        HorizontalProjection = new double[n];
      }
      for (int i = 0; i < n; i++)
      {
        HorizontalProjection[i] = (double) oriList[i];
      }
      
    }

    
    /// <summary>
    /// Returns the count of leading rows up to the last one whose column-0 value is greater than
    /// zero. Zero and negative values count as empty. For example, column 0 = [3,0,5,0,-1] gives 3.
    /// </summary>
    public int GetLastNonZero(double[,] dl)
    {
      int n = dl == null ? 0 : dl.GetLength(0);
      for (; n > 0; n--)
      {
        if (dl[n-1, 0] > 0) { break; }
      }
      return n;
    }
    
    public void SetVerticalProjection(double[,] dl)
    {
      int n = GetLastNonZero(dl);
      SetForceArray(HorizontalProjection.Length, n);
      if (n != VerticalProjection.Length) 
      {
        VerticalProjection = new double[n];
      }
      for (int i = 0; i < n; i++)
      {
        VerticalProjection[i] = dl[i, 0]; 
      }
    }

    public void SetVerticalProjection(DoubleListHasName dl)
    {
      ArrayList oriList = dl.GetArrayListUptoLastNonZero();
      int n = oriList.Count;
      SetForceArray(HorizontalProjection.Length, n);
      if (n != VerticalProjection.Length)
      {
        VerticalProjection = new double[n];
      }
      for (int i = 0; i < n; i++)
      {
        VerticalProjection[i] = (double)oriList[i];
      }
    }

    /// <summary>
    /// Copies exactly HorizontalProjection.Length values into row vRow. The projections must be set
    /// first, and vRow must be inside VerticalProjection.
    /// </summary>
    public void SetHorizontalForces(int vRow, DoubleListHasName dl)
    {
      for (int i = 0; i < HorizontalProjection.Length; i++)
      {
        HorizontalForces[vRow, i] = (double)dl.Doubles[i];
      }
    }

    public void SetVerticalForces(int vRow, DoubleListHasName dl)
    {
      for (int i = 0; i < HorizontalProjection.Length; i++)
      {
        VerticalForces[vRow, i] = (double)dl.Doubles[i];
      }
    }
    
    public double[] GetHorizontalForcesAtRow(int vRow)
    {
      int n = HorizontalProjection.Length;
      double[] ret = new double[n];
      for (int i = 0; i < n; i++)
      {
        ret[i] = HorizontalForces[vRow, i];
      }
      return ret;
    }

    public double[] GetVerticalForcesAtRow(int vRow)
    {
      int n = HorizontalProjection.Length;
      double[] ret = new double[n];
      for (int i = 0; i < n; i++)
      {
        ret[i] = VerticalForces[vRow, i];
      }
      return ret;
    }
    
    /// <summary>
    /// if hCount is less than Horizontalpjection.Length
    /// hCount is used
    /// if hCount is greater than that
    /// the rest is filled by 0s!!: this should be used when the HorizontalProjecitn
    /// array is changed by perhaps SetHorizontalProjection(HorizontalfProjection[] dl)
    /// <para>vCount similar</para>
    /// </summary>
    /// <param name="hCount"></param>
    /// <param name="vCount"></param>
    /// <returns></returns>
    public double[,] GetHorizontalForces(int hCount, int vCount)
    {
      return GetForces(hCount, vCount, HorizontalForces, 
        HorizontalProjection.Length, VerticalProjection.Length);
    }
    
    public double[,] GetVerticalForces(int hCount, int vCount)
    {
      return GetForces(hCount, vCount, VerticalForces, 
        HorizontalProjection.Length, VerticalProjection.Length);
    }

    private double[,] GetForces(int hCount, int vCount, double[,] forces,
      int hCount0, int vCount0)
    {
      // The result is sized by the new counts, and only cells inside the old hCount0 x vCount0
      // block are copied.
      double[,] ret = new double[vCount, hCount];
      for (int i = 0; i < hCount; i++)
      {
        if (i < hCount0)
        {
          for (int j = 0; j < vCount; j++)
          {
            if (j < vCount0)
            {
              ret[j, i] = forces[j, i];
            }
            else
            {
              ret[j, i] = 0;
            }
          }
        }
        else
        {
          for (int j = 0; j < vCount; j++)
          {
            ret[j, i] = 0;
          }
        }
      }
      return ret;
    }
    
    public bool Equal(Object n1)
    {
      if (!(n1 is CableFDTable)) { return false; }
      CableFDTable c = (CableFDTable)n1;
      if (!Equal1(c)) { return false; }
      return true;
    }
    
    
    public bool EqualD(CableFDTable c)
    {
      return Equal(c);
    }

    /// <summary>
    /// The sizes are compared before the names, and two empty tables are equal once their names
    /// match. Doubles are compared with CapObject.EqualD rather than ==.
    /// </summary>
    private bool Equal1(CableFDTable c)
    {
      int hN = c.HorizontalProjection == null ? 0 : c.HorizontalProjection.Length;
      int vN = c.VerticalProjection == null ? 0 : c.VerticalProjection.Length;
      int hN0 = HorizontalProjection == null ? 0 : HorizontalProjection.Length;
      int vN0 = VerticalProjection == null ? 0 : VerticalProjection.Length;
      
      if ((hN != hN0) || (vN != vN0)) { return false; } 
      if (!CapObject.EqualD(Name, c.Name)) { return false; }
      if (hN0 == 0 && vN0 == 0) { return true; } //both empty
      if (hN0 > 0)
      {
      for (int i = 0; i < hN0; i++)
      {
        if (!CapObject.EqualD(HorizontalProjection[i], 
              c.HorizontalProjection[i])) { return false; }
        
      }
      }
      
      if (vN0 > 0)
      {
      for (int i = 0; i < vN0; i++)
      {
        if (!CapObject.EqualD(VerticalProjection[i],
              c.VerticalProjection[i])) {return false; }
      }
      // The force cells are compared only when both projections are non-empty. A table with one
      // empty axis has no force cells.
      if (hN0 > 0)
      {for (int i = 0; i < hN0; i++)
      {
        for (int j = 0; j < vN0; j++)
        {
          if (!CapObject.EqualD(HorizontalForces[j,i],
                c.HorizontalForces[j,i])) { return false; }
          if (!CapObject.EqualD(VerticalForces[j, i],
            c.VerticalForces[j,i])) { return false; }
        }
      }}}
      return true;
    }

    public bool EqualForObjectsInTableOnly(HasName hn)
    {
        return Equal(hn);
    }
   
    
    
  } //end of class
}
