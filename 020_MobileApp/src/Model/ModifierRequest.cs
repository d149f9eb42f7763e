/*
 * Carries one modifier's fields: id, name, optional group id, price, quantities, audit data, and
 * retail and discount settings. ModifierGroup, ModifierGroupRequest and ModifierResponse reuse
 * this type for their modifier lists.
 */
namespace MobileApp.Model
{
    public class ModifierRequest
    {
        public long ModifierID { get; set; }
        public string ModifierName { get; set; }
        /// <summary>
        /// ModifierGroupID is nullable, so a modifier may carry no group.
        /// </summary>
        public int? ModifierGroupID { get; set; }
        public double Price { get; set; }
        public int? Quantity { get; set; }
        public int? StockQuantity { get; set; }
        public int? ReOrder_Qty { get; set; }
        public bool IsActive { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public string LoggedInUserName { get; set; }
        public string StartDateTime { get; set; }
        public bool IsRetail { get; set; }
        /// <summary>
        /// Discount values are nullable doubles, while CashDiscountEnable is a plain bool that
        /// defaults to false.
        /// </summary>
        public double? AmountAfterDiscount { get; set; }
        public double? Discount { get; set; }
        public bool CashDiscountEnable { get; set; }

        public int ParentUserId { get; set; }
    }
}
