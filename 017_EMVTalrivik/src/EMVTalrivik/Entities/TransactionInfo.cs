/*
 * One stored card transaction. It holds the user and the merchant and terminal ids, the card and
 * cardholder details, and the amount split into taxes and a total. It also keeps the settlement
 * state, EMV values as text, the device and request source, and card-classification flags.
 * SystemTrace is an int here and on USISSUERTRANSACTIONMAPPING but a string on
 * TransactionResponse, so comparing them takes a parse or format step.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TransactionInfo
    {
        /// <summary>
        /// TransactionResponse, ServerTransactionDetail and TicketDetail carry an int TransactionId
        /// of the same type, but USISSUERTRANSACTIONMAPPING keeps TransactionID as a string.
        /// </summary>
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        public int SystemTrace { get; set; }
        public string AuthCode { get; set; }
        public string MerchantID { get; set; }
        public string CardNumber { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// Nullable double, like MuncipalTax, SalesTax, ServiceTax and Total below, so null means
        /// no value was stored, which is not the same as zero.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<bool> IsSettled { get; set; }
        public Nullable<System.DateTime> SettlementTime { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string AcquirerRefData { get; set; }
        public string TransactionType { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// ServiceTaxPercent, ReducedStateTax and FoodTransactionAmount are decimal while the other
        /// money fields are double. C# has no implicit conversion between the two, so a sum such as
        /// Total plus FoodTransactionAmount needs an explicit cast.
        /// </summary>
        public decimal ServiceTaxPercent { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public Nullable<double> Total { get; set; }
        /// <summary>
        /// AdditionalAmount is not nullable, so it reads 0 when no extra amount was given.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public string AccountNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string CardIssuer { get; set; }
        public string ActualCardIssuer { get; set; }
        public string ActualCardType { get; set; }
        public string CardEntryMode { get; set; }
        public string ICCData { get; set; }
        public string ServerId { get; set; }
        /// <summary>
        /// Nullable and of the same int type as IVULoto.ID, so a transaction may have no IVULoto
        /// id.
        /// </summary>
        public Nullable<int> IVULotoID { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        /// <summary>
        /// Date and Time are strings stored separately from the DateTime fields, and the class does
        /// not derive one from the other.
        /// </summary>
        public string Date { get; set; }
        public string Host { get; set; }
        public string Time { get; set; }
        public string OrderNumber { get; set; }
        public string PaymentMode { get; set; }
        /// <summary>
        /// Kept apart from TransactionDateTime, and the class does no time-zone conversion between
        /// the two.
        /// </summary>
        public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string RequestFrom { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceSerialNo { get; set; }
        /// <summary>
        /// AID, APPLabel, IAD, TVR and TSI are plain text, so the class does no parsing or checking
        /// of their format.
        /// </summary>
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public Nullable<int> PinFlag { get; set; }
        public string ApplicationType { get; set; }
        public string IPAddress { get; set; }
        public Nullable<bool> IsRetail { get; set; }
        public string NetworkLabel { get; set; }
        public string DetailCardIndicator { get; set; }
        public string DetailCardProduct { get; set; }
        /// <summary>
        /// IsReAuthAllowed can be null, but IsUSissureCard is a plain bool that reads false when
        /// unset.
        /// </summary>
        public Nullable<bool> IsReAuthAllowed { get; set; }
        public bool IsUSissureCard { get; set; }
    }
}
