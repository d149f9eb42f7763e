/*
 * Passes a merchant onboarding request to the user-details data layer and returns its response.
 */
using MobileApp.DAL;
using MobileApp.Model;
using System.Web;

namespace MobileApp.Business
{
    /// <summary>
    /// This class manages all operatios for BLUserDetails 
    /// </summary>
    public class BLUserDetails
    {
        /// <summary>
        /// One data-layer object per BLUserDetails instance, reused by every call made through that
        /// instance.
        /// </summary>
        private DLUserDetails dL = new DLUserDetails();


        public MerchantDetailResponse MarketingMerchantOnboarding(MerchantDetailRequest request)
        {
            MerchantDetailResponse merchantDetailResponse = new MerchantDetailResponse();
            merchantDetailResponse =  dL.MarketingMerchantOnboarding(request);
            return merchantDetailResponse;
        }
    }
}
