/*
 * Builder contract with string setters for message type, account number and amount, and a
 * GetMessage method that returns the message as a string.
 */
namespace ParadigmGateway.TransactionBuilder
{
    public interface ITransactionCreator
    {
        void SetMessageType(string msgtype);
        void SetAccountNumber(string accountNo);
        void SetTransactionAmount(string amount);

        string GetMessage();
    }
}
