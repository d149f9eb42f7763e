/*
 * Builds one pipe-joined credit message. Each Credit owns a private TransactionMessage; the three
 * setters fill its fields in any order, and GetMessage joins whatever is set at that moment.
 */
namespace PelbeTo.TransactionBuilder
{
 public   class Credit : ITransactionCreator
    {
        /// <summary>
        /// Each Credit gets its own TransactionMessage, so values set on one instance never reach
        /// another.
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
}
