/*
 * Holds one funding summary record as plain properties, with only Id and CreatedOn given
 * non-string types. Dates, amounts, codes and indicators are all kept as text, so nothing here
 * checks their format and consumers must parse and validate them.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class TelecheckFundingSummary
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string LocationID { get; set; }
        public string LocationDBAName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public string SubscriberNo { get; set; }
        public string SubscriberName { get; set; }
        public string SettlementID { get; set; }
        public string CustomerStoreNo { get; set; }
        public string ReportActivityDate { get; set; }
        public string TCKTraceID { get; set; }
        public string MerchantTraceID { get; set; }
        public string ProductCode { get; set; }
        public string TransactionCode { get; set; }
        /// <summary>
        /// CheckDate, ProcessedDate, EffectiveDate and the later date fields are strings, so
        /// comparing or sorting them as text matches date order only when every value uses the same
        /// fixed-width, year-first layout.
        /// </summary>
        public string CheckDate { get; set; }
        public string ProcessedDate { get; set; }
        public string EffectiveDate { get; set; }
        public string TerminalNumber { get; set; }
        public string BatchNumber { get; set; }
        public string CheckNumber { get; set; }
        public string DebitCreditIndicator { get; set; }
        /// <summary>
        /// Amount is text with DebitCreditIndicator kept beside it; nothing here combines the two,
        /// so any signed total must be worked out by the caller.
        /// </summary>
        public string Amount { get; set; }
        public string ReasonDescription { get; set; }
        public string FundingAcctNumber { get; set; }
        public string FundingTraceID { get; set; }
        public string TransactionType { get; set; }
        public string CompanyName { get; set; }
        public string AdjustDate { get; set; }
        public string ReturnDate { get; set; }
        public string SchedProcDate { get; set; }
        public string Descriptor { get; set; }
        public string ReturnReasonCode { get; set; }
        public string MIAMerchantTraceID { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
