using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Processing
{
    /// <summary>
    /// ASCE 10 member types the data check tells apart.
    /// </summary>
    public enum ASCE10GenericMemberType
    {
        Undefined = (int)GenericMemberASCE10.MemberTypeType.None,
        PostLeg = (int)GenericMemberASCE10.MemberTypeType.Leg,
        Diagonal = (int)GenericMemberASCE10.MemberTypeType.Other,
        Redundant = (int)GenericMemberASCE10.MemberTypeType.Redundant
    }
}
