/*
 * Adds to the partial DLInvoiceDetail class the values read from appSettings and two helper
 * objects, all set up when each instance is constructed.
 */
using System.Configuration;

namespace MobileApp.DAL
{
    public partial class DLInvoiceDetail
    {
        public string iosImageURL = ConfigurationManager.AppSettings["WCFGatewayIOSImageURL"];
        public string mailFrom = ConfigurationManager.AppSettings["mailFrom"];
        public string mailPassword = ConfigurationManager.AppSettings["MailPassword"];
        public string mailHost = ConfigurationManager.AppSettings["MailHost"];
        public string mailPort = ConfigurationManager.AppSettings["MailPort"];
        /// <summary>
        /// Port and SSL flag stay strings for callers to parse; a missing key leaves its field
        /// null.
        /// </summary>
        public string mailEnableSSL = ConfigurationManager.AppSettings["MailEnableSSL"];

        string giactUserName = ConfigurationManager.AppSettings["GiactUsername"];
        string giactPassword = ConfigurationManager.AppSettings["GiactPassword"];

        DLDetails objDLDetails = new DLDetails();

        MobileApp.Business.BLQuantityManagement blQuantitymanage = new Business.BLQuantityManagement();
    }
}
