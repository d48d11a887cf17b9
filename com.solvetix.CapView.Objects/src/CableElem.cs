#region Using directives

using System;
using com.solvetix.Objects;

#endregion

namespace com.solvetix.CapView.Objects
{
  ///<summary>
  ///saved class for: CABEFD.OUT
  ///represents a single cable element, an object of this type will correspond
  ///to one line in the table in cabefd.out table
  ///** the orignial names of input parameters are preserved even if they are
  ///similar: for example both the variable 'nodeIConnect' and 'nodeJAnchor'
  ///hold node information
  ///</summary>
  public class CableElem: Entity
  {
    public string NodeIConnect; //first argument
    public string NodeJAnchor; //2nd argument     
    public string NodeKDirection; //3'rd argument        
    public string FDTableName; //4th
    
    
    /*
     control info in cabefd
     * 0: plane (in cat3d calculations)
     *1: check 3d configuration
     *2: check 3d config not attach beg node not end node
     *3~9: check 3d config need to correct beg node and end node equel
     * to control node
     *11: top node not change
     *12: top node change
     *13: top node change and correct beg node and end node
     * to control node
     *other number: bullct option 2
     */
    public int OutputCode = 0;

    public CableElem()
    {
      SetDefaults();
    }

    /// <summary>
    /// The base copy runs before the null check here, so a null c reaches base(c).
    /// </summary>
    public CableElem(CableElem c) : base(c)
    {
      if (c == null) { return; }
      SetCableElem(c);
    }

    ///<summary>
    ///sets this object to c [shallow copy]
    ///</summary>
    public override void Set(Object o)
    {
      base.Set(o);
      if (o is CableElem)
      {
        SetCableElem((CableElem)o);
      }
    }

    public override void SetDefaults()
    {
      base.SetDefaults();
      NodeIConnect = null;
      NodeJAnchor = null;
      NodeKDirection = null;
      FDTableName = null;
      OutputCode = 0;      
    }
    
    
    
    public void SetCableElem(CableElem q)
    {
      Name = q.Name;
      NodeIConnect = q.NodeIConnect;
      NodeJAnchor = q.NodeJAnchor;
      NodeKDirection = q.NodeKDirection;
      FDTableName = q.FDTableName;      
      OutputCode = q.OutputCode;      
    }
    /// <summary>
    /// The Entity equality check, the Id match and the field comparison must all succeed.
    /// </summary>
    public override bool Equal(HasName n1)
    {
      if (!(n1 is CableElem)) { return false; }
      if (!base.Equal(n1)) { return false; }
      CableElem ce = (CableElem)n1;
      if (Id != ce.Id) { return false; }
      if (!Equal0(ce)) { return false; }
      return true;
    }
    
    public bool EqualD(CableElem qe)
    {
      return Equal(qe);
    }
    
    private bool Equal0(CableElem q)
    {
      
        
        if (!CapObject.EqualD(Name,  q.Name)) { return false; }        
        if (!CapObject.EqualD(FDTableName, q.FDTableName)) { return false; }
        if (!CapObject.EqualD(NodeIConnect, q.NodeIConnect)) { return false; }
        if (!CapObject.EqualD(NodeJAnchor, q.NodeJAnchor)) { return false; }
        if (!CapObject.EqualD(NodeKDirection, q.NodeKDirection)) { return false; }
                
        if (OutputCode != q.OutputCode) { return false; }
          
          return true;
    }


    /// <summary>
    /// Same as Equal except that the Entity-level comparison is skipped, leaving only Id and the
    /// table columns.
    /// </summary>
    public bool EqualForObjectsInTableOnly(HasName hn)
    {
      if (!(hn is CableElem)) { return false; }
      CableElem pn = (CableElem)hn;
      if (Id != pn.Id) { return false; }
      if (!Equal0(pn)) { return false; }
      return true;
    }
    
  }
  
}
