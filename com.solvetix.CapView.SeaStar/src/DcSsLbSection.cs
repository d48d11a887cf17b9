using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar;

/// <summary>
/// Beam section record taken from a project member: its tube, special (AISC) or general section
/// by section type, and the hydrodynamic data the analysis macro gives the member.
/// </summary>
public class DcSsLbSection : SsLbSection
{
    protected DrGenericMember Elem;
    protected DfEditMacro editMacro;

    public DcSsLbSection(int ssVersion)
        : base(ssVersion)
    {
    }

    public DcSsLbSection(DrGenericMember elem, DfEditMacro em, int ssVersion)
        : base(ssVersion)
    {
        editMacro = em;
        ConvertFrom(elem);
    }

    /// <summary>
    /// A special section is taken expanded at mid length. A special or general section that is
    /// not defined stops the conversion with a data error.
    /// </summary>
    public virtual void ConvertFrom(DrGenericMember elem)
    {
        Elem = elem;
        Name = elem.SecName;
        Type = elem.SecType;
        switch (Type)
        {
            case SecBasic.TUBE_SEC_TYPE_ID:
                Tube = new SecTube(elem.Tube);
                break;
            case SecBasic.AISC_SEC_TYPE_ID:
                AISC = elem.GetAiscExpandedAtMidPoint();
                if (AISC == null)
                {
                    throw new Exception("Data Error: Member, " + elem.Name + ", has a undefined special (AISC) section, " + elem.SecName + ".");
                }
                break;
            case SecBasic.GENERAL_SEC_TYPE_ID:
                General = DbScreen.SecGen.GetSecGeneral(elem.SecName);
                if (General == null)
                {
                    throw new Exception("Data Error: Member, " + elem.Name + ", has a undefined general section, " + elem.SecName + ".");
                }
                break;
        }
        if (editMacro != null)
        {
            Hydro = editMacro.GetSecHydroForce(elem, SeaStarVersion);
        }
    }
}
