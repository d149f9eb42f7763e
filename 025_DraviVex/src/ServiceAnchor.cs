/*
 * Declares an empty public class with no members or behavior.
 */
namespace DraviVex
{
    public class ServiceAnchor
    {
    }
}
