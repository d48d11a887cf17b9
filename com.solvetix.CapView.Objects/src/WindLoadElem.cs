/*
 * Describes one wind load element: up to eight structural node names, a reference node, a surface
 * type, a shape factor, an angle from X, and a centroid offset and block size as Double3D values.
 * GetProjectedAreaInLocal turns BlockSize into per-axis areas according to AreaType, and
 * GetCsAreasinLocal scales the X and Y of that by ShapeFactor. Both the copy constructor and Set
 * copy fields through SetWindLoadElem. Equal layers the base Entity check and the Id on top of the
 * field comparison in Equal0. EqualForObjectsInTableOnly swaps the Entity check for ObjectNumber
 * and Id.
 */
using System;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
    public class WindLoadElem : Entity
    {
        public int SurfaceType;

        /// <summary>
        /// The array always has eight slots, and unused slots hold null.
        /// </summary>
        public string[] StructuralNodes = new string[8];

        public string NodeRef;

        public double ShapeFactor = 1.0;
        public double ThetaInDegFromX;

        public int AreaType;

        public Double3D CentLocation2RefNode = new Double3D();

        public Double3D BlockSize = new Double3D();

        public WindLoadElem()
        {
            SetDefaults();
        }

        /// <summary>
        /// The base constructor receives wid even when it is null. Only the wind fields are guarded
        /// by the null check.
        /// </summary>
        public WindLoadElem(WindLoadElem wid) : base(wid)
        {
            if (wid != null)
            {
                SetWindLoadElem(wid);
            }
        }

        /// <summary>
        /// Wind fields are copied only when o is a WindLoadElem. For other types only the base part
        /// is set.
        /// </summary>
        public override void Set(object o)
        {
            base.Set(o);
            if (o is WindLoadElem)
            {
                SetWindLoadElem((WindLoadElem)o);
            }
        }

        public override void SetDefaults()
        {
            base.SetDefaults();
            for (var i = 0; i < StructuralNodes.Length; i++)
            {
                StructuralNodes[i] = null;
            }

            NodeRef = null;
            // New Double3D instances are created rather than changing the old ones, so a BlockSize
            // previously handed out by GetProjectedAreaInLocal is left as it was.
            CentLocation2RefNode = new Double3D();
            ShapeFactor = 1.0;
            AreaType = 0;
            BlockSize = new Double3D();
            ThetaInDegFromX = 0.0;
        }

        public Double3D GetProjectedAreaInLocal()
        {
            // For AreaType 0 the BlockSize instance itself is returned, not a copy, so changes
            // made by the caller alter this element.
            if (AreaType == 0)
            {
                return BlockSize;
            }

            // Otherwise BlockSize is taken as box dimensions and each component becomes the face
            // area normal to that axis. For example, (2, 3, 4) gives (12, 8, 6).
            return new Double3D(BlockSize.Y * BlockSize.Z, BlockSize.X * BlockSize.Z, BlockSize.X * BlockSize.Y);
        }

        public void SetWindLoadElem(WindLoadElem wid)
        {
            for (var i = 0; i < StructuralNodes.Length; i++)
            {
                // Copies node name references slot by slot, so wid.StructuralNodes must have at
                // least eight entries.
                StructuralNodes[i] = wid.StructuralNodes[i];
            }

            NodeRef = wid.NodeRef;
            SurfaceType = wid.SurfaceType;
            // The values are written into this element's own Double3D objects through Set instead
            // of assigning wid's references.
            CentLocation2RefNode.Set(wid.CentLocation2RefNode);
            ShapeFactor = wid.ShapeFactor;
            BlockSize.Set(wid.BlockSize);
            AreaType = wid.AreaType;
            ThetaInDegFromX = wid.ThetaInDegFromX;
        }

        /// <summary>
        /// Requires the same type, the base Entity equality, the same Id and then all wind fields
        /// to match.
        /// </summary>
        public override bool Equal(HasName n1)
        {
            if (!(n1 is WindLoadElem))
            {
                return false;
            }

            if (!Equals((Entity)n1))
            {
                return false;
            }

            var windLoadElem = (WindLoadElem)n1;
            if (Id != windLoadElem.Id)
            {
                return false;
            }

            if (!Equal0(windLoadElem))
            {
                return false;
            }

            return true;
        }

        public bool EqualD(WindLoadElem qe)
        {
            return Equal(qe);
        }

        private bool Equal0(WindLoadElem wid)
        {
            // Name is compared here as well, so both equality paths include it.
            if (!CapObject.EqualD(Name, wid.Name))
            {
                return false;
            }

            for (var i = 0; i < StructuralNodes.Length; i++)
            {
                if (!CapObject.EqualD(StructuralNodes[i], wid.StructuralNodes[i]))
                {
                    return false;
                }
            }

            if (!CapObject.EqualD(NodeRef, wid.NodeRef))
            {
                return false;
            }

            if (SurfaceType != wid.SurfaceType)
            {
                return false;
            }

            if (!CentLocation2RefNode.EqualD(wid.CentLocation2RefNode))
            {
                return false;
            }

            if (!CapObject.EqualD(ShapeFactor, wid.ShapeFactor))
            {
                return false;
            }

            if (!CapObject.EqualD(ThetaInDegFromX, wid.ThetaInDegFromX))
            {
                return false;
            }

            if (AreaType != wid.AreaType)
            {
                return false;
            }

            if (!BlockSize.EqualD(wid.BlockSize))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Skips the base Entity comparison and instead requires the same ObjectNumber and Id
        /// before comparing the wind fields.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            if (!(hn is WindLoadElem))
            {
                return false;
            }

            var wind = (WindLoadElem)hn;
            if (ObjectNumber != wind.ObjectNumber || Id != wind.Id)
            {
                return false;
            }

            if (!Equal0(wind))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Calls ConsolidateStructuralNodes first, which changes StructuralNodes in place, then
        /// counts slots up to the first null, blank or "null" entry (in any letter case). It
        /// returns 8 when every slot is filled.
        /// </summary>
        public int NoOfValidNodes()
        {
            ConsolidateStructuralNodes();
            var i = 0;
            // Counting stops at the first empty slot, so a name that sits after a gap is not
            // counted.
            for (i = 0; i < StructuralNodes.Length; i++)
            {
                if (StructuralNodes[i] == null || "null".Equals(StructuralNodes[i].ToLower()) ||
                    StructuralNodes[i].Equals(""))
                {
                    break;
                }
            }

            return i;
        }

        public int ConsolidateStructuralNodes()
        {
            return StringUtil.RemoveNullOrBlank(StructuralNodes);
        }

        /// <summary>
        /// The Z area is dropped. For example, AreaType 1 with block (2, 3, 4) and a factor of 1.5
        /// gives (18, 12).
        /// </summary>
        public Double2D GetCsAreasinLocal()
        {
            var projectedAreaInLocal = GetProjectedAreaInLocal();
            return new Double2D(projectedAreaInLocal.X * ShapeFactor, projectedAreaInLocal.Y * ShapeFactor);
        }
    }
}
