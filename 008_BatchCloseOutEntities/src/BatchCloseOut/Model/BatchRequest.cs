/*
 * Carries the user, email, merchant, terminal and payout mode values for one batch request.
 */
namespace BatchCloseOut.Model
{
    public class BatchRequest
    {
        public int UserId { get; set; }

        public string EmailId { get; set; }

        public string MerchantID { get; set; }

        public string TerminalID { get; set; }

        public string PayoutMode { get; set; }
    }
}
