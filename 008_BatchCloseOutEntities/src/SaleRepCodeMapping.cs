/*
 * Maps a code affix to equipment and flags. Priority is nullable, so an unset priority reads null
 * rather than 0.
 */
namespace BatchCloseOut.Entities
{
    public class SaleRepCodeMapping
    {
        public long ID { get; set; }
        public string SalesRepCodeAffix { get; set; }
        public bool? IsNewMerchantBusinessProcess { get; set; }
        public long? EquipmentID { get; set; }
        public bool? IsCurrentTechnology { get; set; }
        public int? Priority { get; set; }
    }
}
