/*
 * Holds one card transaction and its reply: card number, amount, Month and Year, AVS and CVN
 * values, approval, error and response codes, network, transaction id, status, payment type and
 * times.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobilePinLessInfo
    {
        public int ID { get; set; }
        public string CardNumber { get; set; }
        public Nullable<decimal> Amount { get; set; }
        /// <summary>
        /// Strings, so a value like "03" keeps its leading zero.
        /// </summary>
        public string Month { get; set; }
        public string Year { get; set; }
        public string AVS { get; set; }
        public string ApprovalCode { get; set; }
        public string CVN { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public Nullable<System.DateTime> LocalDateTime { get; set; }
        public string Network { get; set; }
        public string ResponseCode { get; set; }
        public string TranId { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string PaymentType { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
