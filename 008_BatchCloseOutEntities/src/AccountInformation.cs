/*
 * Holds one merchant account record with identity keys, tax and boarding references, physical and
 * billing addresses, contact numbers and business classification values. It is a plain data
 * carrier with no behavior, so any checks on these values live in the code that fills or reads it.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// table storing All Merchant Account information
    /// </summary>
    public class AccountInformation
    {
        public long ID { get; set; }

        /// <summary>
        /// Nullable, so an account can be held without a merchant key and readers must check
        /// HasValue before use.
        /// </summary>
        public long? MerchantID { get; set; }

        public int? CustServProviderId { get; set; }

        public string CustomerName { get; set; }

        public string RequestEmail { get; set; }

        public string FederalTaxID { get; set; }

        public string BoardingRefID { get; set; }

        public string PhysicalAddress1 { get; set; }

        public string DBAName { get; set; }

        public string PhysicalCity { get; set; }

        public string PhysicalState { get; set; }

        public string PhysicalZip { get; set; }

        public string PhysicalCountry { get; set; }

        public string PhoneNumber { get; set; }

        public string PhoneNumberExt { get; set; }

        public string FaxNumber { get; set; }

        public string CustomerServicePhoneNumber { get; set; }

        /// <summary>
        /// A nullable int, unlike the string PhoneNumberExt, so leading zeros in an extension are
        /// not kept.
        /// </summary>
        public int? CustomerServicePhoneNumberExt { get; set; }

        public string WebsiteURL { get; set; }

        public string BillingAddress1 { get; set; }

        public string BillingCity { get; set; }

        public string BillingState { get; set; }

        public string BillingZip { get; set; }

        public string BillingCountry { get; set; }

        public int? BusinessStructureId { get; set; }

        public string StockSymbol { get; set; }

        public DateTime? DateFormed { get; set; }

        public int? HowAreSalesGeneratedId { get; set; }

        public int? NAICSIndustryId { get; set; }

        public long? ClassificationCode { get; set; }

        public int? LocationNumber { get; set; }

        /// <summary>
        /// Kept as text alongside BusinessStructureId, and nothing in this class keeps the two
        /// consistent.
        /// </summary>
        public string BusinessStructure { get; set; }
    }
}
