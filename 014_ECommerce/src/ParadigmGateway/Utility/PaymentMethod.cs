/*
 * Four-letter payment method codes, valued 0 to 7 in declaration order, CASH first.
 */
namespace ParadigmGateway.Utility
{
    public enum PaymentMethod
    {
        CASH,
        DEBT,
        CRED,
        EBTC,
        EBTF,
        MULT,
        GIFT,
        STCR
    }
}
