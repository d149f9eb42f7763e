/*
 * Pool entry for a merchant id string with a country flag, an optional industry id and nullable
 * created and modified dates.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MasterSingleMID
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public bool IsUsa { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? IndustryId { get; set; }
    }
}
