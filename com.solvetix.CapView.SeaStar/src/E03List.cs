/*
 * Converts a group's members into SeaStar linear beam elements, giving each a running SeaStar
 * number and 1-based indices into the section, material and eccentricity lists. Before a material
 * is indexed it is adjusted for gravity load generation, the stiffness multiplier, the special
 * member action code and can extra weight. Returns the number of members whose material could not
 * be found.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar;

public class E03List : ElementList
{
    protected int SeaStarVersion;

    public E03List(DbGenericMaterial dbMaterial, int ssVersion) : base(dbMaterial)
    {
        SeaStarVersion = ssVersion;
    }

    protected override int GetElementType()
    {
        return 3;
    }

    public int Convert(ArrayList eList, ref int seastarNumber, DrGroup group, DfEditMacro editMacro, SortedList mList, SortedList defList)
    {
        int missingMaterials = 0;
        Clear();
        bool ignore = true;
        foreach (DrGenericMember e in eList)
        {
            // The counter is passed by reference so the caller sees the next free number. It
            // advances even for members whose material turns out to be missing.
            e.ObjectNumber = seastarNumber++;
            // A member with no entry in mList or defList gets null, which E03LinearBeam treats as
            // no moments or deformations.
            Double12D moments = (Double12D)mList[e.Name];
            Double12D deformations = (Double12D)defList[e.Name];
            E03LinearBeam beam = new E03LinearBeam(e, editMacro, SeaStarVersion, moments, deformations);
            E03Section section = new E03Section(e, editMacro, SeaStarVersion);
            section.Hydro.ConductorShieldingFactor = editMacro.GetConductorShieldFactor(group.Name);
            beam.SecNo = IndexOfSecList(section) + 1;
            DrGenericMaterial material = GetMaterial(e);
            if (material == null)
            {
                missingMaterials++;
                MessageBox.Show("The given material in element " + e.Name + " is not defined.");
                // A missing material leaves MatNo at -1 and shows one message box per member;
                // conversion then continues.
                beam.MatNo = -1;
            }
            else
            {
                DrGenericMaterial drGenericMaterial = new DrGenericMaterial(material);
                if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
                {
                    drGenericMaterial.RemoveWeight();
                }
                E03Material e03Material = new E03Material(drGenericMaterial);
                // Scaling happens before the division by 1000. For example, a modulus of 30000
                // with multiplier 2 becomes 60000 and then 60 for members whose special action
                // code is 0.
                if (editMacro.StiffnessMultiplier != 1.0)
                {
                    e03Material.Prop.YoungModulus *= editMacro.StiffnessMultiplier;
                }
                if (DbScreen.GetSpecialSeaStarMemberActionCode(e.Name) == 0)
                {
                    e03Material.Prop.YoungModulus /= 1000.0;
                }
                if (editMacro.IgnoreCanExtraWeight != 1 && section.Type == 0 && e.SecType == 0)
                {
                    // The ignore flag is passed by reference and shared by every member in this
                    // call.
                    UpdateMaterialDensity(e, e03Material.RiserProp, section.Tube, ref ignore);
                }
                e03Material.SetSpanProperties(e);
                if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
                {
                    e03Material.RemoveWeight();
                }
                beam.MatNo = IndexOfMatList(e03Material) + 1;
            }
            EndEccentricity ecc = new EndEccentricity(e.CanI.Eccentricity, e.CanJ.Eccentricity);
            if (!ecc.EqualZero())
            {
                beam.EccNo = IndexOfEccList(ecc) + 1;
                // More than 99 distinct eccentricities throws, and the members already added stay
                // in ElemList.
                if (beam.EccNo > 99)
                {
                    throw new Exception("The number of different end-eccentricities in one Linear Beam group can not exceed 99.\r\nPlease break the member group, " + group.NameWithoutDash + ", into several smaller groups so that the number of elements that have end-eccentricities in each group is under the limit of 99.");
                }
            }
            ElemList.Add(beam);
        }
        return missingMaterials;
    }

    protected override string ElementTypeName()
    {
        return "LBeam";
    }
}
