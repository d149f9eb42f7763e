/*
 * Builds and sends low-stock alert emails, one for a modifier and one for an inventory item, from
 * a shared HTML template file. Each method reads the template, fills its branding tokens from app
 * settings based on the app name, and asks SetEmailConfigurationForInvoiceByAppName for the sender
 * setup. It then builds an HTML fragment describing the stock level, inserts it at the [Body]
 * token and hands the request to SendEmail. The finished HTML is also returned to the caller. Both
 * methods follow the same steps and differ only in the fragment's wording, its fields and the
 * label passed to SendEmail.
 */
using ACHProfitStar;
using System;
using System.Configuration;
using System.Net.Http.Headers;
using System.Web;
using MobileApp.Model;
using Newtonsoft.Json;
using System.IO;
using ElvaDor.Utility;
using System.Net.Http;
using System.Data.Entity;
using System.IO.Compression;
using System.Data.SqlClient;
using System.Data.Entity.Core.Objects;
using Newtonsoft.Json.Linq;
using ClosedXML.Excel;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Sends a stock alert for one modifier to EmailId and returns the exact HTML that was
        /// sent. A null AppName passed explicitly throws at ToLower, because only the default value
        /// protects against null.
        /// </summary>
        public string SendModifierQuantityNotificationTemplate(string EmailId, MobileModifier mobileModifier, int UserId, string AppName = "")
        {
            string FilePath = string.Empty;
            // The modifier alert reuses the item template key, so both alerts share one layout
            // file and differ only in the generated body.
            FilePath = System.Configuration.ConfigurationManager.AppSettings["ItemQuantityNotificationTemplate"];
            // The reader is opened and read before any database context exists, so a missing file
            // or missing setting fails without touching the database.
            StreamReader str = new StreamReader(FilePath);
            string MailText = str.ReadToEnd();
            string CurrentYear = string.Empty;
            string CurrentTimeZone = string.Empty;
            str.Close();

            // The context only supplies the sender configuration; disposing it at the end of the
            // block happens after SendEmail has returned.
            using (var SydedorEntities = new MobileApp_Entities())
            {
                MobileApp.Model.EmailRequest mail = new MobileApp.Model.EmailRequest();
                // The match ignores case, so "QuadeLio" and "QUADELIO" both get the Tap branding.
                // Any other name, including the default empty string, falls through to the
                // Belviria branding.
                if (AppName.ToLower() == "quadelio")
                {
                    // change logo for tap for item stock level alert
                    MailText = MailText.Replace("[logo]", System.Configuration.ConfigurationManager.AppSettings["Tap_logo"]);
                    MailText = MailText.Replace("[CurrentYear]", CurrentYear);
                    MailText = MailText.Replace("[themeColor]", System.Configuration.ConfigurationManager.AppSettings["Tap_themeColor"]);
                    MailText = MailText.Replace("[demoUrl]", System.Configuration.ConfigurationManager.AppSettings["Tap_demoUrl"]);
                    // Each token ends with a bracket, so "[Company]" never matches inside
                    // "[CompanyStreet]" or "[CompanyCityStateZip]", and the order of these
                    // replacements does not change the result.
                    MailText = MailText.Replace("[Company]", System.Configuration.ConfigurationManager.AppSettings["Tap_Company"]);
                    MailText = MailText.Replace("[CompanyStreet]", System.Configuration.ConfigurationManager.AppSettings["Tap_CompanyStreet"]);
                    MailText = MailText.Replace("[supportEmailFormate]", System.Configuration.ConfigurationManager.AppSettings["supportEmailFormateTap"]);
                    MailText = MailText.Replace("[CompanyCityStateZip]", System.Configuration.ConfigurationManager.AppSettings["Tap_CompanyCityStateZip"]);
                }
                else
                {
                    MailText = MailText.Replace("[logo]", System.Configuration.ConfigurationManager.AppSettings["Belviria_logo"]);
                    MailText = MailText.Replace("[CurrentYear]", CurrentYear);
                    MailText = MailText.Replace("[themeColor]", System.Configuration.ConfigurationManager.AppSettings["Belviria_themeColor"]);
                    MailText = MailText.Replace("[demoUrl]", System.Configuration.ConfigurationManager.AppSettings["Belviria_demoUrl"]);
                    MailText = MailText.Replace("[Company]", System.Configuration.ConfigurationManager.AppSettings["Belviria_Company"]);
                    MailText = MailText.Replace("[CompanyStreet]", System.Configuration.ConfigurationManager.AppSettings["Belviria_CompanyStreet"]);
                    MailText = MailText.Replace("[supportEmailFormate]", System.Configuration.ConfigurationManager.AppSettings["supportEmailFormateTap"]);
                    MailText = MailText.Replace("[CompanyCityStateZip]", System.Configuration.ConfigurationManager.AppSettings["supportEmailFormateDratetra"]);
                }

                // The object from the configuration lookup replaces the one created above, so
                // recipient and subject must be assigned after this call or they would be lost.
                mail = SetEmailConfigurationForInvoiceByAppName(AppName, SydedorEntities);
                mail.ToEmailId = EmailId;
                mail.Subject = "Stock Level Alert";
                string EmailBody = string.Empty;
                // The fragment is a complete HTML document with its own head and body, nested
                // inside whatever markup surrounds [Body] in the template.
                EmailBody += "<html><head><meta http-equiv='Content-Type' content = 'text/html; charset=us-ascii'>";
                EmailBody += "<title> Stock Level Alert </title></head><body>";
                EmailBody += "<div style = 'text-align: center;background-image: linear-gradient(to bottom right, skyblue, white);padding: 50px;'>";
                EmailBody += "<hr><h3 style='color:green;'>Modifier Quantity Stock Level Alert!</h3>";
                EmailBody += "<p>A modifier in your inventory is at or below your reorder level. Please check your inventory and reorder the modifiers.</p>";
                EmailBody += "<div style='text-align: left;display:inline-block;'>";
                EmailBody += "<ul style='list-style-type:circle;'>";
                EmailBody += "<li>Modifier Name: <span style='color: orange'>" + mobileModifier.Modifier + "</span></li><br>";

                // Only a positive count is printed. For example, a quantity of 3 shows "3" in
                // orange, while 0 or a negative value such as -2 shows "Out of Stock" in red.
                if (mobileModifier.Quantity > 0)
                {
                    EmailBody += "<li>Current Stock Count: <span style='color:orange'>" + mobileModifier.Quantity.ToString() + "</span></li>";
                }
                else
                {

                    EmailBody += "<li>Current Stock Count: <span style='color:red'>Out of Stock</span></li>";
                }
                EmailBody += "</ul>";
                EmailBody += "</div>";
                EmailBody += "</div><hr></body></html>";
                // [Body] is filled after the branding tokens, so bracketed text inside a modifier
                // name, such as "[logo]", stays literal instead of being replaced.
                MailText = MailText.Replace("[Body]", EmailBody);
                mail.Body = MailText;
                // The label "ModifierStockLevelAlert" is what separates this send from the item
                // alert inside SendEmail, along with the app name and user id.
                SendEmail(mail, "ModifierStockLevelAlert", AppName, UserId, CurrentTimeZone);
                // The returned string is the full branded template, not just the generated
                // fragment.
                return MailText;
            }
        }

        /// <summary>
        /// Sends a stock alert for one inventory item, with the category name supplied by the
        /// caller rather than looked up. It returns the sent HTML and has the same null-AppName and
        /// file-read rules as the modifier alert.
        /// </summary>
        public string SendItemQuantityNotificationTempalte(string EmailId, MobileInventoryDetails mobileInventoryDetails, string CategoryName, int UserId, string AppName = "")
        {
            string FilePath = string.Empty;
            FilePath = System.Configuration.ConfigurationManager.AppSettings["ItemQuantityNotificationTemplate"];
            StreamReader str = new StreamReader(FilePath);
            string MailText = str.ReadToEnd();
            string CurrentYear = string.Empty;
            string CurrentTimeZone = string.Empty;
            str.Close();

            using (var SydedorEntities = new MobileApp_Entities())
            {
                MobileApp.Model.EmailRequest mail = new MobileApp.Model.EmailRequest();
                // The app-name check ignores case in the same way as the modifier alert. Any name
                // other than "quadelio" gets the Belviria settings.
                if (AppName.ToLower() == "quadelio")
                {
                    // change logo for tap for item stock level alert
                    MailText = MailText.Replace("[logo]", System.Configuration.ConfigurationManager.AppSettings["Tap_logo"]);
                    MailText = MailText.Replace("[CurrentYear]", CurrentYear);
                    MailText = MailText.Replace("[themeColor]", System.Configuration.ConfigurationManager.AppSettings["Tap_themeColor"]);
                    MailText = MailText.Replace("[demoUrl]", System.Configuration.ConfigurationManager.AppSettings["Tap_demoUrl"]);
                    MailText = MailText.Replace("[Company]", System.Configuration.ConfigurationManager.AppSettings["Tap_Company"]);
                    MailText = MailText.Replace("[CompanyStreet]", System.Configuration.ConfigurationManager.AppSettings["Tap_CompanyStreet"]);
                    MailText = MailText.Replace("[supportEmailFormate]", System.Configuration.ConfigurationManager.AppSettings["supportEmailFormateTap"]);
                    MailText = MailText.Replace("[CompanyCityStateZip]", System.Configuration.ConfigurationManager.AppSettings["Tap_CompanyCityStateZip"]);
                }
                else
                {
                    MailText = MailText.Replace("[logo]", System.Configuration.ConfigurationManager.AppSettings["Belviria_logo"]);
                    MailText = MailText.Replace("[CurrentYear]", CurrentYear);
                    MailText = MailText.Replace("[themeColor]", System.Configuration.ConfigurationManager.AppSettings["Belviria_themeColor"]);
                    MailText = MailText.Replace("[demoUrl]", System.Configuration.ConfigurationManager.AppSettings["Belviria_demoUrl"]);
                    MailText = MailText.Replace("[Company]", System.Configuration.ConfigurationManager.AppSettings["Belviria_Company"]);
                    MailText = MailText.Replace("[CompanyStreet]", System.Configuration.ConfigurationManager.AppSettings["Belviria_CompanyStreet"]);
                    MailText = MailText.Replace("[supportEmailFormate]", System.Configuration.ConfigurationManager.AppSettings["supportEmailFormateTap"]);
                    MailText = MailText.Replace("[CompanyCityStateZip]", System.Configuration.ConfigurationManager.AppSettings["supportEmailFormateDratetra"]);
                }

                mail = SetEmailConfigurationForInvoiceByAppName(AppName, SydedorEntities);
                mail.ToEmailId = EmailId;
                mail.Subject = "Stock Level Alert";
                string EmailBody = string.Empty;
                EmailBody += "<html><head><meta http-equiv='Content-Type' content = 'text/html; charset=us-ascii'>";
                EmailBody += "<title> Stock Level Alert </title></head><body>";
                EmailBody += "<div style = 'text-align: center;background-image: linear-gradient(to bottom right, skyblue, white);padding: 50px;'>";
                EmailBody += "<hr><h3 style='color:green;'>Item Quantity Inventory Item Stock Level Alert!</h3>";
                EmailBody += "<p>An item in your inventory is at or below your reorder level. Please check your inventory and reorder the items.</p><br>";
                EmailBody += "<div style='text-align: left;display:inline-block;'>";
                EmailBody += "<ul style='list-style-type:circle;'>";
                EmailBody += "<li>Item Name: <span style='color: orange'>" + mobileInventoryDetails.ItemName + "</span></li><br>";
                // CategoryName is inserted exactly as given. The other fields come from
                // mobileInventoryDetails.
                EmailBody += "<li>Category: <span style='color: orange'>" + CategoryName + "</span></li><br>";
                // As with modifiers, a count of 5 is shown in orange, while zero or below shows
                // the red "Out of Stock" text.
                if (mobileInventoryDetails.Quantity > 0)
                {
                    EmailBody += "<li>Current Stock Count: <span style='color:orange'>" + mobileInventoryDetails.Quantity.ToString() + "</span></li>";
                }
                else
                {

                    EmailBody += "<li>Current Stock Count: <span style='color:red'> Out of Stock</span></li>";
                }
                EmailBody += "</ul>";
                EmailBody += "</div>";
                EmailBody += "</div><hr></body></html>";
                // The item fragment is inserted last, after all branding tokens, so template
                // tokens that appear in the item or category name are not expanded.
                MailText = MailText.Replace("[Body]", EmailBody);
                mail.Body = MailText;
                // "ItemStockLevelAlert" tags this send for SendEmail. The same MailText that goes
                // into mail.Body is then returned to the caller.
                SendEmail(mail, "ItemStockLevelAlert", AppName, UserId, CurrentTimeZone);
                return MailText;
            }
        }
    }

}
