/*
 * Factory that maps a card-type name to a message builder: ConcreteTransactionCreator returns a
 * Credit for "Credit", and Credit fills a private TransactionMessage through its setters before
 * GetMessage renders it. The setters may be called in any order, and each call overwrites the
 * earlier value.
 */
using System;

namespace ParadigmGateway.TransactionBuilder
{
    public abstract class TransactionCreator
    {
        public abstract ITransactionCreator GetMessageFormat(string cardType);
    }

    public class Credit : ITransactionCreator
    {
        /// <summary>
        /// Each Credit owns its own message, so separate builders never share fields.
        /// </summary>
        TransactionMessage objMessageFormat = new TransactionMessage();

        public void SetMessageType(string msgtype)
        {
            objMessageFormat.MesageType = msgtype;
        }

        public void SetAccountNumber(string accountNo)
        {
            objMessageFormat.AccountNumber = accountNo;
        }

        public void SetTransactionAmount(string amount)
        {
            objMessageFormat.TransactionAmount = amount;
        }

        public string GetMessage()
        {
            return objMessageFormat.GetMessageFormat();
        }
    }

    public class ConcreteTransactionCreator : TransactionCreator
    {
        public override ITransactionCreator GetMessageFormat(string cardType)
        {
            // Matching is exact and case-sensitive; "credit", null or any other text reaches
            // default and throws.
            switch (cardType)
            {
                case "Credit":
                    return new Credit();

                default:
                    throw new Exception(string.Format("Transaction for '{0}' cannot be created", cardType));
            }
        }
    }
}
