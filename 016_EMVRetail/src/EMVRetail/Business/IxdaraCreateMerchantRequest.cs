/*
 * A request and a response shape for creating a merchant record: the request carries the user, the
 * merchant id and an active flag, and the response carries status and message text, all as plain
 * strings.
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
    public class IxdaraCreateMerchantRequest
    {
        public int userid { get; set; }
        public string merchantId { get; set; }
        public string active { get; set; }
    }
    public class IxdaraCreateMerchantResponse
    {
        public string statusCode { get; set; }
        public string message { get; set; }
        public string ErrorStatus { get; set; }
    }
}
