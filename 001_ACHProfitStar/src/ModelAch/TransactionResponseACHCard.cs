/*
 * Reports a payment outcome as status code, status and message strings.
 */
namespace ACHProfitStar.ModelAch
{
    public class TransactionResponseACHCard
    {
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
    }
}
