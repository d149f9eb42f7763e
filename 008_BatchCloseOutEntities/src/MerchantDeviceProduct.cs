/*
 * Counts how many units of a product one merchant has, linked to that merchant by MerchantID.
 */
namespace BatchCloseOut.Entities
{
    public class MerchantDeviceProduct
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string ProductID { get; set; }
        /// <summary>
        /// An int, so it reads 0 until set.
        /// </summary>
        public int ProductCount { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
