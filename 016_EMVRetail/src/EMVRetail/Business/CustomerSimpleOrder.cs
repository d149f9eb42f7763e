/*
 * Defines an order request with customer, merchant, order, campaign, coupon and offer identifiers
 * plus sale and discount amounts, and a response returning a status, message and the order's
 * identifiers.
 */
namespace EMVRetail.Business
{
    //--request--//

    public class TapRewardSimpleOrderRequest
    {
        public int Customer_Id { get; set; }
        public int gotu { get; set; }
        public string id { get; set; }
        public string merchant_id { get; set; }
        /// <summary>
        /// minimumPurchase is a decimal defaulting to 0 while saleAmount and percent are strings,
        /// so comparing a sale of "25.00" with a minimum of 20 needs saleAmount parsed first.
        /// </summary>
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

    public class TapRewardSimpleOrderResponse
    {
        public string ErrorStatus { get; set; }
        public string statuscode { get; set; }
        public string message { get; set; }
        public DataList data { get; set; }

    }
    public class DataList
    {
        public string id { get; set; }
        public string orderID { get; set; }
        public string customer_id { get; set; }
        public string merchant_id { get; set; }
    }
}
