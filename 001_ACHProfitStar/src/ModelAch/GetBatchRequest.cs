
namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// Lists the batches of the session; RequestDate is text and the current time is sent when it is null.
    /// </summary>
    public class GetBatchRequest
    {
        public string RequestDate { get; set; }
        public string RequestId { get; set; }
        public string PhoneKey { get; set; }
        public string SecurityToken { get; set; }
    }
}
