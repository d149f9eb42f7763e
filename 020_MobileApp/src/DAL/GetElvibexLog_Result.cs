using System;

namespace MobileApp.DAL
{
    /// <summary>
    /// One Elvibex process log entry. TracsactionId keeps its spelling because it must match the query
    /// column.
    /// </summary>
    public class GetElvibexLog_Result
    {
        public string ElvibexProcessName { get; set; }
        public string MerchantId { get; set; }
        public string TracsactionId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
