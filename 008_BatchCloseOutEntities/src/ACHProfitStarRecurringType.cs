/*
 * Describes one scheduled recurring debit for a user. It holds the bank routing and account
 * numbers, the amount, the start and next run dates, and the payer's contact and name fields.
 * Success, ResponseCode and ResponseMessage record the outcome of the latest run.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold ACH ProfitStar Recurring Type.
    /// </summary>
    public class ACHProfitStarRecurringType
    {
        public int ID { get; set; }

        public int UserId { get; set; }

        public string TranRefId { get; set; }

        public string TransactionNumber { get; set; }

        public string RecurringType { get; set; }

        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Non-nullable, unlike StartDate, so every record holds a next run date, and an unset
        /// value reads as DateTime.MinValue.
        /// </summary>
        public DateTime NextRunDate { get; set; }

        public decimal? TotalAmount { get; set; }

        public string RoutingNumber { get; set; }

        public string AccountNumber { get; set; }

        public string EmailId { get; set; }

        public string PhoneNo { get; set; }

        public DateTime RemainderDate { get; set; }

        public bool IsActive { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string BusinessName { get; set; }

        public string CustomerNumber { get; set; }

        public bool IsCompany { get; set; }

        /// <summary>
        /// Nullable, so it has three states: true, false, or null when no value is stored.
        /// </summary>
        public bool? Success { get; set; }

        public string ResponseCode { get; set; }

        public DateTime? ActualDate { get; set; }

        public string ResponseMessage { get; set; }

        public string UnsubOTP { get; set; }

        public string IndustryType { get; set; }

        public bool UnSubIsVerified { get; set; }

        public string UserName { get; set; }

        public virtual User User { get; set; }
    }
}
