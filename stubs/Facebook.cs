// Stand-in for the Facebook SDK: nothing in it is called; this type only makes the namespace exist.
namespace Facebook.Unity
{
    internal class Namespace
    {
    }
}
