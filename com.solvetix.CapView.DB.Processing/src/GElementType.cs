namespace com.solvetix.CapView.DB.Processing
{
    /// <summary>
    /// Element kinds of the general element catalogue that MemberUtil.ElementTypes lacks; their
    /// values lie past its end, so no group is of such a kind.
    /// </summary>
    public enum GElementType
    {
        RayleighDampingBeam = 27
    }
}
