/*
 * Describes the devices chosen for one merchant. Each device bool has a matching Count string, and
 * nothing here makes a flag and its count agree. MerchantId and the MerchantBasicInformation
 * property point to the owning merchant.
 */
namespace BatchCloseOut.Entities
{
    public class MerchantDevice
    {
        public long ID { get; set; }
        /// <summary>
        /// Non-nullable long matching MerchantBasicInformation.ID, so every device row must belong
        /// to a merchant.
        /// </summary>
        public long MerchantId { get; set; }
        public bool IsBelviRiaMobilePay { get; set; }
        public bool IsCloverGo { get; set; }
        public bool IsCloverFlex { get; set; }
        public bool IsCloverMobile { get; set; }
        public bool IsCloverStation { get; set; }
        public bool IsCloverMini { get; set; }
        public bool IsCurrentTechnology { get; set; }
        public string POSName { get; set; }
        public string FacilitateName { get; set; }
        public string FacilitateContact { get; set; }
        public string MerchantPaymentMode { get; set; }
        public string Status { get; set; }
        public string MoreDocument { get; set; }
        /// <summary>
        /// Counts are text, not numbers, so callers must parse them and handle empty or non-numeric
        /// values.
        /// </summary>
        public string BelviRiaMobilePayCount { get; set; }
        public string CloverGoCount { get; set; }
        public string CloverFlexCount { get; set; }
        public string CloverMobileCount { get; set; }
        public string CloverStationCount { get; set; }
        public string CloverMiniCount { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
