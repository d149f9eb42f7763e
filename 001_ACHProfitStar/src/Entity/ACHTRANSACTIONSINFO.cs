/*
 * Stores one ACH transaction request and its response in a single row. The row covers payer bank
 * and address data, result codes and messages, store and batch placement, sale, void and refund
 * flags, recurring links and a tax breakdown. The class only carries these values to and from the
 * database.
 */
namespace ACHProfitStar.Entity
{
    using System;
    
public class ACHTransactionsInfo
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
    /// CheckAmt is text while TotalAmount is decimal. They are separate columns, and nothing here
    /// keeps them equal.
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
    /// IsSale, IsVoid and IsRefund are three independent booleans, so the type allows more than one
    /// of them to be true at once. Callers must enforce any rule that only one applies.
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
    /// These decimal tax fields and TotalAmount are not nullable, so an unset value reads as 0
    /// rather than as missing. CustomTax, near the end of the class, is nullable.
    /// </summary>
    public decimal SalesTax { get; set; }
    public decimal MuncipalTax { get; set; }
    public decimal TotalAmount { get; set; }
    public decimal ReducedStateTax { get; set; }
    public decimal FoodAmount { get; set; }
    public string ControlNumber { get; set; }
    public int GiactId { get; set; }
    public Nullable<System.DateTime> LastDisputedDate { get; set; }
    public int RepresentNumber { get; set; }
    public string DeviceType { get; set; }
    public string ReasonMsg { get; set; }
    public string StatusCode { get; set; }
    /// <summary>
    /// This is a separate column from DatetimeStamp. Nothing here converts the value or checks its
    /// DateTimeKind.
    /// </summary>
    public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
    public int EmployeeId { get; set; }
    public Nullable<bool> IsMerchantId { get; set; }
    public string MerchantName { get; set; }
    public string MerchantNumber { get; set; }
    public Nullable<decimal> CustomTax { get; set; }
}
}
