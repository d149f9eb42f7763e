namespace DatawireIDRegistration.Models
{
    /// <summary>
    /// Request of RegisterDatawire: the user and the credit/debit merchant and terminal IDs to register.
    /// </summary>
    public class DataWireRegistration
    {
        public int UserID { get; set; }
        public string CreditMerchantId { get; set; }
        public string CreditTerminalId { get; set; }
        public string DebitMerchantId { get; set; }
        public string DebitTerminalId { get; set; }
        public bool UseSameMIDTID { get; set; }
    }
}
