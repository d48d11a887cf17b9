/*
 * Generates marine growth weight as nodal loads on the selected generic members, filtered by the
 * applicable type chosen at construction. The constructor stores the density, filter, exactness
 * and moment options. After a zero check, CreateLoads computes each kept member's weight and
 * passes it to the inherited AddLoads, along with the wave moment code of the member's group.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Processing;
using com.solvetix.Objects;
using SD = System.Drawing;
using com.solvetix.CapView.Util;



namespace com.solvetix.CapView.DB.Processing
{
    public class MarineGrowthLoadGeneration : NodalLoadGenerationGravity
    {
        double MgDensity;
        int ApplicableType;
        bool NoMoment;
        bool IsExact = true;
        public MarineGrowthLoadGeneration(
            string lpName, double mgDesnity, int applicableType, 
            bool isExact, bool noMoment)
            :
            base(lpName)
        {
            this.MgDensity = mgDesnity;
            // Falls back to the pattern name MGWeight when the name is null or whitespace.
            if (LoadPatternName == null || LoadPatternName.Trim().Length == 0)
            {
                LoadPatternName = "MGWeight";
            }
            this.ApplicableType = applicableType;
            this.IsExact = isExact;
            this.NoMoment = noMoment;
        }

        public override int CreateLoads()
        {
            // A zero density or a zero thickness multiplier would produce no weight, so the user
            // is told where each one is set and nothing is generated; 0 is returned here, as it is
            // on success.
            if (MgDensity == 0 || DbScreen.LoadCaseEditMacro.MarineGrowthSF == 0)
            {
                System.Windows.Forms.MessageBox.Show("No marine growth weight will be generated" +
                    " because either MG density or MG Thickness Multiplier is set to 0.\r\nMG Density is defined in menu 'Data>Analysis Parameter'.\r\nMG Thickness Multiplier is defined in 'Analysis>Edit Selected Load Case>Edit Analysis Options>Edit Miscellaneous Options'");
                return 0;
            }

            foreach (DrGenericMember m in DbScreen.GenericMember.GetSelectedList())
            {
                DrGroup g = DbGroup.GetGroup(m.Name);

                // Type 0 keeps members that are neither super elements nor solid sections, type 1
                // keeps only super elements, and type 2 keeps only solid-section members outside
                // super elements; any other value lets every selected member through.
                if (this.ApplicableType == 0)
                {
                    if (g.ElementType == GroupCode.SUPER_ELEMENT)
                        continue;
                    if (m.SecType == (int)GenericMember.SectionType.SOLID_SECTION)
                        continue;
                }
                else if (this.ApplicableType == 1)
                {
                    if (g.ElementType != GroupCode.SUPER_ELEMENT)
                        continue;
                }
                else if (this.ApplicableType == 2)
                {
                    if (g.ElementType == GroupCode.SUPER_ELEMENT || m.SecType != (int)GenericMember.SectionType.SOLID_SECTION)
                        continue;
                }
 

                Double12D wgts = GetMarineGrowthWeight(m, MgDensity, this.IsExact);

                AddLoads(wgts, m, this.NoMoment, g.WaveMomentCode);
            }

            return 0;
        }
    }
}
