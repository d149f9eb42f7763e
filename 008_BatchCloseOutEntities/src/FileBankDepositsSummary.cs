/*
 * Deposit summary for one funded date in a hierarchy. It holds net processed sales and the
 * adjustment, interchange, service charge, fee and chargeback reversal amounts, then the deposit
 * amount and the bank account fields that go with it.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileBankDepositsSummary
    {
        public int FileBankDepositsID { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string FundedDate { get; set; }
        public string ProcessedCurrencyCode { get; set; }
        /// <summary>
        /// Every amount has a sign string just before it and the decimal itself carries no sign, so
        /// a signed value comes from reading both.
        /// </summary>
        public string NetProcessedSalesAmountSign { get; set; }
        public decimal? NetProcessedSalesAmount { get; set; }
        public string ThirdPartyAdjustmentsAmountSign { get; set; }
        public decimal? ThirdPartyAdjustmentsAmount { get; set; }
        public string AdjustmentsAmountSign { get; set; }
        public decimal? AdjustmentsAmount { get; set; }
        public string InterchangeChargesAmountSign { get; set; }
        public decimal? InterchangeChargesAmount { get; set; }
        public string ServiceChargesAmountSign { get; set; }
        public decimal? ServiceChargesAmount { get; set; }
        public string FeesAmountSign { get; set; }
        public decimal? FeesAmount { get; set; }
        public string ChargebackReversalsAmountSign { get; set; }
        public decimal? ChargebackReversalsAmount { get; set; }
        public string DepositAmountSign { get; set; }
        public decimal? DepositAmount { get; set; }
        /// <summary>
        /// DDANumber, ABANumber and BankReferenceNumber are strings, so any leading zeros are kept
        /// as given.
        /// </summary>
        public string DDANumber { get; set; }
        public string ABANumber { get; set; }
        public string BankReferenceNumber { get; set; }
        public string TotalAdjustmentAmountSign { get; set; }
        public decimal? TotalAdjustmentAmount { get; set; }
        public string SubmittedSalesCurrencyCode { get; set; }
        public string NetSubmittedSalesAmountSign { get; set; }
        /// <summary>
        /// NetSubmittedSalesAmount is a string, unlike the other amounts here, so this class does
        /// not turn it into a number.
        /// </summary>
        public string NetSubmittedSalesAmount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
