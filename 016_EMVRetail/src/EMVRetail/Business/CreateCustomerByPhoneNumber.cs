/*
 * Describes the exchange for creating or looking up a customer by phone number for a merchant. The
 * request carries only a merchant id and a phone number. The response can hold two payloads side
 * by side: a profile-and-offers bundle in offerdata and a merchant-customer link record in data.
 * The bundle nests a customer profile with its merchant link, a punch summary with its entries,
 * coupons that each embed their coupon definition, a merchant info record and merchant offers. The
 * classes only hold values, and every nested object or list is null until assigned.
 */
using System.Collections.Generic;

namespace EMVRetail.Business
{
    //--request--//
    public class TapRewardCreateCustomerByPhoneNumberOfferRequest
    {
        /// <summary>
        /// merchant_id and phone_no are the only request inputs and both are plain strings, so no
        /// phone number format is enforced here.
        /// </summary>
        public string merchant_id { get; set; }
        public string phone_no { get; set; }
    }
    //--response--//

    public class TapRewardCreateCustomerByPhoneNumberOfferResponse
    {
        public string ErrorStatus { get; set; }
        /// <summary>
        /// StatusCode is an int while Message and ErrorStatus are strings; a response whose code
        /// was never set reads 0.
        /// </summary>
        public int StatusCode { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// offerdata and data are independent properties; either, both or neither may be populated,
        /// and each is null unless assigned, so callers should check each before reading into it.
        /// </summary>
        public OfferDatas offerdata { get; set; }
        public CreateCustomerDatas data { get; set; }
    }
    public class OfferDatas
    {
        public customerProfile customerProfile { get; set; }
        /// <summary>
        /// punches is a string kept beside the punchinfo object, whose own count is also a string;
        /// nothing here keeps the two in agreement.
        /// </summary>
        public string punches { get; set; }
        public punchinfo punchinfo { get; set; }
        /// <summary>
        /// AvailableCoupons and Merchantoffers remain null until set, which is distinct from being
        /// empty.
        /// </summary>
        public List<AvailableCoupons> AvailableCoupons { get; set; }
        public MerchantInfos MerchantInfo { get; set; }
        public List<Merchantoffers> Merchantoffers { get; set; }
    }
    /// <summary>
    /// Represents a coupon held for a customer. offer_type, offerid and coupon_id are ints and
    /// default to 0 when absent, while expires, created_at and minPurchase stay strings. A minimum
    /// purchase of 10.50 is therefore the text "10.50" and must be parsed before it is compared
    /// with an amount.
    /// </summary>
    public class AvailableCoupons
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
        /// <summary>
        /// coupon_info embeds a full coupon definition inside each coupon, so the same definition
        /// is repeated once per held coupon rather than shared.
        /// </summary>
        public coupon_infos coupon_info { get; set; }
    }
    /// <summary>
    /// Holds a coupon or offer definition: discount settings, display colours and images, English
    /// and Spanish reward texts with separate before-profile-complete versions, scheduling fields,
    /// several start and end date pairs, and spend-related fields. It has the same string
    /// properties as Merchantoffers plus three int identifiers, coupon_id, offer_id and offer_type.
    /// Moving values between the two types means adding or dropping those ints by hand.
    /// </summary>
    public class coupon_infos
    {
        public string id { get; set; }
        public string Data { get; set; }
        /// <summary>
        /// Discount_Percentage, Min_Purchase and discount_unit are strings, so a value such as 15
        /// is held as the text "15" and any discount calculation needs an explicit parse.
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
        /// <summary>
        /// start_date, end_date and expires are plain strings with no date type or format enforced,
        /// so comparing them with the current time needs a parse in a format the caller chooses.
        /// </summary>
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
        public int coupon_id { get; set; }
        public int offer_id { get; set; }
        public int offer_type { get; set; }
        public string randomly_customers_per { get; set; }
        public string coupons_available { get; set; }
        public string unfinished_profile { get; set; }
        public string customer_name { get; set; }
        public string days_optin { get; set; }
        public string last_purchase { get; set; }
        public string amount_spent { get; set; }
        /// <summary>
        /// amount_spent, amount_spent_sign and amount_spent_end are three separate strings with no
        /// rule linking them; any meaning given to the sign is applied outside this class.
        /// </summary>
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
    /// <summary>
    /// Repeats the string properties of coupon_infos without its three int identifiers, so offers
    /// in this list expose their identity only through the string id.
    /// </summary>
    public class Merchantoffers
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
        public string coupon_header { get; set; }

    }
    /// <summary>
    /// Holds one customer's record at a merchant: phone, opt-in state and time, visit and update
    /// times, name and contact preference. The birth date is stored both as separate day, month and
    /// year strings and as full_dob, and nothing keeps full_dob consistent with the three parts.
    /// </summary>
    public class MerchantInfos
    {
        public string id { get; set; }
        public string customer_phone { get; set; }
        public string merchant_id { get; set; }
        /// <summary>
        /// optin is a string rather than a bool, so its accepted spellings are whatever the sender
        /// uses, and a comparison must match that text exactly.
        /// </summary>
        public string optin { get; set; }
        public string customer_id { get; set; }
        public string created_at { get; set; }
        public string type { get; set; }
        public string clover_id { get; set; }
        public string optin_at { get; set; }
        public string updated_at { get; set; }
        public string last_visit_at { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string emails { get; set; }
        public string birthDay { get; set; }
        public string birthMonth { get; set; }
        public string birthYear { get; set; }
        public string full_dob { get; set; }
        public string zip { get; set; }
        public string prefContactMethod { get; set; }
        public string gender { get; set; }
        public string profile_completed { get; set; }
        public string profile_reminder { get; set; }
        public string notes { get; set; }
        public string type_update_date { get; set; }

    }
    /// <summary>
    /// Holds the customer's own profile, including the running totals total_orders, total_purchase
    /// and total_discount, all kept as strings, and a single nested merchants object for the
    /// merchant link.
    /// </summary>
    public class customerProfile
    {
        public string id { get; set; }
        public string phoneNumber { get; set; }
        public string short_code { get; set; }
        public string created_at { get; set; }
        public string last_visit_at { get; set; }
        public string prefContactMethod { get; set; }
        public string type { get; set; }
        public string couponsHold { get; set; }
        public string total_discount { get; set; }
        public string total_orders { get; set; }
        public string total_purchase { get; set; }
        public string updated_at { get; set; }
        public string full_dob { get; set; }
        public string lastName { get; set; }
        public string birthDay { get; set; }
        public string birthMonth { get; set; }
        public string birthYear { get; set; }
        public string emails { get; set; }
        public string firstName { get; set; }
        public string social_ids { get; set; }
        public string zip { get; set; }
        public string refferedByID { get; set; }
        public string initialReferral { get; set; }
        public string cognito_id { get; set; }
        public string gender { get; set; }
        public string profile_completed { get; set; }
        public string last_notified { get; set; }
        /// <summary>
        /// merchants is a single object despite the plural type name, so one profile carries one
        /// merchant link here; it is null until set.
        /// </summary>
        public merchants merchants { get; set; }

    }

