/*
 * Classifies a card as credit, debit or EBT, with None as the default 0.
 */
namespace ParadigmGateway.Utility
{
    public enum CardType
    {
        None,
        Credit,
        Debit,
        EBT
    }
}
