/*
 * Holds one available coupon for a customer at a merchant, with the full offer details nested in
 * coupon_info. Every member is a plain auto-property, so an unset string or coupon_info stays null
 * and an unset int reads 0.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Security.Cryptography;


using System.Web.SessionState;



namespace EMVRetail.Business
{
    public  class AvailableCouponsOptin
    {
        public string id { get; set; }
        public string customer_id { get; set; }
        public string merchant_id { get; set; }
        public string expires { get; set; }
        public int offer_type { get; set; }
        public int offerid { get; set; }
        public string coupon_type { get; set; }
        public string data { get; set; }
        public string minPurchase { get; set; }
        public string created_at { get; set; }
        public string coupon_uuid { get; set; }
        public int coupon_id { get; set; }
        public coupon_infosOptin coupon_info { get; set; }
    }

}
