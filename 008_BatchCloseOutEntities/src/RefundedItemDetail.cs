/*
 * Records a refunded quantity of one item against an invoice number, with a creation date and an
 * active flag.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class RefundedItemDetail
    {
        public int Id { get; set; }
        public int? ItemId { get; set; }
        public int? Qunatity { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool? IsActive { get; set; }
    }
}
