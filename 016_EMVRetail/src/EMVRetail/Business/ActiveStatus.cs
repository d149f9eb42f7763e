/*
 * Defines the data exchanged when checking whether a merchant is active. The request names the
 * merchant, user, retail flag and phone number. The response wraps an error status, message,
 * numeric code and a list of merchant records. Each record is a flat set of string properties plus
 * one nested EmailSMS object holding consumption totals. All members are public auto-properties
 * with no logic, so nothing here checks, converts or fills in values; whoever builds or reads
 * these objects owns that work.
 */
using System.Collections.Generic;

namespace EMVRetail.Business
{
    //--request--//
    public class TapRewardCheckActiveStatusRequest
    {
        public string MerchantId { get; set; }
        /// <summary>
        /// UserId is an int, so a request built without setting it carries 0 rather than a missing
        /// value; IsRetail likewise defaults to false.
        /// </summary>
        public int UserId { get; set; }
        public bool IsRetail { get; set; }
        public string PhoneNumber { get; set; }

    }
    //--response--//
    public class TapRewardCheckActiveStatusResponse
    {
        public string ErrorStatus { get; set; }
        public string message { get; set; }
        /// <summary>
        /// statusCode is an int here, unlike the string status codes in the merchant-creation and
        /// order responses, so code shared across these responses cannot compare codes the same
        /// way.
        /// </summary>
        public int statusCode { get; set; }
        /// <summary>
        /// Data stays null until assigned, so callers iterating it should expect null as well as an
        /// empty list.
        /// </summary>
        public List<ActiveStatusDatas> Data { get; set; }

    }
    /// <summary>
    /// Every property except emailSmsReport is a string, including counts, limits, flags and
    /// timestamps such as sms_limit, sms_sent and created_at. A limit of 500 is therefore held as
    /// the text "500", and any arithmetic or comparison needs the caller to parse it first.
    /// </summary>
    public class ActiveStatusDatas
    {
        public string id { get; set; }

        public string merchant_id { get; set; }
        public string active { get; set; }
        public string base_url { get; set; }
        public string created_at { get; set; }
        public string sms_sent_training { get; set; }
        public string dba { get; set; }
        public string email { get; set; }
        public string email_limit { get; set; }
        public string email_limit_perUser { get; set; }
        public string email_sent { get; set; }
        public string estimote { get; set; }
        public string frequency { get; set; }
        public string goal { get; set; }
        public string index { get; set; }
        public string keyword { get; set; }
        public string owner_id { get; set; }
        public string pushy { get; set; }
        public string sms_limit { get; set; }
        public string sms_unlimited { get; set; }
        public string sms_limit_perUser { get; set; }
        public string sms_sent { get; set; }
        public string first_threshold_notified { get; set; }
        public string second_threshold_notified { get; set; }
        public string clover_mid { get; set; }
        public string token { get; set; }
        public string package_name { get; set; }
        public string yext { get; set; }
        public string text { get; set; }
        public string yext_location_id { get; set; }
        public string updated_at { get; set; }
        public string data_new { get; set; }
        public string old_data { get; set; }
        public string request_time { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string country { get; set; }
        public string phoneNumber { get; set; }
        public string zip { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string address3 { get; set; }
        public string gotu_id { get; set; }
        public string promotional_url { get; set; }
        public string pin { get; set; }
        public string push_active { get; set; }
        public string push_url { get; set; }
        public string belviria_user_id { get; set; }
        public string belviria_user_name { get; set; }
        public string belviria_password { get; set; }
        public string giftcard_status { get; set; }
        public string merchant_password { get; set; }
        public string register_type { get; set; }
        public string registered_status { get; set; }
        public string merchant_permission { get; set; }
        public string login_token { get; set; }
        public string taptext_status { get; set; }
        public string nick_name { get; set; }
        public string logo_url { get; set; }
        public string merchant_type { get; set; }
        public string sms_limit_notification_sent { get; set; }
        public string push_originalurl { get; set; }
        public string widget_status { get; set; }
        public string performance { get; set; }
        public string yext_user_id { get; set; }
        public string timezone { get; set; }
        public string yext_user_creation_process { get; set; }
        public string secondary_phone { get; set; }
        public string secondary_email { get; set; }
        public string is_training { get; set; }
        public string sms_notification_check { get; set; }
        public string email_notification_check { get; set; }
        public string tier_billing_notification_language { get; set; }
        public string exceed_limit_notification_sent { get; set; }
        public string last_exceed_limit_notification_sent_time { get; set; }
        public string isLegacy { get; set; }
        public string is_msr { get; set; }
        public string company_type { get; set; }
        /// <summary>
        /// emailSmsReport is the only nested object in the record and is null unless set, so
        /// reading total_sms_consume through it needs a null check.
        /// </summary>
        public EmailSMS emailSmsReport { get; set; }

    }

    public class EmailSMS
    {
        public string total_sms_consume { get; set; }
        public string total_email_consume { get; set; }
    }

    public class beacons
    {
    }
}
