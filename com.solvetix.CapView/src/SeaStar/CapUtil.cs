namespace com.solvetix.CapView.SeaStar
{
    /// <summary>
    /// Values of the analysis macro's geometric stiffness override; any other value keeps each
    /// member's own setting.
    /// </summary>
    public sealed class CapUtil
    {
        public const int OVERRIDE_GEOMETRICSTIFF_AXIAL_ONLY = 1;
        public const int OVERRIDE_GEOMETRICSTIFF_AXIAL_ANDBENDING = 2;

        private CapUtil()
        {
        }
    }
}
