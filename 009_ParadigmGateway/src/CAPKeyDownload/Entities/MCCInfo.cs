/*
 * Links a user ID to a merchant type ID, with a nullable active flag.
 */
namespace CAPKeyDownload.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class MCCInfo
    {
        public Nullable<bool> IsActive { get; set; }
        public int UserId { get; set; }
        public int MerchantTypeId { get; set; }
    }
}
