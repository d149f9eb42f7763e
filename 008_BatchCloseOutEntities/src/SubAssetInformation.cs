/*
 * Data holder for one sub-equipment entry tied to a merchant through a long MerchantId.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class SubAssetInformation
    {
        public int Id { get; set; }
        public long MerchantId { get; set; }
        public Nullable<int> EquipmentId { get; set; }
        public int SubEquipmentId { get; set; }
        /// <summary>
        /// Qauntity is used as it stands. It is nullable, and nothing here derives TotalPrice from
        /// it and Price.
        /// </summary>
        public Nullable<int> Qauntity { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<decimal> TotalPrice { get; set; }
        public Nullable<decimal> Price { get; set; }
        public string SubEquipmentName { get; set; }
    }
}
