/*
 * Holds one record identified only by its integer id property.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class CloverTransactionDetails
    {
        public int id { get; set; }
    }
}
