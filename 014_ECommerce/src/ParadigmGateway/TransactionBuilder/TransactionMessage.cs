/*
 * Holds three message parts and joins them with pipes; unset parts render empty, so type "A",
 * amount "5" and no account give "A||5".
 */
namespace ParadigmGateway.TransactionBuilder
{
    public class TransactionMessage
    {
        public string MesageType { get; set; }

        public string AccountNumber { get; set; }

        public string TransactionAmount { get; set; }

        public string GetMessageFormat()
        {
            return MesageType + "|" + AccountNumber + "|" + TransactionAmount;
        }
    }
}
