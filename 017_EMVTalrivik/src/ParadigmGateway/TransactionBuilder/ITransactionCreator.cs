/*
 * Contract for building a transaction message from message type, account number and amount, then
 * reading it back.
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
