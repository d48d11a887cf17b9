using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
#pragma warning disable CS0108 // MemberApplyType hides inherited member; missing new keyword
using System.Data;
namespace com.solvetix.CapView.DB.Objects
{
  /// <summary>
  /// Named list of generic plate elements; the eccentricities are kept in a separate QuadElemEcc
  /// CSV file next to the database.
  /// </summary>
  public class DbQuadElem : DbEntityListHasName
  {
    public static SortedList List = new SortedList();
    public static bool IsDataChanged = false;
    public static bool IsDataChangedBk = false;
    /// <summary>
    /// Header of the eccentricity file: the element name, then X, Y and Z for each of the four
    /// nodes.
    /// </summary>
    public static String[] EccDbColumnNames = new String[] {"Name", "Node1.X", "Node1.Y", "Node1.Z", "Node2.X", "Node2.Y", "Node2.Z", "Node3.X", "Node3.Y", "Node3.Z", "Node4.X", "Node4.Y", "Node4.Z" };

    public DrQuadElem QuadElem = new DrQuadElem();
    public DbQuadElem()
    {
    }

    public DbQuadElem(String name)
      : base(name)
    {
      DbEntity.Restore(QuadElem);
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
      return new DrQuadElem((DrQuadElem)obj);
    }
    public override object NewObject(DataRow dr)
    {
      return new DrQuadElem(dr);
    }
    public override object NewObject(String[] dr) {
      return new DrQuadElem(dr);
    }

    public override object ODr
    {
      get { return QuadElem; }
      set { QuadElem = (DrQuadElem)value; }
    }

    public override void SetIsDataChanged(bool flag) {
      SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
    }

    public override bool GetIsDataChanged() {
      return GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
    }

    public override String[] GetDbColumnNames() {
      return DrQuadElem.DbColumnNames;
    }

    public override Entity NewEntity(DataRow dr)
    {
      return new DrQuadElem(dr);
    }
    public override Entity NewEntity(string[] dr) {
      return new DrQuadElem(dr);
    }

    public override Entity GetEntity() {
      return QuadElem;
    }

    public override void SetEntityId(long id) {
      QuadElem.Id = id;
    }

