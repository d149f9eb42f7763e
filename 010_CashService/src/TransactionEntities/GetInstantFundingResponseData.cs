/*
 * Flat merchant settings and payout details with no logic. Nearly every value is a string,
 * including times, the fee percent and the minimum deposit, so callers must parse them.
 * LastCloseOutAmount is a double, and the flags are bools that default to false.
 */
using System;
using System.Web;

namespace CashService.TransactionEntities
{
    public class GetInstantFundingResponseData
    {
        public string CardNumber { get; set; }
        public string MerchantName { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public bool IsPushToCard { get; set; }
        public string CardName { get; set; }
        public string MpmStatus { get; set; }
        public string BatchId { get; set; }
        public string LastCloseOut { get; set; }
        public string BankName { get; set; }
        /// <summary>
        /// IsAutoHost/AutoHostTime and IsAutoTimeZone/TimeZone are flag-and-value pairs, and
        /// nothing here ties the value to its flag.
        /// </summary>
        public bool IsAutoHost { get; set; }
        public string AutoHostTime { get; set; }
        public string EmailId { get; set; }
        public string DefaultPaymentType { get; set; }
        public double LastCloseOutAmount { get; set; }
        public bool IsMerchantRegisterd { get; set; }
        public bool IsAutoTimeZone { get; set; }
        public string TimeZone { get; set; }
        public string MerchantCloseOutTime { get; set; }
        public string InstantFundingFeePercent { get; set; }
        public string InstantFundingMiniumDeposit { get; set; }

        
    }
}
