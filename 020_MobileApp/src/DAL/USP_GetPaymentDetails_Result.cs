/*
 * Holds one payment row for an order, flattening several groups of columns with different name
 * prefixes into a single class. String and Nullable members can be null. Plain int, long, bool and
 * double members read 0 or false when never set, so there a zero cannot be told apart from a
 * missing value. Money is spread over decimal?, double and string members, so totals across them
 * need explicit conversions. Because the class is partial, another declaration of the same class
 * can add members to it.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class USP_GetPaymentDetails_Result
    {
        public long MPDID { get; set; }
        public string MPDOrderNumber { get; set; }
        public string MPDTenderType { get; set; }
        /// <summary>
        /// MPDPaidAmount is a decimal? while TipAmount and the IDS amounts are double. Adding a
        /// paid 10.00m to a tip of 1.50 therefore needs a cast before C# accepts the sum, and a
        /// null paid amount has to be handled first.
        /// </summary>
        public Nullable<decimal> MPDPaidAmount { get; set; }
        public Nullable<System.DateTime> MPDCreatedDate { get; set; }
        /// <summary>
        /// MPDCreatedOn is an int?, not a date; the creation date itself is MPDCreatedDate above.
        /// </summary>
        public Nullable<int> MPDCreatedOn { get; set; }
        public bool MPDIsSubUser { get; set; }
        public int MPDParentUSerId { get; set; }
        public bool MPDIsCaptured { get; set; }
        /// <summary>
        /// These two doubles are non-nullable, so a row with no tendered or change amount reports
        /// 0.
        /// </summary>
        public double IDSAmountChanges { get; set; }
        public double IDSAmountTender { get; set; }
        public string IDSCardNumber { get; set; }
        public string MPDReceiptNumber { get; set; }
        public bool MPDIsTipAdjusted { get; set; }
        public string ATHTransactionId { get; set; }
        public string ATHReferenceNo { get; set; }
        public string RefundBy { get; set; }
        public string ACHAccNum { get; set; }
        public string ACHRoutingNumber { get; set; }
        public string ACHTransactionNumber { get; set; }
        public string ACHReferenceNumber { get; set; }
        public string ACHAccountType { get; set; }
        /// <summary>
        /// Despite its name, leftDisputedDays holds a DateTime? rather than a count, so any number
        /// of days has to be computed from it.
        /// </summary>
        public Nullable<System.DateTime> leftDisputedDays { get; set; }
        public Nullable<long> AchId { get; set; }
        public Nullable<long> ATISystemTrace { get; set; }
        public string ATIAchStatus { get; set; }
        public string ATIReasonMsg { get; set; }
        public string ATIStatusCode { get; set; }
        public string ATIRequestId { get; set; }
        public string ACH_STATUS { get; set; }
        public Nullable<int> TIPinFlag { get; set; }
        public Nullable<bool> TI_IsPinlessDebit { get; set; }
        public Nullable<bool> TI_IsSignatureDebit { get; set; }
        public string TIAcquirerRefData { get; set; }
        public string TICardNumber { get; set; }
        public string TIAID { get; set; }
        public string TIAuthCode { get; set; }
        public Nullable<int> TIIVULotoID { get; set; }
        public Nullable<int> TISystemTrace { get; set; }
        public string TITransactionType { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public string TICardType { get; set; }
        public string TICardIssuer { get; set; }
        public string TIFullCardNumber { get; set; }
        public string IVULOTONUMBER { get; set; }
        public string RecordType { get; set; }
        public string GCControlnumber { get; set; }
        public string GCCardNumber { get; set; }
        public Nullable<int> GCSystemTrace { get; set; }
        public Nullable<int> GTTransactionId { get; set; }
        public Nullable<int> PSRSystemTrace { get; set; }
        public Nullable<int> PSRIVULotoID { get; set; }
        public string PSRCardType { get; set; }
        public string PSRCardIssuer { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        /// <summary>
        /// TipAmount is a non-nullable double, unlike TaxAmount (double?) and OrderDiscount
        /// (decimal?), so only tax and discount can be null.
        /// </summary>
        public double TipAmount { get; set; }
        public Nullable<decimal> OrderDiscount { get; set; }
        public Nullable<double> TaxAmount { get; set; }
        public string ItemIds { get; set; }
        public string OrderType { get; set; }
        public string SplitItemIds { get; set; }
        public Nullable<bool> IsRefundedByAmount { get; set; }
        public Nullable<long> MrdcId { get; set; }
        public string ReceiptShortUrl { get; set; }
        public string Type { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public string ItemReference { get; set; }
        /// <summary>
        /// TransactionFeeToMerchantType is an int while the fee itself and InterchangeFee are
        /// strings, so both must be parsed before any arithmetic.
        /// </summary>
        public int TransactionFeeToMerchantType { get; set; }
        public string TransactionFeeToMerchant { get; set; }
        public string InterchangeFee { get; set; }
    }
}
