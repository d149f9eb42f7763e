/*
 * Declares the factory step: subclasses choose which ITransactionCreator to return for a card
 * type.
 */
namespace PelbeTo.TransactionBuilder
{
    public abstract class TransactionCreator
    {
        public abstract ITransactionCreator GetMessageFormat(string cardType);
    }
}
