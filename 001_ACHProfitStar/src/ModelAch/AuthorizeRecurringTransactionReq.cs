
namespace ACHProfitStar.ModelAch
{
    public class AuthorizeRecurringTransactionReq
    {
        public AuthorizeRecurringTransactionData AuthorizeRecurringTransactionData { get; set; } = new AuthorizeRecurringTransactionData();
    }

    public class AuthorizeRecurringTransactionData
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public long StoreId { get; set; }
        public string StoreKey { get; set; }
        public CustomerData CustomerData { get; set; } = new CustomerData();
        public RecurringTransactionData RecurringTransactionData { get; set; } = new RecurringTransactionData();
    }

    /// <summary>
    /// RecurringType is Annually, Monthly, Weekly or Daily; the account numbers arrive encrypted.
    /// </summary>
    public class RecurringTransactionData
    {
        public int EntityId { get; set; }
        public int LocationId { get; set; }
        public string RecurringType { get; set; }
        public decimal TotalAmount { get; set; }
        public string BatchNumber { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string CheckNumber { get; set; }
        public string IpAddressOfOriginator { get; set; }
        public string IndustryType { get; set; }
        public int GiactId { get; set; }
        public string DeviceType { get; set; }
    }
}
