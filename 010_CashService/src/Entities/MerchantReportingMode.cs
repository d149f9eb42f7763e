/*
 * Pairs a merchant ID string with its reporting mode text, keyed by Id.
 */
namespace CashService.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MerchantReportingMode
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public string ReportingMode { get; set; }
    }
}
