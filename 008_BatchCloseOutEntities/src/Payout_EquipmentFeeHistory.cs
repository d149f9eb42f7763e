/*
 * Records an equipment fee for a merchant. Active and Paid are nullable, so each can be true,
 * false or unset. EquipmentRemainingMonth is a nullable DateTime, not a count.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_EquipmentFeeHistory
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public Nullable<decimal> EquipmentFee { get; set; }
        public Nullable<System.DateTime> EquipmentRemainingMonth { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<bool> Paid { get; set; }
    }
}
