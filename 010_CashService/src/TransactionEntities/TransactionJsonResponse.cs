/*
 * Carries a transaction's outcome back to the caller: response code, ids, the amount split into
 * taxes and non-taxable parts, the IVU lotto number and draw info, merchant details and app
 * version. All amounts are non-nullable decimals, so an unset field reads as 0. Total is stored as
 * given, not computed from the other amounts.
 */
namespace CashService.TransactionEntities
{
    public class TransactionJsonResponse
    {
        public string ResponseCode { get; set; }
        public int TransactionID { get; set; }
        public string CloverGeneratedId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal SalesTax { get; set; }
        public decimal MuncipalTax { get; set; }
        public decimal NonTaxableAmount { get; set; }
        public decimal Total { get; set; }
        public string IVULottoNumber { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string MerchantAddress { get; set; }
        public string IVUDrawInfo { get; set; }
        public decimal ServiceTaxAmount { get; set; }
        public string ControlSignature { get; set; }
        public string BusinessName { get; set; }
        public string AppVersionName { get; set; }
        public string AppVersionNumber { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public string TenderType { get; set; }
    }
}
