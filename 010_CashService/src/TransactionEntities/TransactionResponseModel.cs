/*
 * Returns a processed transaction with its ids, trace numbers, amounts, tax figures and
 * percentages, customer and business details, and app version. Amounts are decimal except Total,
 * which is double, so combining Total with the others needs an explicit conversion.
 */
namespace CashService.TransactionEntities
{
    public class TransactionResponseModel
    {
        public string ResponseCode { get; set; }
        public int TransactionID { get; set; }
        public string CloverGeneratedId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal SalesTax { get; set; }
        public decimal MuncipalTax { get; set; }
        public double Total { get; set; }
        public int UserID { get; set; }
        public string IVULottoNumber { get; set; }
        /// <summary>
        /// SystemTrace and UserSystemTrace are separate ints, so a response can carry both trace
        /// numbers.
        /// </summary>
        public int SystemTrace { get; set; }
        public int UserSystemTrace { get; set; }
        public string OrderNumber { get; set; }
        public string TransactionType { get; set; }
        public string IVUDrawInfo { get; set; }
        public string UserAddress { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public bool AllowLotoGeneration { get; set; }
        /// <summary>
        /// The percent fields sit beside the SalesTax and MuncipalTax amounts; nothing here derives
        /// one from the other.
        /// </summary>
        public decimal StateTaxPercent { get; set; }
        public decimal MuncipalTaxPercent { get; set; }
        public decimal NonTaxableAmount { get; set; }
        public decimal ServiceTaxAmount { get; set; }
        public decimal ServiceTaxPercent { get; set; }
        public string BusinessName { get; set; }
        public int Transactionfrom { get; set; }
        public string AppVersionName { get; set; }
        public string AppVersionNumber { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public string TenderType { get; set; }
    }
}
