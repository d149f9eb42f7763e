
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// Credit to a bank account registered in the payment vault (accountReferenceId).
    /// </summary>
    public class CreditToBankAccountReqst
    {
        public int UserId { get; set; }
        public long StoreId { get; set; }
        public string StoreKey { get; set; }
        public int EntityId { get; set; }
        public int LocationId { get; set; }
        public string accountReferenceId { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal ShippingAmount { get; set; }
        public string TransactionNumber { get; set; }
        public string Description { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string CheckNumber { get; set; }
        public string clientIP { get; set; }
        public string BatchNumber { get; set; }
    }
}
