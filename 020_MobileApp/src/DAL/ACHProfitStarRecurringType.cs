/*
 * Describes one recurring ACH payment schedule for a user: start, next-run and reminder dates,
 * total amount, bank and contact details, the latest response outcome, and an unsubscribe code
 * with its verification flag.
 */
namespace MobileApp.DAL
{
    using System;
    
public class ACHProfitStarRecurringType
    {
        public int ID { get; set; }
        public int UserId { get; set; }
        public string TranRefId { get; set; }
        public string TransactionNumber { get; set; }
        public string RecurringType { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        /// <summary>
        /// NextRunDate and RemainderDate are not nullable, so a new instance holds
        /// DateTime.MinValue until they are set, unlike StartDate.
        /// </summary>
        public System.DateTime NextRunDate { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string EmailId { get; set; }
        public string PhoneNo { get; set; }
        public System.DateTime RemainderDate { get; set; }
        public bool IsActive { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
        public string CustomerNumber { get; set; }
        public bool IsCompany { get; set; }
        /// <summary>
        /// Success is nullable, so null differs from a false outcome.
        /// </summary>
        public Nullable<bool> Success { get; set; }
        public string ResponseCode { get; set; }
        public Nullable<System.DateTime> ActualDate { get; set; }
        public string ResponseMessage { get; set; }
        public string UnsubOTP { get; set; }
        public string IndustryType { get; set; }
        public bool UnSubIsVerified { get; set; }
        public string UserName { get; set; }
    
        /// <summary>
        /// Virtual navigation property to the owning User.
        /// </summary>
        public virtual User User { get; set; }
    }
}
