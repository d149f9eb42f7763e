/*
 * Names card issuers; None is 0, the default, and the rest follow declaration order.
 */
namespace ParadigmGateway.Utility
{
    public enum CardIssuer
    {
        None,
        MC,
        Visa,
        Elvibex,
        DCI,
        DEBIT,
        Maestro,
        UnionPay
    }

    
}
