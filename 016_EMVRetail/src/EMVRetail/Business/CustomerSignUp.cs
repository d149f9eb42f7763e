/*
 * Defines the sign-up exchange: a request naming the user, merchant, phone number and retail flag,
 * and a response whose Data is a list of Datas entries. Datas holds a subset of the coupon
 * definition properties used elsewhere in the namespace. It adds message-type, media, short URL,
 * guid and character-count properties, all as strings.
 */
using System.Collections.Generic;

namespace EMVRetail.Business
{
    //--request--//
    public class TapRewardSignUpRequest
    {
        /// <summary>
        /// UserId defaults to 0 and IsRetail to false, so an unset request still carries values for
        /// both.
        /// </summary>
        public int UserId { get; set; }
        public string MerchantId { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsRetail { get; set; }

    }

    //--response--//

    public class TapRewardSignUpResponse
    {
        public string ErrorStatus { get; set; }
        /// <summary>
        /// The response has StatusCode and ErrorStatus but no message property, unlike the other
        /// responses here; Data is null until assigned.
        /// </summary>
        public int StatusCode { get; set; }
        public List<Datas> Data { get; set; }
    }

    public class Datas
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
        public string discount_unit { get; set; }
        public string expires { get; set; }
        public string spanish_reward_text { get; set; }
        public string body_color { get; set; }
        public string button_color { get; set; }
        public string coupon_image { get; set; }
        public string description_color { get; set; }
        public string time { get; set; }
        public string send_date { get; set; }
        public string zipcode { get; set; }
        public string last_visited { get; set; }
        public string customer_type { get; set; }
        public string coupons_available { get; set; }
        public string customer_name { get; set; }
        public string days_optin { get; set; }
        public string last_purchase { get; set; }
        public string spending_period { get; set; }
        public string is_sent { get; set; }
        public string is_recurring { get; set; }
        public string sent_count { get; set; }
        public string reward_text_message_type { get; set; }
        public string spanish_reward_text_message_type { get; set; }
        public string spanish_reward_text_media_id { get; set; }
        public string spanish_reward_text_media_image { get; set; }
        public string coupon_header { get; set; }
        public string coupon_short_url { get; set; }
        public string offer_coupon_guid { get; set; }

        /// <summary>
        /// Only character counts are kept here, with no segment counts, and both are strings, so a
        /// count of 160 arrives as "160".
        /// </summary>
        public string characterCountEnglish { get; set; }
        public string characterCountSpanish { get; set; }
    }
}
