/*
 * Carries one ACH transaction row: account, check, payer and response fields, funding and batch
 * placement, recurrence and dispute data, and tax and total amounts. Most codes and the check
 * amount are strings, while the tax and total fields are non-nullable decimals. IsSale, IsVoid and
 * IsRefund are separate non-nullable booleans, so each one reads false until it is set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_SkipVoidTransaction_ACH_Result
    {
        public long ID { get; set; }
        public string RequestID { get; set; } 
        public string MerchantID { get; set; } 
        public string AccType { get; set; } 
        public string AccNum { get; set; } 
        public string CheckNum { get; set; } 
        public string Identifier { get; set; } 
        public string RoutingNumber { get; set; } 
        /// <summary>
        /// The check amount is a string, unlike the decimal TotalAmount and tax fields below, so it
        /// must be parsed before it can be summed with them.
        /// </summary>
        public string CheckAmt { get; set; } 
        public string ComapanyName { get; set; } 
        public string FirstName { get; set; } 
        public string LastName { get; set; } 
        public string Address1 { get; set; } 
        public string Address2 { get; set; } 
        public string City { get; set; } 
        public string Zip { get; set; } 
        public string State { get; set; } 
        public string Phone { get; set; } 
        public string ResultCode { get; set; } 
        public string ResponseType { get; set; } 
        public string TypeCode { get; set; } 
        public string Code { get; set; } 
        public string Message { get; set; } 
        /// <summary>
        /// Nullable&lt;DateTime&gt; is the same type as DateTime?; null means no timestamp was
        /// supplied.
        /// </summary>
        public Nullable<System.DateTime> DatetimeStamp { get; set; }
        public Nullable<int> UserID { get; set; }
        public string ACHStatus { get; set; } 
        public string Reason { get; set; } 
        public string FundingStatus { get; set; } 
        public Nullable<long> StoreId { get; set; }
        public string StoreKey { get; set; } 
        public Nullable<int> EntityId { get; set; }
        public Nullable<long> LocationId { get; set; }
        public string PaymentOrigin { get; set; } 
        public string OperationType { get; set; } 
        public string ReferenceNumber { get; set; } 
        public string ResponseMessage { get; set; } 
        public string OriginatedAs { get; set; } 
        public string TransactionNumber { get; set; } 
        public string RefundReferenceNumber { get; set; } 
        /// <summary>
        /// These three flags are independent. Each reads false when not set, so a row with none of
        /// them true can occur.
        /// </summary>
        public bool IsSale { get; set; } 
        public bool IsVoid { get; set; } 
        public bool IsRefund { get; set; } 
        public string Email { get; set; } 
        public Nullable<int> BatchNo { get; set; }
        public Nullable<System.DateTime> BatchDate { get; set; }
        public string TerminalId { get; set; } 
        public string IndustryType { get; set; } 
        public Nullable<bool> IsRecurring { get; set; }
        public Nullable<long> RecurringId { get; set; }
        public Nullable<System.DateTime> ACHResponseDate { get; set; }
        /// <summary>
        /// These are non-nullable decimals, so an unset amount reads as 0 rather than null.
        /// </summary>
        public decimal SalesTax { get; set; } 
        public decimal MuncipalTax { get; set; } 
        public decimal TotalAmount { get; set; } 
        public decimal ReducedStateTax { get; set; } 
        public decimal FoodAmount { get; set; } 
        public string ControlNumber { get; set; } 
        /// <summary>
        /// This is a non-nullable int, so an absent value reads as 0.
        /// </summary>
        public int GiactId { get; set; } 
        public Nullable<System.DateTime> LastDisputedDate { get; set; } 
        /// <summary>
        /// This is a non-nullable int and defaults to 0 when unset.
        /// </summary>
        public int RepresentNumber { get; set; } 
        public string DeviceType { get; set; } 
        public string ReasonMsg { get; set; } 
        public string StatusCode { get; set; } 
        /// <summary>
        /// This is nullable and separate from DatetimeStamp and ACHResponseDate; null means no UTC
        /// time was recorded.
        /// </summary>
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; } 
    }
}
