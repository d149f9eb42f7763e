/*
 * Partial class part that declares only a 64-bit ID.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantBasicInformation
    {
        public long ID { get; set; }
    }
}
