/*
 * Holds one card transaction: merchant and terminal, amounts and taxes with their percentages,
 * customer and order details, card and EMV data, and host response fields. It owns the AMXResponse
 * collection, the many side of the link whose other end is AMXResponse.TransactionID with its
 * ElvibexTransactionInfo property. The constructor fills that collection with an empty HashSet, so
 * responses can be added to a new instance without a null check.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    public partial class ElvibexTransactionInfo
    {
        /// <summary>
        /// The constructor assigns the virtual AMXResponse property, and this attribute silences
        /// the warning about that; a subclass overriding the property would have its override run
        /// before the subclass constructor body.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ElvibexTransactionInfo()
        {
            this.AMXResponse = new HashSet<AMXResponse>();
        }
    
        public int TransactionID { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Date and Time are separate strings while TransactionDateTime is a nullable DateTime;
        /// nothing here keeps them in step.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string AuthCode { get; set; }
        /// <summary>
        /// Amounts are nullable doubles but the tax percentages below are decimals, and C# has no
        /// implicit conversion between the two, so one side needs a cast; for example 100.0 with
        /// StateTaxPercent 10.5m gives 100.0 * (double)10.5m / 100 = 10.5.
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
        /// Non-nullable, so an unset value reads 0.
        /// </summary>
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string PaymentMode { get; set; }
        public string PosEntryPinCapabilityMode { get; set; }
        /// <summary>
        /// AdditionalAmount and NonTaxableTransAmount are non-nullable doubles that read 0 when
        /// unset, unlike the nullable amounts above.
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
        public decimal StateTaxPercent { get; set; }
        public decimal MunicipalTaxPercent { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public double NonTaxableTransAmount { get; set; }
        /// <summary>
        /// Three states: a filter on IsSettled == true skips both false and null rows.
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
        /// Only this spelling exists on this class, so it matches AMXResponse.ElvibexTranscionId by
        /// name, not ElvibexTransactionId.
        /// </summary>
        public string ElvibexTranscionId { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        public string ApprovalCode { get; set; }
        public string MessageReasonCode { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        /// <summary>
        /// Text here, while AMXResponse has a nullable DateTime of the same name, so copying
        /// between them needs parsing or formatting.
        /// </summary>
        public string DateLocalTransaction { get; set; }
        public string MessageTypeID { get; set; }
        public string TransactionMedia { get; set; }
        public string EMVData { get; set; }
    
        /// <summary>
        /// The setter stays public, so callers can replace the whole collection; this attribute
        /// silences the warning about that.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<AMXResponse> AMXResponse { get; set; }
    }
}
