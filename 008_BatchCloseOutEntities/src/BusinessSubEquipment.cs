/*
 * Holds one add-on item tied to an equipment line through BusinessEquipmentID, with quantity,
 * location, prices, discounts and payment terms.
 */
namespace BatchCloseOut.Entities
{
    public class BusinessSubEquipment
    {
        public long ID { get; set; }
        public int? EquipmentID { get; set; }
        public long? SubEquipmentID { get; set; }
        public int? Quantity { get; set; }
        public long? MerchantID { get; set; }
        public int? LocationNumber { get; set; }
        public string TotalPrice { get; set; }
        public string Price { get; set; }
        public string SubEquipmentName { get; set; }
        public string ImagePath { get; set; }
        public decimal? DiscountPercentage { get; set; }
        public decimal? DiscountPrice { get; set; }
        public decimal? TotalDiscountPrice { get; set; }
        public decimal SalesPrice { get; set; }
        public string PaymentOption { get; set; }
        public int? LeaseTerm { get; set; }
        /// <summary>
        /// RentalPrice and RentalTerm are non-nullable here, so they read as 0 when unset, whereas
        /// BusinessEquipment keeps both nullable; LeaseTerm stays int?.
        /// </summary>
        public decimal RentalPrice { get; set; }
        public int RentalTerm { get; set; }
        public string UpdateTotalPrice { get; set; }
        public decimal? LeaseAmount { get; set; }
        public int? BusinessEquipmentID { get; set; }
    }
}
