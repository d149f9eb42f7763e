
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// The added item; StatusDescription "Created" marks a saved deposit.
    /// </summary>
    public class AddItemResponse
    {
        public decimal Amount { get; set; }
        public string BatchReference { get; set; }
        public System.DateTime Date { get; set; }
        public string Description { get; set; }
        public string IQAStatus { get; set; }
        public string ItemReference { get; set; }
        public string ProcessingStatus { get; set; }
        public string ProcessingStatusDescription { get; set; }
        public string Status { get; set; }
        public string StatusDescription { get; set; }
        public string TransactionReferenceNumber { get; set; }
    }
}
