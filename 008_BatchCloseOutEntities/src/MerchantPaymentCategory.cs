/*
 * Links one merchant to one payment category, with both id values and a virtual navigation
 * property to each side.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MerchantPaymentCategory
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public int PaymentCategoryId { get; set; }
        public System.DateTime CreatedDate { get; set; }
        /// <summary>
        /// The keyed and swiped shares are strings while Percentage is a non-nullable decimal,
        /// which reads 0 when never set.
        /// </summary>
        public string MerchantKeyedPercent { get; set; }
        public string MerchantSwippedPercent { get; set; }
        public decimal Percentage { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
        public virtual PaymentCategory PaymentCategory { get; set; }
    }
}
