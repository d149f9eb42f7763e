/*
 * Row type from GetElvibexFeeClass: a fee class name with its required PricingStructureID.
 */
using System;

namespace ECommerce.Entities
{
    public partial class GetElvibexFeeClass_Result
    {
        public string ElvibexFeeClass { get; set; }
        public Int64 PricingStructureID { get; set; }
    }
}
