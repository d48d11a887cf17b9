/*
 * Converts a group's members into SeaStar inelastic beam-column elements with running numbers and
 * 1-based section, material, eccentricity and initial-force indices, and writes the group control
 * line. The section is built from the material, so it exists only when the material is found.
 * Returns the number of members with missing materials.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.CapStar;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.SeaStar;

public class E04List : ElementList
{
    public int SeaStarVersion;

    public E04List(DbGenericMaterial dbMaterial, int ssVersion) : base(dbMaterial)
    {
        SeaStarVersion = ssVersion;
    }

    protected override int GetElementType()
    {
        return 4;
    }

    public int Convert(ArrayList eList, ref int seastarNumber, DrGroup group, DfEditMacro editMacro, SortedList mList)
    {
        int missingMaterials = 0;
        Clear();
        bool ignore = true;
        // Group special code 1 turns on the general option for every material in the group.
        bool generalOption = group.SpecialCode == 1;
        foreach (DrGenericMember e in eList)
        {
            e.ObjectNumber = seastarNumber++;
            Double12D moments = (Double12D)mList[e.Name];
            E04InelasticBeamColumn beam = new E04InelasticBeamColumn(e, editMacro, moments);
            DrGenericMaterial material = GetMaterial(e);
            if (material == null)
            {
                missingMaterials++;
                MessageBox.Show("The given material in element " + e.Name + " is not defined.");
                // With no material the element gets MatNo -1, and its SecNo is never assigned.
                beam.MatNo = -1;
            }
            else
            {
                DrGenericMaterial drGenericMaterial = new DrGenericMaterial(material);
                if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
                {
                    drGenericMaterial.RemoveWeight();
                }
                E04Section section = new E04Section(drGenericMaterial, e, editMacro, SeaStarVersion, ref ignore);
                section.Hydro.ConductorShieldingFactor = editMacro.GetConductorShieldFactor(group.Name);
                beam.SecNo = IndexOfSecList(section) + 1;
                bool activateProhibitionOfBucklingTrimmingUsingNotionalLengths = false;
                E04Material e04Material = new E04Material(drGenericMaterial, e, generalOption, SeaStarVersion, activateProhibitionOfBucklingTrimmingUsingNotionalLengths);
                // StiffnessMultipliedBy is called for every member, including when the multiplier
                // is 1.0.
                e04Material.StiffnessMultipliedBy(editMacro.StiffnessMultiplier);
                if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
                {
                    e04Material.RemoveWeight();
                }
                beam.MatNo = IndexOfMatList(e04Material) + 1;
                // The material's principal angle is handed to the element, which adds it to the
                // member angle when writing.
                beam.PrincipalAngleinRad = e04Material.PrincipalAngleinRad;
            }
            EndEccentricity ecc = new EndEccentricity(e.CanI.Eccentricity, e.CanJ.Eccentricity);
            // Unlike E03List, no limit on the eccentricity count is checked here.
            if (!ecc.EqualZero())
            {
                beam.EccNo = IndexOfEccList(ecc) + 1;
            }
            // The initial-force index comes from the element's force and the moments looked up by
            // name, which may be null.
            beam.InitialForceNo = GetInitialForceNo(beam.InitForce, beam.Moments);
            ElemList.Add(beam);
        }
        return missingMaterials;
    }

    protected override string ElementTypeName()
    {
        return "BeamCol";
    }

    protected override void WriteGroupControl2(StreamWriter outFile, DrGroup group)
    {
        // The counts of the four lists that Convert fills are written first, so Convert must run
        // before this line is written.
        outFile.Write("{0, 5:G}", MatList.Count);
        outFile.Write("{0, 5:G}", SecList.Count);
        outFile.Write("{0, 5:G}", EccList.Count);
        outFile.Write("{0, 5:G}", ForceList.Count);
        outFile.Write("{0, 5:G}", group.NumOfGaussPoints);
        outFile.Write("{0, 5:G}", group.WaveMomentCode);
        // The axes label is the padded "SACS " by default and "STRUD" when the member local axes
        // option is nonzero; both are five characters.
        string text = "SACS ";
        if (GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0) != 0)
        {
            text = "STRUD";
        }
        outFile.WriteLine("{0}", text);
    }

    protected override void WriteForce(StreamWriter outFile, DrGroup group)
    {
        base.WriteForce(outFile, group);
    }
}
