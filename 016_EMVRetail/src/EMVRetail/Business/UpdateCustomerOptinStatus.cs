/*
 * Defines the opt-in change request, with optin as a string and customer_id as an int, and a
 * response holding a status, message, data bundle and otherDetails list.
 */
using System.Collections.Generic;

namespace EMVRetail.Business
{
    //--request--//

    public class TapRewardUpdateOptinStatusRequest
    {
        public string optin { get; set; }
        public int customer_id { get; set; }
        public string merchantId { get; set; }
    }

    //--response--//

    public class TapRewardUpdateOptinStatusResponse
    {
        public string ErrorStatus { get; set; }
        public int StatusCode { get; set; }
        public string Message { get; set; }
        public UpdateOptinDatas data { get; set; }

        public List<OtherDetail> otherDetails { get; set; }
    }

    /// <summary>
    /// Has the same layout as OfferDatas, but its nested properties use separate Optin-suffixed
    /// types, so objects from the create-customer response cannot be assigned here directly.
    /// </summary>
    public class UpdateOptinDatas
    {
        public customerProfileOptin customerProfile { get; set; }
        public string punches { get; set; }
        public punchinfoOptin punchinfo { get; set; }
        public List<AvailableCouponsOptin> AvailableCoupons { get; set; }
        public MerchantInfosOptin MerchantInfo { get; set; }
        public List<MerchantoffersOptin> Merchantoffers { get; set; }
    }
}
