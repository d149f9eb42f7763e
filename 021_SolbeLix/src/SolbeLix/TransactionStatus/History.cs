/*
 * Records one transaction's status: its id and parent id, status, approval and response codes,
 * date strings, network, currency and amounts.
 */
namespace SolbeLix.TransactionStatus
{
    public class History
    {
        public string TranId { get; set; }
        public string Status { get; set; }
        public string ApprovalCode { get; set; }
        public string ResponseCode { get; set; }
        public string TransactionDT { get; set; }
        /// <summary>
        /// TransactionAmount is an int while ApprovedAmount and OpenAmount are decimals, so
        /// comparing or combining them needs a conversion.
        /// </summary>
        public int TransactionAmount { get; set; }
        public string Network { get; set; }
        public decimal ApprovedAmount { get; set; }
        public decimal OpenAmount { get; set; }
        public string ParentTranID { get; set; }
        public string LocalDateTime { get; set; }
        public string CurrencyCode { get; set; }
    }
}
