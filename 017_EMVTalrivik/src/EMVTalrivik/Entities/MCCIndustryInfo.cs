/*
 * Pairs an MCCCode and a CardBrand with an integer ReauthorizationDay, which is null when not set.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MCCIndustryInfo
    {
        public int Id { get; set; }
        public string MCCCode { get; set; }
        public string CardBrand { get; set; }
        public Nullable<int> ReauthorizationDay { get; set; }
    }
}
