/*
 * Holds a shorter status entry than PayoutHistory, without batch or payment fields. Unlike there,
 * CreateDate is a non-nullable DateTime here and reads DateTime.MinValue when unset.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class PayoutHistory1
    {
        public int Id { get; set; }
        public DateTime CreateDate { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiyBy { get; set; }
        public DateTime? ModifiyDate { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }
        public string MerchantID { get; set; }
        public string TransactionId { get; set; }
    }
}
