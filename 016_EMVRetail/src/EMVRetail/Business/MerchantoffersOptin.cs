/*
 * Describes one merchant offer: discount amounts and type, purchase and earning thresholds, active
 * window, English and Spanish reward texts, display colors and images, and the targeting and
 * send-schedule fields. Every member is a string auto-property with no logic, so absent fields are
 * null and any number or date must be parsed by the caller. coupon_infosOptin has these members
 * plus three int ids, and puchinfodataOptin has them plus media, link and count fields.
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
    public class MerchantoffersOptin
    {
        public string id { get; set; }
        public string Data { get; set; }
        /// <summary>
        /// Discount_Percentage, Min_Purchase and min_to_earn are strings, so parse them before any
        /// arithmetic; e.g. a Min_Purchase of "25.00" compares as text lower than "5.00" unless it
        /// is converted.
        /// </summary>
        public string Discount_Percentage { get; set; }
        public string Discount_Type { get; set; }
        public string MerchantId { get; set; }
        public string Min_Purchase { get; set; }
        public string active { get; set; }
        public string created_at { get; set; }
        public string deactivated_at { get; set; }
        public string description { get; set; }
        public string discount_name { get; set; }
        public string global_owner_id { get; set; }
        public string min_to_earn { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string terms { get; set; }
        public string discount_unit { get; set; }
        public string expires { get; set; }
        public string reward_text { get; set; }
        public string spanish_reward_text { get; set; }
        /// <summary>
        /// The before_profile_complete texts sit beside the regular reward texts in each language,
        /// which gives four reward text fields in all.
        /// </summary>
        public string before_profile_complete_reward_text { get; set; }
        public string before_profile_complete_spanish_reward_text { get; set; }
        public string background_color { get; set; }
        public string body_color { get; set; }
        public string button_color { get; set; }
        public string Referrer_Discount_Amount { get; set; }
        public string coupon_image { get; set; }
        public string background_image { get; set; }
        public string title_color { get; set; }
        public string description_color { get; set; }
        public string terms_color { get; set; }
        public string time_zone { get; set; }
        public string time { get; set; }
        public string send_date { get; set; }
        public string zipcode { get; set; }
        public string last_visited { get; set; }
        public string customer_type { get; set; }
        public string randomly_customers_per { get; set; }
        public string coupons_available { get; set; }
        public string unfinished_profile { get; set; }
        public string customer_name { get; set; }
        public string days_optin { get; set; }
        public string last_purchase { get; set; }
        /// <summary>
        /// amount_spent, amount_spent_sign and amount_spent_end are three separate strings, and
        /// nothing here checks that they form a valid range.
        /// </summary>
        public string amount_spent { get; set; }
        public string amount_spent_sign { get; set; }
        public string amount_spent_end { get; set; }
        public string bd_start_date { get; set; }
        public string bd_end_date { get; set; }
        public string as_start_date { get; set; }
        public string as_end_date { get; set; }
        public string spending_period { get; set; }
        public string is_sent { get; set; }
        public string is_recurring { get; set; }
        public string sent_count { get; set; }
        public string coupon_header { get; set; }
    }

}
