using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Elvibex process log row; TracsactionId is spelled as the column and must stay so to map.
    /// </summary>
    public class GetElvibexLog_Result
    {
        public string ElvibexProcessName { get; set; }
        public string MerchantId { get; set; }
        public string TracsactionId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
