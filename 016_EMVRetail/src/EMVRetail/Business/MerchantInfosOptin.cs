/*
 * Holds one customer's opt-in record with a merchant: phone, ids, opt-in state and timestamps,
 * name, email, birth date parts and contact preference. Every value, including optin and the
 * dates, is a string, so callers parse or compare the text themselves. merchantsOptin has these
 * same members plus contacted.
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
    public class MerchantInfosOptin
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
        /// <summary>
        /// birthDay, birthMonth and birthYear are separate strings beside full_dob, and nothing
        /// here keeps them in step.
        /// </summary>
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
