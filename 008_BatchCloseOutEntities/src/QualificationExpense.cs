/*
 * Holds one qualification expense row at merchant level: hierarchy and store identifiers, batch
 * date, card and transaction type, interchange rate code, counts and amounts, and up to five fee
 * groups. Every value except CreatedOn is a string, and each amount is paired with a separate Sign
 * field, so getting a signed number means reading both.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class QualificationExpense
    {
        public int Id { get; set; }
        /// <summary>
        /// RecordType, HierarchyID and HierarchyLevelNo are text even where they look numeric, so
        /// comparisons on them are string comparisons unless they are parsed first.
        /// </summary>
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        /// <summary>
        /// BatchDate is a string, so date ordering or ranges need parsing first.
        /// </summary>
        public string BatchDate { get; set; }
        public string ProcessCurrencyCode { get; set; }
        public string CardType { get; set; }
        public string TransactionType { get; set; }
        public string InterchangeRateCode { get; set; }
        public string InterchangeRateDescription { get; set; }
        /// <summary>
        /// TransactionCount is a string too; summing counts needs parsing and a rule for blanks.
        /// </summary>
        public string TransactionCount { get; set; }
        /// <summary>
        /// The sign and the amount are separate fields; reading the amount alone loses its sign.
        /// </summary>
        public string ProcessedTransactionAmountSign { get; set; }
        public string ProcessedTransactionAmount { get; set; }
        public string InterchangeExpenseSign { get; set; }
        public string InterchangeExpense { get; set; }
        public string NetAmountSign { get; set; }
        public string NetAmount { get; set; }
        /// <summary>
        /// Rate and the two sales-percent fields are text, so any percent math must parse them.
        /// </summary>
        public string Rate { get; set; }
        public string SalesPercentbyAmount { get; set; }
        public string SalesPercentbyCount { get; set; }
        public string SubmittedCurrencyCode { get; set; }
        public string SubmittedTransactionAmountSign { get; set; }
        public string SubmittedTransactionAmount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Fee group 1 of 5: name, rate, per-transaction fee, fee amount and cap indicator with cap
        /// amount, each amount preceded by its own sign field. Groups 2 to 5 repeat this layout,
        /// and unused groups default to null.
        /// </summary>
        public string FeeName1 { get; set; }
        public string FeeRate1 { get; set; }
        public string FeePerTranSign1 { get; set; }
        public string FeePerTran1 { get; set; }
        public string FeeAmountSign1 { get; set; }
        public string FeeAmount1 { get; set; }
        public string FeeCapIndicator1 { get; set; }
        public string FeeCapAmountSign1 { get; set; }
        public string FeeCapAmount1 { get; set; }
        /// <summary>
        /// Fee group 2, same layout as group 1.
        /// </summary>
        public string FeeName2 { get; set; }
        public string FeeRate2 { get; set; }
        public string FeePerTranSign2 { get; set; }
        public string FeePerTran2 { get; set; }
        public string FeeAmountSign2 { get; set; }
        public string FeeAmount2 { get; set; }
        public string FeeCapIndicator2 { get; set; }
        public string FeeCapAmountSign2 { get; set; }
        public string FeeCapAmount2 { get; set; }
        /// <summary>
        /// Fee group 3, same layout as group 1.
        /// </summary>
        public string FeeName3 { get; set; }
        public string FeeRate3 { get; set; }
        public string FeePerTranSign3 { get; set; }
        public string FeePerTran3 { get; set; }
        public string FeeAmountSign3 { get; set; }
        public string FeeAmount3 { get; set; }
        public string FeeCapIndicator3 { get; set; }
        public string FeeCapAmountSign3 { get; set; }
        public string FeeCapAmount3 { get; set; }
        /// <summary>
        /// Fee group 4, same layout as group 1.
        /// </summary>
        public string FeeName4 { get; set; }
        public string FeeRate4 { get; set; }
        public string FeePerTranSign4 { get; set; }
        public string FeePerTran4 { get; set; }
        public string FeeAmountSign4 { get; set; }
        public string FeeAmount4 { get; set; }
        public string FeeCapIndicator4 { get; set; }
        public string FeeCapAmountSign4 { get; set; }
        public string FeeCapAmount4 { get; set; }
        /// <summary>
        /// Fee group 5, same layout as group 1.
        /// </summary>
        public string FeeName5 { get; set; }
        public string FeeRate5 { get; set; }
        public string FeePerTranSign5 { get; set; }
        public string FeePerTran5 { get; set; }
        public string FeeAmountSign5 { get; set; }
        public string FeeAmount5 { get; set; }
        public string FeeCapIndicator5 { get; set; }
        public string FeeCapAmountSign5 { get; set; }
        public string FeeCapAmount5 { get; set; }
    }
}
