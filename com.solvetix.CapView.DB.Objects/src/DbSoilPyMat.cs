/*
 * Keeps the shared, static list of soil p-y material records and builds those records for PSAS
 * pile elements from layered soil data. The instance overrides give the base list class its static
 * List, its change flags, its column names and factories for DrSoilPyMat rows, so every instance
 * works on the same collection. GeneratePsasGenericMaterial first scans all pile elements to pick
 * those in the soil data's group and to count how often each material name is used. For each
 * picked element it then computes the depth below the mud line, builds Q-z or p-y and t-z curves
 * from the bounding soil layers, stores them in a material and resets the element's scale factors.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.SoilUtil;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
  public class DbSoilPyMat : DbListHasName
  {
    /// <summary>
    /// Current record exposed through ODr; after a successful Get the found material is read from
    /// here, as GeneratePsasGenericMaterial does.
    /// </summary>
    public DrSoilPyMat SoilPyMat = new DrSoilPyMat();
    /// <summary>
    /// Static, so all DbSoilPyMat instances share one material collection, and SetList swaps the
    /// whole collection.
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
      return new DrSoilPyMat((DrSoilPyMat) obj);
    }

    public override object NewObject(DataRow dr)
    {
      return new DrSoilPyMat(dr);
    }

    public override object NewObject(string[] dr)
    {
      return new DrSoilPyMat(dr);
    }

    public static void Initialization()
    {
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
      return DrSoilPyMat.DbColumnNames;
    }

    public override object ODr
    {
      get => SoilPyMat;
      set => SoilPyMat = (DrSoilPyMat) value;
    }

    public DbSoilPyMat()
    {
    }


    public DbSoilPyMat(string name)
      : base(name)
    {
    }


    public DbSoilPyMat(DataRow dr)
      : base(dr)
    {
    }


    /// <summary>
    /// Reads a use count stored under name; an absent key gives 0, so the first use becomes 1 after
    /// the caller increments it.
    /// </summary>
    public static int GetInt(SortedList matNames, string name)
    {
      object o = matNames[name];
      if (o == null)
      {
        return 0;
      }

      return (int) o;
    }


    /// <summary>
    /// The warning flag enables both the confirmation prompt and the zero-tributary-length message;
    /// with it off the method runs without dialogs. Elements are changed in place and written back
    /// through dbPile only when something about them changed.
    /// </summary>
    public static void GeneratePsasGenericMaterial(DfSoilData data, bool warning)
    {
      DbPileElem dbPile = new DbPileElem();
      ArrayList psas = new ArrayList(); // PileElement to be generated material
      string psasNote = "";
      SortedList matNames = new SortedList(); // temporary mat list

      // One pass does two jobs: it picks the elements whose group name equals the soil data name,
      // and it counts material names over all elements, so a name used by any other element also
      // counts as shared.
      foreach (DrPileElem dr in DbPileElem.List.GetValueList())
      {
        string gName = GroupBase.GetGroupName(dr.GetName());
        if (data.Name.Equals(gName))
        {
          psasNote = psasNote + dr.GetName() + ", ";
          psas.Add(dr);
        }

        if (dr.MatName != null)
        {
          int cIno = GetInt(matNames, dr.MatName);
          if (cIno > 0)
          {
            // SortedList.Add throws on an existing key, so the old count is removed before the
            // incremented one is added; a second element using name M turns 1 into 2.
            matNames.Remove(dr.MatName);
          }

          cIno++;
          matNames.Add(dr.MatName, cIno);
        }
      }

      // Drops the trailing separator: "P1, P2, " becomes "P1, P2".
      if (psasNote.Length > 0 && psasNote.IndexOf(",") > 0)
      {
        psasNote = psasNote.Substring(0, psasNote.LastIndexOf(","));
      }

      if (warning)
      {
        if ((MessageUtil.Confirmation("Do you really want to generate the soil force deformation curves for psas elements of " + psasNote + "?")).Equals(DialogResult.Yes) == false)
        {
          return;
        }
      }

      DbSoilPyMat offMatList = new DbSoilPyMat();
      data.UpdateOverPressures();

      foreach (DrPileElem dr in psas)
      {
        DrNode node = DbNode.GetNode(dr.NodeJPile);

        // Depth of the pile node below the mud line; with MudLine -50 and node Z -62, zm is 12.
        double zm = data.MudLine - node.PointT.Z;
        ArrayList soilProperties = data.GetSoilPropertiesBounds(zm);
        // With no soil layers there are no curves to build, and the element is left as it is.
        if (soilProperties.Count == 0)
        {
          continue;
        }

        DrSoilPyMat sp = null; // soil matrial to be generated
        bool offFlag = true; // whether the soil p-y data are off matrial
        bool updated = false; // whether element is updated

        // An element gets a new material name when it has none or when its name is used by more
        // than one element, so the curves written below never go into a shared material; the base
        // name is Soil-, the J node and T for tip or N otherwise, adjusted by GetNewName.
        if (dr.MatName == null || dr.MatName.Length == 0)
        {
          updated = true;
        }
        else if (GetInt(matNames, dr.MatName) > 1)
        {
          updated = true;
        }

        if (updated)
        {
          dr.MatName = "Soil-" + (dr.NodeJPile) + (dr.IsTip ? "T" : "N");
          dr.MatName = offMatList.GetNewName(dr.MatName);
        }

        // A material already in the list under this name is reused and later replaced; otherwise a
        // new one is created and later added, which offFlag records.
        if (offMatList.Get(dr.MatName))
        {
          sp = (DrSoilPyMat) offMatList.ODr;
        }
        else
        {
          sp = new DrSoilPyMat();
          sp.Name = dr.MatName;
          offFlag = false;
        }

        sp.sfy = 1;
        sp.sfz = 1;

        double trib = DbGenericMember.GetTributaryLength(node.Name, data.MudLine);
        if (warning && (trib <= 0))
        {
          MessageUtil.BadData("Data may not be generated correctly because PSAS element " + dr.Name + " has a zero tributary length.");
        }

        // A stored length of zero stays zero; only a nonzero value that differs from the computed
        // tributary length is overwritten.
        if ((dr.TributaryLength != trib) && (dr.TributaryLength != 0))
        {
          dr.TributaryLength = trib;
          updated = true;
        }

        if (dr.TucAxialCompress != 1.0)
        {
          dr.TucAxialCompress = 1.0;
          updated = true;
        }

        if (dr.PuLateralLoad != 1.0)
        {
          dr.PuLateralLoad = 1.0;
          updated = true;
        }

        if (dr.YcLateralDeflect != 1.0)
        {
          dr.YcLateralDeflect = 1.0;
          updated = true;
        }

        if (dr.ZcLateralDeflect != 1.0)
        {
          dr.ZcLateralDeflect = 1.0;
          updated = true;
        }

        if (dr.IsTip)
        {
          // Tip elements get an axial tension factor of 0.001 and only a Q-z curve; their p-y
          // curve is cleared below.
          if (dr.TutAxial != 0.001)
          {
            dr.TutAxial = 0.001;
            updated = true;
          }

          SoilQz sQ1 = null;
          SoilQz sQ2 = null;
          SoilQz sQ = null;

          // Two fresh curves come from the same first layer: one supplies bounds and the other is
          // computed, so computing sQ leaves sQ1 unchanged.
          if (soilProperties.Count > 0)
          {
            sQ1 = (SoilQz) DfSoilData.CreateSoilCurveQz((SoilProperties) soilProperties[0], dr.PileDiamLateral, data);
            sQ = (SoilQz) DfSoilData.CreateSoilCurveQz((SoilProperties) soilProperties[0], dr.PileDiamLateral, data);
          }

          // A second layer, when there is one, lets SetParameters work between the bounding layers
          // at depth zm; with none, the first bounds it on both sides (the curves read both).
          if (soilProperties.Count > 1)
          {
            sQ2 = (SoilQz) DfSoilData.CreateSoilCurveQz((SoilProperties) soilProperties[1], dr.PileDiamLateral, data);
          }

          sQ.ZM = zm;
          sQ.SetParameters(sQ1, sQ2 ?? sQ1);
          sQ.TRIB = trib;
          sQ.ComputeForceDispCurve();

          sp.SetTqz(sQ.ZV, sQ.QV, sQ.QD);
          sp.SetPy(null, null, null);

          // PuLateralLoad and TucAxialCompress were forced to 1.0 above, so all four factors come
          // out as 1.
          sp.sfdp = 1 / dr.PuLateralLoad;
          sp.sfvp = 1 / dr.PuLateralLoad;
          sp.sfvt = 1 / dr.TucAxialCompress;
          sp.sfdt = 1 / dr.TucAxialCompress;
        }
        else
        {
          if (dr.TutAxial != 1.0)
          {
            dr.TutAxial = 1.0;
            updated = true;
          }


          // Shaft elements get both p-y and t-z curves, and the material's unit weight and shear
          // modulus are taken from the p-y curve.
          SoilTz tz1 = null;
          SoilTz tz2 = null;
          SoilTz tz = null;
          SoilPy py1 = null;
          SoilPy py2 = null;
          SoilPy py = null;
          if (soilProperties.Count > 0)
          {
            py1 = (SoilPy) DfSoilData.CreateSoilCurvePy((SoilProperties) soilProperties[0], dr.PileDiamLateral, data);
            py = (SoilPy) DfSoilData.CreateSoilCurvePy((SoilProperties) soilProperties[0], dr.PileDiamLateral, data);

            tz1 = (SoilTz) DfSoilData.CreateSoilCurveTz((SoilProperties) soilProperties[0], dr.PileDiamLateral, data);
            tz = (SoilTz) DfSoilData.CreateSoilCurveTz((SoilProperties) soilProperties[0], dr.PileDiamLateral, data);
          }

          if (soilProperties.Count > 1)
          {
            py2 = (SoilPy) DfSoilData.CreateSoilCurvePy((SoilProperties) soilProperties[1], dr.PileDiamLateral, data);
            tz2 = (SoilTz) DfSoilData.CreateSoilCurveTz((SoilProperties) soilProperties[1], dr.PileDiamLateral, data);
          }


          py.ZM = zm;
          py.SetParameters(py1, py2 ?? py1);
          py.TRIB = trib;

          py.ComputeForceDispCurve();

          sp.SetPy(py.YV, py.PV, py.PD);

          tz.ZM = zm;
          tz.SetParameters(tz1, tz2 ?? tz1);
          tz.TRIB = trib;

          tz.ComputeForceDispCurve();

          sp.gamma = py.GAMMA;
          sp.gMod = py.GMOD;
          sp.SetTqz(tz.ZV, tz.TV, tz.TD);

          // Curves are scaled by the inverse tributary length; trib 2.5 gives px 0.4, and with
          // both divisors at 1.0 all four factors equal 0.4.
          double px = 1 / trib;
          sp.sfdp = px / dr.PuLateralLoad;
          sp.sfvp = px / dr.PuLateralLoad;
          sp.sfvt = px / dr.TucAxialCompress;
          sp.sfdt = px / dr.TucAxialCompress;
        }

        if (offFlag)
        {
          offMatList.Replace(sp);
        }
        else
        {
          offMatList.Add(sp);
        }

        // Only elements with a new material name or a reset field are written back to the pile
        // list.
        if (updated)
        {
          dbPile.Replace(dr);
        }
      }
    }
  }
}
