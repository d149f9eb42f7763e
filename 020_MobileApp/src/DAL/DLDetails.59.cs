/*
 * Edits a recurring invoice series for a logged-in merchant and sends the customer notification
 * for it. The file also holds two small helpers, one for stock quantities and one for ordinal
 * numbers. EditSeries finds the merchant that owns the invoices, locates the series parent among
 * invoices of that merchant and its sub-users, and passes the parent and its newest pending child
 * to UpdateParentInvoiceData and UpdateFutureChildData. It then fills a response from the request
 * and the stored parent row. For non-draft series that start immediately, it calls
 * GenerateInvoiceResponse, which builds a Base64 invoice link, picks English or Spanish text,
 * gathers email and phone recipients and hands them to SendEmailandMessage. EditSeries and
 * GenerateInvoiceResponse each open their own MobileApp_Entities context and report failures
 * through status, code and message fields rather than by throwing.
 */
using MobileApp.Model;
using MobileApp.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Dynamic;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Updates a recurring series and returns a response describing it. The result is
        /// InvoiceNotFound when the number is empty, matches nothing, or its parent row is not
        /// live. It is SeriesNotUpdated when an exception occurs inside the context, and
        /// InvoiceUpdated on success. If the login lookup returns no row, no branch runs and the
        /// response comes back with no status or message set.
        /// </summary>
        public CreateInvoiceResponse EditSeries(CreateInvoiceRequest invoiceDetailRequest)
        {
            CreateInvoiceResponse createInvoiceResponse = new CreateInvoiceResponse();
            CreateInvoiceResponseData createInvoiceResponseData = new CreateInvoiceResponseData();
            InvoiceDetails invoicedetails = new InvoiceDetails();
            MerchantInfo getMerchantDetails = new MerchantInfo();
            // Base link for customer-facing invoices; the manual-send branch below appends the
            // Base64 invoice number to it.
            string CustomerInvoiceURL = ConfigurationManager.AppSettings["MobileInvoiceURL"];
            int userId = 0;
            string WhatsappNumber = string.Empty;
            string AppName = invoiceDetailRequest.AppName;
            string Language = string.Empty;
            // Holds the resolved series parent number; it stays empty when nothing matches, which
            // leads to InvoiceNotFound.
            string Parent_InvoiceNumber = string.Empty;            
            try
            {
                using (MobileApp_Entities obj_enties = new MobileApp_Entities())
                {
                    try
                    {
                        // Looks up the acting account by login name and the request's
                        // ParentUserId; its UserId and IsSubUser flag decide both the message
                        // language and which merchant owns the invoices.
                        var multipleMerchantInfoByEmailId = obj_enties.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();

                        if (!object.Equals(multipleMerchantInfoByEmailId, null))
                        {
                            Language = GetUserLanguage(Convert.ToInt32(multipleMerchantInfoByEmailId.UserId), Convert.ToBoolean(multipleMerchantInfoByEmailId.IsSubUser));
                            
                            // A sub-user works on its parent merchant's invoices, so userId
                            // becomes Parent_UserId; otherwise the account's own UserId is used.
                            if (Convert.ToBoolean(multipleMerchantInfoByEmailId.IsSubUser) == true)
                            {
                                userId = Convert.ToInt32(multipleMerchantInfoByEmailId.Parent_UserId);
                            }
                            else
                            {
                                userId = Convert.ToInt32(multipleMerchantInfoByEmailId.UserId);
                            }

                            getMerchantDetails = GetMerchantDetails(userId, false);
                            // Deferred query over invoices owned by the merchant or by any of its
                            // sub-users. Nothing runs until a FirstOrDefault below, and each later
                            // Where narrows this same set, so lookups stay within the merchant's
                            // own invoices.
                            var merchantInvoices = obj_enties.InvoiceDetails.Where(x => x.UserId == userId || obj_enties.MobileUserDetails.Any(m => m.SubUserId == x.UserId && m.Parent_UserId == userId));
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
                            {
                                // First treats the number as the series parent: the invoice must
                                // be live (not deleted, not canceled), flagged recurring, and have
                                // a tender type containing "invoice".
                                Parent_InvoiceNumber = merchantInvoices.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber && x.IsDeleted == false && x.IsInvoiceCanceled == false && x.IsRecurringPayment == true && x.TenderType.Contains("invoice")).Select(x => x.InvoiceNumber).FirstOrDefault();
                                if (string.IsNullOrEmpty(Parent_InvoiceNumber))
                                {
                                    // Otherwise accepts the number if some live, non-recurring
                                    // invoice names it as its Parent_InvoiceNumber; the selected
                                    // value then equals the requested number. Example: "INV-10" is
                                    // not flagged recurring, but a child has Parent_InvoiceNumber
                                    // "INV-10", so Parent_InvoiceNumber becomes "INV-10".
                                    Parent_InvoiceNumber = merchantInvoices.Where(x => x.Parent_InvoiceNumber == invoiceDetailRequest.InvoiceNumber && x.IsDeleted == false && x.IsInvoiceCanceled == false && x.IsRecurringPayment == false && x.TenderType.Contains("invoice")).Select(x => x.Parent_InvoiceNumber).FirstOrDefault();
                                }
                            }
                            else
                            {
                                // An empty invoice number fails early; Language is already set, so
                                // the failure text is localized.
                                createInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", Language);
                                createInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                createInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                return createInvoiceResponse;
                            }
                            
                            if (!string.IsNullOrEmpty(Parent_InvoiceNumber))
                            {
                                // Reloads the parent row itself without requiring the recurring
                                // flag, so a number accepted through a child still resolves here
                                // as long as the parent is live.
                                var _invoiceDetails = merchantInvoices.Where(x => x.InvoiceNumber == Parent_InvoiceNumber && x.IsDeleted == false && x.IsInvoiceCanceled == false && x.TenderType.Contains("invoice")).FirstOrDefault();
                                if (_invoiceDetails != null)
                                {
                                    // Runs before the response is built, and invoicedetails
                                    // references this same object, so the fields copied below
                                    // reflect anything this call set on it.
                                    UpdateParentInvoiceData(obj_enties, _invoiceDetails, invoiceDetailRequest, userId);

                                    invoicedetails = _invoiceDetails;
                                    // Picks the pending child of the series: among live children
                                    // whose PaymentStatus contains "Recurring", the one with the
                                    // highest Id.
                                    var _futurechild_invoiceDetails = merchantInvoices.Where(x => x.Parent_InvoiceNumber == Parent_InvoiceNumber && x.PaymentStatus.Contains("Recurring") && x.IsDeleted == false && x.IsInvoiceCanceled == false && x.TenderType.Contains("invoice")).OrderByDescending(x => x.Id).FirstOrDefault();
                                    if (_futurechild_invoiceDetails != null)
                                    {
                                        UpdateFutureChildData(obj_enties, _futurechild_invoiceDetails, invoiceDetailRequest, userId);
                                    }
                                    invoicedetails.IssueDate = invoicedetails.IssueDate;
                                    // Lists, schedule and customer data echo the request, while
                                    // amounts, flags, dates and status are read from the stored
                                    // parent row.
                                    createInvoiceResponseData.CustomerInfo = invoiceDetailRequest.CustomerInfo;
                                    createInvoiceResponseData.MerchantInfo = getMerchantDetails;
                                    createInvoiceResponseData.Items = invoiceDetailRequest.Items;
                                    createInvoiceResponseData.Reminders = invoiceDetailRequest.Reminders;
                                    createInvoiceResponseData.RecurringSchedule = invoiceDetailRequest.RecurringSchedule;
                                    createInvoiceResponseData.AdditionalRecipients = invoiceDetailRequest.AdditionalRecipients;
                                    createInvoiceResponseData.OrderDiscounts = invoiceDetailRequest.OrderDiscounts;
                                    createInvoiceResponseData.AllowedPaymentMethod = invoiceDetailRequest.AllowedPaymentMethod;
                                    createInvoiceResponseData.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
                                    createInvoiceResponseData.TotalAmountPaid = invoicedetails.TotalAmountPaid;
                                    createInvoiceResponseData.PaymentStatus = invoicedetails.PaymentStatus;
                                    createInvoiceResponseData.IsReminder = Convert.ToBoolean(invoicedetails.IsReminder);
                                    createInvoiceResponseData.IsShippingAddress = Convert.ToBoolean(invoicedetails.IsShippingAddress);
                                    createInvoiceResponseData.AllowTip = Convert.ToBoolean(invoicedetails.AllowTip);
                                    createInvoiceResponseData.InvoiceMessage = invoicedetails.InvoiceMessage;
                                    createInvoiceResponseData.InvoiceTitle = invoiceDetailRequest.InvoiceTitle;
                                    createInvoiceResponseData.InvoiceNumber = invoicedetails.InvoiceNumber;
                                    createInvoiceResponseData.Id = invoicedetails.Id;
                                    createInvoiceResponseData.IsRetail = invoicedetails.IsRetail;
                                    createInvoiceResponseData.IsIxdaraInvoice = invoicedetails.IsIxdaraInvoice;
                                    createInvoiceResponseData.Language = invoicedetails.M_Language;
                                    createInvoiceResponseData.Latitude = invoicedetails.Latitude;
                                    createInvoiceResponseData.Longitude = invoicedetails.Longitude;
                                    createInvoiceResponseData.TenderType = invoicedetails.TenderType;
                                    createInvoiceResponseData.UserId = Convert.ToInt32(invoicedetails.UserId);
                                    createInvoiceResponseData.SendVia = invoicedetails.SendVia;
                                    createInvoiceResponseData.SubTotalAmount = Convert.ToDouble(invoicedetails.SubTotalAmount);
                                    createInvoiceResponseData.TotalAmount = Convert.ToDouble(invoicedetails.TotalAmount);
                                    createInvoiceResponseData.TaxAmount = invoicedetails.TaxAmount;
                                    createInvoiceResponseData.TaxPercentage = invoicedetails.TaxPercentage;
                                    createInvoiceResponseData.DueDate = Convert.ToString(invoicedetails.DueDate);
                                    createInvoiceResponseData.IsRecurringPayment = invoicedetails.IsRecurringPayment;
                                    createInvoiceResponseData.RecurringEndDate = Convert.ToString(invoicedetails.RecurringEndDate);
                                    createInvoiceResponseData.InvoiceNumber = invoicedetails.InvoiceNumber;
                                    createInvoiceResponseData.IsDraft = invoicedetails.IsDraft;
                                    createInvoiceResponseData.Discount = Convert.ToDouble(invoicedetails.Discount);
                                    createInvoiceResponseData.IsOptinRewardProgram = invoicedetails.IsOptinRewardProgram;
                                    createInvoiceResponseData.AllowAutomaticPayment = invoicedetails.AllowAutomaticPayment;
                                    createInvoiceResponseData.CreateInvoiceFrom = invoicedetails.CreateInvoiceFrom;
                                    createInvoiceResponseData.UpdateInvoiceFrom = invoicedetails.UpdateInvoiceFrom;
                                    createInvoiceResponseData.CustomerInfo.WhatsappCountryCode = invoiceDetailRequest.CustomerInfo.WhatsappCountryCode;
                                    createInvoiceResponseData.TerminalID = invoicedetails.TerminalID;
                                    createInvoiceResponseData.CustomerInfo.WhatsappNumber = invoiceDetailRequest.CustomerInfo.WhatsappNumber;
                                    if (!string.IsNullOrEmpty(invoiceDetailRequest.Parent_InvoiceNumber))
                                    {
                                        createInvoiceResponseData.Parent_InvoiceNumber = invoiceDetailRequest.Parent_InvoiceNumber;
                                    }
                                    else
                                    {
                                        createInvoiceResponseData.Parent_InvoiceNumber = WhatsappNumber;
                                    }
                                    
                                    createInvoiceResponseData.SendInvoice = invoiceDetailRequest.SendInvoice;
                                    createInvoiceResponseData.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
                                    createInvoiceResponseData.InvoiceNumber = invoicedetails.InvoiceNumber;

                                    createInvoiceResponse.ResponseData = createInvoiceResponseData;

                                    // Drafts get no notification and no receipt link; the success
                                    // status below is still set for them.
                                    if (!invoicedetails.IsDraft)
                                    {
                                        if (invoiceDetailRequest.IsRecurringPayment)
                                        {
                                            // A notification goes out only when the schedule start
                                            // equals "Immediately" exactly (case-sensitive); any
                                            // other start value leaves the response as built
                                            // above.
                                            if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                            {
                                                // Notifies about the pending child found above when
                                                // there is one, otherwise about the parent row.
                                                if (_futurechild_invoiceDetails != null)  //newly created recurring_instant_payment_id
                                                {
                                                    // The call returns a new response object that
                                                    // replaces createInvoiceResponse; on success its
                                                    // ResponseData holds just the receipt URL, and after
                                                    // a failure ResponseData is null.
                                                    createInvoiceResponse = GenerateInvoiceResponse(invoiceDetailRequest,
                                                        _futurechild_invoiceDetails,
                                                        getMerchantDetails,
                                                        invoiceDetailRequest.Items, createInvoiceResponseData.invoiceDetailAttachments,
                                                        invoiceDetailRequest.OrderDiscounts,
                                                        Language,
                                                        AppName,
                                                        invoiceDetailRequest.CustomerInfo.WhatsappCountryCode,
                                                        invoiceDetailRequest.CustomerInfo.WhatsappNumber);
                                                }
                                                else
                                                {
                                                    createInvoiceResponse = GenerateInvoiceResponse(invoiceDetailRequest,
                                                        _invoiceDetails,
                                                        getMerchantDetails,
                                                        invoiceDetailRequest.Items, 
                                                        createInvoiceResponseData.invoiceDetailAttachments,
                                                        invoiceDetailRequest.OrderDiscounts,
                                                        Language,
                                                        AppName,
                                                        invoiceDetailRequest.CustomerInfo.WhatsappCountryCode,
                                                        invoiceDetailRequest.CustomerInfo.WhatsappNumber);
                                                }
                                            }
                                            // Copies the receipt URL produced by the notification
                                            // step into createInvoiceResponseData; when that step
                                            // failed, its ResponseData is null and nothing is
                                            // copied.
                                            if (createInvoiceResponse.ResponseData != null)
                                            {
                                                createInvoiceResponseData.ReceiptURL = createInvoiceResponse.ResponseData.ReceiptURL;
                                            }
                                        }
                                        else
                                        {
                                            // Non-recurring invoices are not sent from here. A
                                            // receipt link is produced only when SendVia equals
                                            // "manually" in any letter case; a null SendVia gets
                                            // no link.
                                            if (invoicedetails.SendVia != null)
                                            {
                                                if (invoicedetails.SendVia.ToLower().Equals("manually"))
                                                {
                                                    // The link is the configured base URL plus the
                                                    // Base64 of the UTF-8 invoice number, e.g. number
                                                    // "ABC" gives the suffix "QUJD". This value is not
                                                    // URL-encoded.
                                                    var ReceiptURLForManually = Convert.ToBase64String(Encoding.UTF8.GetBytes(invoicedetails.InvoiceNumber));
                                                    createInvoiceResponseData.ReceiptURL = CustomerInvoiceURL + ReceiptURLForManually;
                                                }
                                            }
                                        }
                                    }

                                    // Success status and message are set whenever the parent row
                                    // was found, after any notification step has run.
                                    createInvoiceResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                                    createInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    createInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceUpdated", Language);
                                }
                                else
                                {
                                    createInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", Language);                                   
                                    createInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    createInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                    return createInvoiceResponse;
                                }
                            }
                            else
                            {
                                createInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", Language);
                                createInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                createInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                return createInvoiceResponse;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors raised while querying, updating or building the response are
                        // logged and reported as SeriesNotUpdated.
                        ErrorLogging.LogError(ex);
                        createInvoiceResponse.Message = GenericHandler.GetResourceValue("SeriesNotUpdated", Language);                        
                        createInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        createInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                    }                 
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner handler, such as creating or disposing the
                // context, and reports them as InvoiceNotFound.
                createInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", Language);               
                createInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                createInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                ErrorLogging.LogError(ex);
            }

            return createInvoiceResponse;
        }

        /// <summary>
        /// Sends the invoice link to the customer by email and text message and returns a response
        /// whose ResponseData carries only the receipt URL. It resolves the owning merchant,
        /// business name, logo path, BCC address and customer name. It then builds the text message
        /// and the HTML body via InvoiceCopy, appends any additional recipients and calls
        /// SendEmailandMessage. Any exception is logged and yields InvoiceNotGenerated with
        /// ResponseData left null, which is the null that EditSeries checks for.
        /// </summary>
        public CreateInvoiceResponse GenerateInvoiceResponse(CreateInvoiceRequest createInvoiceRequest, InvoiceDetails invoiceDetail, MerchantInfo merchantInfo, List<Items> items, List<InvoiceDetailAttachments> invoiceDetailAttachments, List<OrderDiscount> orderDiscounts, string language, string AppName = "", string CountryCodeKeyValue = "", string WhatsappNumber = "")
        {
            CreateInvoiceResponse createInvoiceResponse = new CreateInvoiceResponse();
            CreateInvoiceResponseData responseData = new CreateInvoiceResponseData();
            // Raw Base64 of the invoice number. It is used unencoded for responseData.ReceiptURL
            // and URL-encoded in the message and body links.
            var ReceiptURL = Convert.ToBase64String(Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));
            string defaultLogoImagePath = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["WCFGatewayIOSImageURL"]);
            string CustomerInvoiceURL = string.Empty;
            string CustomerAttchmentInvoiceURL = string.Empty;
            string CCEmailId = string.Empty;
            string SendMessage = string.Empty;
            string imagelogoPath = string.Empty;
            string businessName = string.Empty;
            string customerId = string.Empty;
            EmailRequest model = new EmailRequest();
            MerchantBasicInformation _merchantBasicInformation = new MerchantBasicInformation();
            string imageBaseurl = System.Configuration.ConfigurationManager.AppSettings["BucketPath"];
            string router = "/Logo";
            int userId = 0;
            string CustomerAddress = string.Empty;
            string _customerFullName = string.Empty;
            try
            {
                using (MobileApp_Entities _dataentities = new MobileApp_Entities())
                {
                    // The notification-address procedure runs once to count rows and again to read
                    // the first row's NotificationEmailId; that address is added as BCC below.
                    int NotificationEmailIdCount = _dataentities.usp_GetNotifticationEmailId(invoiceDetail.UserId, Convert.ToBoolean(invoiceDetail.IsSubUser)).Count();
                    if (NotificationEmailIdCount > 0)
                    {
                        CCEmailId = _dataentities.usp_GetNotifticationEmailId(invoiceDetail.UserId, Convert.ToBoolean(invoiceDetail.IsSubUser)).FirstOrDefault().NotificationEmailId;
                    }
                    // A sub-user's invoice resolves to the parent merchant through
                    // MobileUserDetails; a missing mapping row throws and ends in the catch.
                    if (Convert.ToBoolean(invoiceDetail.IsSubUser) == true)
                    {
                        userId = Convert.ToInt32(_dataentities.MobileUserDetails.Where(x => x.SubUserId == invoiceDetail.UserId).FirstOrDefault().Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(invoiceDetail.UserId);
                    }

                    // The business name is used in the message text and is also passed on to the
                    // sender.
                    businessName = GetMerchantBusinessName(userId, AppName);
                    
                    // Account of the logged-in user; its UserId, not the owner userId, forms the
                    // logo folder below.
                    var multipleMerchantInfoByEmailId = _dataentities.usp_MultipleMobileMerchantIdByEmailId(createInvoiceRequest.LoggedInUserName, createInvoiceRequest.ParentUserId).FirstOrDefault();
                    var User = _dataentities.User.Where(x => x.UserId == userId).FirstOrDefault();
                    // When the owner has a logo path, the URL is bucket base + the logged-in
                    // UserId + "/Logo/" + file name. For example, base "B", UserId 42 and logo
                    // "a.png" give "B42/Logo/a.png". Otherwise the path stays null.
                    if (!object.Equals(User.LogoImagePath, null))
                    {
                        imagelogoPath = imageBaseurl + multipleMerchantInfoByEmailId.UserId.ToString() + router + "/" + (!string.IsNullOrEmpty(User.LogoImagePath) ? User.LogoImagePath : string.Empty);
                    }
                    else
                    {
                        imagelogoPath = User.LogoImagePath;
                    }
                    // The customer name is built only when CustomerId converts to a non-empty
                    // string. First and last names are joined with a space when both are present;
                    // otherwise the first name is used alone, which may itself be empty.
                    customerId = Convert.ToString(invoiceDetail.CustomerId);
                    if (!string.IsNullOrEmpty(customerId))
                    {
                        if (!string.IsNullOrEmpty(invoiceDetail.CustomerFirstName) && !string.IsNullOrEmpty(invoiceDetail.CustomerLastName))
                        {
                            _customerFullName = invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName;
                        }
                        else
                        {
                            _customerFullName = invoiceDetail.CustomerFirstName;
                        }
                    }

                    MobileApp.Utility.ErrorLogging.LogInfo("ImageLogoPath New" + imagelogoPath);
                    // Sender settings depend on the app name; the recipient is then set to the
                    // customer's email.
                    model = SetEmailConfigurationForInvoiceByAppName(AppName, _dataentities);
                    model.ToEmailId = invoiceDetail.CustomerEmailId;
                    if (!string.IsNullOrEmpty(CCEmailId))
                    {
                        model.ToBCCEmailId = CCEmailId;
                    }

                    _merchantBasicInformation = _dataentities.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();

                    CustomerInvoiceURL = System.Configuration.ConfigurationManager.AppSettings["MobileInvoiceURL"];
                    CustomerAttchmentInvoiceURL = System.Configuration.ConfigurationManager.AppSettings["MobileAttachmentInvoiceURL"];
                    responseData.ReceiptURL = CustomerInvoiceURL + ReceiptURL;
                    
                    // Base64 can contain '+', '/' and '=', so the value is URL-encoded before it
                    // is put into links the customer clicks.
                    string encodedurl = HttpUtility.UrlEncode(ReceiptURL);

                    // One of four texts is chosen by the Spanish flag and by whether a customer
                    // name is known; US-based and other merchants get the same wording.
                    if (_merchantBasicInformation.IsUSBased)
                    {
                        if (invoiceDetail.IsSpanishLanguage)
                        {
                            if (!string.IsNullOrEmpty(_customerFullName))
                            {
                                SendMessage = "Hola " + _customerFullName + " ! Haga clic aquí para " + CustomerInvoiceURL + encodedurl + " ver y pagar una factura de " + businessName + ". ¡Gracias por su negocio!";
                            }
                            else
                            {
                                SendMessage = "Hola ! Haga clic aquí para  " + CustomerInvoiceURL + encodedurl + " ver y pagar una factura de " + businessName + ". ¡Gracias por su negocio!";
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(_customerFullName))
                            {
                                SendMessage = "Hello " + _customerFullName + " ! Please click here " + CustomerInvoiceURL + encodedurl + " to view and pay an invoice from " + businessName + ". Thanks for your business!";
                            }
                            else
                            {
                                SendMessage = "Hello ! Please click here " + CustomerInvoiceURL + encodedurl + " to view and pay an invoice from " + businessName + ". Thanks for your business!";
                            }                            
                        }
                    }
                    else
                    {
                        if (invoiceDetail.IsSpanishLanguage)
                        {
                            if (!string.IsNullOrEmpty(_customerFullName))
                            {
                                SendMessage = "Hola " + _customerFullName + " ! Haga clic aquí para " + CustomerInvoiceURL + encodedurl + " ver y pagar una factura de " + businessName + ". ¡Gracias por su negocio!";
                            }
                            else
                            {
                                SendMessage = "Hola ! Haga clic aquí para  " + CustomerInvoiceURL + encodedurl + " ver y pagar una factura de " + businessName + ". ¡Gracias por su negocio!";
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(_customerFullName))
                            {
                                SendMessage = "Hello " + _customerFullName + " ! Please click here " + CustomerInvoiceURL + encodedurl + " to view and pay an invoice from " + businessName + ". Thanks for your business!";
                            }
                            else
                            {
                                SendMessage = "Hello ! Please click here " + CustomerInvoiceURL + encodedurl + " to view and pay an invoice from " + businessName + ". Thanks for your business!";
                            }
                        }
                    }

                    // The HTML body comes from InvoiceCopy, given the invoice link and the
                    // attachment link (both built from the encoded value), the logo path, the
                    // language and the "Invoice" template type.
                    var mailBodyText = InvoiceCopy(invoiceDetail, items, merchantInfo, orderDiscounts, invoiceDetailAttachments, CustomerInvoiceURL + encodedurl, CustomerAttchmentInvoiceURL + encodedurl, imagelogoPath, language, "Invoice", AppName);
                    if (invoiceDetail.IsSpanishLanguage)
                    {
                        // Spanish uses a literal subject; otherwise the subject is the
                        // InvoiceDetail resource read with "USA", whatever the language parameter
                        // is.
                        model.Subject = "Detalles de la factura";
                    }
                    else
                    {
                        model.Subject = GenericHandler.GetResourceValue("InvoiceDetail", "USA");
                    }
                   
                    model.Body = mailBodyText;

                    // Email recipients are appended to CC as a comma-separated list, e.g. an empty
                    // CC plus "a@x" and "b@x" gives "a@x,b@x". Phone recipients are appended in
                    // memory to the invoice's CustomerMobileNumber, without a leading comma when
                    // the request's MobileNumber is null.
                    if (createInvoiceRequest.AdditionalRecipients != null)
                    {
                        foreach (var item in createInvoiceRequest.AdditionalRecipients)
                        {
                            if (item.Type == "Email")
                            {
                                if (!string.IsNullOrEmpty(model.ToCCEmailId))
                                {
                                    model.ToCCEmailId = model.ToCCEmailId + "," + item.Value;
                                }
                                else
                                {
                                    model.ToCCEmailId = model.ToCCEmailId + item.Value;
                                }
                            }
                            else if (item.Type == "Phone")
                            {
                                if (createInvoiceRequest.CustomerInfo.MobileNumber == null)
                                {
                                    invoiceDetail.CustomerMobileNumber = invoiceDetail.CustomerMobileNumber + item.Value;
                                }
                                else
                                {
                                    invoiceDetail.CustomerMobileNumber = invoiceDetail.CustomerMobileNumber + "," + item.Value;
                                }
                            }
                        }
                    }

                    // Rebuilds the numbers as a comma-terminated list, e.g. "555,777" becomes
                    // "555,777,". If the first entry is empty, as in "" or ",777", the list stays
                    // empty and no number is passed on.
                    var splitCustomerMobileNumber = invoiceDetail.CustomerMobileNumber.Split(',');
                    string CustomerMobileNumber = "";
                    if (splitCustomerMobileNumber[0].ToString().Length > 0)
                    {
                        for (var i = 0; i < splitCustomerMobileNumber.Length; i++)
                        {
                            CustomerMobileNumber = CustomerMobileNumber + splitCustomerMobileNumber[i] + ",";
                        }
                    }

                    // Passes the message, numbers, email model and receipt code to
                    // SendEmailandMessage. ResponseData is assigned only after this returns, so a
                    // failure here leaves it null.
                    SendEmailandMessage(invoiceDetail, SendMessage, CustomerInvoiceURL, CustomerMobileNumber, model, ReceiptURL, null, language, userId, AppName, businessName, CountryCodeKeyValue, WhatsappNumber, null);
                    createInvoiceResponse.ResponseData = responseData;
                }
            }
            catch (Exception ex)
            {
                createInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                createInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                createInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                ErrorLogging.LogError(ex);
            }
            return createInvoiceResponse;
        }

        /// <summary>
        /// Deducts ordered quantities from inventory. Lines are grouped by ItemId, so duplicates
        /// combine: two lines for item 5 with quantities 2 and 3 subtract 5 once, turning stock 10
        /// into 5. Items without an inventory row are skipped, and the result is stored even when
        /// it drops below zero. SaveChanges runs per item, so an error partway through leaves
        /// earlier deductions saved.
        /// </summary>
        private void UpdateItemStockQuantity(CreateInvoiceRequest invoiceDetailRequest)
        {
            var updateQuantity = from item in invoiceDetailRequest.Items
                                 group item by item.ItemId into y
                                 select new
                                 {
                                     ItemId = y.Key,
                                     Quantity = (int?)y.Sum(x => x.Quantity)
                                 };
           
            using (var entity = new MobileApp_Entities())
            {
                foreach (var item1 in updateQuantity)
                {
                    // Uses the first inventory row found for the item.
                    var _mobileInventoryDetails = entity.MobileInventoryDetails.Where(x => x.ItemId == item1.ItemId).FirstOrDefault();
                    if (_mobileInventoryDetails != null)
                    {
                        var availableStockQuantity = Convert.ToInt32(_mobileInventoryDetails.Quantity) - Convert.ToInt32(item1.Quantity);
                        _mobileInventoryDetails.Quantity = availableStockQuantity;
                        entity.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the number with an English ordinal suffix; zero and negative numbers are
        /// returned without a suffix.
        /// </summary>
        public string AddOrdinal(int num)
        {
            if (num <= 0) return num.ToString();

            // Endings 11, 12 and 13 take "th" whatever the last digit is: 11 gives "11th", 112
            // gives "112th", 213 gives "213th".
            switch (num % 100)
            {
                case 11:
                case 12:
                case 13:
                    return num + "th";
            }

            // Otherwise the last digit decides: 21 gives "21st", 102 gives "102nd", 43 gives
            // "43rd", 10 gives "10th".
            switch (num % 10)
            {
                case 1:
                    return num + "st";
                case 2:
                    return num + "nd";
                case 3:
                    return num + "rd";
                default:
                    return num + "th";
            }
        }
    }
}
