/*
 * Base data for solid elements whose node and degree-of-freedom counts are fixed at construction.
 * Init sizes NODEQ to the node count, XYZ to 3 by the node count, and QT to the dof count. The
 * copy constructor sizes its arrays from the source before copying. SetState copies the scalar
 * properties, KST included, then calls UpdateState for the coordinates and QT; UpdateStiffness
 * copies only KDOP.
 */
using com.solvetix.CapStar.Util;
using System;

namespace com.solvetix.CapStar.Objects {

  public class CsSolid3DBase:CsObject {

    public string[] NODEQ;

    /// <summary>
    /// Both constructors replace the defaults 24 and 8 through Init.
    /// </summary>
    public int NDOF=24;
    public int NNODES=8;

    public int KTHO;
    public double YModul;
    public double PRatio;
    public double WDEN;

    public int NGPs=8;

    public double[,] XYZ;
    public double[] QT;

    //stiffness
    public int KDOP;

    public CsSolid3DBase(CsGroup group,int nnodes, int ndof):
        base(group) {
      Init(nnodes,ndof);
    }

    public void Init(int nnodes,int ndof){
      NDOF=ndof;
      NNODES=nnodes;
      NODEQ=new string[nnodes];
      XYZ=new double[3,nnodes];
      QT=new double[ndof];
    }

    public CsSolid3DBase(CsSolid3DBase s)
      : base((CsObject)s) {
      Init(s.NNODES,s.NDOF);
      SetState(s);
      UpdateStiffness(s);
    }

    public void SetStatOnly(object o) {
      Set((CsObject)o);
      SetState(o);
    }
    public void SetAll(object o) {
      SetStatOnly(o);
      UpdateStiffness(o);
    }
    public void SetState(object o) {
      CsSolid3DBase s=(CsSolid3DBase)o;
      IMEM=s.IMEM;
      KST=s.KST;
      ndkodlm=CsUtil.NewCopy(s.ndkodlm);
      CsUtil.CopyTo(NODEQ,s.NODEQ);
      KTHO=s.KTHO;
      YModul=s.YModul;
      PRatio=s.PRatio;
      WDEN=s.WDEN;
      NGPs=s.NGPs;

      UpdateState(s);
    }
    public void Update(object b) {
      UpdateState(b);
      UpdateStiffness(b);
    }

    public void UpdateState(object o) {
      CsSolid3DBase a=(CsSolid3DBase)o;
      // Copies this instance's NNODES columns and NDOF entries, so the source is expected to have
      // the same node and dof counts.
      CsUtil.CopyTo(XYZ,a.XYZ,3,NNODES);
      CsUtil.CopyTo(QT,a.QT,NDOF);
    }
    public void UpdateStiffness(object o) {
      CsSolid3DBase a=(CsSolid3DBase)o;
      KDOP=a.KDOP;
    }
  }
}
