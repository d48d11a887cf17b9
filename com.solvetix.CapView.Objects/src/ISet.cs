/*
 * Declares a contract with one method that takes any object as its argument.
 */
namespace com.solvetix.CapView.Objects
{
    public interface ISet
    {
        void Set(object obj);
    }
}
