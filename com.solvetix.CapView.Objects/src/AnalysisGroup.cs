using System;
using System.Collections;

namespace com.solvetix.CapView.Objects {
  ///<summary>
  ///  a class to group some load cases together for the purpose of using the
  ///results
  ///  from these load cases as a group[ref. AnalysisGroupFat]. For example: In
  ///order
  ///  to obtain the static loads, you don't have to do dynamic analyses and
  ///  thus, save the computing time. However, in the mean time, when just one
  ///  of these load cases changes, the static load will also change.
  ///</summary>
  public class AnalysisGroup : com.solvetix.Objects.CapObject
  {
    
    public  int AdditionData = 0;
    public ArrayList LoadCases = new ArrayList();
    public int CurrentDataFormat = DataFormatVersion;
    public const int DataFormatVersion = 1;

    ///<summary>
    ///Constructor A
    ///Creates a new instance of AnalysisGroup. All fields have default values.
    ///</summary>
    public AnalysisGroup()
    {
    }

    ///<summary>
    ///Constructor B
    ///</summary>
    public AnalysisGroup(AnalysisGroup ag) 
    {
      Set(ag);
    }

    /// <summary>
    /// Copies the load case names and AdditionData but leaves CurrentDataFormat as it is. The names
    /// are strings, so the copied list holds no references that could change later.
    /// </summary>
    public void Set(AnalysisGroup ag)
    {
      LoadCases.Clear();
      foreach(string s in ag.LoadCases)
      {
        LoadCases.Add(s);
      }
      AdditionData = ag.AdditionData;
    }

    public void SetDefaults()
    {
      LoadCases.Clear();
      AdditionData = 0;
      CurrentDataFormat = DataFormatVersion;
    }
    
    
    /// <summary>
    /// Order matters here: the same names in a different order compare as unequal. Use
    /// ToSortedArray on both sides when order should not count.
    /// </summary>
    public bool EqualD(AnalysisGroup ag)
    {
      if (AdditionData != ag.AdditionData ) { return false; }  
      if (LoadCases.Count != ag.LoadCases.Count) { return false; }  
      for (int i = 0; i < LoadCases.Count; i++)
      {
        if (!((string)LoadCases[i]).Equals( (string)ag.LoadCases[i])) { return false; }
      }
      return true;
    }
    
    
    /// <summary>
    /// Sorts a copy of the names, so LoadCases keeps its insertion order. Every entry must be a
    /// string, or Array.Sort fails on mixed types.
    /// </summary>
    public object[] ToSortedArray()
    {
      object[] arr = LoadCases.ToArray();
      Array.Sort(arr);
      return arr;
    }

  }
}
