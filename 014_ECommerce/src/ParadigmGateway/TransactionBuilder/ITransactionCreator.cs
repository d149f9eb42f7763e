/*
 * Set the message type, account number and amount as strings, then GetMessage returns the built
 * message.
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
