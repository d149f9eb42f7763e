/*
 * Maps a local TaxId and name to a tax record by RealMId, with a required decimal Percentage, a
 * SyncToken and an optional integer TaxCode.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class QuickBooksTax
    {
        public int Id { get; set; }
        public int TaxId { get; set; }
        public string TaxName { get; set; }
        public decimal Percentage { get; set; }
        public string SyncToken { get; set; }
        public string RealMId { get; set; }
        public int UserId { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifyDate { get; set; }
        public int? TaxCode { get; set; }
    }
}
