/*
 * Joins message type, account number and amount into one string separated by pipes.
 */
namespace PelbeTo.TransactionBuilder
{
    public class TransactionMessage
    {
        public string MesageType { get; set; }
        public string AccountNumber { get; set; }
        public string TransactionAmount { get; set; }


        public string GetMessageFormat()
        {
            // Values are joined as they are. A null field adds nothing, so an empty message is
            // "||", and a value that contains | adds an extra separator. For example, "S", "123"
            // and "10.00" give "S|123|10.00".
            return this.MesageType + "|" + this.AccountNumber + "|" + this.TransactionAmount;
        }
    }
}
