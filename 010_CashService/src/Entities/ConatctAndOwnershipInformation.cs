/*
 * Holds one record that carries just a long ID key.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class ConatctAndOwnershipInformation
    {
        public long ID { get; set; }
    }
}
