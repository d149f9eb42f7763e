/*
 * Card categories; None comes first, so it is the default value.
 */
namespace CalvoVia.Utility
{
    public enum CardType
    {
        None,
        Credit,
        Debit,
        EBT,
    }
}
