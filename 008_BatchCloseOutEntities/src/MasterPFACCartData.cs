/*
 * Describes one cart entry with a name, terms, product type and optional quantity and equipment
 * id, keyed by Id and a string DataId.
 */
namespace BatchCloseOut.Entities
{
    public class MasterPFACCartData
    {
        public int Id { get; set; }
        public string DataId { get; set; }
        public string Name { get; set; }
        public string Terms { get; set; }
        public int? Quantity { get; set; }
        public string ProductType { get; set; }
        public int? EquipmentId { get; set; }
    }
}
