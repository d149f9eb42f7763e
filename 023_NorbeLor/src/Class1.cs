/*
 * Declares an empty public class, Class1, which has no members or behavior.
 */
namespace NorbeLor
{
    public class Class1
    {
    }
}
