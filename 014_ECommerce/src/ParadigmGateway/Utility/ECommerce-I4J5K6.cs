/*
 * Card input as manual or swiped, and a file type whose only member is INFO.
 */
namespace ParadigmGateway.Utility
{
    public enum InputType
    {
        Manual,
        Swiped
    }

    public enum FileType
    {
        INFO
    }
}
