namespace com.solvetix.CapView.SeaStar
{
    /// <summary>
    /// Values of a group's SaveResults: 0 saves nothing.
    /// </summary>
    public sealed class SaveResults
    {
        public const int None = 0;

        private SaveResults()
        {
        }
    }
}
