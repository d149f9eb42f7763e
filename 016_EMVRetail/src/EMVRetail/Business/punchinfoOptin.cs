/*
 * Wraps a list of offer records under a count. Each puchinfodataOptin repeats every member of
 * MerchantoffersOptin and adds a message type, media id and media image for each of the four
 * reward texts. It also adds a short URL, an offer GUID string, offer text, a new-offer flag, and
 * segment and character counts for English and Spanish. All members are strings or the list, with
 * no logic.
 */
using System.Collections.Generic;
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
    public class punchinfoOptin
    {
        /// <summary>
        /// count is a string and is not derived from data; nothing here keeps it equal to
        /// data.Count, so use data.Count when the actual number of items matters.
        /// </summary>
        public string count { get; set; }
        /// <summary>
        /// data is null until assigned, so check it before looping.
        /// </summary>
        public List<puchinfodataOptin> data { get; set; }
    }
    /// <summary>
    /// One offer record; apart from its extra fields, it lines up by name with MerchantoffersOptin
    /// and coupon_infosOptin, but it lacks the three int ids of coupon_infosOptin.
    /// </summary>
    public class puchinfodataOptin
    {
        public string id { get; set; }
        public string Data { get; set; }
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
        /// <summary>
        /// The twelve media fields form four groups of three (message type, media id and media
        /// image) for reward_text, the before-profile-complete text, the Spanish text and the
        /// before-profile-complete Spanish text, so a change to one group's shape should be made to
        /// all four.
        /// </summary>
        public string reward_text_message_type { get; set; }
        public string reward_text_media_id { get; set; }
        public string reward_text_media_image { get; set; }
        public string before_profile_complete_reward_text_message_type { get; set; }
        public string before_profile_complete_reward_text_media_id { get; set; }
        public string before_profile_complete_reward_text_media_image { get; set; }
        public string spanish_reward_text_message_type { get; set; }
        public string spanish_reward_text_media_id { get; set; }
        public string spanish_reward_text_media_image { get; set; }
        public string before_profile_complete_spanish_reward_text_message_type { get; set; }
        public string before_profile_complete_spanish_reward_text_media_id { get; set; }
        public string before_profile_complete_spanish_reward_text_media_image { get; set; }
        public string coupon_header { get; set; }
        public string coupon_short_url { get; set; }
        /// <summary>
        /// offer_coupon_guid is held as a string, so nothing here checks that it is a valid GUID.
        /// </summary>
        public string offer_coupon_guid { get; set; }
        public string offer_text { get; set; }
        public string new_offer { get; set; }
        /// <summary>
        /// Segment and character counts are strings per language, e.g. a characterCountEnglish of
        /// "160", so parse them to ints before comparing or summing.
        /// </summary>
        public string segmentCountEnglish { get; set; }
        public string characterCountEnglish { get; set; }
        public string segmentCountSpanish { get; set; }
        public string characterCountSpanish { get; set; }
    }

}
