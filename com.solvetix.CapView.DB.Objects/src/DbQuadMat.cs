/*
 * Keeps one static sorted list of DrQuadMat records and a pair of static change flags, both shared
 * by every DbQuadMat instance. The overrides let the DbListHasName base reach that list and flags,
 * build DrQuadMat records from a copy, a DataRow or a string array, and get their column names.
 */
using System;
using System.Collections;
using System.Data;

using com.solvetix.CapView.Objects;
namespace com.solvetix.CapView.DB.Objects
{
  public class DbQuadMat : DbListHasName
  {
    public static SortedList List = new SortedList();
    public static bool IsDataChanged = false;
		public static bool IsDataChangedBk = false;
    public DrQuadMat QuadMat = new DrQuadMat();
    #region Constructors
    public DbQuadMat()
    {
    }

    public DbQuadMat(String name)
      : base(name){}

    public DbQuadMat(DataRow dr) : base(dr) {}
    #endregion Constructors

    #region override
    public override SortedList GetList()
    {
      return List;
    }
    /// <summary>
    /// Replaces the shared list outright, so a list fetched earlier through GetList is no longer
    /// the one in use.
    /// </summary>
    public override void SetList(SortedList list)
    {
      List = list;
    }

    public override object NewObject(object obj)
    {
      // The inner cast throws for anything but a DrQuadMat; the outer cast to QuadMat chooses the
      // constructor overload taking a QuadMat.
      return new DrQuadMat((QuadMat)(DrQuadMat)obj);
    }
    public override object NewObject(DataRow dr)
    {
      return new DrQuadMat(dr);
    }
    public override object NewObject(String[] dr) {
      return new DrQuadMat(dr);
    }
    public static void Initialization()
    {
    }

    public override void SetIsDataChanged(bool flag) {
      // Both flags go by ref so the base helper updates the class-wide values.
      SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
    }

    public override bool GetIsDataChanged() {
      return GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
    }

    public override String[] GetDbColumnNames() {
      return DrQuadMat.DbColumnNames;
    }
    public override object ODr
    {
      get { return QuadMat; }
      set { QuadMat = (DrQuadMat)value; }
    }
    #endregion override
  } //DbQuadMat
} //namespace com.solvetix.CapView.DB.Objects
