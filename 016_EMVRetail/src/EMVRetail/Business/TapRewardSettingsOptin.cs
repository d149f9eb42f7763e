/*
 * Holds step-by-step trace values and the timezone-update exchange. OtherDetail keeps a long Start
 * and one string per named step directly, while OthersData wraps each of the same names in its own
 * one-property class. The two shapes therefore nest their values differently and are not
 * interchangeable. TapRewardUpdateTimeZoneRequest carries a merchant id and a timezone string.
 */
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
   public class OtherDetail
    {

        public long Start { get; set; }

        public string getCustomerById { get; set; }
        public string After_getCustomerMerchantById { get; set; }
        public string After_tap_globalMerchantsOptinRDS { get; set; }
        public string BEFORE_UPDATE_SUCCESS_2 { get; set; }
        public string after_customerOptinWithMerchant { get; set; }

    }
    public class OthersData
    {
        /// <summary>
        /// Each property here has a type of the same name, and each wrapper's single property
        /// differs from that name only by letter case, e.g. Start.start and
        /// getCustomerById.GetCustomerById.
        /// </summary>
        public Start Start { get; set; }
        public getCustomerById getCustomerById { get; set; }
        public After_getCustomerMerchantById After_getCustomerMerchantById { get; set; }
        public After_tap_globalMerchantsOptinRDS After_tap_globalMerchantsOptinRDS { get; set; }
        public BEFORE_UPDATE_SUCCESS_2 BEFORE_UPDATE_SUCCESS_2 { get; set; }
        public after_customerOptinWithMerchant after_customerOptinWithMerchant { get; set; }
    }
    public class Start
    {
        public long start { get; set; }
    }
    public class getCustomerById
    {
        public string GetCustomerById { get; set; }
    }
    public class After_getCustomerMerchantById
    {
        public string after_getCustomerMerchantById { get; set; }
    }
    public class After_tap_globalMerchantsOptinRDS
    {
        public string after_tap_globalMerchantsOptinRDS { get; set; }
    }
    public class BEFORE_UPDATE_SUCCESS_2
    {
        public string bEFORE_UPDATE_SUCCESS_2 { get; set; }
    }
    public class after_customerOptinWithMerchant
    {
        public string After_customerOptinWithMerchant { get; set; }
    }


    public class TapRewardUpdateTimeZoneRequest
{
    public string merchant_id { get; set; }
    /// <summary>
    /// timezone is passed as free text, and nothing here checks its format.
    /// </summary>
    public string timezone { get; set; }
}
/// <summary>
/// statusCode is a string here, while IxdaraGetMerchantOfferResponse uses an int StatusCode.
/// Compare each one by its own type.
/// </summary>
public class TapRewardUpdateTimeZoneResponse
{
    public string statusCode { get; set; }
    public string message { get; set; }
    public string ErrorStatus { get; set; }
}
}
