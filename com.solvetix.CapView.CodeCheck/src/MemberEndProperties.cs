using com.solvetix.Objects;
using com.solvetix.CapView.CodeCheck;
namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Member end properties
    /// </summary>
    public class MemberEndProperties
    {
        /// <summary>
        /// Stub tube for this member end
        /// </summary>
        public TubeProp StubTube;
        /// <summary>
        /// Can length for this end as brace end
        /// </summary>
        public double CanLength;
        /// <summary>
        /// End location in global coordinate system
        /// </summary>
        public Double3D EndLocation = new Double3D();
        /// <summary>
        /// Each member end gets its own allowables instance.
        /// </summary>
        public CodeCheckAllowables Allowables = new com.solvetix.CapView.CodeCheck.CodeCheckAllowables();

    }
}
