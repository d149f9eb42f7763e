/*
 * Holds one record keyed only by the integer parariskscore_id.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Parameter_RiskScore
    {
        public int parariskscore_id { get; set; }
    }
}
