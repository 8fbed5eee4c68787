/*
 * Declares an empty public class whose only member is a constructor that takes no arguments and
 * does nothing.
 */
namespace RALVIBEX.Dal
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
