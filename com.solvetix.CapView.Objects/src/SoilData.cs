/*
 * Holds one soil profile: site coordinates, pile diameters, mudline level and node, model and
 * response flags, and an ArrayList Props of SoilProperties layers. Copies deep-copy the layers,
 * and EqualD compares field by field with tolerance and then layer by layer in list order. The
 * depth lookups assume Props is in ascending depth order, which SortProps sets up.
 * UpdateOverPressures sorts before it accumulates overburden down the list. The reset methods
 * forward to every layer and report how many changed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class SoilData : Entity
    {
        #region Fields

        /// <summary>
        /// Created once and changed only through Set, never replaced, so copies made by SetSoilData
        /// do not share this instance.
        /// </summary>
        public Double2D LattidueLongitude = new Double2D();

        public const int AUTOMATIC_MODEL = 0;
        public const int GENERALIZED_MODEL = 1;
        public const int VIRGIN_RESPONSE = 0;
        public const int DEGRADED_RESPONSE = 1;

        /// <summary>
        /// The initializer gives 4, but SetDefaults sets 2. A default-constructed object therefore
        /// holds 2, while the copy constructor given null keeps 4 and leaves Props null.
        /// </summary>
        public int CodeType = 4;
        public int Count;
        public int Size;
        public double LatDiam;
        public double AxlDiam;
        public double TipDiam;
        public double MudLine;
        public char Response;
        public char sResponse;
        public char ModelType;
        public char sModelType;
        public ArrayList Props;
        public String MudLineNode;
        #endregion Fields
        #region methods
        public override void SetDefaults()
        {
            base.SetDefaults();
            Name = "Soil";
            Count = Size = 0;
            LatDiam = AxlDiam = TipDiam = MudLine = 0;
            ModelType = sModelType = Response = sResponse = (char)0;
            CodeType = 2;
            Props = new ArrayList();
            MudLineNode = null;
            LattidueLongitude.Set(0, 0);
        }

        public SoilData() { SetDefaults(); }        // Constructor
        /// <summary>
        /// A null source skips SetDefaults as well as the copy, so Props stays null and every
        /// Props-walking method would throw.
        /// </summary>
        public SoilData(SoilData soilData)
        {
            if (soilData != null)
                SetSoilData(soilData);
        }

        /// <summary>
        /// Requires soilData.Props to be non-null.
        /// </summary>
        public void SetSoilData(SoilData soilData)
        {
            Name = soilData.Name;
            LattidueLongitude.Set(soilData.LattidueLongitude);
            Count = soilData.Count;
            Size = soilData.Size;
            LatDiam = soilData.LatDiam;
            AxlDiam = soilData.AxlDiam;
            TipDiam = soilData.TipDiam;
            MudLine = soilData.MudLine;
            Response = soilData.Response;
            sResponse = soilData.sResponse;
            ModelType = soilData.ModelType;
            sModelType = soilData.sModelType;
            CodeType = soilData.CodeType;
            // A fresh list of copied layers, so edits to this object's layers never reach the
            // source.
            Props = new ArrayList();
            for (int i = 0; i < soilData.Props.Count; i++)
            {
                Props.Add(new SoilProperties((SoilProperties)soilData.Props[i]));
            }
            MudLineNode = soilData.MudLineNode;
        }

        public bool EqualD(SoilData soilData)
        {
            if (!EqualD(Name, soilData.Name)) return false;
            // The count check must come before the per-layer loop, which indexes soilData.Props by
            // this list's positions.
            if (Props.Count != soilData.Props.Count) return false;
            if (Count != soilData.Count || Size != soilData.Size) return false;
            if (!LattidueLongitude.EqualD(soilData.LattidueLongitude)) return false;
            if (!EqualD(LatDiam, soilData.LatDiam) ||
                !EqualD(AxlDiam, soilData.AxlDiam))
                return false;
            if (!EqualD(TipDiam, soilData.TipDiam) ||
                !EqualD(MudLine, soilData.MudLine))
                return false;
            if (Response != soilData.Response || sResponse != soilData.sResponse) return false;
            if (ModelType != soilData.ModelType || sModelType != soilData.sModelType || CodeType != soilData.CodeType) return false;
            if (!EqualD(MudLineNode, soilData.MudLineNode)) return false;

            // Layers are compared pairwise by position, so the same layers in a different order
            // count as unequal.
            for (int i = 0; i < Props.Count; i++)
            {
                if (!((SoilProperties)Props[i]).EqualD((SoilProperties)soilData.Props[i]))
                    return false;
            }
            return true;
        }

        public string GetMudLineNodeNoNull()
        {
            return MudLineNode == null ? "" : MudLineNode;
        }

        public string GetRefNode(SoilProperties sp)
        {
            return (sp == null || sp.RefNode == null) ? "" : sp.RefNode;
        }

        /// <summary>
        /// Tests if all RES of clay py curves are the same
        /// </summary>
        /// <returns></returns>
        public bool IsClayTzResidualStrengthRatioAll(double rr)
        {
            // Only layers whose Type is 0 are checked, and RR is compared exactly, not with
            // tolerance. An empty list or one with no Type 0 layer returns true.
            for (int i = 0; i < Props.Count; i++)
            {
                if (((SoilProperties)Props[i]).Type != 0)
                    continue;
                if (((SoilProperties)Props[i]).RR != rr)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Tests if all RES of clay py curves are the same
        /// </summary>
        /// <returns></returns>
        public bool IsClayTzResidualStrengthRatioSome(double rr)
        {
            // Returns false at the first Type 0 layer whose RR differs exactly from rr, and true
            // otherwise, including for an empty list.
            for (int i = 0; i < Props.Count; i++)
            {
                if (((SoilProperties)Props[i]).Type != 0)
                    continue;
                if (((SoilProperties)Props[i]).RR != rr)
                    return false;
            }
            return true;
        }

        public bool NeedToResetToCAPOriginalDefault()
        {
            // Stops at the first layer that needs a reset.
            for (int i = 0; i < Props.Count; i++)
            {
                if (((SoilProperties)Props[i]).NeedToResetToCAPOriginalDefault())
                    return true;
            }
            return false;
        }

        public int ResetToCAPOriginalDefault()
        {
            int count = 0;
            // Every layer is visited with no early exit, and the result counts those whose reset
            // reported a change.
            for (int i = 0; i < Props.Count; i++)
            {
                if (((SoilProperties)Props[i]).ResetToCAPOriginalDefault())
                    count++;
            }
            return count;
        }

        public bool NeedToResetToAPI2005Default()
        {
            for (int i = 0; i < Props.Count; i++)
            {
                if (((SoilProperties)Props[i]).NeedToResetToAPI2005Default())
                    return true;
            }
            return false;
        }

        public int ResetToAPI2005(double clayTzRr)
        {
            int count = 0;
            // A zero ratio is replaced by 0.8 before it is passed to each layer.
            if (clayTzRr == 0)
                clayTzRr = 0.8;
            for (int i = 0; i < Props.Count; i++)
            {
                if (((SoilProperties)Props[i]).ResetToAPI2005(clayTzRr))
                    count++;
            }
            return count;
        }
        #endregion methods


        public bool Exists(SoilProperties soilProp)
        {
            // Uses Equals rather than EqualD, so the match follows SoilProperties.Equals and not
            // the tolerant comparison.
            foreach (SoilProperties sp in Props)
            {
                if (soilProp.Equals(sp))
                    return true;
            }
            return false;
        }

        /// <summary> Returns the upper and lower bounds based on the depth.
        /// </summary>
        /// <param name="depth">the depth released to.
        /// </param>
        /// <returns> the array list of SoilProperties record that are upper and lower bound.
        /// </returns>
        public ArrayList GetSoilPropertiesBounds(double depth)
        {
            ArrayList sps = new ArrayList();
            if (Props == null || Props.Count == 0)
                return sps;
            SoilProperties sp0 = (SoilProperties)(Props[0]);
            SoilProperties sp1 = null;
            // Example with layer depths 0, 5, 10. Depth 7 returns [5, 10]. Depth 12 runs past the
            // end and returns the last layer twice. A depth of 0 or less returns only the first
            // layer. A single-layer list also returns one entry.
            if (sp0.Depth < depth)
            {
                for (int i = 1; i < Props.Count; i++)
                {
                    sp1 = (SoilProperties)(Props[i]);
                    // sp0 ends as the last layer no deeper than depth. sp1 is the first deeper
                    // layer, or the last layer when none is deeper.
                    if (!(sp1.Depth <= depth))
                        break;
                    sp0 = sp1;
                }
            }
            sps.Add(sp0);
            if (sp1 != null)
                sps.Add(sp1);
            return sps;
        }
        /// <summary> Returns the depth list of SoilProperties.
        /// </summary>
        /// <returns> the depth list of SoilProperties.
        /// </returns>
        public ArrayList GetDepthList()
        {
            ArrayList toReturn = new ArrayList();
            for (int i = 0; i < Props.Count; i++)
            {
                SoilProperties sp = (SoilProperties)(Props[i]);
                // Depths are boxed doubles, in the current Props order, unsorted unless SortProps
                // ran.
                toReturn.Add(sp.Depth);
            }
            return toReturn;
        }

        public void UpdateOverPressures()
        {
            // Sorting first is required because each pressure builds on the layer above.
            SortProps();
            if (Props.Count > 0)
            {
                SoilProperties sp0 = (SoilProperties)(Props[0]);
                sp0.OverPressure = 0;
                for (int i = 1; i < Props.Count; i++)
                {
                    SoilProperties sp1 = (SoilProperties)(Props[i]);
                    // Trapezoidal accumulation: thickness times the mean of the two densities.
                    // Example: depths 0 and 10 with densities 2 and 4 give 0 + 10×3 = 30. The
                    // stored layers are modified in place.
                    sp1.OverPressure = sp0.OverPressure + (sp1.Depth - sp0.Depth) * (sp0.Density + sp1.Density) / 2;
                    sp0 = sp1;
                }
            }
        }
        /// <summary> Returns a SoilProperties object on the spot of the designated depth.
        /// If no SoilProperties is available, the one with lower depth will the returned
        /// as this one's bound.
        /// </summary>
        /// <param name="depth">the input depth.
        /// </param>
        /// <returns> a SoilProperties object on the spot of the designated depth.
        /// </returns>
        public SoilProperties GetSoilPropertiesRecord(double depth)
        {
            if (Props == null || Props.Count == 0)
                return null;
            SoilProperties sp0 = (SoilProperties)(Props[0]);
            SoilProperties sp1 = null;
            // Same walk as GetSoilPropertiesBounds. sp1 may be null (one layer, or depth at or
            // above the first layer) or the same object as sp0 (depth beyond the last layer).
            if (sp0.Depth < depth)
            {
                for (int i = 1; i < Props.Count; i++)
                {
                    sp1 = (SoilProperties)(Props[i]);
                    if (!(sp1.Depth <= depth))
                        break;
                    sp0 = sp1;
                }
            }
            // Returns a new object built from the bracketing pair and the depth, not one of the
            // stored layers.
            return new SoilProperties(sp0, sp1, depth);
        }

        /// <summary> Sorts the SoilProperties by depth.
        /// </summary>
        public void SortProps()
        {
            int size = Props.Count;
            if (size < 2)
                return;
            // A new SoilProperties instance serves as the IComparer for ArrayList.Sort.
            Props.Sort(new SoilProperties());
            // The tie pass below needs a third neighbour, so two layers stop after the plain sort.
            if (size < 3)
                return;
            SoilProperties sp0 = (SoilProperties)Props[0];
            SoilProperties sp1 = null;
            SoilProperties sp2 = null;
            for (int i = 1; i < size; i++)
            {
                sp1 = (SoilProperties)Props[i];
                bool hasChanged = false;
                // For layers at equal depth, the pair is swapped so that a layer matching its
                // neighbour's Type, or failing that its ClayType, sits beside that neighbour. At i
                // = 1 the neighbour is the layer after, Props[2]. Later the neighbour is the layer
                // before, Props[i−2]. Example: [(5,Type 0), (5,Type 1), (8,Type 0)] becomes
                // [(5,Type 1), (5,Type 0), (8,Type 0)].
                if (sp0.Depth == sp1.Depth)
                {
                    if (i == 1)
                    {
                        sp2 = (SoilProperties)Props[2];
                        if ((sp1.Type != sp2.Type) && (sp0.Type == sp2.Type))
                        {
                            hasChanged = true;
                        }
                        else if ((sp1.ClayType != sp2.ClayType) && sp0.ClayType == sp2.ClayType)
                        {
                            hasChanged = true;
                        }
                    }
                    else
                    {
                        sp2 = (SoilProperties)Props[i - 2];
                        if ((sp0.Type != sp2.Type) && (sp1.Type == sp2.Type))
                        {
                            hasChanged = true;
                        }
                        else if ((sp0.ClayType != sp2.ClayType) && (sp1.ClayType == sp2.ClayType))
                        {
                            hasChanged = true;
                        }
                    }
                }
                else if (sp0.Depth > sp1.Depth)
                {
                    hasChanged = true;
                }
                if (hasChanged)
                {
                    // After a swap sp0 is not advanced, because it now sits at position i and is
                    // correctly the predecessor of the next layer.
                    Props[i] = sp0;
                    Props[i - 1] = sp1;
                }
                else
                {
                    sp0 = sp1;
                }
            }
        }

        /// <summary>
        /// True when the mudline node or any layer's RefNode is a non-empty string.
        /// </summary>
        public bool CanMove()
        {
            if (MudLineNode != null && MudLineNode.Length > 0)
                return true;
            foreach (SoilProperties sp in Props)
            {
                if (sp.RefNode != null && sp.RefNode.Length > 0)
                    return true;
            }
            return false;
        }

        public string isNodeUsedBy(string nodeName)
        {
            // The comparison is ordinal and case-sensitive. Only the mudline node is checked, not
            // layer RefNodes, and null means not used.
            if (MudLineNode != null && nodeName.Equals(MudLineNode))
                return Name;
            return null;
        }
    }
}
