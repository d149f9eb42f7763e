/*
 * Links a tender ID and tender name to a merchant ID, with a Reportable flag and an integer Id.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class TenderDetails
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public bool Reportable { get; set; }
        public string TenderId { get; set; }
        public string TenderName { get; set; }
    }
}
