namespace com.solvetix.CapView.Processing
{
    /// <summary>
    /// Element types the load generations single out: wave elements (linear beam wave).
    /// </summary>
    public sealed class GroupCode
    {
        public const int SUPER_ELEMENT = 6;

        private GroupCode()
        {
        }
    }
}
