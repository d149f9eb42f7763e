/*
 * Holds one adjustment row. It carries hierarchy and merchant ids, funded, processed and
 * adjustment dates, bank numbers, and the card type. It also holds the adjustment code,
 * description, sign and amount, chargeback and case references, and counts and rates. Every field
 * except Id and CreatedOn is a string, so dates and amounts are kept exactly as read and must be
 * parsed before use.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold adjustment details.
    /// </summary>
    public class AdjustmentDetail
    {
        public int Id { get; set; }

        public string RecordType { get; set; }

        public string HierarchyID { get; set; }

        public string HierarchyLevelNo { get; set; }

        public string MerchantID { get; set; }

        public string MerchantName { get; set; }

        public string StoreNumber { get; set; }

        public string ExternalID { get; set; }

        public string FundedDate { get; set; }

        public string ProcessedDate { get; set; }

        public string CurrencyCode { get; set; }

        public string DDANumber { get; set; }

        public string ABANumber { get; set; }

        public string AdjustmentDate { get; set; }

        public string CardType { get; set; }

        public string AdjustmentCode { get; set; }

        public string AdjustmentDescription { get; set; }

        /// <summary>
        /// The sign is held apart from AdjustmentAmount, so reading the signed value needs both
        /// fields together.
        /// </summary>
        public string AdjustmentAmountSign { get; set; }

        public string AdjustmentAmount { get; set; }

        public string AdjustmentType { get; set; }

        public string InvoiceDate { get; set; }

        public string AdjustmentInvoiceNumber { get; set; }

        public string BatchNumber { get; set; }

        public string CardNumber { get; set; }

        public string ChargebackCode { get; set; }

        public string CaseNumber { get; set; }

        public string BankReferenceNumber { get; set; }

        public string SDSReferenceNumber { get; set; }

        public string SpecialReference1 { get; set; }

        public string NewAdjustmentDescription { get; set; }

        public string TransactionCount { get; set; }

        public string Rate { get; set; }

        public string UnitAmount { get; set; }

        public string SubmitDate { get; set; }

        public string Filler { get; set; }

        /// <summary>
        /// The only DateTime field, and nullable, unlike the text dates above.
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        public string AirlineTicketNumber { get; set; }

        public string EncryptedCardNumber { get; set; }
    }
}
