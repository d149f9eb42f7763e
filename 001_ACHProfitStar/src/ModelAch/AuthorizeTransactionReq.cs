
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// ACH debit or credit request; the nested data objects are created with the request.
    /// </summary>
    public class AuthorizeTransactionReq
    {
        public AuthorizeTransactionData AuthorizeTransactionData { get; set; } = new AuthorizeTransactionData();
    }

    public class AuthorizeTransactionData
    {
        public int UserId { get; set; }
        public long StoreId { get; set; }
        public string StoreKey { get; set; }
        public TransactionData TransactionData { get; set; } = new TransactionData();
    }

    /// <summary>
    /// RoutingNumber and AccountNumber arrive encrypted and are decrypted before the ProfitStars call.
    /// </summary>
    public class TransactionData
    {
        public int EntityId { get; set; }
        public int LocationId { get; set; }
        public string OperationType { get; set; }
        public string AccountType { get; set; }
        public string PaymentOrigin { get; set; }
        public string SettlementType { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal SalesTax { get; set; }
        public decimal MuncipalTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal CustomTax { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public int PresentmentNumber { get; set; }
        public bool IsBusinessPayment { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
        public string EmailAddress { get; set; }
        public string BillingPhone { get; set; }
        public string BatchNumber { get; set; }
        public string IndustryType { get; set; }
        public int GiactId { get; set; }
        public string DeviceType { get; set; }
        public int EmployeeId { get; set; }
        public bool IsMerchant { get; set; }
        public string MainMerchantId { get; set; }
        public string MerchantName { get; set; }
        public int MerchantUserId { get; set; }
        public string MerchantIdExt { get; set; }
    }
}
