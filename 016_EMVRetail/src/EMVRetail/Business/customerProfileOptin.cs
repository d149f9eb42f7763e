/*
 * Holds a customer profile: phone, short code, visit and update times, order and purchase totals,
 * coupons held, name, birth date parts, email, referral ids and profile status, with a nested
 * merchants object. Totals such as total_orders and total_purchase are strings, so summing or
 * comparing them needs a parse first. All members are plain auto-properties.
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
    public class customerProfileOptin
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
        /// merchants is a single object, not a list, and stays null unless set, so check it before
        /// reading its members.
        /// </summary>
        public merchants merchants { get; set; }
    }

}
