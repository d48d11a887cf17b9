/*
 * Holds two flags, both starting true, and a current load step starting at -1.
 */
namespace com.solvetix.CapView.Objects
{
    public class InelasticEventOption
    {
        public bool includePrevious = true;
        public bool preserveWorst = true;
        public int currentloadStep = -1;
    }
}
