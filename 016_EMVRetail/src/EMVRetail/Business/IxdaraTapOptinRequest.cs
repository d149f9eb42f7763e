/*
 * Defines the tap opt-in exchange: the request names a merchant and a phone number with a bool
 * opt-in flag. The response returns the opt-in result as a string, together with lists of
 * available coupons and merchant offers. Availablecoupons adds customer, coupon and offer ids to
 * the fields it shares with MerchantOffers. All members are plain auto-properties.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Security.Cryptography;

using System.Web.SessionState;




namespace EMVRetail.Business
{
    public class IxdaraTapOptinRequest
    {
        public string MerchantId { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// IsOptinStatus defaults to false, so a request built without setting it carries false.
        /// </summary>
        public bool IsOptinStatus { get; set; }



    }
    public class IxdaraTapOptinResponse
    {
        public string optin { get; set; }



        public string ErrorStatus { get; set; }
        /// <summary>
        /// Both lists stay null unless filled, so iterate them only after a null check.
        /// </summary>
        public List<Availablecoupons> AvailableCoupon { get; set; }
        public List<MerchantOffers> MerchantOffer { get; set; }
    }

    public class Availablecoupons
    {
        public string customer_id { get; set; }
        public string merchant_id { get; set; }
        public string expires { get; set; }
        public string Data { get; set; }
        public string Min_Purchase { get; set; }
        public string active { get; set; }
        public string min_to_earn { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string description { get; set; }
        public string discount_name { get; set; }
        public int offerid { get; set; }
        public string randomly_customers_per { get; set; }
        /// <summary>
        /// Discount_Percentage and the purchase and date fields are strings, so any numeric or date
        /// comparison needs parsing first.
        /// </summary>
        public string Discount_Percentage { get; set; }
        public string discount_unit { get; set; }
        public int coupon_id { get; set; }
        public int offer_type { get; set; }
    }

    public class MerchantOffers
    {
        public string merchant_id { get; set; }
        public string expires { get; set; }
        public string Data { get; set; }
        public string Min_Purchase { get; set; }
        public string active { get; set; }
        public string min_to_earn { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string description { get; set; }
        public string discount_name { get; set; }
        public string Discount_Percentage { get; set; }
        public string discount_unit { get; set; }
    }


}
