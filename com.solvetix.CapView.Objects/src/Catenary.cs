/*
 * Holds the input for one catenary between two named nodes and validates it. GenerationType
 * selects one of the eight option constants, which also index OPTION_NAMES and OPTION_SHORT_NAMES.
 * GetOptionParameter then picks the one field that drives that option, and CheckCatenaryData
 * checks such a value before use. Set and the copy constructor copy this class's fields through
 * SetCatenary, and EqualD compares them field by field.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
public class Catenary : Entity
{
  public string Node1Beg;
  public string Node2End;
  public int NofNodes;
  /// <summary>
  /// control the difference between two
  /// nodes,which affect several other parameters
  /// </summary>
  public int NodeNumDiff = 1;
  /// <summary>
  /// for generating the shape of the catenary plot
  /// </summary>
  public int GenerationType;//controls cat.v calculation
  public int CatenaryShape = 1;
  public double WeightPerLen; //affects the table filling process
  // depenging on witch option is checked, the curve is generated differently(gerneration type)
  public double TensionAtNode1;
  public double HorizontalLoad;
  public double CatenaryLength;
  public double AngleAtNode1;
  public double AngleAtNode2;
  public double MooringLength;
  public double TopAngles;

  /// <summary>
  /// Count of the option constants below, 0 through 7; both name arrays hold this many entries in
  /// the same order.
  /// </summary>
  public const int CAT_OPTIONS = 8;
  public const int OptionTensionTopNode = 0;
  public const int OptionHorizontalLLoad = 1;
  public const int OptionCatenaryLength = 2;
  public const int OptionAngleBottomNode = 3;
  public const int OptionAngleTopNode = 4;
  public const int OptionMooringBottomInteraction = 5;
  public const int OptionAnglesTopBttm = 6;
  public const int OptionHyperbolic = 7;
  /// <summary>
  /// The options by name.
  /// </summary>
  public enum eOption { MAX_TENSION = OptionTensionTopNode }
  
  /// <summary>
  /// Indexed by GenerationType, so entry 2 is the label for OptionCatenaryLength.
  /// </summary>
  public static readonly string[] OPTION_NAMES = new String[] { "Tension at Top Node",
                        "Horizontal Load",
                        "Catenary Length",
                        "Angle w/Horizon at Bottom Node",
                        "Angle w/Horizon at Top Node",
                        "Mooring w/Bottom Interaction",
                        "Angles at Top & Bottom Nodes",
                        "Horizonal Load(Hyperbolic)"
  };

  public static readonly string[] OPTION_SHORT_NAMES = new String[] { "Top Tension", 
                        "Horizontal Load",
                        "Catenary Length",
                        "Angle w/H at Btm Node",
                        "Angle w/H at Top Node",
                        "Btm Interaction",
                        "Top and Btm Angles",
                        "Horizonal Load(Hyperbolic)"
  };


  /// <summary>
  /// Returns an error message for an invalid parameter, or null when it passes. Options 0, 1, 2, 5
  /// and 7 require param greater than zero, so 0 or a negative value fails. Option 6 is rejected
  /// for any param. Options 3, 4 and any unknown value fall through to null without a check.
  /// </summary>
  public static String CheckCatenaryData(int generationType, double param)
  {
    switch (generationType)
    {
      case OptionTensionTopNode:
        if (param <= 0)
        {
          return "Data Error! The tension force must be a postive number.";
        }
        break;
      case OptionHorizontalLLoad: 
        if (param <= 0)
        {
          return "Data Error! Horizontal Load must be a postive number.";
        }
        break;
      case OptionCatenaryLength: //yc length and Delta d val
        if (param <= 0)
        {
          return "Data Error! Catenary Length must be a postive number.";
        }
        break;
      case OptionMooringBottomInteraction: //InTer Mooring
        if (param <= 0)
        {
          return "Data Error! The interaction force must be a postive number.";
        }
        break;
      case OptionAnglesTopBttm:  
        return "Data Error! This option is not available.";
      case OptionHyperbolic:
        if (param <= 0)
        {
          return "Data Error! Horizontal Load must be a postive number.";
        }
        break;
    } //switch
    return null;
  }

  /// <summary>
  /// Does not call SetDefaults, so only the field initializers apply: NodeNumDiff and CatenaryShape
  /// start at 1, matching the values SetDefaults assigns.
  /// </summary>
  public Catenary()
  {
  }
  
  public override void SetDefaults()
  {
    base.SetDefaults();
    Node1Beg = null;
    Node2End = null;
    NofNodes = 0; 
    NodeNumDiff = 1;
    // GenerationType 0 selects the top-node tension option, so GetOptionParameter then returns
    // TensionAtNode1.
    GenerationType = OptionTensionTopNode; 
    CatenaryShape = 1;
    WeightPerLen = 0;
    TensionAtNode1 = 0;
    HorizontalLoad = 0;
    CatenaryLength = 0;
    AngleAtNode1 = 0;
    AngleAtNode2 = 0;
    MooringLength = 0;
    TopAngles = 0; 
  }

  public Catenary(Catenary c) : base(c)
  {
    // With a null source nothing of this class is copied.
    if (c == null) { return; }
    SetCatenary(c);
  }

  public override void Set(Object o)
  {
    base.Set(o);
    // Objects of other types only reach base.Set, and the catenary fields stay unchanged.
    if (o is Catenary)
    {
      SetCatenary((Catenary)o);
    }
  }

  /// <summary>
  /// 
  /// </summary>
  /// <param name="c"></param>
  public void SetCatenary(Catenary c)
  {
    // Copies every catenary field but not Name or Id, which are not set here.
    Node1Beg = c.Node1Beg;
    Node2End = c.Node2End;
    NofNodes = c.NofNodes;
    NodeNumDiff = c.NodeNumDiff;
    GenerationType =  c.GenerationType; 
    CatenaryShape = c.CatenaryShape;
    WeightPerLen = c.WeightPerLen;
    TensionAtNode1 = c.TensionAtNode1;
    HorizontalLoad = c.HorizontalLoad;
    CatenaryLength = c.CatenaryLength;
    AngleAtNode1 = c.AngleAtNode1;
    AngleAtNode2 = c.AngleAtNode2;
    MooringLength = c.MooringLength;
    TopAngles = c.TopAngles; 
  }
  
  /// <summary>
  /// Returns the field that holds the value for the selected option; for example with
  /// GenerationType 7 (hyperbolic) it returns HorizontalLoad, the same field as option 1. An
  /// unknown GenerationType yields 0.
  /// </summary>
  public double GetOptionParameter()
  {
    switch (GenerationType)
    {
      case OptionTensionTopNode: return TensionAtNode1;
      case OptionHorizontalLLoad: return HorizontalLoad;
      case OptionCatenaryLength: return CatenaryLength;
      case OptionAngleBottomNode: return AngleAtNode1;
      case OptionAngleTopNode: return AngleAtNode2;
      case OptionMooringBottomInteraction: return MooringLength;
      case OptionAnglesTopBttm: return  TopAngles;
      case OptionHyperbolic: return HorizontalLoad;
    }
    return 0;
  }

  public bool EqualD(Catenary c)
  {
    // Compares Name but not Id; doubles go through CapObject.EqualD rather than ==.
    if (!CapObject.EqualD(Name, c.Name)) { return false; }
    if (!CapObject.EqualD(Node1Beg, c.Node1Beg)) { return false; }
    if (!CapObject.EqualD(Node2End, c.Node2End)) { return false; }
    if (NofNodes != c.NofNodes) { return false; }
    if (NodeNumDiff != c.NodeNumDiff) { return false; }
    if (GenerationType != c.GenerationType) { return false; }
    if (CatenaryShape != c.CatenaryShape) { return false; }
    if (!CapObject.EqualD(WeightPerLen, c.WeightPerLen)) { return false; }

    if (!CapObject.EqualD(TensionAtNode1, c.TensionAtNode1)) { return false; }
    if (!CapObject.EqualD(HorizontalLoad, c.HorizontalLoad)) { return false; }
    if (!CapObject.EqualD(CatenaryLength, c.CatenaryLength)) { return false; }
    if (!CapObject.EqualD(AngleAtNode1, c.AngleAtNode1)) { return false; }
    if (!CapObject.EqualD(AngleAtNode2, c.AngleAtNode2)) { return false; }
    if (!CapObject.EqualD(MooringLength, c.MooringLength)) { return false; }
    if (!CapObject.EqualD(TopAngles, c.TopAngles)) { return false; }
    return true;
  }

  public bool EqualForObjectsInTableOnly(HasName hn)
  {
    if (!(hn is Catenary)) { return false; }
    Catenary ct = (Catenary)hn;
    // Adds the Id check that EqualD leaves out, so two catenaries with identical data but
    // different Ids differ here.
    if (Id != ct.Id) { return false; }
    return EqualD(ct);
  }
}
}
