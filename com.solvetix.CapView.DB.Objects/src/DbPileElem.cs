using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;

using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
#pragma warning disable CS0108 // MemberApplyType hides inherited member; missing new keyword
namespace com.solvetix.CapView.DB.Objects
{
  /// <summary>
  /// Named list of pile elements; the element list is static, so every instance shares one list and
  /// one pair of change flags.
  /// </summary>
  public class DbPileElem : DbEntityListHasName
  {
    public static SortedList List = new SortedList();
    public static bool IsDataChanged = false;
    public static bool IsDataChangedBk = false;
    public DrPileElem PileElem = new DrPileElem();
    public DbPileElem()
    {
    }

    public DbPileElem(String name)
      : base(name)
    {
      // Restores the stored state of PileElem after the base constructor has set the name.
      DbEntity.Restore(PileElem);
    }
    #region override
    public override SortedList GetList()
    {
      return List;
    }
    public override void SetList(SortedList list)
    {
      List = list;
    }

    public override object NewObject(object obj)
    {
      return new DrPileElem((DrPileElem)obj);
    }
    public override object NewObject(DataRow dr)
    {
      return new DrPileElem(dr);
    }
    public override object NewObject(String[] dr) {
      return new DrPileElem(dr);
    }

    public override object ODr
    {
      get { return PileElem; }
      set { PileElem = (DrPileElem)value; }
    }

    public override void SetIsDataChanged(bool flag) {
      // Both flags are passed by reference so the base helper can update this class's own static
      // fields.
      SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
    }

    public override bool GetIsDataChanged() {
      return GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
    }

    public override String[] GetDbColumnNames() {
      return DrPileElem.DbColumnNames;
    }

    public override Entity NewEntity(DataRow dr)
    {
      return new DrPileElem(dr);
    }
    public override Entity NewEntity(string[] dr) {
      return new DrPileElem(dr);
    }

    public override Entity GetEntity() {
      return PileElem;
    }

    public override void SetEntityId(long id) {
      PileElem.Id = id;
    }
    /// <summary>
    /// Returns null when no pile element has this name.
    /// </summary>
    public static DrPileElem GetPileElem(String name)
    {
      int ind = List.IndexOfKey(name);
      if (ind < 0)
        return null;
      return (DrPileElem)List.GetValueList()[ind];
    }
    /// <summary>
    /// To find the first pile connected to a pile node.
    /// </summary>
    /// <param name="nodeName">Name of the pile node.</param>
    /// <returns>SeaStar name of the pile.</returns>
    public static String GetFristPileSeaStarNameFromPileNode(String nodeName)
    {
      DrPileElem pilElem = GetFristPileElemConnectedToPileNode(nodeName);
      return pilElem==null? null: pilElem.SeastarName;
    }
    /// <summary>
    /// Find pile element connected to the pile node.
    /// </summary>
    /// <param name="nodeName">Name of the pile node.</param>
    /// <returns>Connected pile element.</returns>
    public static DrPileElem GetFristPileElemConnectedToPileNode(String nodeName)
    {
      // Only the J (pile) node is matched, and the first element in key order wins.
      foreach (DrPileElem piEle in List.GetValueList())
      {
        if (nodeName.Equals(piEle.NodeJPile))
          return piEle;
      }
      return null;
    }
    /// <summary>
    /// Get collection of pile elements connected to a pile node.
    /// </summary>
    /// <param name="nodeName">Node name.</param>
    /// <returns>An ArrayList containing the connected pile elements.</returns>
    public static ArrayList GetPileElemsFromPileNode(String nodeName)
    {
      ArrayList piEleNames = new ArrayList();
      foreach (DrPileElem piEle in List.GetValueList())
      {
        if (nodeName.Equals(piEle.NodeJPile))
          piEleNames.Add(piEle);
      }
      return piEleNames;
    }
    /// <summary>
    /// Retrieve seastar name by the DrPileElem object name.
    /// </summary>
    /// <param name="pileName">Name of the DrPileElem object.</param>
    /// <returns>SeaStar name.</returns>
    public static String GetSeaStarName(String pileName)
    {
      DrPileElem piEle = GetPileElem(pileName);
      if (piEle == null) return null;
      String seastarName = piEle.SeastarName;
      // Only the text after the first hyphen is returned, so "A-B-C" gives "B-C"; a name without a
      // hyphen comes back unchanged.
      if (seastarName != null && seastarName.IndexOf("-") >= 0) { return seastarName.Substring(seastarName.IndexOf("-") + 1); }
      return seastarName;
    }

