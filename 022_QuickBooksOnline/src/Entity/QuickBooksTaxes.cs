/*
 * Entity in the QuickBooksTaxes set: a tax id, name, decimal Percentage, sync token and nullable
 * tax code per user and realm.
 */
using System;

#nullable disable

namespace QuickBooksOnline.Entity
{
    public class QuickBooksTaxes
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
