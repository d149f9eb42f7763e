/*
 * Holds one card transaction: merchant and terminal, amounts and taxes, customer and card details,
 * chip data and reply fields from the processor. It is the "one" side of its link to AMXResponse,
 * and AMXResponses lists the responses whose TransactionID points at this record. Many date, time
 * and code values are strings, while money is a mix of nullable doubles, plain doubles and
 * decimals, so arithmetic across fields needs conversions.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Collections.Generic;
    
    public class ElvibexTransactionInfo
    {
        /// <summary>
        /// Starts AMXResponses as an empty HashSet, so a new transaction can take responses without
        /// a null check. The set compares items by reference, because AMXResponse does not override
        /// Equals.
        /// </summary>
        public ElvibexTransactionInfo()
        {
            this.AMXResponses = new HashSet<AMXResponse>();
        }
    
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Date and Time are separate strings, apart from the nullable TransactionDateTime, and
        /// nothing here keeps them in step.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Money amounts are nullable doubles, so a missing amount reads as null and double
        /// rounding applies. Total is a stored value, not computed from the parts.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<double> SalesTax { get; set; }
        public Nullable<double> MuncipalTax { get; set; }
        public Nullable<double> ServiceTax { get; set; }
        public Nullable<double> Total { get; set; }
        public string OrderNumber { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        /// <summary>
        /// SystemTrace is an int here but a string on ElvibexTransactionResponse, so joining the two
        /// needs a conversion.
        /// </summary>
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// AdditionalAmount and NonTaxableTransAmount are plain doubles and read 0 when unset,
        /// unlike the nullable amounts above.
        /// </summary>
        public double AdditionalAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// The tax percents are decimals while the amounts are doubles, and C# does not allow
        /// decimal * double, so an explicit cast is needed.
        /// </summary>
        public decimal StateTaxPercent { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public double NonTaxableTransAmount { get; set; }
        /// <summary>
        /// IsSettled is nullable, so an unsettled row may hold false or null, and a test for ==
        /// false misses the null rows.
        /// </summary>
        public Nullable<bool> IsSettled { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        public string ActualCardType { get; set; }
        public string ActualCardIssuer { get; set; }
        public string AccountNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public string CardEntryMode { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        public Nullable<int> PinFlag { get; set; }
        public string ApplicationType { get; set; }
        public string DebitType { get; set; }
        public Nullable<int> CardBinRange { get; set; }
        public string PosData { get; set; }
        /// <summary>
        /// ElvibexTranscionId has the same spelling as ElvibexTranscionId on AMXResponse, not as
        /// that class's ElvibexTransactionId.
        /// </summary>
        public string ElvibexTranscionId { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        public string ApprovalCode { get; set; }
        public string MessageReasonCode { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        /// <summary>
        /// DateLocalTransaction is a string here but a nullable DateTime on AMXResponse, so copying
        /// between the two needs parsing.
        /// </summary>
        public string DateLocalTransaction { get; set; }
        public string MessageTypeID { get; set; }
        public string TransactionMedia { get; set; }
        public string EMVData { get; set; }
    
        public virtual ICollection<AMXResponse> AMXResponses { get; set; }
    }
}
