/*
 * Stores one transaction and its result: card number, amount, expiry month and year as strings,
 * AVS and CVN values, approval, error, response and status codes, network, transaction id, payment
 * type and times. Only ID is non-nullable, and every other value may be null.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobilePinLessInfo
    {
        public int ID { get; set; }
        public string CardNumber { get; set; }
        public Nullable<decimal> Amount { get; set; }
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
