/*
 * Row of LastBatchTotalUpdateDetail that holds, for each UserID, the non-nullable time of the last
 * batch total update.
 */
namespace EMVRetail.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class LastBatchTotalUpdateDetail
    {
        public int UserID { get; set; }
        public System.DateTime LastUpdatedBatchTotal { get; set; }
    }
}
