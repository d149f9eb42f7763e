/*
 * Voids a paid card order and alerts merchants by email about low stock. VoidOrder resolves the
 * caller to a merchant, loads the invoice and its payment, and maps the tender type to a card
 * ("emv") path. That path sends a void request to the card server through GenericHandler and
 * parses the "&"-separated key=value reply. On success it puts item and modifier stock back
 * through blQuantitymanage, marks the invoice and payment Voided and commits, all inside one
 * database transaction. The two email methods build the same HTML stock tables: one wraps them in
 * a plain page, the other inserts them into a branded template file, and both hand off to
 * SendEmail.
 */
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        /// <summary>
        /// Returns an OrderVoidResponse whose Status, StatusCode and Message describe the outcome;
        /// every failure path either returns early or falls into a catch. Lookups, the card-server
        /// call, stock restoration and status updates all run inside one database transaction. That
        /// transaction is committed only after the server accepts the void, so a rejected or failed
        /// void leaves stock and payment status unchanged.
        /// </summary>
        public OrderVoidResponse VoidOrder(OrderVoidRequest orderVoidRequest)
        {
            // Owner account ID used for reorder-level checks: the parent's ID for a sub-user,
            // otherwise the user's own ID.
            int userId = 0;
            string language_Code = string.Empty;
            string[] statusCodearr = null;
            string[] cardMessgage = null;
            string[] statusMsgarr = null;
            // Raw reply from the card server; it is filled only by the card branch of the switch
            // below.
            string validateUserResponse = string.Empty;
            // Starts as the lower-cased tender type and is rewritten to "emv" when an invoice
            // tender was paid by a card-like method.
            string paymentMode = string.Empty;
            OrderVoidResponse orderposResponse = new OrderVoidResponse();
            TransactionRequest modeldata = new TransactionRequest();
            TransactionInfoStatus tranResponse = new TransactionInfoStatus();
            try
            {
                using (var dbContext = new MobileApp_Entities())
                {
                    // Any return before Commit leaves the transaction uncommitted, and disposing
                    // it rolls back whatever this method wrote.
                    using (var transaction = dbContext.Database.BeginTransaction())
                    {
                        try
                        {
                            // Only the first row from the stored procedure is used to identify the
                            // merchant for this username and parent user ID.
                            var users = dbContext.usp_MultipleMobileMerchantIdByEmailId(orderVoidRequest.LoggedInUserName, orderVoidRequest.ParentUserId).FirstOrDefault();
                            if (!object.Equals(users, null))
                            {
                                // The language is resolved before any other check, so later
                                // messages come back localized for this user.
                                language_Code = GetUserLanguage(Convert.ToInt32(users.UserId), Convert.ToBoolean(users.IsSubUser));
                                //if its a subuser then get parent userid as we will get additem list etc with parentid...
                                if (users.IsSubUser == true)
                                {
                                    userId = Convert.ToInt32(users.Parent_UserId);
                                }
                                else
                                {
                                    // A null UserId becomes 0.
                                    userId = users.UserId ?? default(int);
                                }
                                // A blank or whitespace-only invoice number fails with
                                // InvalidInvoiceNumber.
                                if (!string.IsNullOrWhiteSpace(orderVoidRequest.InvoiceNumber))
                                {
                                    InvoiceDetails objInvoiceDetail = dbContext.InvoiceDetails.Where(x => x.InvoiceNumber == orderVoidRequest.InvoiceNumber).FirstOrDefault();
                                    // The payment row must match both the invoice number, stored
                                    // as OrderNumber, and the receipt number; if either this row
                                    // or the invoice is missing, the request fails with
                                    // ModuleNotFound.
                                    MobilePaymentDetail objPaymentDetails = dbContext.MobilePaymentDetail.Where(x => x.OrderNumber == orderVoidRequest.InvoiceNumber && x.ReceiptNumber == orderVoidRequest.ReceiptNumber).FirstOrDefault();
                                    if (objInvoiceDetail != null && objPaymentDetails != null)
                                    {
                                        if (!string.IsNullOrEmpty(orderVoidRequest.DeviceType))
                                        {
                                            orderVoidRequest.DeviceType = orderVoidRequest.DeviceType;
                                        }
                                        //start tender types VOID WORK
                                        if (string.IsNullOrEmpty(objInvoiceDetail.TenderType))
                                        {
                                            orderposResponse.Message = GenericHandler.GetResourceValue("TenderTypeNotValid", language_Code);
                                            orderposResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            orderposResponse.Status = GenericHandler.GetResourceValue("Failed", language_Code);
                                            return orderposResponse;
                                        }
                                        if (!string.IsNullOrEmpty(objInvoiceDetail.TenderType))
                                        {
                                            paymentMode = objInvoiceDetail.TenderType.ToLower();
                                            // Only "invoice" tenders are reinterpreted. Example:
                                            // TenderType "Invoice" with PaymentMode "ApplePay"
                                            // lowers to "applepay", which is in the list, so
                                            // paymentMode becomes "emv". TenderType "Cash" stays
                                            // "cash" and reaches the default case.
                                            if (objInvoiceDetail.TenderType.ToLower().Equals("invoice"))
                                            {
                                                if (!string.IsNullOrEmpty(objPaymentDetails.PaymentMode))
                                                {
                                                    // Card-like payment modes, compared
                                                    // case-insensitively by lower-casing: creditcard,
                                                    // debitcard, credit, debit, card, applepay and
                                                    // googlepay.
                                                    if (objPaymentDetails.PaymentMode.ToLower().Equals("creditcard") || objPaymentDetails.PaymentMode.ToLower().Equals("debitcard") || objPaymentDetails.PaymentMode.ToLower().Equals("credit") || objPaymentDetails.PaymentMode.ToLower().Equals("debit") || objPaymentDetails.PaymentMode.ToLower().Equals("card") || objPaymentDetails.PaymentMode.ToLower().Equals("applepay") || objPaymentDetails.PaymentMode.ToLower().Equals("googlepay"))
                                                    {
                                                        paymentMode = "emv";
                                                    }
                                                }
                                            }
                                        }
                                        // Only "emv" gets a server-side void. This covers a tender
                                        // type that is itself "EMV" in any casing and invoice
                                        // tenders mapped above. The default case sets the failure
                                        // fields and does not return, so control continues to the
                                        // reply handling below.
                                        switch (paymentMode)
                                        {
                                            case "emv":
                                                //do card void;
                                                if (paymentMode.ToLower().Equals("emv"))
                                                {
                                                    // The original card transaction is found by the
                                                    // request's system trace and invoice number. If none
                                                    // is found, no request is sent.
                                                    var TransInfo = dbContext.usp_GetTransactionInfoBySystemTrace(orderVoidRequest.SystemTrace, orderVoidRequest.InvoiceNumber).FirstOrDefault();
                                                    if (TransInfo != null)
                                                    {
                                                        // The void request reuses the stored transaction's
                                                        // invoice, trace, merchant, terminal, device, user,
                                                        // PIN flag and entry mode, so it refers to the same
                                                        // card transaction.
                                                        modeldata.InvoiceNumber = TransInfo.InvoiceNumber;
                                                        modeldata.UserSystemTrace = TransInfo.SystemTrace;
                                                        modeldata.MID = TransInfo.MerchantID;
                                                        modeldata.TID = TransInfo.TerminalID;
                                                        modeldata.DeviceModel = TransInfo.DeviceModel;
                                                        modeldata.DeviceSerialNo = TransInfo.DeviceSerialNo;
                                                        modeldata.UserID = TransInfo.UserId;
                                                        // A null PinFlag is sent as 0.
                                                        modeldata.PinFlag = TransInfo.PinFlag ?? default(int);
                                                        modeldata.CardEntryMode = TransInfo.CardEntryMode;
                                                        modeldata.IsRetail = orderVoidRequest.IsRetail;
                                                        modeldata.MessageType = 2;
                                                        // This later assignment replaces the stored device
                                                        // model set a few lines above with the DeviceType
                                                        // from the current request.
                                                        modeldata.DeviceModel = orderVoidRequest.DeviceType;
                                                        // CardCountry is "usa" only for US-issued cards;
                                                        // every other card sends an empty value.
                                                        if (TransInfo.IsUSissureCard)
                                                        {
                                                            modeldata.CardCountry = "usa";
                                                        }
                                                        else
                                                        {
                                                            modeldata.CardCountry = "";
                                                        }
                                                        // The formatted request is logged as JSON before
                                                        // sending, and the raw reply is logged after, so
                                                        // both sides of the exchange are in the info log.
                                                        var requestdat = GenericHandler.GetFormattedVoidOrderRequest(modeldata);
                                                        ErrorLogging.LogInfo("Void Order Request for Card Transaction:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(requestdat));
                                                        // The request goes to the credit endpoint chosen by
                                                        // MobileAppStaticValue.Credit and the retail flag;
                                                        // the reply comes back as a raw string.
                                                        validateUserResponse = GenericHandler.SendToServer(requestdat, MobileAppStaticValue.Credit, orderVoidRequest.IsRetail);
                                                        ErrorLogging.LogInfo("Void Order Response of Card Transaction:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(validateUserResponse));
                                                    }
                                                }
                                                break;
                                            default:
                                                orderposResponse.Message = GenericHandler.GetResourceValue("TenderTypeNotValid", language_Code);
                                                orderposResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                orderposResponse.Status = GenericHandler.GetResourceValue("Failed", language_Code);
                                                break;
                                        }
                                        //end tender types VOID WORK
                                        if (validateUserResponse != null)
                                        {
                                            // The reply is read as "&"-separated key=value pairs
                                            // by position: the first is the status code, the
                                            // second the status text and the third the RRN.
                                            // Example: "a=1&b=ok&c=42" gives StatusCode "1",
                                            // Status "ok" and RRN "42". A reply with fewer pairs
                                            // throws an index error that the catch below turns
                                            // into a failure.
                                            statusCodearr = validateUserResponse.Split('&');
                                            cardMessgage = statusCodearr[0].ToString().Split('=');
                                            statusMsgarr = statusCodearr[1].ToString().Split('=');
                                            tranResponse.StatusCode = cardMessgage[1].ToString();
                                            tranResponse.Status = statusMsgarr[1].ToString();
                                            // A debit-reversal success code is rewritten to the
                                            // general success code, so the next check accepts both
                                            // as a successful void.
                                            if (tranResponse.StatusCode.Equals(MobileAppStaticValue.debitReversalStatusCodeSuccess.ToString()))
                                            {
                                                tranResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                            }
                                            // Any other status code is a failure. The method
                                            // returns without committing, so no stock or status
                                            // change is saved.
                                            if (!tranResponse.StatusCode.Equals(MobileAppStaticValue.statusCodeSuccess.ToString()))
                                            {
                                                orderposResponse.Status = GenericHandler.GetResourceValue("Failed", language_Code);
                                                orderposResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                // The server text "void not allowed,time exceeded."
                                                // (compared in lower case) is swapped for the
                                                // localized VoidTimeOutAllowed message; any other
                                                // server text is passed to the caller unchanged.
                                                if (tranResponse.Status.ToLower() == "void not allowed,time exceeded.")
                                                {
                                                    orderposResponse.Message = GenericHandler.GetResourceValue("VoidTimeOutAllowed", language_Code);
                                                }
                                                else
                                                {
                                                    orderposResponse.Message = tranResponse.Status;
                                                }
                                                return orderposResponse;
                                            }
                                            // The value of the third reply pair is taken as the
                                            // RRN.
                                            var rrnCode = statusCodearr[2].ToString().Split('=');
                                            string RRNCode = Convert.ToString(rrnCode[1]);
                                            // Every line item on the invoice is visited so the
                                            // voided sale's stock can be put back.
                                            var getAdditemDetailslist = dbContext.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetail.Id).ToList();
                                            if (getAdditemDetailslist != null && getAdditemDetailslist.Count > 0)
                                            {
                                                foreach (var itemdata in getAdditemDetailslist)
                                                {
                                                    // Only inventory-tracked items with a positive
                                                    // InventoryID are restocked, by their sold Quantity
                                                    // (null counts as 0). The reorder-level check then
                                                    // runs for the owner account in userId, on the same
                                                    // context and transaction.
                                                    if (itemdata.IsInventoryItem && itemdata.InventoryID > 0)
                                                    {
                                                        blQuantitymanage.AddInventoryItemStock((int)itemdata.InventoryID, itemdata.Quantity ?? default(int), itemdata.ItemId, "MobileItemsDetails", dbContext);
                                                        ChkInventoryReorderQuantityLevel((int)itemdata.InventoryID, userId, dbContext);
                                                    }

                                                    // Only the first modifier row for this invoice and
                                                    // item is restocked, and its reorder level is then
                                                    // checked the same way.
                                                    var Aditem = dbContext.MobileItemModifier.Where(x => x.InvoiceId == objInvoiceDetail.Id && x.ItemId == itemdata.ItemId).FirstOrDefault();
                                                    if (Aditem != null)
                                                    {
                                                        blQuantitymanage.AddModiferStock(Convert.ToInt32(Aditem.ModifierID), Aditem.Quantity, Aditem.ID, "MobileItemModifier", dbContext);
                                                        ChkModifierReorderQuantityLevel(Aditem.ModifierID ?? default(int), userId, dbContext);
                                                    }
                                                }
                                            }
                                            // The invoice becomes Voided and its PaidAmount is set
                                            // to TotalAmount minus this payment's PaidAmount.
                                            // Example: total 80 with a 30 payment leaves 50; a
                                            // fully paid 50 total leaves 0.
                                            objInvoiceDetail.PaymentStatus = MessageLog.Voided.ToString();
                                            objInvoiceDetail.PaidAmount = Convert.ToDecimal(objInvoiceDetail.TotalAmount) - objPaymentDetails.PaidAmount;
                                            // Each SaveChanges writes within the open transaction;
                                            // nothing is permanent until Commit below.
                                            dbContext.SaveChanges();
                                            objPaymentDetails.PaymentStatus = MessageLog.Voided.ToString();
                                            dbContext.SaveChanges();
                                            // The success response echoes the invoice number and
                                            // reports the Voided status.
                                            orderposResponse.PaymentStatus = MessageLog.Voided.ToString();
                                            orderposResponse.InvoiceNumber = orderVoidRequest.InvoiceNumber;
                                            orderposResponse.Status = GenericHandler.GetResourceValue("Success", language_Code);
                                            orderposResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                            orderposResponse.Message = GenericHandler.GetResourceValue("VoidOrderSuccess", language_Code);
                                            // Commit comes last, so the stock restorations and
                                            // both status updates are saved together or not at
                                            // all.
                                            transaction.Commit();
                                        }
                                        else
                                        {
                                            // This branch is reached only if the reply is null and
                                            // fails with NotVoidOrder.
                                            transaction.Rollback();
                                            orderposResponse.Status = GenericHandler.GetResourceValue("Failed", language_Code);
                                            orderposResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            orderposResponse.Message = GenericHandler.GetResourceValue("NotVoidOrder", language_Code);
                                            return orderposResponse;
                                        }
                                    }
                                    else
                                    {
                                        transaction.Rollback();
                                        orderposResponse.Status = GenericHandler.GetResourceValue("Failed", language_Code);
                                        orderposResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        orderposResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", language_Code);
                                        return orderposResponse;
                                    }
                                }
                                else
                                {
                                    transaction.Rollback();
                                    orderposResponse.Status = GenericHandler.GetResourceValue("Failed", language_Code);
                                    orderposResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    orderposResponse.Message = GenericHandler.GetResourceValue("InvalidInvoiceNumber", language_Code);
                                    return orderposResponse;
                                }
                            }
                            else
                            {
                                orderposResponse.Message = GenericHandler.GetResourceValue("invalidUser", language_Code);
                                orderposResponse.Status = GenericHandler.GetResourceValue("Failed", language_Code);
                                orderposResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return orderposResponse;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception inside the transaction, including a malformed server
                            // reply, is logged and rolled back, and the caller gets a generic
                            // ModuleNotFound failure.
                            ErrorLogging.LogError(ex);
                            transaction.Rollback();
                            orderposResponse.Status = GenericHandler.GetResourceValue("Failed", language_Code);
                            orderposResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            orderposResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", language_Code);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer handler covers failures outside the inner try, such as creating the
                // context, beginning the transaction or an exception thrown by the inner rollback.
                ErrorLogging.LogError(ex);
                orderposResponse.Status = GenericHandler.GetResourceValue("Failed", language_Code);
                orderposResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                orderposResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", language_Code);
            }
            return orderposResponse;
        }


        /// <summary>
        /// Builds a complete HTML page listing stock-alert items and modifiers and emails it to
        /// EmailId. Each section appears only when its list is non-null and non-empty; if both are
        /// empty the email is still sent with only the wrapper. Exceptions are logged and
        /// swallowed, so the caller gets no signal of failure.
        /// </summary>
        public void SendItemQuantityNotificationList(string EmailId, List<InventoryNotificationList> inventoryNotificationList, List<ModifierNotificationList> modifierNotificationLists, int UserId, string AppName = "")
        {

            try
            {
                string body = string.Empty;
                string ResponseMsg = string.Empty;
                // The page carries its own html, head and body tags because it is sent as the
                // whole email body without a template.
                body = "<html><head><meta http-equiv='Content-Type' content = 'text/html; charset=us-ascii'>";
                body += "<title> Stock Level Alert </title></head><body>";
                body += "<div style='text-align: center;background-image: linear-gradient(to bottom right, skyblue, white);padding: 50px;'>";
                // The item section is a three-column table of name, category and current stock
                // count.
                if (inventoryNotificationList != null && inventoryNotificationList.Count > 0)
                {
                      body += "<hr><h3 style='color:green;'>Item Quantity Inventory Item Stock Level Alert!</h3>";
                      body += "<p>These items in your inventory is at or below your reorder level. Please check your inventory and reorder the items.</p><br>";
                      body += "<div style='text-align: center;display:inline-block;'>";
                      body += "<table style='padding:5px;margin:10px auto;width:320px;position:relative;background:#fff;box-shadow:0 2.4px 2.4px 0px rgba(31, 22, 22, 0.1);border: 1px solid black;border-collapse: collapse;'>";
                      body += "<tr style='border: 1px solid black;border-collapse: collapse;'><th style='border: 1px solid black;border-collapse: collapse;'><strong>Item Name</strong></th>";
                      body += "<th style='border: 1px solid black;border-collapse: collapse;'><strong>Category</strong></th>";
                      body += "<th style='border: 1px solid black;border-collapse: collapse;'><strong>Current Stock Count</strong></th></tr>";
                      foreach (InventoryNotificationList itemdata in inventoryNotificationList)
                      {
                          body += "<tr style='border: 1px solid black;border-collapse: collapse;'>";
                          body += "<td style='border: 1px solid black;border-collapse: collapse;'> <span style='color:blue'>" + itemdata.ItemName + "</span></td>";
                          body += "<td style='border: 1px solid black;border-collapse: collapse;'> <span style='color:blue'>" + itemdata.Category + "</span></td>";
                          // A count of zero or less shows a red "Out of Stock" in place of the
                          // number. Example: 3 shows "3", while 0 or -2 show "Out of Stock".
                          if(itemdata.CurrentStockCount > 0)
                          {
                             body += "<td style='border: 1px solid black;border-collapse: collapse;'><span style='color:blue'>" + itemdata.CurrentStockCount.ToString() + "</span></td>";
                          }
                          else
                          {
                             body += "<td style='border: 1px solid black;border-collapse: collapse;'><span style='color:red'> Out of Stock</span></td>";
                          }
                          body += "</tr>";
                      }
                      body += "</table>";
                      body += "</div>";
                }
                // The modifier section is a two-column table of name and current stock count, with
                // the same out-of-stock rule.
                if (modifierNotificationLists != null && modifierNotificationLists.Count > 0)
                {
                      body += "<hr><h3 style='color:green;'>Modifier Quantity Stock Level Alert!</h3>";
                      body += "<p>These modifiers in your inventory is at or below your reorder level. Please check your inventory and reorder the modifiers.</ p>";
                      body += "<div style='text-align: center;display:inline-block;'>";
                      body += "<table style='padding:5px;margin:10px auto;width:320px;position:relative;background:#fff;box-shadow:0 2.4px 2.4px 0px rgba(31, 22, 22, 0.1);border: 1px solid black;border-collapse: collapse;'>";
                      body += "<tr style='border: 1px solid black;border-collapse: collapse;'><th style='border: 1px solid black;border-collapse: collapse;'><strong>Modifier Name</strong></th>";
                      body += "<th style='border: 1px solid black;border-collapse: collapse;'><strong>Current Stock Count</strong></th></tr>";
                      foreach (ModifierNotificationList itemdata in modifierNotificationLists)
                      {
                          body += "<tr style='border: 1px solid black;border-collapse: collapse;'>";
                          body += "<td style='border: 1px solid black;border-collapse: collapse;'> <span style='color:blue'>" + itemdata.ModifierName + "</span></td>";
                          if (itemdata.CurrentStockCount > 0)
                          {
                              body += "<td style='border: 1px solid black;border-collapse: collapse;'><span style='color:blue'>" + itemdata.CurrentStockCount.ToString() + "</span></td>";
                          }
                          else
                          {
                              body += "<td style='border: 1px solid black;border-collapse: collapse;'><span style='color:red'> Out of Stock</span></td>";
                          }
                          body += "</tr>";
                      }
                      body += "</table>";
                      body += "</div>";
                }
                body += "</div><hr></body></html>";
                // SetEmailConfiguration supplies the base sending settings; recipient, a fixed
                // subject and the built body are set on the result afterward.
                EmailRequest emailrequest = SetEmailConfiguration();
                emailrequest.ToEmailId = EmailId;
                emailrequest.Subject = "Stock Level Alert";
                emailrequest.Body = body;

                // "ItemStockLevelAlert", AppName and UserId are passed to SendEmail along with
                // ResponseMsg, which is still empty here.
                SendEmail(emailrequest, "ItemStockLevelAlert", AppName, UserId, ResponseMsg);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// Same stock-alert email, but placed inside an HTML template file whose path comes from
        /// the StockNotificationEmail app setting. Branding placeholders are filled first, then the
        /// generated tables go into [Body]. The result is sent and also returned. There is no try
        /// block, so a missing template file or a send error propagates to the caller.
        /// </summary>
        public string StockNotificationEmailTempalte(string EmailId, List<InventoryNotificationList> inventoryNotificationList, List<ModifierNotificationList> modifierNotificationLists, int UserId, string AppName = "")
        {
            string sTemplateName = string.Empty;
            sTemplateName = ConfigurationManager.AppSettings["StockNotificationEmail"];
            
            // The whole template is read into memory and the reader is closed before any database
            // work starts.
            System.IO.StreamReader objStreamReader = new System.IO.StreamReader(sTemplateName);
            string stemp = objStreamReader.ReadToEnd();
            string currentyear = string.Empty;
            string email_content = string.Empty;
            string ResponseMsg = string.Empty;
            objStreamReader.Close();
            // The context is needed only to look up the sender configuration for AppName.
            using (var dbContext = new MobileApp_Entities())
            {
                EmailRequest objEmailReq = new EmailRequest();
                // AppName is compared case-insensitively against one fixed name to choose which
                // branding settings fill the template; a null AppName throws here.
                if (AppName.ToLower() == "quadelio")
                {
                    // Replace substitutes every occurrence of each token. Each token includes its
                    // closing bracket, so replacing "[Company]" leaves "[CompanyStreet]" and
                    // "[CompanyCityStateZip]" intact for their own calls.
                    stemp = stemp.Replace("[logo]", ConfigurationManager.AppSettings["Tap_logo"]);
                    stemp = stemp.Replace("[CurrentYear]", currentyear);
                    stemp = stemp.Replace("[themeColor]", ConfigurationManager.AppSettings["Tap_themeColor"]);
                    stemp = stemp.Replace("[demoUrl]", ConfigurationManager.AppSettings["Tap_demoUrl"]);
                    stemp = stemp.Replace("[Company]", ConfigurationManager.AppSettings["Tap_Company"]);
                    stemp = stemp.Replace("[CompanyStreet]", ConfigurationManager.AppSettings["Tap_CompanyStreet"]);
                    stemp = stemp.Replace("[supportEmailFormate]", ConfigurationManager.AppSettings["supportEmailFormateTap"]);
                    stemp = stemp.Replace("[CompanyCityStateZip]", ConfigurationManager.AppSettings["Tap_CompanyCityStateZip"]);
                }
                else
                {
                    // All other app names use the other set of branding settings from
                    // configuration.
                    stemp = stemp.Replace("[logo]", ConfigurationManager.AppSettings["Belviria_logo"]);
                    stemp = stemp.Replace("[CurrentYear]", currentyear);
                    stemp = stemp.Replace("[themeColor]", ConfigurationManager.AppSettings["Belviria_themeColor"]);
                    stemp = stemp.Replace("[demoUrl]", ConfigurationManager.AppSettings["Belviria_demoUrl"]);
                    stemp = stemp.Replace("[Company]", ConfigurationManager.AppSettings["Belviria_Company"]);
                    stemp = stemp.Replace("[CompanyStreet]", ConfigurationManager.AppSettings["Belviria_CompanyStreet"]);
                    stemp = stemp.Replace("[supportEmailFormate]", ConfigurationManager.AppSettings["supportEmailFormateTap"]);
                    stemp = stemp.Replace("[CompanyCityStateZip]", ConfigurationManager.AppSettings["supportEmailFormateBanketch"]);
                }
                // The tables match the other method's, but they are 520px wide and have no html or
                // body wrapper, since the template provides the page around [Body].
                email_content = "<h3 style='color:green;'>Stock Level Alert</h3>";
                email_content += "<div style='text-align: center;background-image: linear-gradient(to bottom right, skyblue, white);padding: 50px;'>";
                // As before, a section is added only for a non-null, non-empty list.
                if (inventoryNotificationList != null && inventoryNotificationList.Count > 0)
                {
                    email_content += "<hr><h3 style='color:green;'>Item Quantity Inventory Item Stock Level Alert!</h3>";
                    email_content += "<p>These items in your inventory is at or below your reorder level. Please check your inventory and reorder the items.</p><br>";
                    email_content += "<div style='text-align: center;display:inline-block;'>";
                    email_content += "<table style='padding:5px;margin:10px auto;width:520px;position:relative;background:#fff;box-shadow:0 2.4px 2.4px 0px rgba(31, 22, 22, 0.1);border: 1px solid black;border-collapse: collapse;'>";
                    email_content += "<tr style='border: 1px solid black;border-collapse: collapse;'><th style='border: 1px solid black;border-collapse: collapse;'><strong>Item Name</strong></th>";
                    email_content += "<th style='border: 1px solid black;border-collapse: collapse;'><strong>Category</strong></th>";
                    email_content += "<th style='border: 1px solid black;border-collapse: collapse;'><strong>Current Stock Count</strong></th></tr>";
                    foreach (InventoryNotificationList itemdata in inventoryNotificationList)
                    {
                        email_content += "<tr style='border: 1px solid black;border-collapse: collapse;'>";
                        email_content += "<td style='border: 1px solid black;border-collapse: collapse;'> <span style='color:blue'>" + itemdata.ItemName + "</span></td>";
                        email_content += "<td style='border: 1px solid black;border-collapse: collapse;'> <span style='color:blue'>" + itemdata.Category + "</span></td>";
                        // Zero or negative counts render as a red "Out of Stock".
                        if (itemdata.CurrentStockCount > 0)
                        {
                            email_content += "<td style='border: 1px solid black;border-collapse: collapse;'><span style='color:blue'>" + itemdata.CurrentStockCount.ToString() + "</span></td>";
                        }
                        else
                        {
                            email_content += "<td style='border: 1px solid black;border-collapse: collapse;'><span style='color:red'> Out of Stock</span></td>";
                        }
                        email_content += "</tr>";
                    }
                    email_content += "</table>";
                    email_content += "</div>";
                }
                if (modifierNotificationLists != null && modifierNotificationLists.Count > 0)
                {
                    email_content += "<hr><h3 style='color:green;'>Modifier Quantity Stock Level Alert!</h3>";
                    email_content += "<p>These modifiers in your inventory is at or below your reorder level. Please check your inventory and reorder the modifiers.</ p>";
                    email_content += "<div style='text-align: center;display:inline-block;'>";
                    email_content += "<table style='padding:5px;margin:10px auto;width:520px;position:relative;background:#fff;box-shadow:0 2.4px 2.4px 0px rgba(31, 22, 22, 0.1);border: 1px solid black;border-collapse: collapse;'>";
                    email_content += "<tr style='border: 1px solid black;border-collapse: collapse;'><th style='border: 1px solid black;border-collapse: collapse;'><strong>Modifier Name</strong></th>";
                    email_content += "<th style='border: 1px solid black;border-collapse: collapse;'><strong>Current Stock Count</strong></th></tr>";
                    // Modifier rows follow the same two-column layout and out-of-stock rule as the
                    // other method.
                    foreach (ModifierNotificationList itemdata in modifierNotificationLists)
                    {
                        email_content += "<tr style='border: 1px solid black;border-collapse: collapse;'>";
                        email_content += "<td style='border: 1px solid black;border-collapse: collapse;'> <span style='color:blue'>" + itemdata.ModifierName + "</span></td>";
                        if (itemdata.CurrentStockCount > 0)
                        {
                            email_content += "<td style='border: 1px solid black;border-collapse: collapse;'><span style='color:blue'>" + itemdata.CurrentStockCount.ToString() + "</span></td>";
                        }
                        else
                        {
                            email_content += "<td style='border: 1px solid black;border-collapse: collapse;'><span style='color:red'> Out of Stock</span></td>";
                        }
                        email_content += "</tr>";
                    }
                    email_content += "</table>";
                    email_content += "</div>";
                }
                email_content += "</div><hr>";
                // [Body] is replaced after the branding tokens, so bracketed text inside item or
                // modifier names is never treated as a placeholder.
                stemp = stemp.Replace("[Body]", email_content);
                // The sender configuration is chosen by AppName and replaces the empty request
                // created above.
                objEmailReq = SetEmailConfigurationForInvoiceByAppName(AppName, dbContext);
                objEmailReq.ToEmailId = EmailId;
                objEmailReq.Subject = "Stock Level Alert";
                objEmailReq.Body = stemp;
                
                // The fully substituted template is sent as the body under the
                // "ItemStockLevelAlert" key.
                SendEmail(objEmailReq, "ItemStockLevelAlert", AppName, UserId, ResponseMsg);
                // The final HTML is returned so the caller can reuse or store what was sent.
                return stemp;
            }
        }

    }
}
