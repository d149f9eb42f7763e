/*
 * Defines the merchant-creation request, which carries identity, contact, address, owner, token,
 * time zone and language fields, and a response that returns a status code, message and error
 * status, all as strings.
 */
namespace EMVRetail.Business
{
    //--request--//
    public class TapRewardCreateMerchantRequest
    {
        public string merchantId { get; set; }
        public string clover_mid { get; set; }
        public string active { get; set; }
        public string dba { get; set; }
        public string email { get; set; }
        /// <summary>
        /// signupgoal is the only non-string property and defaults to 0 when not set; the update
        /// request in this namespace holds signupgoal as a string instead.
        /// </summary>
        public int signupgoal { get; set; }
        public string frequency { get; set; }
        public string token { get; set; }
        public string owner_id { get; set; }
        public string owner_email { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string address3 { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string state { get; set; }
        public string phoneNumber { get; set; }
        public string zip { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string timeZone { get; set; }
        public string language { get; set; }
    }
    //--response--//
    public class TapRewardCreateMerchantResponse
    {
        public string statusCode { get; set; }
        public string message { get; set; }
        public string ErrorStatus { get; set; }


    }
}
