/*
 * Holds one response record as a flat set of properties. Most values are strings, including dates,
 * codes and region fields, so they stay as text rather than being parsed. Each data field such as
 * SellerID or Disposition has a matching ...ErrorFlag string, and the numbered Filler properties
 * hold placeholder columns of the record. A record can point to one ElvibexTransactionInfo, whose
 * AMXResponses collection holds the other side of that link.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class AMXResponse
    {
        /// <summary>
        /// GlobalSalesID is a plain int, so it reads 0 when never set, while TransactionID reads
        /// null.
        /// </summary>
        public int GlobalSalesID { get; set; }
        /// <summary>
        /// Nullable foreign key to ElvibexTransactionInfo, so a response can exist without a linked
        /// transaction.
        /// </summary>
        public Nullable<int> TransactionID { get; set; }
        public string DetailRecordType { get; set; }
        public string SellerID { get; set; }
        public string IndustrySENumber { get; set; }
        public string ClientDefined { get; set; }
        /// <summary>
        /// ElvibexSignDate is a string, unlike the DateTime-typed CreatedOn and
        /// DateLocalTransaction, so any date check or comparison on it must parse it first.
        /// </summary>
        public string ElvibexSignDate { get; set; }
        public string SellerDBA { get; set; }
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
        /// The error flags from here through JCBOfferIndicatorErrorFlag are free strings with no
        /// tie in code to the fields they are named after, and nothing on this class sets or checks
        /// them.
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
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string AdditionalResponseData { get; set; }
        public string ProcessingCode { get; set; }
        public string MessageTypeID { get; set; }
        public Nullable<System.DateTime> DateLocalTransaction { get; set; }
        /// <summary>
        /// Both ElvibexTransactionId and ElvibexTranscionId exist on this class. They are separate
        /// columns, so code that writes one will not fill the other.
        /// </summary>
        public string ElvibexTransactionId { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        public string ApprovalCode { get; set; }
        public string EmvData { get; set; }
        public string PosData { get; set; }
        public string ElvibexTranscionId { get; set; }
    
        /// <summary>
        /// This navigation to the linked transaction is virtual, so derived types may override it.
        /// This class does not keep it in step with the TransactionID value.
        /// </summary>
        public virtual ElvibexTransactionInfo ElvibexTransactionInfo { get; set; }
    }
}
