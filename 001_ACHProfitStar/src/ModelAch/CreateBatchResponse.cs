
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// The created batch; Date and Description hold the last event of the batch.
    /// </summary>
    public class CreateBatchResponse
    {
        public string BatchNumber { get; set; }
        public string BatchReference { get; set; }
        public string LocationName { get; set; }
        public string Status { get; set; }
        public string StatusDescription { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal TotalCount { get; set; }
        public System.DateTime Date { get; set; }
        public string Description { get; set; }
    }
}