    /// <summary>
    /// Has the same properties as MerchantInfos and CreateCustomerDatas plus contacted, and the
    /// three are unrelated types, so they cannot be swapped without copying values field by field.
    /// </summary>
    public class merchants
    {
        public string id { get; set; }
        public string customer_phone { get; set; }
        public string merchant_id { get; set; }
        public string optin { get; set; }
        public string customer_id { get; set; }
        public string created_at { get; set; }
        public string type { get; set; }
        public string clover_id { get; set; }
        public string optin_at { get; set; }
        public string updated_at { get; set; }
        public string last_visit_at { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string emails { get; set; }
        public string birthDay { get; set; }
        public string birthMonth { get; set; }
        public string birthYear { get; set; }
        public string full_dob { get; set; }
        public string zip { get; set; }
        public string prefContactMethod { get; set; }
        public string gender { get; set; }
        public string profile_completed { get; set; }
        public string profile_reminder { get; set; }
        public string notes { get; set; }
        public string type_update_date { get; set; }
        public string contacted { get; set; }
    }

    /// <summary>
    /// count is a string beside the data list, and nothing here requires it to equal data.Count; a
    /// list of 3 entries may arrive with any count text.
    /// </summary>
    public class punchinfo
    {
        public string count { get; set; }
        public List<puchinfodata> data { get; set; }
    }
    /// <summary>
    /// Holds one punch entry. It has the shared definition string properties without the int
    /// identifiers, plus a message type, media id and media image for each of the four reward
    /// texts. It also carries a short URL, a guid, offer text, and segment and character counts for
    /// English and Spanish, all as strings.
    /// </summary>
    public class puchinfodata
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
        public string offer_coupon_guid { get; set; }
        public string offer_text { get; set; }
        public string new_offer { get; set; }
        /// <summary>
        /// The segment and character counts are strings, so a count of 2 arrives as "2" and must be
        /// parsed before any limit check.
        /// </summary>
        public string segmentCountEnglish { get; set; }
        public string characterCountEnglish { get; set; }
        public string segmentCountSpanish { get; set; }
        public string characterCountSpanish { get; set; }
    }

    /// <summary>
    /// Holds the merchant-customer link returned in data. It matches MerchantInfos property for
    /// property but is a separate type, so an instance of one is not assignable to the other.
    /// </summary>
    public class CreateCustomerDatas
    {
        public string id { get; set; }
        public string customer_phone { get; set; }
        public string merchant_id { get; set; }
        public string optin { get; set; }
        public string customer_id { get; set; }
        public string created_at { get; set; }
        public string type { get; set; }
        public string clover_id { get; set; }
        public string optin_at { get; set; }
        public string updated_at { get; set; }
        public string last_visit_at { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string emails { get; set; }
        public string birthDay { get; set; }
        public string birthMonth { get; set; }
        public string birthYear { get; set; }
        public string full_dob { get; set; }
        public string zip { get; set; }
        public string prefContactMethod { get; set; }
        public string gender { get; set; }
        public string profile_completed { get; set; }
        public string profile_reminder { get; set; }
        public string notes { get; set; }
        public string type_update_date { get; set; }
    }
}
