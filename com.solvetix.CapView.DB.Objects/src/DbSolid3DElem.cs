/*
 * Keeps the shared, static list of 3D solid elements and offers name lookups, node-reference
 * queries and renames, selection filtering by group element type, and conversion of selected
 * eight-node hexahedra into tetrahedra. The instance overrides give the base entity list its
 * static List, change flags, column names and DrSolid3DElem factories. Conversion runs in a set
 * order: ConvertHexaToTetra collects the selected eight-node elements, asks for confirmation,
 * opens an undo entry and creates one new tetrahedral group per source group. It then calls the 6-
 * or 12-way splitter for each element, which adds tetrahedra through Add, where GetSigned6Volume
 * fixes their orientation, and deletes the source element; the undo entry is closed last.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
  public class DbSolid3DElem : DbEntityListHasName
  {
    public DrSolid3DElem Solid3DElem = new DrSolid3DElem();
    /// <summary>
    /// Static, so every instance and the static helpers below work on the same element collection.
    /// </summary>
    public static SortedList List = new SortedList();
    public static bool IsDataChanged = false;
    public static bool IsDataChangedBk = false;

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
      return new DrSolid3DElem((DrSolid3DElem) obj);
    }

    public override object NewObject(DataRow dr)
    {
      return new DrSolid3DElem(dr);
    }

    public override object NewObject(string[] dr)
    {
      return new DrSolid3DElem(dr);
    }

    public override object ODr
    {
      get => Solid3DElem;
      set => Solid3DElem = (DrSolid3DElem) value;
    }


    public override void SetIsDataChanged(bool flag)
    {
      SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
    }

    public override bool GetIsDataChanged()
    {
      return GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
    }

    public override string[] GetDbColumnNames()
    {
      return DrSolid3DElem.DbColumnNames;
    }

    public DbSolid3DElem()
    {
    }


    public DbSolid3DElem(string name)
      : base(name)
    {
      Restore(Solid3DElem);
    }


    public override Entity NewEntity(DataRow dr)
    {
      return new DrSolid3DElem(dr);
    }

    public override Entity NewEntity(string[] dr)
    {
      return new DrSolid3DElem(dr);
    }

    public override Entity GetEntity()
    {
      return (Entity) Solid3DElem;
    }

    public override void SetEntityId(long id)
    {
      Solid3DElem.Id = id;
    }


    /// <summary>
    /// Returns null when the name is not a key, otherwise the value at that key's index.
    /// </summary>
    public static DrSolid3DElem GetSolid3D(string name)
    {
      int num = List.IndexOfKey(name);
      if (num < 0)
      {
        return null;
      }

      return (DrSolid3DElem) List.GetValueList()[num];
    }


    /// <summary>
    /// Returns the name of the first element, in list order, that holds nodeName in any non-null
    /// node slot, or null if none does.
    /// </summary>
    public static string isNodeUsedBy(string nodeName)
    {
      foreach (DrSolid3DElem solid3DElem in List.GetValueList())
      {
        for (int index = 0; index < solid3DElem.Nodes.Length; ++index)
        {
          if (solid3DElem.Nodes[index] != null && nodeName.Equals(solid3DElem.Nodes[index]))
          {
            return solid3DElem.Name;
          }
        }
      }

      return null;
    }


    /// <summary>
    /// In each element only the first slot holding the old name is changed, because the loop breaks
    /// there. When undoProj is given it receives a copy of the element before the change. Returns
    /// true if any element changed.
    /// </summary>
    public static bool ReplaceNameWith(string oldNodeName, string newNodeName, Undo undoProj)
    {
      bool flag = false;
      foreach (DrSolid3DElem solid3DElem in List.GetValueList())
      {
        for (int index = 0; index < solid3DElem.Nodes.Length; ++index)
        {
          if (solid3DElem.Nodes[index] != null && oldNodeName.Equals(solid3DElem.Nodes[index]))
          {
            if (undoProj != null)
            {
              undoProj.Replace(new DrSolid3DElem(solid3DElem));
            }

            solid3DElem.Nodes[index] = newNodeName;
            flag = true;
            break;
          }
        }
      }

      return flag;
    }


    /// <summary>
    /// Returns the first entry of ca.ToArray() that is a Solid3DElem, or null when there is none.
    /// </summary>
    public static Solid3DElem GetLatestSelectedSolid3D(CircularArray ca)
    {
      foreach (object obj in ca.ToArray())
      {
        if (obj is Solid3DElem)
        {
          return (Solid3DElem) obj;
        }
      }

      return null;
    }


    /// <summary>
    /// Shows an information box and returns false when nothing is selected.
    /// </summary>
    public bool HasSelectedSolid3D()
    {
      if (CountSelectedList() > 0)
      {
        return true;
      }
      MessageBox.Show("No generic 3D Solid elements are selected for processing.", "Information");
      return false;
    }

    public bool HasAnySelectedHexahedraElem()
    {
      if (CountSelectedHexahedralElemList() > 0)
      {
        return true;
      }
      MessageBox.Show("No any 3D Solid Hexahedral elements are selected for processing.", "Information");
      return false;
    }

    public bool HasAnySelectedTetrahedraElem()
    {
      if (CountSelectedTetrahedralElemList() > 0)
      {
        return true;
      }
      MessageBox.Show("No any 3D Solid Tetrahedral elements are selected for processing.", "Information");
      return false;
    }

    public int CountSelectedHexahedralElemList()
    {
      return GetSelectedHexahedraElemList().Count;
    }

    public int CountSelectedTetrahedralElemList()
    {
      return GetSelectedTetrahedraElemList().Count;
    }

    /// <summary>
    /// Type 24 is filtered for here; 25, used for tetrahedra below, is also the type given to
    /// groups created by the conversion.
    /// </summary>
    public ArrayList GetSelectedHexahedraElemList()
    {
      return GetSelectedList(24);
    }

    public ArrayList GetSelectedTetrahedraElemList()
    {
      return GetSelectedList(25);
    }

    /// <summary>
    /// An entity is kept only when it is selected and its group exists with elemType. Group names
    /// that fail are cached in skippedGroupNames so later entities of that group skip the lookup;
    /// matching groups are looked up again for each entity.
    /// </summary>
    public ArrayList GetSelectedList(int elemType)
    {
      ArrayList skippedGroupNames = new ArrayList();
      ArrayList selected = new ArrayList();
      foreach (Entity entity in GetList().GetValueList())
      {
        if (entity.QuerySelected)
        {
          string groupName = GroupBase.GetGroupName(entity.Name);
          if (!skippedGroupNames.Contains(groupName))
          {
            DrGroup group = DbGroup.GetGroup(groupName);
            if (group != null && group.ElementType == elemType)
            {
              selected.Add(entity);
            }
            else
            {
              skippedGroupNames.Add(groupName);
            }
          }
        }
      }

      return selected;
    }

    public static bool ConvertHexaTo6Tetra()
    {
      return ConvertHexaToTetra(0);
    }

    /// <summary>
    /// Type 1 splits each hexahedron into 12 tetrahedra around a new centroid node; any other value
    /// gives 6. Returns false when nothing qualifies or the user declines.
    /// </summary>
    public static bool ConvertHexaToTetra(int type)
    {
      ArrayList hexahedra = new ArrayList();
      foreach (DrSolid3DElem drSolid3DElem in DbScreen.Solid3DElem.GetList().GetValueList())
      {
        // The count drives the prompt: 3 hexahedra announce 36 tetrahedra for type 1 or 18
        // otherwise.
        if (drSolid3DElem.QuerySelected && drSolid3DElem.NoOfValidNodes() == 8)
        {
          hexahedra.Add(drSolid3DElem);
        }
      }

      int count = hexahedra.Count;
      if (count == 0)
      {
        return false;
      }

      if (type == 1)
      {
        if ((DialogResult.Yes).Equals(MessageUtil.Confirmation("Do you really want to convent " + count + " Selected Hexahedra elements to " + (count * 12) + " Tetrahedra elements?")) == false)
        {
          return false;
        }

        DbScreen.UndoProj.InitializeCurrentList("Convert Selected 3D Solid Elements from Hexa to 12 Tetra");
      }
      else
      {
        if ((DialogResult.Yes).Equals(MessageUtil.Confirmation("Do you really want to convent " + count + " Selected Hexahedra elements to " + (count * 6) + " Tetrahedra elements?")) == false)
        {
          return false;
        }

        DbScreen.UndoProj.InitializeCurrentList("Convert Selected 3D Solid Elements from Hexa to 6 Tetra");
      }


      SortedList newGroups = new SortedList();
      // elemId starts at the trailing number of the name GetNextName yields for Tet-1001 and is
      // passed by ref, so numbers keep rising across all hexahedra.
      int elemId = StringUtil.GetEndingNumber(DbScreen.Solid3DElem.GetNextName("Tet-1001"));
      // The name of the last node in the sorted node list seeds the names of centroid nodes added
      // by the 12-way split.
      string newNodeName1 = ((DrNode) DbNode.List.GetByIndex(DbNode.List.Count - 1)).Name;
      foreach (DrSolid3DElem s3d in hexahedra)
      {
        string groupNameWithDash = GroupBase.GetGroupNameWithDash(s3d.Name);
        DrGroup sourceGroup = DbGroup.GetGroup(groupNameWithDash);
        DrGroup newGroup;
        DrGroup targetGroup;
        // One new group per source group, copied from it with element type 25; newGroups maps the
        // source name to it so later hexahedra of that group reuse it. When the group is added,
        // its deletion is recorded for undo.
        if (newGroups[groupNameWithDash] == null)
        {
          string newName = DbStatic.Group.GetNewName(groupNameWithDash);
          newGroup = new DrGroup(sourceGroup);
          newGroup.Name = newName;
          newGroup.ElementType = 25;
          if (DbStatic.Group.Add(newGroup))
          {
            DbScreen.UndoProj.Delete(newGroup);
          }

          newGroups.Add(groupNameWithDash, newGroup);
          targetGroup = newGroup;
        }
        else
        {
          targetGroup = (DrGroup) newGroups[groupNameWithDash];
        }

        if (type == 1)
        {
          ConvertHexaTo12Tetra(s3d, targetGroup.Name, ref elemId, ref newNodeName1);
        }
        else
        {
          ConvertHexaTo6Tetra(s3d, targetGroup.Name, ref elemId);
        }
      }

      DbScreen.UndoProj.AddToUndoList();
      return true;
    }


    /// <summary>
    /// All six tetrahedra share the diagonal from node 0 to node 6 and fan around it through nodes
    /// 1, 2, 3, 7, 4 and 5, so together they fill the hexahedron.
    /// </summary>
    public static void ConvertHexaTo6Tetra(DrSolid3DElem s3d, string newGroupName, ref int elemId)
    {
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[0], s3d.Nodes[1], s3d.Nodes[2], s3d.Nodes[6]);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[0], s3d.Nodes[2], s3d.Nodes[3], s3d.Nodes[6]);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[0], s3d.Nodes[3], s3d.Nodes[7], s3d.Nodes[6]);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[0], s3d.Nodes[7], s3d.Nodes[4], s3d.Nodes[6]);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[0], s3d.Nodes[4], s3d.Nodes[5], s3d.Nodes[6]);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[0], s3d.Nodes[5], s3d.Nodes[1], s3d.Nodes[6]);
      DbScreen.Solid3DElem.Delete(s3d);
    }

    /// <summary>
    /// Builds one tetrahedron as a copy of the source element with its node slots cleared, names it
    /// from the group name and elemId through GetNextName, advances elemId, and returns the result
    /// of adding it.
    /// </summary>
    public static bool Add(
      DrSolid3DElem s3d0,
      string newGroupName,
      ref int elemId,
      string nName1,
      string nName2,
      string nName3,
      string nName4)
    {
      DrSolid3DElem drSolid3DElem = new DrSolid3DElem(s3d0);
      drSolid3DElem.SetNodes(null);
      drSolid3DElem.Name = DbScreen.Solid3DElem.GetNextName(newGroupName + elemId);
      drSolid3DElem.Nodes[0] = nName1;
      drSolid3DElem.Nodes[1] = nName2;
      drSolid3DElem.Nodes[2] = nName3;
      drSolid3DElem.Nodes[3] = nName4;
      // A negative signed volume is flipped by swapping the second and third nodes, so new
      // tetrahedra share one orientation; a zero volume is left as given.
      if (!GetSigned6Volume(nName1, nName2, nName3, nName4))
      {
        drSolid3DElem.Nodes[1] = nName3;
        drSolid3DElem.Nodes[2] = nName2;
      }

      ++elemId;
      return DbScreen.Solid3DElem.Add(drSolid3DElem);
    }

    /// <summary>
    /// Packs the four node coordinates as the columns of a 3-by-4 array and reports true when
    /// MathUtil.GetSigned6Volume is zero or positive.
    /// </summary>
    private static bool GetSigned6Volume(
      string n1Name,
      string n2Name,
      string n3Name,
      string n4Name)
    {
      double[,] numArray = new double[3, 4];
      Double3D pointT1 = DbNode.GetNode(n1Name).PointT;
      Double3D pointT2 = DbNode.GetNode(n2Name).PointT;
      Double3D pointT3 = DbNode.GetNode(n3Name).PointT;
      Double3D pointT4 = DbNode.GetNode(n4Name).PointT;
      numArray[0, 0] = pointT1.X;
      numArray[1, 0] = pointT1.Y;
      numArray[2, 0] = pointT1.Z;
      numArray[0, 1] = pointT2.X;
      numArray[1, 1] = pointT2.Y;
      numArray[2, 1] = pointT2.Z;
      numArray[0, 2] = pointT3.X;
      numArray[1, 2] = pointT3.Y;
      numArray[2, 2] = pointT3.Z;
      numArray[0, 3] = pointT4.X;
      numArray[1, 3] = pointT4.Y;
      numArray[2, 3] = pointT4.Z;
      return MathUtil.GetSigned6Volume(numArray) >= 0.0;
    }

    public static bool ConvertHexaTo12Tetra()
    {
      return ConvertHexaToTetra(1);
    }

    public static void ConvertHexaTo12Tetra(
      DrSolid3DElem s3d,
      string newGroupName,
      ref int elemId,
      ref string newNodeName1)
    {
      // Averages the node coordinates to get the centroid, dividing by 8 since the caller only
      // passes elements with eight valid nodes; unit cube corners at the origin give (0.5, 0.5,
      // 0.5).
      double ax = 0;
      double ay = 0;
      double az = 0;
      foreach (string node in s3d.Nodes)
      {
        DrNode drNode = DbNode.GetNode(node);
        ax += drNode.PointT.X;
        ay += drNode.PointT.Y;
        az += drNode.PointT.Z;
      }

      ax /= 8.0;
      ay /= 8.0;
      az /= 8.0;
      // newNodeName1 is by ref, so each hexahedron's centroid node takes the name after the
      // previous one.
      newNodeName1 = DbScreen.Node.GetNextName(newNodeName1);
      DrNode drNode1 = new DrNode(newNodeName1);
      drNode1.PointT = new Double3D(ax, ay, az);
      DbScreen.Node.Add(drNode1);
      // Each face, 0-1-2-3, 4-5-6-7, 0-1-5-4, 1-2-6-5, 2-3-7-6 and 3-0-4-7, is cut into two
      // triangles, each joined to the centroid, giving 12 tetrahedra.
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[0], s3d.Nodes[1], s3d.Nodes[2], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[0], s3d.Nodes[2], s3d.Nodes[3], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[4], s3d.Nodes[5], s3d.Nodes[6], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[4], s3d.Nodes[6], s3d.Nodes[7], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[0], s3d.Nodes[1], s3d.Nodes[5], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[0], s3d.Nodes[5], s3d.Nodes[4], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[1], s3d.Nodes[2], s3d.Nodes[6], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[1], s3d.Nodes[6], s3d.Nodes[5], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[2], s3d.Nodes[3], s3d.Nodes[7], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[2], s3d.Nodes[7], s3d.Nodes[6], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[3], s3d.Nodes[0], s3d.Nodes[4], drNode1.Name);
      Add(s3d, newGroupName, ref elemId, s3d.Nodes[3], s3d.Nodes[4], s3d.Nodes[7], drNode1.Name);
      DbScreen.Solid3DElem.Delete(s3d);
    }
  }
}
