/*
 * Pairs a sub-equipment name with a nullable quantity, so an unset quantity reads null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetSubEquipmentInfoByMerchantId_Result
    {
        public Nullable<int> Quantity { get; set; }
        public string SubEquipmentName { get; set; }
    }
}
