/*
 * Maps a card type string to a message builder. The match is exact and case-sensitive: "Credit"
 * yields a new Credit on each call, while any other value, including "credit" or null, throws
 * ArgumentNullException.
 */
using System;

namespace PelbeTo.TransactionBuilder
{
    public class ConcreteTransactionCreator : TransactionCreator
    {
        public override ITransactionCreator GetMessageFormat(string cardType)
        {
            switch (cardType)
            {
                case "Credit":
                    return new Credit();
                
                default:
                    throw new ArgumentNullException(string.Format("Transaction for '{0}' cannot be created", cardType));
            }
        }
    }
}
