using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using System;
using System.Xml.Serialization;

namespace com.solvetix.CapView.DB.Processing
{
    public class CanLoadGeneration : NodalLoadGeneration
    {
        public CanLoadGeneration(String lpName) : base(lpName)
        {
            // If the name given is null, empty or only whitespace, the pattern is named
            // "CanWeight".
            if (LoadPatternName == null || LoadPatternName.Trim().Length == 0)
            {
                LoadPatternName = "CanWeight";
            }
        }

        public override int CreateLoads()
        {
            System.Collections.ArrayList memberList = DbScreen.GenericMember.GetSelectedList();
            foreach (DrGenericMember member in memberList)
            {
                if (member.SecType == 0 && member.MaterialName != null)
                {
                    if (member.IsValidCanI())
                    {
                        // A can with the same tube and material as the member adds no weight, so
                        // no load is created.
                        if (!member.Tube.EqualD(member.CanI.Tube) || !member.MaterialName.Equals(member.CanI.MatName))
                        {
                            DrGenericMaterial materialSeg0 = DbScreen.GenMat.Get(member.MaterialName, null);
                            DrGenericMaterial materialSeg = DbScreen.GenMat.Get(member.CanI.MatName, member.MaterialName);
                            // Net extra weight per unit length: segment area times segment density
                            // minus main-tube area times main density. It can be negative when the
                            // segment is lighter, e.g. 0.012 × 77 − 0.010 × 77 = 0.154. It is a
                            // weight, so it acts down (-Z).
                            double loadSeg0 = member.CanI.Tube.GetAreaNet() * materialSeg.WeightDensity - member.Tube.GetAreaNet() * materialSeg0.WeightDensity;
                            // The per-length difference becomes a total force, e.g. 0.154 × 2.0 =
                            // 0.308.
                            loadSeg0 *= member.CanI.Length;
                            // A heavier can yields a negative value here.
                            AddLoads(member.NodeI, -loadSeg0);
                        }
                    }

                    // The J end is handled separately, so a member with cans at both ends gets two
                    // loads.
                    if (member.IsValidCanJ())
                    {
                        if (!member.Tube.EqualD(member.CanJ.Tube) || !member.MaterialName.Equals(member.CanJ.MatName))
                        {
                            DrGenericMaterial materialSeg0 = DbScreen.GenMat.Get(member.MaterialName, null);
                            DrGenericMaterial materialSeg = DbScreen.GenMat.Get(member.CanJ.MatName, member.MaterialName);
                            double loadSeg0 = member.CanJ.Tube.GetAreaNet() * materialSeg.WeightDensity - member.Tube.GetAreaNet() * materialSeg0.WeightDensity;
                            loadSeg0 *= member.CanJ.Length;
                            AddLoads(member.NodeJ, -loadSeg0);
                        }
                    }
                }
            }
            // The result is always 0, whatever number of loads was added.
            return 0;
        }
    }
}
