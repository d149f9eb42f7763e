/*
 * Adds or updates a merchant's modifier group with its modifiers, and sends an invoice or receipt
 * to a customer over the channels chosen in SendVia. AddUpdateModifierGroupDetails resolves the
 * acting owner from the logged-in user, saves the group first, and then saves each requested
 * modifier against that group's ID. It returns the stored group together with its modifier list.
 * SendEmailandMessage picks a branch from SendVia, calls the email, Twilio and WhatsApp senders,
 * and builds a summary response. Both methods catch every exception, log it and return a failed
 * status instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using MobileApp.Model;
using MobileApp.Utility;
using System.Web;
using TwilioMessageServices.BusinessLayer;
using System.Runtime.ExceptionServices;
using System.ServiceModel;
using ElvaDor;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.Dynamic;
using System.Security.Cryptography;
using System.Net.Http;
using System.Net.Http.Headers;
using DigitalGiftCard;
using System.Net.Mail;
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Configuration.Provider;
using System.Data.SqlClient;
using Tanneryd.BulkOperations.EF6;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// This function is use to add a new modifier group or update an existing one, together with its modifiers, for the merchant of the logged in user.
        /// </summary>
        /// <param name="modifierGroupRequest"></param>
        /// <returns></returns>
        public ModifierGroupResponse AddUpdateModifierGroupDetails(ModifierGroupRequest modifierGroupRequest)
        {
            // Starts empty and is filled in on each path, so a caught exception returns it with
            // only Status and StatusCode set.
            ModifierGroupResponse modifierGroupResponse = new ModifierGroupResponse();

            List<ModifierGroup> lstModifiergroup = new List<ModifierGroup>();

            // Holds the group that the modifier loop attaches to: it is the newly added row, the
            // tracked row being updated, or an unsaved object carrying only the requested ID.
            MobileModifierGroup objModifierGroup = new MobileModifierGroup();

            // A single instance shared by every pass of the modifier loop below, and reassigned
            // whenever an existing modifier is loaded.
            MobileModifier objMobileModifier = new MobileModifier();

            string resourceFile = string.Empty;
            try
            {
                using (var entity = new MobileApp_Entities())
                {
                    // The stored procedure looks up the user by login name and parent user ID.
                    // FirstOrDefault yields null when no row matches, which leads to the
                    // invalidUser response at the end.
                    var getMultipleMobileMerchantId = entity.usp_MultipleMobileMerchantIdByEmailId(modifierGroupRequest.LoggedInUserName, modifierGroupRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(getMultipleMobileMerchantId, null))
                    {
                        // Sub-users act on behalf of their parent, so every ownership filter below
                        // (CreatedBy == userID) uses the parent's ID. For example, a sub-user
                        // whose Parent_UserId is 12 reads and writes groups created by 12.
                        int userID = 0;
                        if (getMultipleMobileMerchantId.IsSubUser == true)
                        {
                            userID = Convert.ToInt32(getMultipleMobileMerchantId.Parent_UserId);
                        }
                        else
                        {
                            userID = Convert.ToInt32(getMultipleMobileMerchantId.UserId);
                        }

                        // Any ID of zero or less, negatives included, is treated as a request to
                        // create a new group.
                        if (!(modifierGroupRequest.ModifierGroupID > 0))
                        {
                            // The duplicate check ignores case and surrounding spaces and looks
                            // only at this owner's active groups, so " Sauces " matches an
                            // existing "sauces". Inactive groups with the same name do not block
                            // creation.
                            if (entity.MobileModifierGroup.Where(x => x.ModifierGroup.Trim().ToLower() == modifierGroupRequest.ModifierGroupName.Trim().ToLower()
                            && x.CreatedBy == userID && x.IsActive == true).Any())
                            {
                                // Returns early so that no modifiers are saved when the new
                                // group's name is already taken.
                                modifierGroupResponse.Message = GenericHandler.GetResourceValue("MobileModifierExist", resourceFile);
                                modifierGroupResponse.Status = GenericHandler.GetResourceValue("Failed", resourceFile);
                                modifierGroupResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return modifierGroupResponse;
                            }
                            else
                            {
                                objModifierGroup.ModifierGroup = modifierGroupRequest.ModifierGroupName;
                                objModifierGroup.CreatedBy = userID;
                                objModifierGroup.CreatedDate = DateTime.Now;
                                objModifierGroup.IsActive = true;
                                objModifierGroup.ModifiedDate = DateTime.Now;
                                objModifierGroup.ModifiedBy = userID;
                                objModifierGroup.Minimum = modifierGroupRequest.Minimum;
                                objModifierGroup.Maximum = modifierGroupRequest.Maximum;
                                entity.MobileModifierGroup.Add(objModifierGroup);
                                // Saved here, before the modifier loop, because that loop filters
                                // and links modifiers by objModifierGroup.ID.
                                entity.SaveChanges();
                                modifierGroupResponse.Message = GenericHandler.GetResourceValue("ModifierGroupAdded", resourceFile);
                                modifierGroupResponse.Status = GenericHandler.GetResourceValue("Success", resourceFile);
                                modifierGroupResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        else
                        {
                            // Fetches the group only if this owner created it. A group that
                            // belongs to another merchant, or an ID that does not exist, produces
                            // the same invalidUser failure.
                            var MobileModifierGroupUpdate = entity.MobileModifierGroup.Where(x => x.ID == modifierGroupRequest.ModifierGroupID
                            && x.CreatedBy == userID).FirstOrDefault();
                            if (MobileModifierGroupUpdate == null)
                            {
                                modifierGroupResponse.Message = GenericHandler.GetResourceValue("invalidUser", resourceFile);
                                modifierGroupResponse.Status = GenericHandler.GetResourceValue("Failed", resourceFile);
                                modifierGroupResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return modifierGroupResponse;
                            }
                            // Checks every active group of this owner, the group being updated
                            // included. A request that keeps the current name of an active group
                            // therefore matches its own row and takes the failure branch.
                            if (entity.MobileModifierGroup.Where(x => x.ModifierGroup.Trim().ToLower() == modifierGroupRequest.ModifierGroupName.Trim().ToLower()
                            && x.IsActive == true && x.CreatedBy == userID).Any())
                            {
                                modifierGroupResponse.Message = GenericHandler.GetResourceValue("MobileModifierExist", resourceFile);
                                modifierGroupResponse.Status = GenericHandler.GetResourceValue("Failed", resourceFile);
                                modifierGroupResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                // Sets the failure status but does not return. objModifierGroup is
                                // a fresh object given only the requested ID, so the modifier loop
                                // still saves modifiers into that group, and the response data is
                                // then built from this mostly empty object.
                                objModifierGroup.ID = modifierGroupRequest.ModifierGroupID;
                            }
                            else
                            {
                                MobileModifierGroupUpdate.ID = MobileModifierGroupUpdate.ID;
                                MobileModifierGroupUpdate.ModifierGroup = modifierGroupRequest.ModifierGroupName;
                                MobileModifierGroupUpdate.ModifiedBy = userID;
                                MobileModifierGroupUpdate.ModifiedDate = DateTime.Now;
                                // The update path, unlike creation, takes IsActive from the
                                // request, so a group can be deactivated here.
                                MobileModifierGroupUpdate.IsActive = modifierGroupRequest.IsActive;
                                MobileModifierGroupUpdate.Minimum = modifierGroupRequest.Minimum;
                                MobileModifierGroupUpdate.Maximum = modifierGroupRequest.Maximum;
                                entity.SaveChanges();
                                // Points objModifierGroup at the tracked, updated row so that the
                                // response is built from the stored values.
                                objModifierGroup = MobileModifierGroupUpdate;
                                modifierGroupResponse.Message = GenericHandler.GetResourceValue("ModifierGroupUpdated", resourceFile);
                                modifierGroupResponse.Status = GenericHandler.GetResourceValue("Success", resourceFile);
                                modifierGroupResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }

                        }

                        // A null modifier list leaves the group's existing modifiers untouched.
                        // Only listed modifiers are added or changed, and none are removed.
                        if (modifierGroupRequest.modifiers != null)
                        {
                            foreach (var lstModifiers in modifierGroupRequest.modifiers)
                            {
                                // A modifier without a positive ID is upserted by name: an active
                                // modifier of this owner in this group with the same trimmed,
                                // case-insensitive name is updated in place rather than
                                // duplicated.
                                if (!(lstModifiers.ModifierID > 0))
                                {
                                    if (entity.MobileModifier.Where(x => x.Modifier.Trim().ToLower() == lstModifiers.ModifierName.Trim().ToLower()
                                   && x.CreatedBy == userID && x.IsActive == true && x.ModifierGroupID == objModifierGroup.ID).Any())
                                    {
                                        // Runs the same query as the Any() check above to load the
                                        // matching row for editing.
                                        var mobModifier = entity.MobileModifier.Where(x => x.Modifier.Trim().ToLower() == lstModifiers.ModifierName.Trim().ToLower()
                                      && x.CreatedBy == userID && x.IsActive == true && x.ModifierGroupID == objModifierGroup.ID).FirstOrDefault();
                                        mobModifier.Modifier = lstModifiers.ModifierName;
                                        mobModifier.Price = Convert.ToDecimal(lstModifiers.Price);
                                        mobModifier.ModifiedBy = userID; ;
                                        mobModifier.ModifiedDate = DateTime.Now;
                                        // When an existing row is matched by name, its IsActive
                                        // comes from the request. A truly new modifier below is
                                        // always created active.
                                        mobModifier.IsActive = lstModifiers.IsActive;
                                        objMobileModifier = mobModifier;
                                    }
                                    else
                                    {
                                        // Fills the shared objMobileModifier object. After a
                                        // matched-row pass has reassigned it, these writes go to
                                        // that already tracked row instead of a new object.
                                        objMobileModifier.Modifier = lstModifiers.ModifierName;
                                        objMobileModifier.CreatedBy = userID;
                                        objMobileModifier.CreatedDate = DateTime.Now;
                                        objMobileModifier.IsActive = true;
                                        objMobileModifier.ModifierGroupID = Convert.ToInt32(objModifierGroup.ID);
                                        objMobileModifier.Price = Convert.ToDecimal(lstModifiers.Price);
                                        objMobileModifier.ModifiedBy = userID; ;
                                        objMobileModifier.ModifiedDate = DateTime.Now;
                                        entity.MobileModifier.Add(objMobileModifier);
                                    }
                                    // Saves after each modifier. If a later modifier throws, the
                                    // modifiers already saved stay stored, even though the method
                                    // reports failure.
                                    entity.SaveChanges();
                                }
                                else
                                {
                                    // For a modifier sent with an ID, this looks for an active
                                    // modifier of this owner with the same name but a different ID
                                    // in another group. If one exists, a new modifier is added to
                                    // the current group rather than updating by ID.
                                    if (entity.MobileModifier.Where(x => x.Modifier.Trim().ToLower() == lstModifiers.ModifierName.Trim().ToLower()
                                    && x.IsActive == true && x.CreatedBy == userID && x.ID != lstModifiers.ModifierID && x.ModifierGroupID != objModifierGroup.ID).Any())
                                    {
                                        objMobileModifier.Modifier = lstModifiers.ModifierName;
                                        objMobileModifier.CreatedBy = userID;
                                        objMobileModifier.CreatedDate = DateTime.Now;
                                        objMobileModifier.IsActive = true;
                                        objMobileModifier.ModifierGroupID = Convert.ToInt32(objModifierGroup.ID);
                                        objMobileModifier.Price = Convert.ToDecimal(lstModifiers.Price);
                                        objMobileModifier.ModifiedBy = userID;
                                        objMobileModifier.ModifiedDate = DateTime.Now;
                                        // The modifier is added under the current group with a
                                        // newly generated key; the request's ModifierID is not
                                        // used on this path.
                                        entity.MobileModifier.Add(objMobileModifier);
                                    }
                                    else
                                    {
                                        // The row is found only if its ID, owner and group all
                                        // match. Otherwise FirstOrDefault yields null, the next
                                        // assignment throws, and the catch block turns the whole
                                        // call into a failed response.
                                        var mobModifier = entity.MobileModifier.Where(x => x.ID == lstModifiers.ModifierID
                                        && x.CreatedBy == userID && x.ModifierGroupID == objModifierGroup.ID).FirstOrDefault();
                                        mobModifier.Modifier = lstModifiers.ModifierName;
                                        // Keeps the modifier in the current group. Because the
                                        // lookup above already requires the same group, this does
                                        // not move it between groups.
                                        mobModifier.ModifierGroupID = Convert.ToInt32(objModifierGroup.ID);
                                        mobModifier.Price = Convert.ToDecimal(lstModifiers.Price);
                                        mobModifier.ModifiedBy = userID; ;
                                        mobModifier.ModifiedDate = DateTime.Now;
                                        mobModifier.IsActive = lstModifiers.IsActive;
                                        objMobileModifier = mobModifier;
                                    }
                                    entity.SaveChanges();
                                }
                            }
                        }

                        // Builds the response from objModifierGroup, which on the update path is
                        // the saved row and on the create path is the row just added.
                        if (objModifierGroup != null)
                        {
                            // Dates are turned into strings with Convert.ToString, so their format
                            // follows the server's current culture.
                            lstModifiergroup.Add(new ModifierGroup
                            {
                                id = Convert.ToInt32(objModifierGroup.ID),
                                ModifierGroupName = objModifierGroup.ModifierGroup,
                                CreatedBy = objModifierGroup.CreatedBy,
                                CreatedDate = Convert.ToString(objModifierGroup.CreatedDate),
                                ModifiedBy = objModifierGroup.ModifiedBy,
                                ModifiedDate = Convert.ToString(objModifierGroup.ModifiedDate),
                                IsActive = objModifierGroup.IsActive,
                                Minimum = objModifierGroup.Minimum,
                                Maximum = objModifierGroup.Maximum,
                                modifiers = GetModifierListByModiferGroupID(Convert.ToInt32(objModifierGroup.ID))
                            });
                            // ResponseData is always a list, holding the single saved or updated
                            // group.
                            modifierGroupResponse.ResponseData = lstModifiergroup.ToList();
                        }
                        else
                        {
                            modifierGroupResponse.ResponseData = null;
                        }
                    }
                    else
                    {
                        // Reached when the login name and parent ID resolve to no user; nothing is
                        // read or written.
                        modifierGroupResponse.Message = GenericHandler.GetResourceValue("invalidUser", resourceFile);
                        modifierGroupResponse.Status = GenericHandler.GetResourceValue("Failed", resourceFile);
                        modifierGroupResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }

            catch (Exception ex)
            {
                // Message is not set here, so callers only get a failed Status and StatusCode;
                // details go to the error log.
                modifierGroupResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                modifierGroupResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return modifierGroupResponse;
        }
        /// <summary>
        /// This function is use to Send the invoice or receipt to the customer by Email, SMS and/or WhatsApp.
        /// </summary>
        /// <returns></returns>
        public CashReceiptResponse SendEmailandMessage(InvoiceDetails invoiceDetail, string message, string URLMobileInvoice, string MobileNumber, EmailRequest email, string encodedInvoiceNumber,string shortdata, string language, int userId, string AppName = "", string Appbusinessname = "", string CountryCode = "", string WhatsappNumber = "",string ShortUrlData = "")
        {
            // The response always describes the invoice and user passed in, whichever channels
            // actually ran.
            CashReceiptResponse response = new CashReceiptResponse();
            CashReceiptResponseData responseData = new CashReceiptResponseData();
            // The message sender is a field of the partial class and is replaced on every call, so
            // it is shared instance state for the duration of this method.
            _objSendMessageDetail = new TwilioMessageServices.BusinessLayer.SendMessageDetail();
            // URL-encodes the invoice number because it is appended straight to URLMobileInvoice
            // to form the link sent for due invoices.
            string encodedData = System.Web.HttpUtility.UrlEncode(encodedInvoiceNumber);
            string templatename="";
            string custFullname = "";
            try
            {

                // A null or empty SendVia skips every channel branch and falls to the email-only
                // path at the end.
                if (!string.IsNullOrEmpty(invoiceDetail.SendVia))
                {
                    
                    //for Shortened Url
                    if (!string.IsNullOrEmpty(ShortUrlData))
                    {
                        shortdata = ShortUrlData;
                        
                    }
                    else
                    {
                        shortdata = shortdata;
                    }

                    // Each channel name is compared case-insensitively against the enum member's
                    // name, so "SMS", "sms" and "Sms" all select this branch. Every branch also
                    // requires the contact details it uses; if they are missing, evaluation moves
                    // on to the next else-if.
                    if (invoiceDetail.SendVia.ToUpper().Equals(MessageLog.sms.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                    {

                        // Both arms send the same prepared message, so an SMS goes out whatever
                        // the tender type and payment status.
                        if (invoiceDetail.TenderType.ToLower() == "invoice" && invoiceDetail.PaymentStatus.ToLower() == "due")
                        {
                            _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                        }
                        else
                        {
                            _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                        }
                    }

                    else if (invoiceDetail.SendVia.ToUpper().Equals(MessageLog.email.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerEmailId))
                    {
                        // Sends the email request built by the caller; the customer email on
                        // invoiceDetail only decides whether the send happens.
                        SendEmail(email, MobileAppStaticValue.GenerateResponseMethodName, AppName, userId, Appbusinessname);
                    }
                    else if (invoiceDetail.SendVia.ToUpper().Equals(MessageLog.Whatsapp.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                    {
                        // Logs the customer number and the parts of the invoice link before the
                        // WhatsApp call, so the log records what was about to be sent.
                        ErrorLogging.LogInfo("Before Calling SendMessageViaWhatsapp Funcation" + invoiceDetail.CustomerMobileNumber + "/n URL" + message + URLMobileInvoice + encodedData + "User Id" + userId);
                        // Chooses the template and link for WhatsApp. Due invoices get an invoice
                        // template with URLMobileInvoice plus the encoded number, and paid or
                        // successful invoices and other tender types get a receipt template with
                        // shortdata. An invoice with any other status, such as "partial", sends no
                        // WhatsApp message.
                        if (invoiceDetail.TenderType.ToLower() == "invoice" && invoiceDetail.PaymentStatus.ToLower() == "due")
                        {
                            // The "with name" template is used when either name is non-empty. For
                            // "Ana" and "" the full name becomes "Ana " with a trailing space, and
                            // a null first name with an empty last name also takes this arm,
                            // giving " ".
                            if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                            {
                                templatename = "invoice_with_name";
                                
                                custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                            }
                            else if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                            {
                                templatename = "Invoice";
                                // Both names are empty here, so the concatenation yields an empty
                                // string.
                                custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                            }
                            
                            // The WhatsApp message goes to the MobileNumber parameter, while this
                            // branch is gated on invoiceDetail.CustomerMobileNumber, so the caller
                            // must pass a matching number.
                            _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, URLMobileInvoice + encodedData, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                        }
                        // The paid and success checks come after the due check and are separate if
                        // statements; at most one of them can match a given status.
                        if (invoiceDetail.TenderType.ToLower() == "invoice" && (invoiceDetail.PaymentStatus.ToLower() == "paid" || invoiceDetail.PaymentStatus.ToLower() == "success"))
                        {
                            if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                            {
                                templatename = "Receipt";
                                custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                            }
                            else if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                            {
                                templatename = "Receipt_with_name";
                                custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                            }

                            
                            _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, shortdata, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                        }
                        // Any tender type other than "invoice" is sent as a receipt regardless of
                        // PaymentStatus. The inner mobile check repeats the branch condition, so
                        // it always passes here.
                        if (invoiceDetail.TenderType.ToLower() != "invoice")
                        {
                            if (!string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                            {
                                if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                                {
                                    templatename = "Receipt";
                                    custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                                }
                                else if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                                {
                                    templatename = "Receipt_with_name";
                                    custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                                }
                                _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, shortdata, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                            }
                        }
                    }
                    else if (invoiceDetail.SendVia.ToUpper().Equals(MessageLog.WT.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                    {
                        if (invoiceDetail.TenderType.ToLower() == "invoice" && invoiceDetail.PaymentStatus.ToLower() == "due")
                        {
                            if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                            {
                                templatename = "invoice_with_name";
                                custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                            }
                            else if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                            {
                                templatename = "Invoice";
                                custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                            }
                            _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, URLMobileInvoice + encodedData, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                            // Sent after the WhatsApp call, so an exception from the WhatsApp
                            // sender stops the SMS and reports failure.
                            _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                        }
                        if (invoiceDetail.TenderType.ToLower() == "invoice" && (invoiceDetail.PaymentStatus.ToLower() == "paid" || invoiceDetail.PaymentStatus.ToLower() == "success"))
                        {
                            if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                            {
                                templatename = "Receipt";
                                custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                            }
                            else if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                            {
                                templatename = "Receipt_with_name";
                                custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                            }
                            _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, shortdata, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                            _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                        }
                        // As in the WhatsApp branch, non-invoice tenders get the receipt template
                        // plus the SMS, with no check on payment status.
                        if (invoiceDetail.TenderType.ToLower() != "invoice")
                        {
                            if (!string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                            {
                                if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                                {
                                    templatename = "Receipt";
                                    custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                                }
                                else if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                                {
                                    templatename = "Receipt_with_name";
                                    custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                                }
                                _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, shortdata, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                                _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                            }
                        }
                    }
                    else if (invoiceDetail.SendVia.ToUpper().Equals(MessageLog.WET.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerEmailId) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                    {
                        if (invoiceDetail.TenderType.ToLower() == "invoice" && invoiceDetail.PaymentStatus.ToLower() == "due")
                        {
                            if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                            {
                                templatename = "invoice_with_name";
                                custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                            }
                            else if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                            {
                                templatename = "Invoice";
                                custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                            }
                            _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, URLMobileInvoice + encodedData, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                            _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                        }
                        if (invoiceDetail.TenderType.ToLower() == "invoice" && (invoiceDetail.PaymentStatus.ToLower() == "paid" || invoiceDetail.PaymentStatus.ToLower() == "success"))
                        {
                            if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                            {
                                templatename = "Receipt";
                                custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                            }
                            else if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                            {
                                templatename = "Receipt_with_name";
                                custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                            }
                            _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, shortdata, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                            _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                        }
                        if (invoiceDetail.TenderType.ToLower() != "invoice")
                        {
                            if (!string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                            {
                                if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                                {
                                    templatename = "Receipt";
                                    custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                                }
                                else if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                                {
                                    templatename = "Receipt_with_name";
                                    custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                                }
                                _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, shortdata, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                                _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                            }
                        }
                        // The email address was already required by the branch condition, so this
                        // check always passes and the email goes out after the WhatsApp and SMS
                        // sends.
                        if (!string.IsNullOrEmpty(invoiceDetail.CustomerEmailId))
                        {
                            SendEmail(email, MobileAppStaticValue.GenerateResponseMethodName, AppName, userId, Appbusinessname);
                        }
                    }
                    else if (invoiceDetail.SendVia.ToUpper().Equals(MessageLog.ET.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerEmailId) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                    {
                        if (invoiceDetail.TenderType.ToLower() == "invoice" && invoiceDetail.PaymentStatus.ToLower() == "due")
                        {
                            _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                        }
                        else
                        {
                            _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                        }
                        // Sent after the SMS, so a failure in the SMS sender stops the email and
                        // reports failure.
                        SendEmail(email, MobileAppStaticValue.GenerateResponseMethodName, AppName, userId, Appbusinessname);
                    }

                    else if (invoiceDetail.SendVia.ToUpper().Equals(MessageLog.WE.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerEmailId) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                    {

                        if (invoiceDetail.TenderType.ToLower() == "invoice" && invoiceDetail.PaymentStatus.ToLower() == "due")
                        {
                            if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                            {
                                templatename = "invoice_with_name";
                                custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                            }
                            else if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                            {
                                templatename = "Invoice";
                                custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                            }
                            _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, URLMobileInvoice + encodedData, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                        }
                        if (invoiceDetail.TenderType.ToLower() == "invoice" && (invoiceDetail.PaymentStatus.ToLower() == "paid" || invoiceDetail.PaymentStatus.ToLower() == "success"))
                        {
                            if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                            {
                                templatename = "Receipt";
                                custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                            }
                            else if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                            {
                                templatename = "Receipt_with_name";
                                custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                            }
                            _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, shortdata, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                        }
                        if (invoiceDetail.TenderType.ToLower() != "invoice")
                        {
                            if (!string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                            {
                                if (invoiceDetail.CustomerFirstName == "" && invoiceDetail.CustomerLastName == "")
                                {
                                    templatename = "Receipt";
                                    custFullname = (invoiceDetail.CustomerFirstName + invoiceDetail.CustomerLastName);
                                }
                                else if (invoiceDetail.CustomerFirstName != "" || invoiceDetail.CustomerLastName != "")
                                {
                                    templatename = "Receipt_with_name";
                                    custFullname = (invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName);
                                }
                                _objSendMessageDetail.SendMessageViaWhatsapp(MobileNumber, shortdata, templatename, userId, AppName, Appbusinessname, CountryCode, WhatsappNumber, custFullname);
                            }
                        }

                        // Called without a further check because the branch condition already
                        // requires an email address.
                        SendEmail(email, MobileAppStaticValue.GenerateResponseMethodName, AppName, userId, Appbusinessname);
                       
                    }

                    else if (invoiceDetail.SendVia.ToUpper().Equals(MessageLog.Both.ToString().ToUpper()))
                    {
                        if (!string.IsNullOrEmpty(invoiceDetail.CustomerEmailId))
                        {
                            SendEmail(email, MobileAppStaticValue.GenerateResponseMethodName, AppName, userId, Appbusinessname);
                        }
                        if (!string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                        {
                            _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message);
                        }
                    }
                    else
                    {
                        // Catches unknown SendVia values and also known ones whose contact
                        // requirements failed. For example, SendVia "WET" with no mobile number
                        // lands here and sends only the email, if an address is present.
                        if (!string.IsNullOrEmpty(invoiceDetail.CustomerEmailId))
                        {
                            SendEmail(email, MobileAppStaticValue.GenerateResponseMethodName, AppName, userId, Appbusinessname);

                        }
                    }
                }
                else
                {
                    // With no SendVia at all, email is the default channel, used only when an
                    // address is present.
                    if (!string.IsNullOrEmpty(invoiceDetail.CustomerEmailId))
                    {
                        SendEmail(email, MobileAppStaticValue.GenerateResponseMethodName, AppName, userId, Appbusinessname);
                    }
                }

                // The results of the send calls are not inspected, so Success is reported whenever
                // no exception was thrown, even when no channel matched and nothing was sent.
                response.Status = GenericHandler.GetResourceValue("Success", language); ;
                responseData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                responseData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                responseData.SendVia = invoiceDetail.SendVia;
                // Converts the invoice amounts to double for the response.
                responseData.SubTotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount);
                responseData.TotalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
                // Echoes the userId parameter, not a value read from the invoice.
                responseData.UserId = userId;
                response.ResponseData = responseData;
            }
            catch (Exception ex)
            {
                // Every exception, including a null TenderType or PaymentStatus failing on
                // ToLower, is reported with the EmailNotSend message. Sends completed before the
                // exception are not undone.
                response.Message =GenericHandler.GetResourceValue("EmailNotSend", language);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                response.Status = GenericHandler.GetResourceValue("Failed", language);
                ErrorLogging.LogError(ex);
            }
            return response;
        }
    }
}
