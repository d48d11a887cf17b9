namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// Actions of "select from selections" (the cmbAction argument of SelectFromSelections):
    /// KEEP keeps the matching records selected, REMOVE keeps the others, as the catalog passes 4
    /// and 5.
    /// </summary>
    public static class CapGrpInputDialog
    {
        public const int KEEP = 4;
        public const int REMOVE = 5;
    }

    /// <summary>
    /// Names of a design's analysis folders: the record name, DesignFileNameExtension, then a
    /// case suffix and ".acd" (xNESC250BCD splits a folder name at the last "_D").
    /// </summary>
    public static class AcdInputFile
    {
        public const string DesignFileNameExtension = "_D";
    }

    /// <summary>
    /// Joint classification choices (the classification combo: 0 default to load path, 1
    /// default to geometry, 2 load path only, 3 geometry only, 4 the displayed percentages).
    /// SpecifiedPercents is 1, where the brace's given percentages come first and else geometry
    /// decides; FeConvention is 3, geometry only. Both skip the load pass.
    /// </summary>
    public enum JointClassType
    {
        DefaultToLoadPath = 0,
        SpecifiedPercents = 1,
        LoadPathOnly = 2,
        FeConvention = 3,
        CurrentDisplay = 4
    }
}
