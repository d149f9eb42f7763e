/*
 * Receipt-level transaction record with payment, status, card-read and user fields. CreatedOn is
 * an int?, not a DateTime. TipAmount is double while PaidAmount is decimal?, so PaidAmount +
 * TipAmount needs (decimal)TipAmount and is null when PaidAmount is null.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_getTransactionInfoUsingReceiptNo_Result
    {
        public bool IsTipAdjusted { get; set; }
        public Nullable<int> CreatedOn { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public string OrderNumber { get; set; }
        public string TenderType { get; set; }
        public int TransactionID { get; set; }
        public string ReceiptNumber { get; set; }
        public string PaymentMode { get; set; }
        public string PaymentStatus { get; set; }
        public double TipAmount { get; set; }
        public int SystemTrace { get; set; }
        /// <summary>
        /// IVULotoID is nullable, while SystemTrace is a plain int.
        /// </summary>
        public Nullable<int> IVULotoID { get; set; }
        public string UserName { get; set; }
        public string EmailId { get; set; }
        public string Track2Data { get; set; }
        public string ActualCardType { get; set; }
        public string ICCData { get; set; }
        public Nullable<int> PinFlag { get; set; }
        public string AID { get; set; }
        public string CardEntryMode { get; set; }
    }
}