    public static DrQuadElem GetQuad(String name)
    {
      int ind = List.IndexOfKey(name);
      if (ind < 0)
        return null;
      return (DrQuadElem)List.GetValueList()[ind];
    }
    /// <summary>
    /// This is to find out whether node named by nodeName is used by this member.
    /// </summary>
    /// <param name="nodeName">Name of node to be checked.</param>
    /// <returns>Name of the member if nodeName is used by the member and null otherwise. </returns>
    public static String isNodeUsedBy(String nodeName) {
      // Null node slots are skipped, so three-node plates with an empty fourth slot never match.
      foreach (DrQuadElem qe in List.GetValueList()) {
        for (int i = 0; i < qe.Nodes.Length; i++) {
          if (qe.Nodes[i] != null && nodeName.Equals(qe.Nodes[i])) {
            return qe.Name;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Replace an old node name that belong to the member with a new node name.
    /// </summary>
    /// <param name="oldNodeName">The old node name.</param>
    /// <param name="newNodeName">The new node name.</param>
    /// <param name="undoProj">Undo object.</param>
    /// <returns>True if any replacement was made and false otherwise.</returns>
    public static Boolean ReplaceNameWith(String oldNodeName, String newNodeName, Undo undoProj) {
      bool anyone = false;
      // Only the first matching node of each plate is renamed because of the break; the undo copy
      // is made before the change.
      foreach (DrQuadElem qe in List.GetValueList()) {
        for (int i = 0; i < qe.Nodes.Length; i++) {
          if (qe.Nodes[i] != null && oldNodeName.Equals(qe.Nodes[i])) {
            if (undoProj!=null)
              undoProj.Replace(new DrQuadElem(qe));
            qe.Nodes[i] = newNodeName;
            anyone = true;
            break;
          }
        }
      }
      return anyone;
    }

    /// <summary>
    /// Returns the first QuadElem in the array order of the circular buffer, or null when it holds
    /// none.
    /// </summary>
    public static QuadElem GetLatestSelectedQuad(CircularArray ca) {
      Object[] caAll = ca.ToArray();
      foreach (Object oo in caAll) {
        if (oo is QuadElem) {
          return (QuadElem)oo;
        }
      }
      return null;
    }

    /// <summary>
    /// Shows a message box when nothing is selected, so callers can simply return on false.
    /// </summary>
    public Boolean HasSelectedQuads() {
      if (CountSelectedList() > 0)
        return true;
      MessageBox.Show("No generic plate elements are selected for processing.", "Information");
      return false;
    }

    /// <summary>
    /// The eccentricities are read after the base list is built, because they are applied to
    /// elements already in List.
    /// </summary>
    public override void CreateList(){
      base.CreateList();
      ReadEccToUpdate(List);
    }

    public override int Save(String objectName, FrmStatusBox statusBox, Boolean forceToSave)
    {
      int savedAll = base.Save(objectName, statusBox, forceToSave);
      // When the base save returns 0, the eccentricity file is not written either.
      if (savedAll == 0) return 0;
      ArrayList allList = new ArrayList();
      foreach (DrQuadElem qe in List.GetValueList())
      {
        // Plates with no eccentricities return null or an empty array and get no row in the file.
        String[] column = qe.GetEccentricitiesInStrings();
        if (column!=null && column.Length>0){
          allList.Add(column);
        }
      }
      Db.SaveToCsvFile(allList, EccDbColumnNames, GetDatabaseName(), "QuadElemEcc");
      return savedAll;
    }

    public override SortedList GetListFromCsvFile(String csvFileName)
    {
      SortedList newList = base.GetListFromCsvFile(csvFileName);
      ReadEccToUpdate(newList);
      return newList;
    }

    private void ReadEccToUpdate(SortedList dataList){
      // When the file is missing or empty, the elements keep the eccentricities they already had.
      ArrayList allList = FileUtil.ReadAllLinesWithoutComments(GetDatabaseName()+ "\\QuadElemEcc.csv");
      if (allList==null || allList.Count==0) return;
      Boolean oneMore = true;
      foreach(String oneLine in allList) {
        // The first non-comment line is the header and is skipped.
        if (oneMore){
          oneMore = false; continue;
        }
        String[] column = StringUtil.Split(oneLine, ',');
        // A line with a single field has no values and is skipped; names that are not in the list
        // are skipped too.
        if (column==null || column.Length==1) continue;
        DrQuadElem qe = (DrQuadElem)dataList[column[0]];
        if (qe==null) continue;
        qe.EccentricitiesSet(column);
        qe.EccentricitiesOptimization();
      }
    }

    /// <summary>
    /// Replaces the current selection with the plates whose Z range contains zElev.
    /// </summary>
    public static void ReselectMembersCutThroughAt(double zElev) {
      DbScreen.QuadElem.ClearSelectedList();
      foreach (DrQuadElem qe in GetMemberListCutThroughAt(zElev).GetValueList()) {
        qe.QuerySelected = true;
      }
    }

    public static void ReselectMembersCutThroughAt(Double3D refPoint, Double3D normalVector) {
      DbScreen.QuadElem.ClearSelectedList();
      DbEntityListHasName.Select(GetMemberListCutThroughAt(refPoint, normalVector));
    }

    /// <summary>
    /// A plate is cut when two of its nodes lie on opposite sides of the plane, or one lies on it.
    /// The signed distance is the dot product of (node minus refPoint) with the normal; for example
    /// t values of 2 and -1 give -2 &lt;= 0, so the plate is cut.
    /// </summary>
    public static SortedList GetMemberListCutThroughAt(Double3D refPoint, Double3D normalVector) {
      SortedList members = new SortedList();
      ArrayList distance = new ArrayList();
      foreach (DrQuadElem qe in List.GetValueList()) {
        distance.Clear();
        foreach (string nn in qe.Nodes) {
          if (nn == null || nn.Length == 0) continue;
          DrNode node = DbNode.GetNode(nn);
          // Nodes that are empty or cannot be found are left out of the test.
          if (node == null) continue;
          Double3D nodeRef = new Double3D(node.PointT);
          nodeRef.Subtract(refPoint);
          Double tt = nodeRef.DotProduct(normalVector);
          bool isCut = false;
          foreach (Double oldTT in distance) {
            if (tt * oldTT <= 0) {
              members.Add(qe.Name, qe); isCut = true; break;
            }
          }
          if (isCut) break;
          distance.Add(tt);
        }
      }
      return members;
    }

    /// <summary>
    /// The limits are inclusive, so a level that only touches a corner still selects the plate.
    /// This assumes the valid nodes come first in the node slots.
    /// </summary>
    public static SortedList GetMemberListCutThroughAt(double zElev) {
      SortedList members = new SortedList();
      foreach (DrQuadElem qe in List.GetValueList()) {
        int noOfValidNodes = qe.NoOfValidNodes();
        if (noOfValidNodes == 0) continue;
        Double zz = qe.GetCoordinates(0).Z;
        Double zmax = zz;
        Double zmin = zz;
        for (int i = 1; i < noOfValidNodes; i++) {
          zz = qe.GetCoordinates(i).Z;
          if (zmax < zz) zmax = zz;
          if (zmin > zz) zmin = zz;
        }
        if (zElev <= zmax && zElev >= zmin) {
          members.Add(qe.Name, qe);
        }
      }
      return members;
    }
    /// <summary>
    /// Convert all selected generic quad elements with 4 valid nodes to two generic quad elements
    /// with 3 valid nodes each to avoid element being ill-conditioned. Thus, the number of elements
    /// after splitting will also be twice as much as before conversion.
    /// </summary>
    /// <returns>True if Yes was clicked to proceed with conversion of 4-node elements to 3-node elements;
    /// and false at all other situations.</returns>
    public static bool Convert4NodeTo3NodeElements() {
      // Only selected plates with exactly four valid nodes are converted, and they are gathered
      // first because converting them changes the list.
      ArrayList selectedQEs = new ArrayList();
      foreach (DrQuadElem qe in DbScreen.QuadElem.GetList().GetValueList())
        if (qe.QuerySelected && qe.NoOfValidNodes() == 4)
          selectedQEs.Add(qe);
      int cnt = selectedQEs.Count;
      if (cnt == 0)
        return false;
      if (System.Windows.Forms.DialogResult.Yes != MessageUtil.Confirmation("Do you really want to convent " + cnt + " Selected 4-node plate elements to " + (cnt*2).ToString() + " 3-node plate elements?"))
        return false;
      // All splits go into one undo step, so a single undo restores every converted plate.
      DbScreen.UndoProj.InitializeCurrentList("Convert Selected 4-node plate elements to 3-node elements");
      foreach (DrQuadElem qe in selectedQEs) {
        Convert4NodeTo3NodeElements(qe);
      }
      DbScreen.UndoProj.AddToUndoList();
      return true;
    }
    /// <summary>
    /// Add two new quad elements with 3 nodes each. New quad element names are generated by
    /// appending a letter 'a' or 'b' after the current name of the 4-node element.
    /// </summary>
    public static void Convert4NodeTo3NodeElements(DrQuadElem qe) {
      // The plate is split along the diagonal from node 0 to node 2: the first part is 0-1-2 and
      // the second is 0-2-3, with the fourth slot left null.
      DbQuadElem.Add4NodeElement(qe, "a", qe.Nodes[0], qe.Nodes[1], qe.Nodes[2], null);
      DbQuadElem.Add4NodeElement(qe, "b", qe.Nodes[0], qe.Nodes[2], qe.Nodes[3], null);
      DbScreen.QuadElem.Delete(qe);
    }

    /// <summary>
    /// Add a quad element. The name of quad element is generated by appending nameApp to
    /// the name of qe0.
    /// </summary>
    /// <param name="qe0">Quad element of which properties are copied to the new element.
    /// </param>
    /// <param name="nameApp">Name appendix.</param>
    /// <param name="nName1">Node 1 name.</param>
    /// <param name="nName2">Node 2 name, ignored if nName2 is null.</param>
    /// <param name="nName3">Node 3 name, ignored if nName3 is null.</param>
    /// <param name="nName4">Node 4 name, ignored if nName4 is null.</param>
    public static bool Add4NodeElement(DrQuadElem qe0, String nameApp, String nName1, String nName2, String nName3, String nName4) {
      DrQuadElem qe = new DrQuadElem(qe0);
      // GetNewName derives the new name from the old name plus the suffix, for example "Q1" gives
      // "Q1a".
      qe.Name = DbScreen.QuadElem.GetNewName(qe0.Name + nameApp);
      qe.Nodes[0] = nName1;
      qe.Nodes[1] = nName2;
      qe.Nodes[2] = nName3;
      qe.Nodes[3] = nName4;
      return DbScreen.QuadElem.Add(qe);
    }
    #endregion override

  }//DbQuadElem
}
