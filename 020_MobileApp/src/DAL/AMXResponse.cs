/*
 * Holds one response record that can be linked to an ElvibexTransactionInfo. It carries seller and
 * sales-channel fields, a set of error-flag strings, and message data such as processing code,
 * retrieval reference number and approval code. It is a plain data class with no logic. Every
 * property except GlobalSalesID is nullable, so any of them can be absent.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class AMXResponse
    {
        public int GlobalSalesID { get; set; }
        /// <summary>
        /// Nullable, so a response can be stored without a parent transaction; ElvibexTransactionInfo
        /// is then null.
        /// </summary>
        public Nullable<int> TransactionID { get; set; }
        public string DetailRecordType { get; set; }
        public string SellerID { get; set; }
        public string IndustrySENumber { get; set; }
        public string ClientDefined { get; set; }
        public string ElvibexSignDate { get; set; }
        public string SellerDBA { get; set; }
        /// <summary>
        /// Filler through Filler4 are ordinary string columns like the rest; nothing in this class
        /// reads, pads or checks them.
        /// </summary>
        public string Filler { get; set; }
        public string SellerRegionCode { get; set; }
        public string Filler1 { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Filler2 { get; set; }
        public string Disposition { get; set; }
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        public string JCBOfferIndicator { get; set; }
        public string Filler3 { get; set; }
        public string SellersCountryCode { get; set; }
        /// <summary>
        /// Each ErrorFlag property is a separate string with no link in code to the field it is
        /// named after, so setting a value never changes its flag.
        /// </summary>
        public string SellerIDErrorFlag { get; set; }
        public string IndustrySENumberErrorFlag { get; set; }
        public string ElvibexSignDateErrorFlag { get; set; }
        public string SellerDBAErrorFlag { get; set; }
        public string SellerRegionCodeErrorFlag { get; set; }
        public string SellerCountryCodeErrorFlag { get; set; }
        public string SellerMerchantCategoryCodeErrorFlag { get; set; }
        public string DispositionCodeErrorFlag { get; set; }
        public string SalesChannelIndicatorErrorFlag { get; set; }
        public string SalesChannelNameErrorFlag { get; set; }
        public string SalesRepresentativeIDErrorFlag { get; set; }
        public string ISORegistrationNumberErrorFlag { get; set; }
        public string JCBOfferIndicatorErrorFlag { get; set; }
        public string Filler4 { get; set; }
        /// <summary>
        /// Nullable and never set in this class, so a row saved without a value has no creation
        /// time.
        /// </summary>
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        public string MessageTypeID { get; set; }
        public Nullable<System.DateTime> DateLocalTransaction { get; set; }
        /// <summary>
        /// Both ElvibexTransactionId and ElvibexTranscionId exist; check which one a query reads before
        /// relying on it.
        /// </summary>
        public string ElvibexTransactionId { get; set; }
        /// <summary>
        /// These four properties also appear on ElvibexTransactionInfo, where EmvData is spelled
        /// EMVData.
        /// </summary>
        public string RetrievalReferenceNumber { get; set; }
        public string ApprovalCode { get; set; }
        public string EmvData { get; set; }
        public string PosData { get; set; }
        public string ElvibexTranscionId { get; set; }
    
        /// <summary>
        /// The other end of this link is the AMXResponse collection on ElvibexTransactionInfo,
        /// which starts as an empty HashSet, so one transaction can hold many of these responses.
        /// </summary>
        public virtual ElvibexTransactionInfo ElvibexTransactionInfo { get; set; }
    }
}
