/*
 * Holds one record keyed only by an integer NetworkNameId.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class Risk_DebitNetworkIndicator
    {
        public int NetworkNameId { get; set; }
    }
}
