/*
 * Holds a row that maps a non-nullable UserID to a MerchantName string, with its own Id.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TelnoTorInfo
    {
        public int Id { get; set; }
        public int UserID { get; set; }
        public string MerchantName { get; set; }
    }
}
