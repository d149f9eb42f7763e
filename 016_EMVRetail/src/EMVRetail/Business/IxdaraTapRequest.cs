/*
 * Carries a tap request: a merchant id and a phone number as strings, plus an int UserId that
 * reads 0 when not set.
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
    public class IxdaraTapRequest
    {
        public string MerchantId { get; set; }
        public string PhoneNumber { get; set; }
        public int UserId { get; set; }



    }
}
