/*
 * Payment indicator CARD or CASH and a result code, each defaulting to its first member, 0.
 */
namespace ParadigmGateway.Utility
{
    public enum PaymentIndicator
    {
        CARD, CASH
    }
    public enum ResponseCode
    {
        Failure,
        Success,
        Expired
    }
}
