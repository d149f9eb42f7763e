/*
 * Holds a payment result as text fields only: amounts such as total, fee, tax and netAmount are
 * strings that callers must parse themselves, and every field is null until set.
 */
namespace MobileApp.Model
{
    public class AthResponseData
    {
        public string status { get; set; }
        public string date { get; set; }
        public string referenceNumber { get; set; }
        public string dailyTransactionID { get; set; }
        public string name { get; set; }
        public string phoneNumber { get; set; }
        public string email { get; set; }
        public string message { get; set; }
        public string total { get; set; }
        public string fee { get; set; }
        public string netAmount { get; set; }
        public string totalRefundedAmount { get; set; }
        public string tax { get; set; }
        public string subtotal { get; set; }
        public string metadata1 { get; set; }
        public string metadata2 { get; set; }
    }
}
