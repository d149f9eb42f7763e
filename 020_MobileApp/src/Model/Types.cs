/*
 * Holds a four-value status enum whose values are 0 to 3 in declaration order.
 */
namespace MobileApp.Model
{
    public enum Types
    {
        Success,
        Error,
        Warning,
        Info
    }
}
