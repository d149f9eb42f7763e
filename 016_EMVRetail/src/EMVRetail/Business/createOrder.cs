/*
 * Defines an order request and a response of status code, message and error status, all strings,
 * with no returned order data. The request has the same properties and types as
 * TapRewardSimpleOrderRequest but is an unrelated type, so values move between the two only by
 * copying each field.
 */
namespace EMVRetail.Business
{
    //--request--//
    public class TapRewardOrderRequest
    {
        public int Customer_Id { get; set; }
        public int gotu { get; set; }
        public string id { get; set; }
        public string merchant_id { get; set; }
        public decimal minimumPurchase { get; set; }
        public string orderID { get; set; }
        public string percent { get; set; }
        public int running_campaign_id { get; set; }
        public string saleAmount { get; set; }
        public string coupon_id { get; set; }
        public string offer_id { get; set; }
        public string offer_type { get; set; }
    }

    //--response--//

    public class TapRewardOrderResponse
    {
        public string ErrorStatus { get; set; }
        public string statuscode { get; set; }
        public string message { get; set; }
    }
}
