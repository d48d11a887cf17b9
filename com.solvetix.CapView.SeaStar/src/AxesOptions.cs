namespace com.solvetix.CapView.SeaStar
{
    /// <summary>
    /// Values of the member local axes option: 0 keeps the SACS convention.
    /// </summary>
    public enum AxesOptions
    {
        SacsIIA = 0
    }
}
