/*
 * Defines an update request holding merchant details, owner, address, contact, time zone, token
 * and package fields, all as strings, and a response returning status code, message and error
 * status as strings.
 */
namespace EMVRetail.Business
{
    public class TapRewardUpdateCustomerInfoRequest
    {
        public string MyProperty { get; set; }
        public string active { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string address3 { get; set; }
        public string city { get; set; }
        public string clover_mid { get; set; }
        public string country { get; set; }
        public string dba { get; set; }
        public string email { get; set; }
        public string first_name { get; set; }
        public string frequency { get; set; }
        public string last_name { get; set; }
        public string package { get; set; }
        public string merchantId { get; set; }
        public string owner_email { get; set; }
        public string owner_id { get; set; }
        public string phoneNumber { get; set; }
        public string pushy { get; set; }
        /// <summary>
        /// signupgoal is a string here but an int in the merchant-creation request, so a value
        /// copied across must be converted; for example, the int 50 becomes the text "50".
        /// </summary>
        public string signupgoal { get; set; }
        public string state { get; set; }
        public string timeZone { get; set; }
        public string token { get; set; }
        public string zip { get; set; }
    }

    //----response-----//

    public class TapRewardUpdateCustomerInfoResponse
    {
        public string statusCode { get; set; }
        public string message { get; set; }
        public string ErrorStatus { get; set; }
    }
}
