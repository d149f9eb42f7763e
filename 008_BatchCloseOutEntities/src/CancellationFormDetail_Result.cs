/*
 * Holds one result row of merchant details for a cancellation form; UserId and Processor may be
 * null, while MerchantId cannot.
 */
namespace BatchCloseOut.Entities
{
    public class CancellationFormDetail_Result
    {
        public int? UserId { get; set; }
        public long MerchantId { get; set; }
        public string BusinessName { get; set; }
        public bool? Processor { get; set; }
        public string PhoneNumber { get; set; }
        public string MerchantName { get; set; }
        public string Equipment { get; set; }
        public string MID { get; set; }
    }
}
