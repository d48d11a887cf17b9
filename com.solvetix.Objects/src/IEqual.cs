/*
 * Declares small contracts for custom equality, getting and setting a name, and writing to a
 * stream.
 */
namespace com.solvetix.Objects
{
    public interface IEqual
    {
        bool Equal(object obj);
    }

    public interface IHasName
    {
        void SetName(string name);
        string GetName();
    }
    public interface IWrite
    {
        int Write(System.IO.StreamWriter outFile, int groupType);
    }
}
