using System;

namespace ECommerce.Entities
{
    public partial class GetElvibexLog_Result
    {
        /// <summary>
        /// Result row from the ELVIBEX log; TracsactionId keeps its spelling because it must match the
        /// returned column name.
        /// </summary>
        public string ElvibexProcessName { get; set; }
        public string MerchantId { get; set; }
        public string TracsactionId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
