namespace com.solvetix.CapView.DB.Processing
{
    /// <summary>
    /// Curvature flag of a beam column material that spreads the curvature uniformly, as set for
    /// joint flexibility elements.
    /// </summary>
    public sealed class BendConst
    {
        public const int CURVATURE_FLAG_UNIFORM = 2;

        private BendConst()
        {
        }
    }
}
