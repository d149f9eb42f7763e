/*
 * Requests the items of the batch named by BatchReference, with phone key and security token. Here
 * RequestDate is a string, while UpdateBatchCloseRequest types it as DateTime.
 */
namespace ACHProfitStar.ModelAch
{
    public class GetItemsRequest
    {
        public string RequestDate { get; set; }
        public string RequestId { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
        public string BatchReference { get; set; }

    }
}
