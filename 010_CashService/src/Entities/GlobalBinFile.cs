/*
 * Holds one record identified only by an integer Id.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class GlobalBinFile
    {
        public int Id { get; set; }
    }
}
