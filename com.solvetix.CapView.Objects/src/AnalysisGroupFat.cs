using System;
using System.Collections;

using com.solvetix.Objects;
namespace com.solvetix.CapView.Objects
{
  ///<summary>
  ///modified from the old class AnalysisGroup, this class uses a SortedList
  ///to store load case information. the key is the name of the load case, the value
  ///is a Double2D object. The value.X stores the probability of this load case,
  ///and Value.Y stores the scale factor to be applied
  ///reserved for the possibility for multiple regular wave in
  ///   one load case and, also, in the future, multiple regular wave in a group.
  ///</summary>
  public class AnalysisGroupFat: CapObject
  {
    public int CurrentDataFormat;
    public const int DataFormatVersion = 3; //! this needs to be updated if the format is changed

    
     
    public SortedList LoadCasesData = new SortedList();

    public AnalysisGroupFat()
    {
    }

    /// <summary>
    /// Spreads 100 percent evenly over the load cases and leaves every scale factor (Y) at its
    /// default. For example, 4 load cases get X = 25 each. Duplicate names make SortedList.Add
    /// throw.
    /// </summary>
    public AnalysisGroupFat(AnalysisGroup ag)
    {
      Double2D val = new Double2D();
      val.X = 100.0;
      if (ag.LoadCases.Count > 0)
      {
        // The Count check above keeps this from dividing by zero. An empty group produces an empty
        // list.
        val.X = 100.0/ag.LoadCases.Count; //in percent
      }
      foreach (string lcName in ag.LoadCases)
      {
        LoadCasesData.Add(lcName, new Double2D(val));
      }
    }

    public AnalysisGroupFat(AnalysisGroupFat agf)
    {
      Set(agf);
    }

    /// <summary>
    /// Builds a new Double2D for every entry, so later changes to agf's values do not show up in
    /// this object.
    /// </summary>
    public void Set(AnalysisGroupFat agf)
    {
      CurrentDataFormat = agf.CurrentDataFormat;
      LoadCasesData.Clear();
      for (int i = 0; i < agf.LoadCasesData.Count; i++)
      {
        String name = (string)agf.LoadCasesData.GetKey(i);
        Double2D val = new Double2D((Double2D)agf.LoadCasesData.GetByIndex(i));
        LoadCasesData.Add(name, val);
      }
    }

    public void SetDefaults()
    {
      LoadCasesData.Clear();
      CurrentDataFormat = DataFormatVersion;
    }
    
    

    /// <summary>
    /// Compares only the names, and only by position. This works because SortedList keeps both key
    /// lists in the same sorted order.
    /// </summary>
    public bool HasSameLoadCases(AnalysisGroupFat agf)
    {
      if (LoadCasesData.Count != agf.LoadCasesData.Count) { return false; }
     
      for (int i = 0; i < agf.LoadCasesData.Count; i++)
      {
        String name = (string)agf.LoadCasesData.GetKey(i);
        if (!((string)LoadCasesData.GetKey(i)).Equals(name)) { return false; }
      }
      return true;
    }

    /// <summary>
    /// Compares the values first and then the name at the same sorted index.
    /// </summary>
    public bool EqualD(AnalysisGroupFat agf)
    {
      if (LoadCasesData.Count != agf.LoadCasesData.Count) { return false; }
      for (int i = 0; i < agf.LoadCasesData.Count; i++)
      {
        String name = (string)agf.LoadCasesData.GetKey(i);
        Double2D val = (Double2D)agf.LoadCasesData.GetByIndex(i);
        string s = (string)LoadCasesData.GetKey(i);
        if (!((Double2D)LoadCasesData.GetByIndex(i)).EqualD(val)) { return false; }
        if (!s.Equals(name)) { return false; }
      }
      return true;
    }

   
    /// <summary>
    /// return true if the LoadCasesData is updated, namely, LoadCases
    /// (load cases from the main control panel)
    /// is not the same as those in this (from regular wave table)
    /// in this case, all new load cases will get zero values for both x and y
    /// returns false otherwise
    /// </summary>
    /// <param name="ag"></param>
    /// <returns></returns>
    public bool UpdateFrom(AnalysisGroup ag)
    {
      // Names to remove are gathered first because removing from LoadCasesData while enumerating
      // its key list would invalidate that enumeration.
      IList regWaveNameList = LoadCasesData.GetKeyList();
      bool changed = false;
      ArrayList aList = new ArrayList();
      foreach(String st in regWaveNameList)
      {
        if (!ag.LoadCases.Contains(st))
        {
          aList.Add(st);
        }
      }
      foreach (String st in aList)
      {
        LoadCasesData.Remove(st); 
        changed = true;
      }
      foreach (String st in ag.LoadCases)
      {
        if (!LoadCasesData.Contains(st))
        {
          // Load cases that are new here start with a default Double2D, so both their probability
          // and their scale factor are zero.
          Double2D temp = new Double2D();
          LoadCasesData.Add(st, temp);
          changed = true;
        }
      }
      return changed;
    }

    /// <summary>
    /// gets whether the factors need to be reset
    /// useful in updating different storage format
    /// </summary>
    /// <returns></returns>
    public bool NeedToReset()
    {
      IList list = LoadCasesData.GetValueList();
      foreach(Double2D val in list)
      {
        if (val.Y != 0) { return false; }  
      }
      return true;
    }
    
    /// <summary>
    /// A load case takes the D of the first wave, in key order, whose name contains the load case
    /// name as a substring. For example, "LC1" also matches "LC10". Load cases with no matching
    /// wave keep their current factor.
    /// </summary>
    public void ResetScaleFactors(SortedList regWaveData)
    {
      if (regWaveData == null) { return; }
      IList lcNameList = LoadCasesData.GetKeyList();
      foreach( String lcName in lcNameList)
      {
        IList regWaveList = regWaveData.GetKeyList();
        foreach(String regWName in regWaveList)
        {
          if (regWName.Contains(lcName))
          {
            Double4D wave = (Double4D)regWaveData[regWName];
            // This changes the stored Double2D in place, so other holders of the same object see
            // the new factor.
            Double2D val = (Double2D)LoadCasesData[lcName];
            val.Y = wave.D;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Probabilities are stored in percent, so a complete group should add up to 100. Nothing here
    /// enforces that total.
    /// </summary>
    public double GetTotalProbability()
    {
      double sum = 0.0;
      foreach(Double2D val in LoadCasesData.GetValueList())
      {
        sum = sum + val.X;
      }
      return sum;
    }


    /// <summary>
    /// Builds a string in the form "name=X:Y, name=X:Y" in key order. The numbers use the current
    /// culture's ToString, so the decimal separator depends on the locale.
    /// </summary>
    public string ToOutputString()
    {
      string storageString = "";
      int n = LoadCasesData.Count;
      int lastIDX = n - 1;
      for (int i = 0; i < n; i++)
      {
        String s = (String)LoadCasesData.GetKey(i);
        Double2D val = (Double2D)LoadCasesData.GetByIndex(i);
        storageString = storageString +s + "=" +
          val.X.ToString() + ":" + val.Y.ToString();
        if (i != lastIDX) { storageString = storageString + ", "; } 
      }
      return storageString;
    }
  }
}
