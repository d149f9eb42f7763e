using System;

namespace PelbeTo.TransactionBuilder
{
    /// <summary>
    /// Defines the interface to be implemented by a transaction type
    /// like Credit, Debit, EMV Credit etc
    /// </summary>
    public interface ITransactionCreator
    {
        /// <summary>
        /// Set the message type of the transaction.
        /// This is based on the ISO8583 message type
        /// </summary>
        /// <param name="msgtype">Message Type(ISO8583 message type)</param>
        void SetMessageType(string msgtype);

        /// <summary>
        /// Set the Account Number of the transaction
        /// since this varies for different cards
        /// </summary>
        /// <param name="accountNo">Account Number associated with the card</param>
        void SetAccountNumber(string accountNo);
        
        /// <summary>
        /// Sets the amount associated with the transaction
        /// </summary>
        /// <param name="amount">Amount in character format</param>
        void SetTransactionAmount(string amount);
        
        /// <summary>
        /// Gets serialized message for posting
        /// </summary>
        /// <returns>serialized message</returns>
        string GetMessage();
    }
}