    /// <summary>
    /// Checks the free-field, pile and axial-direction nodes in that order and returns the name of
    /// the first element that uses the node.
    /// </summary>
    public static String isNodeUsedBy(String nodeName){
      foreach (DrPileElem piEle in List.GetValueList()){
        if (nodeName.Equals(piEle.NodeIFreeField)){return piEle.Name;}
        if (nodeName.Equals(piEle.NodeJPile)){return piEle.Name;}
        if (nodeName.Equals(piEle.NodeKAxialDir)){return piEle.Name;}
      }
      return null;
    }

    /// <summary>
    /// Each element is changed at most once, because the else-if chain stops at the first matching
    /// node.
    /// </summary>
    public static Boolean ReplaceNameWith(String oldNodeName, String newNodeName, Undo undoProj){
      bool anyone = false;
      foreach (DrPileElem piEle in List.GetValueList()){
        DrPileElem piEle1 = null;
        if (oldNodeName.Equals(piEle.NodeKAxialDir)) {
          // The copy is taken before the change, so the undo record holds the state before
          // renaming.
          piEle1 = new DrPileElem(piEle);
          piEle.NodeKAxialDir = newNodeName;
          anyone=true;
        } else
        if (oldNodeName.Equals(piEle.NodeJPile)) {
          piEle1 = new DrPileElem(piEle);
          piEle.NodeJPile = newNodeName;
          anyone=true;
        } else
        if (piEle.NodeIFreeField!=null && oldNodeName.Equals(piEle.NodeIFreeField)){
          piEle1 = new DrPileElem(piEle);
          piEle.NodeIFreeField = newNodeName;
          anyone=true;
        }
        // The undo record is only stored when an element was changed and an undo object was given.
        if (piEle1!=null && undoProj!=null)
          undoProj.Replace(piEle1);
      }
      return anyone;
    }

    /// <summary>
    /// Get all unique soil material names involved in pile elements. The soil material names is
    /// returned as the key of a name-value pair in the SortedList. The value of the name-value
    /// pair are all nulls.
    /// </summary>
    /// <returns>SortedList that contains unique soil material names being used in pile elements
    /// as the key of a name-value pair. The value of the name-value pair are all nulls.</returns>
    public static SortedList GetAllSoilMaterialNamesBeingUsed() {
      // Null and empty material names are skipped, and the Contains check stops duplicate-key
      // exceptions from SortedList.Add.
      SortedList matList = new SortedList();
      foreach (DrPileElem piEle in List.GetValueList()) {
        if (piEle.MatName!=null && piEle.MatName.Length>0 && !matList.Contains(piEle.MatName))
          matList.Add(piEle.MatName, null);
      }
      return matList;
    }

    /// <summary>
    /// Find out how many pile elements use a material.
    /// </summary>
    /// <param name="matName">Material name.</param>
    /// <returns>Number of pile elements using the material.</returns>
    public static int HowManyUseThisMaterial(String matName) {
      int cnt = 0;
      foreach (Object piEle in List.GetValueList()) {
        // The static object.Equals is used, so a null matName counts the elements that have no
        // material.
        if (Equals(((DrPileElem)piEle).MatName, matName)) {
          cnt ++;
        }
      }
      return cnt;
    }

    /// <summary>
    /// Get tributary length of pile node in an isotropic soil half space for clay or
    /// dense sand.
    /// </summary>
    /// <param name="memberName">Name of a pile or a stand-alone caisson.</param>
    /// <param name="pileNodeName">Name of a pile node in truss system.</param>
    /// <returns>Tributary length over the soil surface.</returns>
    public static Double GetTributaryLength(String memberName, String pileNodeName) {
      // The soil profile is found through the member's group name; its mud line sets the surface
      // the tributary length is measured from.
      String soilProfileName = GroupBase.GetGroupName(memberName);
      DfSoilData soilData = DbScreen.SoilProfiles.GetSoilData(soilProfileName);
      return DbGenericMember.GetTributaryLength(pileNodeName, soilData.MudLine);
    }

    #endregion override
    public override Boolean Delete(){
      // The copy is built only while an undo list is active and the element exists; the result is
      // not stored here.
      if (DbScreen.UndoProj.CurrentListActive && Get(Name)){new DrPileElem(PileElem);}
      return base.Delete();
    }
  } //DbPileElem
} //namespace com.solvetix.CapView.DB.Objects
