using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
    /// <summary>
    /// Section types a fiber element is built from: the member's section type (tube, special
    /// section, other), and the sub type of a special section.
    /// </summary>
    public enum SecTypes
    {
        Tube = SecBasic.TUBE_SEC_TYPE_ID,
        Aisc = SecBasic.AISC_SEC_TYPE_ID,
        NonTubular = SecBasic.GENERAL_SEC_TYPE_ID,
        WFlange = SecWF.SubType,
        Angle = SecAngle.SubType,
        Channel = SecChannel.SubType,
        EquivT = SecET.SubType,
        TTUTruss = SecTTUTruss.SubType
    }
}
