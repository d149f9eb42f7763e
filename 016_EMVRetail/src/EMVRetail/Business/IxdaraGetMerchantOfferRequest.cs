/*
 * Describes a merchant-offer lookup: the request names one merchant_id, and the response wraps a
 * status, a message and a list of Data records. Each Data record is a wide merchant profile with
 * contact, limit, token and setting fields plus a nested emailSmsReport. Every member is an
 * auto-property with no logic, so missing fields keep their defaults: null for strings, lists,
 * arrays and the nested report, 0 for ints and longs, and false for the bool. Property names keep
 * the exact mixed case shown, and a serializer that matches by name reads and writes them as they
 * stand.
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
    public class IxdaraGetMerchantOfferRequest
    {
        public string merchant_id { get; set; }

    }
    public class IxdaraGetMerchantOfferResponse
    {
        public string ErrorStatus { get; set; }
        /// <summary>
        /// StatusCode is an int here, unlike the string statusCode of the create-merchant and
        /// timezone responses, so a missing value reads 0, not null.
        /// </summary>
        public int StatusCode { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Data may be null or empty, so check it before indexing; for example, Data[0] throws when
        /// the list is empty.
        /// </summary>
        public List<Data> Data { get; set; }
    }

    /// <summary>
    /// One merchant record; most flags and timestamps are strings, so a caller that compares them
    /// must parse or match the text itself.
    /// </summary>
    public class Data
    {
        public int id { get; set; }
        public string merchant_id { get; set; }
        public string active { get; set; }
        public string base_url { get; set; }
        /// <summary>
        /// created_at and updated_at are longs, while request_time and the other times are strings,
        /// so the two groups need different handling; an absent long reads 0.
        /// </summary>
        public long created_at { get; set; }
        public string dba { get; set; }
        public string email { get; set; }
        /// <summary>
        /// The limit and sent counters are ints that default to 0, so a missing limit and a limit
        /// of zero look the same.
        /// </summary>
        public int email_limit { get; set; }
        public int email_limit_perUser { get; set; }
        public string email_sent { get; set; }
        public string estimote { get; set; }
        public string frequency { get; set; }
        public int goal { get; set; }
        public int index { get; set; }
        public string keyword { get; set; }
        public string owner_id { get; set; }
        public string pushy { get; set; }
        public int sms_limit { get; set; }
        public int sms_unlimited { get; set; }
        public string first_threshold_notified { get; set; }
        public string second_threshold_notified { get; set; }
        public int sms_limit_perUser { get; set; }
        public int sms_sent { get; set; }
        public int sms_sent_training { get; set; }
        public string clover_mid { get; set; }
        public string token { get; set; }
        public string package_name { get; set; }
        public string yext { get; set; }
        public string text { get; set; }
        public string yext_location_id { get; set; }
        public long updated_at { get; set; }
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
        public int push_active { get; set; }
        public string push_url { get; set; }
        public string belviria_user_id { get; set; }
        public string belviria_user_name { get; set; }
        /// <summary>
        /// belviria_password, merchant_password, pin, token and login_token are credentials held as
        /// plain strings. Keep instances out of logs and client output.
        /// </summary>
        public string belviria_password { get; set; }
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
        public string secondary_phone { get; set; }
        public string secondary_email { get; set; }
        public int yext_user_creation_process { get; set; }
        public string sms_notification_check { get; set; }
        public string is_training { get; set; }
        public string email_notification_check { get; set; }
        public string tier_billing_notification_language { get; set; }
        public string app_access { get; set; }
        public string is_msr { get; set; }
        public string order_note_on { get; set; }
        public string apple_pay_footer_on { get; set; }
        public int exceed_limit_notification_sent { get; set; }
        public string last_exceed_limit_notification_sent_time { get; set; }
        public string suppressed_reviews_metered { get; set; }
        public string marketing_messages { get; set; }
        public string review_gen_messages_metered { get; set; }
        public string claimed_order { get; set; }
        public string signage_order_meter_charge { get; set; }
        /// <summary>
        /// from_phone_number_status is the only bool in the record, and a missing value reads
        /// false.
        /// </summary>
        public bool from_phone_number_status { get; set; }
        public string company_type { get; set; }
        public emailSmsReport emailSmsReport { get; set; }
        /// <summary>
        /// beacons is a raw byte array that stays null when not set, so check it before reading its
        /// Length.
        /// </summary>
        public byte[] beacons { get; set; }
    }

    /// <summary>
    /// Usage totals nested in a Data record; both totals are strings, so they must be parsed before
    /// summing, e.g. "12" and "3" become 12 and 3 and then add to 15.
    /// </summary>
    public class emailSmsReport
    {
        public string total_sms_consume { get; set; }
        public string total_email_consume { get; set; }

    }
}
