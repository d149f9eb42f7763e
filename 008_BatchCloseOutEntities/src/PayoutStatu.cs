/*
 * Holds a single status text with creation and modification audit fields. CreateDate is
 * non-nullable, so it reads DateTime.MinValue until it is set.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class PayoutStatu
    {
        public int Id { get; set; }
        public DateTime CreateDate { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiyBy { get; set; }
        public DateTime? ModifiyDate { get; set; }
        public string Status { get; set; }
    }
}
