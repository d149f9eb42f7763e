/*
 * Partial class part that declares only a 32-bit Id.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantShiftDetails
    {
        public int Id { get; set; }
    }
}
