/*
 * Holds one card-on-file record keyed by COFId and UserId; expiry date and postal code are strings
 * whose format this class does not enforce.
 */
namespace BatchCloseOut.Entities
{
    public class GetCardOnFileDetails_Result
    {
        public string CardExpiryDate { get; set; }
        public string MerchantId { get; set; }
        public string PostalCode { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public int UserId { get; set; }
        public int COFId { get; set; }
    }
}
