/*
 * Holds one webhook payload flattened into string columns: ids, date, payer contact, amounts,
 * status and transaction type.
 */
namespace MobileApp.DAL
{
    public partial class AthWebHookData
    {
        public int Id { get; set; }
        public string DailyTransactionID { get; set; }
        public string Date { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Every amount here, from fee through TotalRefundedAmount, is a string, so sums or
        /// comparisons need parsing first, and an empty or malformed value will not parse as a
        /// number.
        /// </summary>
        public string fee { get; set; }
        public string Message { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public string Name { get; set; }
        public string NetAmount { get; set; }
        public string PhoneNumber { get; set; }
        public string RefrenceNumber { get; set; }
        public string Status { get; set; }
        public string SubTotal { get; set; }
        public string Tax { get; set; }
        public string Total { get; set; }
        public string TotalRefundedAmount { get; set; }
        public string TransactionType { get; set; }
    }
}
