/*
 * Kinds of Datawire request, from registration through session transactions; None is listed last
 * but holds 0, so it is the default.
 */
namespace ParadigmGateway.Utility
{
    public enum DataWireRequestType
    {
        Registration = 1,
        Activation = 2,
        Ping = 3,
        SimpleTransaction = 4,
        InitiateSession = 5,
        SessionTransaction = 6,       
        TerminateSession = 7,
        None = 0
    }
}
