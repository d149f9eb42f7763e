/*
 * Records a mobile subscription and, when the request asks for it, takes an advance payment and
 * writes the matching invoice row. AddUpdateSubscriptionDetails resolves the logged-in user
 * through a stored procedure and inserts or updates the subscription row. It can then mark an
 * existing invoice as paid and pass it to GenerateResponseForRecurringTransaction, and it branches
 * on the payment method: ACH goes to GenericHandler.SendACHServer, credit goes to
 * GenericHandler.SendToServer, and each payment outcome inserts an invoice row and sends a receipt
 * through ResendReceipt. All database work shares one MobileApp_Entities context, and an exception
 * at any step becomes a failed response instead of being thrown. PostImage stands apart and copies
 * the start of an uploaded stream into a file at a fixed path.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Hosting;

using System.Web.Script.Serialization;
using System.Xml.Serialization;

using MobileApp;
using MobileApp.Model;
using MobileApp.Utility;
using System.IO;
using System.Drawing.Imaging;
using TwilioMessageServices;
using System.Net.Http;
using ElvaDor.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        /// <summary>
        /// The Status and StatusCode of the returned response depend on the path taken. Plain saves
        /// and ACH declines get the Success resource and code. Credit payments get the parsed
        /// gateway values. Any exception gets the Failed resource with the
        /// SubscriptionDetailsNotSaved message.
        /// </summary>
        public SubscriptionDetailsResponse AddUpdateSubscriptionDetails(SubscriptionDetailsRequest subscriptionDetailsRequest)
        {
            SubscriptionDetailsResponse subscriptionDetailsResponse = new SubscriptionDetailsResponse();
            // Replaced in either branch below by the entity that
            // SetMobileSubscriptionDetailsEntitesValue returns. Its SubscriptionId is read again
            // when a successful payment writes the invoice number back.
            MobileSubscriptionDetails mobileSubscriptionDetails = new MobileSubscriptionDetails();
            // Default language for resource lookups. Only the credit-card path replaces it with
            // the user's stored language, so the ACH path, plain saves and failures before that
            // point all use this default.
            string language = "en";
            // Filled and sent only by the ACH advance-payment path.
            ACHRequest achRequest = new ACHRequest();
            InvoiceDetailsRequest invoiceDetailRequest = new InvoiceDetailsRequest();
            // Stays this empty instance unless the invoice-payment step loads a merchant. The
            // new-subscription save passes it to GenerateResponseForRecurring, and the ACH path
            // reads its FirstName and LastName.
            MerchantInfo merchantInfo = new MerchantInfo();
            // Only the eight listed fields go into the info log, so card number, CVV, expiry,
            // account number and routing number from the request are not written there. A null
            // request logs as null and then throws at the first property read inside the try,
            // which ends in the catch.
            ErrorLogging.LogInfo("AddUpdate Subscription Details Request:" + new JavaScriptSerializer().Serialize(subscriptionDetailsRequest == null ? null : (object)new
            {
                subscriptionDetailsRequest.SubscriptionId,
                subscriptionDetailsRequest.LoggedInUserName,
                subscriptionDetailsRequest.ParentUserId,
                subscriptionDetailsRequest.PaymentMethod,
                subscriptionDetailsRequest.IsAdvancePayment,
                subscriptionDetailsRequest.IsInvoicePayment,
                subscriptionDetailsRequest.InvoiceNumber,
                subscriptionDetailsRequest.TotalAmount
            }));
            // Shared by all four payment outcomes below; each fills the same six fields before
            // calling ResendReceipt.
            ResendReceiptRequest resendReceiptRequest = new ResendReceiptRequest();
            try
            {
                // One context serves every query and save in the method. It is disposed when the
                // block ends, including when an exception leaves it for the catch.
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    // Resolves the logged-in name and parent user id to a row carrying UserId and
                    // IsSubUser. The row is used without a null check, so the user must exist or
                    // the method ends in the catch.
                    var userData = entities.usp_MultipleMobileMerchantIdByEmailId(subscriptionDetailsRequest.LoggedInUserName, subscriptionDetailsRequest.ParentUserId).FirstOrDefault();
                    // A SubscriptionId of 0 means a new subscription, and any other value updates
                    // an existing row. The advance-payment branches below also require 0, so only
                    // new subscriptions are charged.
                    if (subscriptionDetailsRequest.SubscriptionId == 0)
                    {
                        // Request values are copied onto a fresh entity, but the owner comes from
                        // the resolved user, not from the request.
                        mobileSubscriptionDetails = SetMobileSubscriptionDetailsEntitesValue(mobileSubscriptionDetails, subscriptionDetailsRequest);
                        mobileSubscriptionDetails.UserId = userData.UserId;
                        mobileSubscriptionDetails.IsSubUser = userData.IsSubUser;
                        entities.MobileSubscriptionDetails.Add(mobileSubscriptionDetails);
                        // This save happens before any payment is attempted, so the subscription
                        // row exists even when the later charge is declined.
                        entities.SaveChanges();
                        // Called only for new subscriptions, with merchantInfo still the empty
                        // instance created above.
                        GenerateResponseForRecurring(mobileSubscriptionDetails,merchantInfo,subscriptionDetailsRequest.AppName );
                    }
                    else
                    {
                        // Only a row with IsAdvancePayment false is picked up. FirstOrDefault
                        // gives null when nothing matches, and that null is what gets passed on.
                        var mobileSubscriptionData = entities.MobileSubscriptionDetails.Where(x => x.SubscriptionId == subscriptionDetailsRequest.SubscriptionId && (x.IsAdvancePayment) == false).FirstOrDefault();
                        // Unlike the insert branch, there is no Add call here and
                        // GenerateResponseForRecurring is not called for updates.
                        mobileSubscriptionDetails = SetMobileSubscriptionDetailsEntitesValue(mobileSubscriptionData, subscriptionDetailsRequest);
                        mobileSubscriptionDetails.UserId = userData.UserId;
                        mobileSubscriptionDetails.IsSubUser = userData.IsSubUser;
                        entities.SaveChanges();
                    }
                    //If return from invoice view then update invoice details
                    if (subscriptionDetailsRequest.IsInvoicePayment)
                    {
                        // When the user returns from an invoice view, the invoice with the
                        // request's InvoiceNumber is looked up and marked Success. That status is
                        // saved before the merchant lookup, so it persists even when no merchant
                        // is found.
                        var invoiceDetails = entities.InvoiceDetails.Where(x => x.InvoiceNumber == subscriptionDetailsRequest.InvoiceNumber).FirstOrDefault();
                        invoiceDetails.PaymentStatus = MessageLog.Success.ToString();
                        entities.SaveChanges();

                        //Get User/sub-user information
                        merchantInfo = entities.usp_MobileMerchantInfoByUserId(invoiceDetails.UserId ?? 0, invoiceDetails.IsSubUser)
                      .Select(x => new MerchantInfo()
                      {
                          MerchantName = x.MerchantName,
                          Address = x.Address,
                          AlternateEmailId = x.AlternateEmailId,
                          CountryCode = x.UpdatedCountryCode,
                          IsNotification = Convert.ToBoolean(x.IsNotification),
                          IsSubuser = Convert.ToBoolean(x.IsSubuser),
                          EmailId = x.EmailId,
                          UserId = x.UserId,
                          FirstName = x.FirstName,
                          LastName = x.LastName,
                          UserFullName = x.UserFullName,
                          MerchantId = x.MerchantId,
                          MiddleName = x.MiddleName,
                          Parent_MerchantId = x.Parent_MerchantId,
                          Parent_UserId = x.Parent_UserId,
                          PhoneNumber = x.PhoneNumber,
                          TerminalId = x.TerminalId,
                          IsCustomerInformationEnable = Convert.ToBoolean(x.IsCustomerInformationEnable),
                          RcCustomerHeaderText = x.RcCustomHeaderText == null ? string.Empty : x.RcCustomHeaderText,
                          RcCustomerFooterText = x.RcCustomFooterText == null ? string.Empty : x.RcCustomFooterText,
                          // Tax details
                          SaleTax = x.SaleTax,
                          MunicipalTax = x.MunicipalTaxs,
                          ServiceTax = x.ServiceTax,
                          ReduceStateTax = Convert.ToDouble(x.ReducedStateTax),
                          IsTaxesEnables = x.IsTaxesEnables
                      }).FirstOrDefault();
                        //If merchant found then proceed further
                        if (!object.Equals(merchantInfo, null))
                        {
                            //If logged in user is sub-user then proceed with the user associated with sub-user
                            if (merchantInfo.IsSubuser)
                            {
                                // A sub-user's invoice is handled under the parent account: the
                                // merchant is reloaded by Parent_UserId with the sub-user flag
                                // false. The parent's UserId is then what reaches
                                // GenerateResponseForRecurringTransaction.
                                merchantInfo = entities.usp_MobileMerchantInfoByUserId(merchantInfo.Parent_UserId, false)
                          .Select(x => new MerchantInfo()
                          {
                              MerchantName = x.MerchantName,
                              Address = x.Address,
                              AlternateEmailId = x.AlternateEmailId,
                              CountryCode = x.UpdatedCountryCode,
                              IsNotification = Convert.ToBoolean(x.IsNotification),
                              IsSubuser = Convert.ToBoolean(x.IsSubuser),
                              EmailId = x.EmailId,
                              UserId = x.UserId,
                              FirstName = x.FirstName,
                              LastName = x.LastName,
                              UserFullName = x.UserFullName,
                              MerchantId = x.MerchantId,
                              MiddleName = x.MiddleName,
                              Parent_MerchantId = x.Parent_MerchantId,
                              Parent_UserId = x.Parent_UserId,
                              PhoneNumber = x.PhoneNumber,
                              TerminalId = x.TerminalId,
                              IsCustomerInformationEnable = Convert.ToBoolean(x.IsCustomerInformationEnable),
                              RcCustomerHeaderText = x.RcCustomHeaderText == null ? string.Empty : x.RcCustomHeaderText,
                              RcCustomerFooterText = x.RcCustomFooterText == null ? string.Empty : x.RcCustomFooterText,
                              // Tax details
                              SaleTax = x.SaleTax,
                              MunicipalTax = x.MunicipalTaxs,
                              ServiceTax = x.ServiceTax,
                              ReduceStateTax = Convert.ToDouble(x.ReducedStateTax),
                              IsTaxesEnables = x.IsTaxesEnables
                          }).FirstOrDefault();
                                // The reloaded parent record also replaces merchantInfo for the
                                // rest of the method, so the ACH path below reads the parent's
                                // first and last name.
                                GenerateResponseForRecurringTransaction(mobileSubscriptionDetails, invoiceDetails, merchantInfo, subscriptionDetailsRequest.AppName, merchantInfo.UserId);
                            }
                            else
                            {
                                // Same call as the sub-user case, using the merchant loaded
                                // directly from the invoice's UserId, which falls back to 0 when
                                // the invoice has none.
                                GenerateResponseForRecurringTransaction(mobileSubscriptionDetails, invoiceDetails, merchantInfo, subscriptionDetailsRequest.AppName, merchantInfo.UserId);
                            }
                        }

                      }
                    // Repeats the opening user lookup with the same arguments. This result
                    // supplies the UserId and Parent_MerchantId used for the credential, charge
                    // and invoice fields below.
                    var parentEmailUserdata = entities.usp_MultipleMobileMerchantIdByEmailId(subscriptionDetailsRequest.LoggedInUserName, subscriptionDetailsRequest.ParentUserId).FirstOrDefault();
                    //If Advance payment is done using ACH

                    if (subscriptionDetailsRequest.IsAdvancePayment && subscriptionDetailsRequest.SubscriptionId == 0 && subscriptionDetailsRequest.PaymentMethod.Equals(MobileAppStaticValue.Ach.ToString()))
                    {
                        // ACH advance payment applies only to a new subscription whose
                        // PaymentMethod equals the Ach value. Account number, routing number and
                        // amount come from the caller; account type, identifier, SEC code, check
                        // number, company and address fields come from appSettings. Each key read
                        // with ToString must be present, because a missing key yields null and the
                        // call throws into the catch.
                        achRequest.UserID = Convert.ToInt32(parentEmailUserdata.UserId);
                        achRequest.TERMINAL_ID = string.Empty;
                        achRequest.ACCOUNT_TYPE = ConfigurationManager.AppSettings["ACCOUNT_TYPE"].ToString();
                        achRequest.ACCOUNT_NUMBER = subscriptionDetailsRequest.AccountNumber;
                        achRequest.IDENTIFIER = ConfigurationManager.AppSettings["IDENTIFIER"].ToString();
                        achRequest.SEC_CODE = ConfigurationManager.AppSettings["SecCode"].ToString();
                        achRequest.CHECK_AMOUNT = Convert.ToString(subscriptionDetailsRequest.TotalAmount);
                        achRequest.CHECK_NUMBER = ConfigurationManager.AppSettings["CHECK_NUMBER"].ToString();
                        achRequest.ROUTING_NUMBER = subscriptionDetailsRequest.RoutingNumber;

                        achRequest.CITY = ConfigurationManager.AppSettings["CITY"].ToString();
                        achRequest.STATE = ConfigurationManager.AppSettings["STATE"].ToString();
                        // These names come from merchantInfo, which holds a loaded merchant only
                        // when the invoice-payment step ran. Otherwise they are whatever the empty
                        // instance holds.
                        achRequest.FIRST_NAME = merchantInfo.FirstName;
                        achRequest.LAST_NAME = merchantInfo.LastName;
                        achRequest.PHONE_NUMBER = ConfigurationManager.AppSettings["PHONE_NUMBER"].ToString();
                        achRequest.ZIP = ConfigurationManager.AppSettings["ZIP"].ToString();
                        achRequest.COURTESY_CARD_ID = string.Empty;
                        achRequest.COMPANY_NAME = ConfigurationManager.AppSettings["CompanyName"].ToString();
                        achRequest.ADDRESS1 = ConfigurationManager.AppSettings["ADDRESS1"].ToString();
                        achRequest.ADDRESS2 = ConfigurationManager.AppSettings["ADDRESS2"].ToString();
                        achRequest.DL_NUMBER = string.Empty;

                        // An API token is obtained for the parent account's user id and the
                        // logged-in name, and is sent with the ACH request.
                        Credential credential = new Credential();
                        credential.UserID = Convert.ToInt32(parentEmailUserdata.UserId);
                        credential.UserName = subscriptionDetailsRequest.LoggedInUserName;
                        var apiToken = GenericHandler.GetApiToken(credential);
                        var achResponse = GenericHandler.SendACHServer(achRequest, apiToken);

                        // Result is lower-cased before the comparison, so the gateway's casing of
                        // the approval word does not matter. Any other value counts as a decline,
                        // and a null Result throws into the catch.
                        if (achResponse.Result.ToLower() == MobileAppStaticValue.approval) //Get result parameter from ACH API Response
                        {
                            string invoiceNumber = string.Empty;
                            // The caller's invoice number is kept when one is given; otherwise
                            // Get6Digits supplies one.
                            if (string.IsNullOrEmpty(subscriptionDetailsRequest.InvoiceNumber))
                            {
                                invoiceNumber = Get6Digits();
                            }
                            else
                            {
                                invoiceNumber = subscriptionDetailsRequest.InvoiceNumber;
                            }
                            // One existence check is made. If the number is taken, it is replaced
                            // by a fresh Get6Digits value, and the replacement is used as is.
                            int invoiceCount = CheckInvoiceAlreadyExists(invoiceNumber);
                            if (invoiceCount > 0)
                            {
                                invoiceNumber = Get6Digits();
                            }
                            var receiptNumber = string.Empty;
                            // The receipt number is the 9-character slice starting at index 2 of
                            // two concatenated Get6Digits results. For example, "123456" +
                            // "789012" gives "123456789012", and Substring(2, 9) gives
                            // "345678901". The concatenation must be at least 11 characters long
                            // or Substring throws.
                            receiptNumber = (Get6Digits() + Get6Digits()).Substring(2, 9);
                            int receiptCount = CheckReceiptNumberAlreadyExists(receiptNumber);
                            // If that receipt number already exists, a slice of a new
                            // concatenation taken from index 3 is used instead.
                            if (receiptCount > 0)
                            {
                                receiptNumber = (Get6Digits() + Get6Digits()).Substring(3, 12);
                            }
                            // invoiceDetailRequest is only given these two numbers in this method.
                            // CompanyName, CountryCode, Language and IsSplitPayment copied from it
                            // below are therefore whatever a new InvoiceDetailsRequest holds.
                            invoiceDetailRequest.ReceiptNumber = receiptNumber;
                            invoiceDetailRequest.InvoiceNumber = invoiceNumber;

                            // Insert Recurring data into Invoice Details table
                            var invoiceDetails = new InvoiceDetails();
                            // An approved ACH charge is stored as a Recurring invoice with status
                            // Success, under the parent account's user and merchant ids. The
                            // subscription name is used as the customer's first name.
                            invoiceDetails.RecieptNumber = invoiceDetailRequest.ReceiptNumber;
                            invoiceDetails.InvoiceNumber = invoiceDetailRequest.InvoiceNumber;
                            invoiceDetails.MerchantId = parentEmailUserdata.Parent_MerchantId;
                            invoiceDetails.SubTotalAmount = subscriptionDetailsRequest.Amount;
                            invoiceDetails.TotalAmount = subscriptionDetailsRequest.TotalAmount;
                            invoiceDetails.TaxAmount = subscriptionDetailsRequest.TaxAmount;
                            invoiceDetails.TaxPercentage = subscriptionDetailsRequest.TaxRateInPercentage;

                            // SendVia Both is copied into the receipt request below, so the
                            // receipt goes by email and by phone.
                            invoiceDetails.SendVia = MessageLog.Both.ToString();
                            invoiceDetails.CustomerEmailId = subscriptionDetailsRequest.ReceiptEmailId;
                            invoiceDetails.CustomerFirstName = subscriptionDetailsRequest.SubscriptionName;
                            invoiceDetails.CustomerLastName = string.Empty;
                            invoiceDetails.CustomerMobileNumber = subscriptionDetailsRequest.ReceiptMobileNumber;
                            invoiceDetails.UserId = Convert.ToInt32(parentEmailUserdata.UserId);
                            // Due and issue dates are the same UTC moment, so the invoice is due
                            // when issued.
                            invoiceDetails.DueDate = DateTime.UtcNow;
                            invoiceDetails.IssueDate = DateTime.UtcNow;
                            invoiceDetails.CompanyName = invoiceDetailRequest.CompanyName;
                            invoiceDetails.CountryCode = invoiceDetailRequest.CountryCode;
                            invoiceDetails.M_Language = invoiceDetailRequest.Language;
                            invoiceDetails.TenderType = MessageLog.Recurring.ToString();
                            invoiceDetails.PaymentStatus = MessageLog.Success.ToString();
                            invoiceDetails.IsSplitPayment = invoiceDetailRequest.IsSplitPayment;
                            entities.InvoiceDetails.Add(invoiceDetails);
                            // Saved before ResendReceipt, which receives only the invoice number,
                            // tender type, send channel and contact details, not the entity.
                            entities.SaveChanges();

                            resendReceiptRequest.LoggedInUserName = subscriptionDetailsRequest.LoggedInUserName;
                            resendReceiptRequest.InvoiceNumber = invoiceDetails.InvoiceNumber;
                            resendReceiptRequest.TenderType = invoiceDetails.TenderType;
                            resendReceiptRequest.SendVia = invoiceDetails.SendVia;
                            resendReceiptRequest.PhoneNumber = subscriptionDetailsRequest.ReceiptMobileNumber;
                            resendReceiptRequest.EmailId = subscriptionDetailsRequest.ReceiptEmailId;
                            // ResendReceipt's return value is ignored, so an undelivered receipt
                            // does not change this method's response unless it throws.
                            ResendReceipt(resendReceiptRequest);

                            // Find looks up the subscription added at the top of the method by its
                            // key. Because the context already tracks it, Find returns that same
                            // instance, and the following SaveChanges writes its new
                            // InvoiceNumber.
                            MobileSubscriptionDetails mobileSubscriptionDetail = entities.MobileSubscriptionDetails.Find(mobileSubscriptionDetails.SubscriptionId);
                            mobileSubscriptionDetail.InvoiceNumber = invoiceNumber;
                            entities.SaveChanges();
                        }
                        else
                        {
                            // On an ACH decline the invoice is still recorded, with PaymentStatus
                            // Failed, and the receipt is still sent. CompanyName, CountryCode,
                            // M_Language and CustomerLastName are not set here, and the
                            // subscription is not given the invoice number.
                            string invoiceNumber = string.Empty;
                            if (string.IsNullOrEmpty(subscriptionDetailsRequest.InvoiceNumber))
                            {
                                invoiceNumber = Get6Digits();
                            }
                            else
                            {
                                invoiceNumber = subscriptionDetailsRequest.InvoiceNumber;
                            }
                            int invoiceCount = CheckInvoiceAlreadyExists(invoiceNumber);
                            if (invoiceCount > 0)
                            {
                                invoiceNumber = Get6Digits();
                            }
                            var receiptNumber = string.Empty;
                            receiptNumber = (Get6Digits() + Get6Digits()).Substring(2, 9);
                            int receiptCount = CheckReceiptNumberAlreadyExists(receiptNumber);
                            if (receiptCount > 0)
                            {
                                receiptNumber = (Get6Digits() + Get6Digits()).Substring(3, 12);
                            }
                            invoiceDetailRequest.ReceiptNumber = receiptNumber;
                            invoiceDetailRequest.InvoiceNumber = invoiceNumber;

                            var invoiceDetails = new InvoiceDetails();
                            invoiceDetails.RecieptNumber = invoiceDetailRequest.ReceiptNumber;
                            invoiceDetails.InvoiceNumber = invoiceDetailRequest.InvoiceNumber;
                            invoiceDetails.MerchantId = parentEmailUserdata.Parent_MerchantId;
                            invoiceDetails.SubTotalAmount = subscriptionDetailsRequest.Amount;
                            invoiceDetails.TotalAmount = subscriptionDetailsRequest.TotalAmount;
                            invoiceDetails.TaxAmount = subscriptionDetailsRequest.TaxAmount;
                            invoiceDetails.TaxPercentage = subscriptionDetailsRequest.TaxRateInPercentage;

                            invoiceDetails.SendVia = MessageLog.Both.ToString();
                            invoiceDetails.CustomerEmailId = subscriptionDetailsRequest.ReceiptEmailId;
                            invoiceDetails.CustomerFirstName = subscriptionDetailsRequest.SubscriptionName;
                            invoiceDetails.CustomerMobileNumber = subscriptionDetailsRequest.ReceiptMobileNumber;
                            invoiceDetails.UserId = Convert.ToInt32(parentEmailUserdata.UserId);
                            invoiceDetails.DueDate = DateTime.UtcNow;
                            invoiceDetails.IssueDate = DateTime.UtcNow;
                            invoiceDetails.TenderType = MessageLog.Recurring.ToString();
                            invoiceDetails.PaymentStatus = MessageLog.Failed.ToString();
                            invoiceDetails.IsSplitPayment = invoiceDetailRequest.IsSplitPayment;

                            entities.InvoiceDetails.Add(invoiceDetails);
                            entities.SaveChanges();

                            resendReceiptRequest.LoggedInUserName = subscriptionDetailsRequest.LoggedInUserName;
                            resendReceiptRequest.InvoiceNumber = invoiceDetails.InvoiceNumber;
                            resendReceiptRequest.TenderType = invoiceDetails.TenderType;
                            resendReceiptRequest.SendVia = invoiceDetails.SendVia;
                            resendReceiptRequest.PhoneNumber = subscriptionDetailsRequest.ReceiptMobileNumber;
                            resendReceiptRequest.EmailId = subscriptionDetailsRequest.ReceiptEmailId;
                            ResendReceipt(resendReceiptRequest);

                            // The response here carries the Success resource and code. The decline
                            // is recorded only in the invoice row's PaymentStatus.
                            subscriptionDetailsResponse.Status = GenericHandler.GetResourceValue("Success", language);
                            subscriptionDetailsResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                        }
                    }
                    //If Advance payment is done using credit card
                    else if (subscriptionDetailsRequest.IsAdvancePayment && subscriptionDetailsRequest.SubscriptionId == 0 && subscriptionDetailsRequest.PaymentMethod.Equals(MobileAppStaticValue.Credit.ToString()))
                    {
                        // Credit-card advance payment uses the same gate as ACH, with
                        // PaymentMethod equal to the Credit value. The gateway reply is parsed as
                        // key=value pairs joined by '&': the value of the first pair is the status
                        // code and the value of the second is the status message.
                        String responseMessage = string.Empty;
                        TransactionRequest _request = new TransactionRequest();
                        string[] statusCodeMessageArray = null;
                        string[] statusCodeMsg = null;
                        string[] statusMessage = null;
                        // The two response fields set after this block read the parsed reply. They
                        // therefore depend on this block having run, which requires the parent
                        // user lookup to have found a row.
                        if (!object.Equals(parentEmailUserdata, null))
                        {
                            //Getting language
                            language = GetUserLanguage(Convert.ToInt32(parentEmailUserdata.UserId), Convert.ToBoolean(parentEmailUserdata.IsSubUser));
                            // The charge uses the parent account's user id and merchant id, the
                            // request total converted to double, and the subscription name and
                            // receipt email as cardholder details. CardType, UserSystemTrace and
                            // Type are fixed values.
                            _request.UserID = Convert.ToInt32(parentEmailUserdata.UserId);
                            _request.TransactionAmount = Convert.ToDouble(subscriptionDetailsRequest.TotalAmount);
                            _request.CardNumber = subscriptionDetailsRequest.CardNumber;
                            _request.ExpiryDate = subscriptionDetailsRequest.ExpiryDate;
                            _request.CardType = "CREDIT";
                            _request.CardCVV = subscriptionDetailsRequest.CVV;
                            _request.MID = Convert.ToString(parentEmailUserdata.Parent_MerchantId);
                            _request.ZipCode = subscriptionDetailsRequest.ZipCode;
                            _request.UserSystemTrace = 0;
                            _request.FirstName = subscriptionDetailsRequest.SubscriptionName;
                            _request.EMailId = subscriptionDetailsRequest.ReceiptEmailId;
                            _request.Type = 2;
                            // The formatted request is sent to the CreditCard endpoint, and the
                            // raw reply string is kept for parsing.
                            var recurringAdvanceFormattedRequest = GenericHandler.GetFormattedTransactionRequest(_request);
                            responseMessage = GenericHandler.SendToServer(recurringAdvanceFormattedRequest, "CreditCard", true);
                            // For a reply like "code=X&msg=Y", statusCodeMsg becomes {"code", "X"}
                            // and statusMessage becomes {"msg", "Y"}. A reply with fewer than two
                            // '&' parts, or a pair without '=', makes the indexing throw into the
                            // catch.
                            statusCodeMessageArray = responseMessage.Split('&');
                            statusCodeMsg = statusCodeMessageArray[0].ToString().Split('=');
                            statusMessage = statusCodeMessageArray[1].ToString().Split('=');

                            // Any status code other than statusCodeSuccess, compared as text, is
                            // treated as a declined charge.
                            if (!statusCodeMsg[1].Equals(MobileAppStaticValue.statusCodeSuccess.ToString()))
                            {
                                // A declined card charge inserts a Recurring invoice with status
                                // Failed and sends a receipt, numbered the same way as the ACH
                                // paths. Unlike the ACH rows, this one also sets IsSubUser, taken
                                // from the logged-in user and not from the parent lookup.
                                string invoiceNumber = string.Empty;
                                if (string.IsNullOrEmpty(subscriptionDetailsRequest.InvoiceNumber))
                                {
                                    invoiceNumber = Get6Digits();
                                }
                                else
                                {
                                    invoiceNumber = subscriptionDetailsRequest.InvoiceNumber;
                                }
                                int invoiceCount = CheckInvoiceAlreadyExists(invoiceNumber);
                                if (invoiceCount > 0)
                                {
                                    invoiceNumber = Get6Digits();
                                }
                                var receiptNumber = string.Empty;
                                receiptNumber = (Get6Digits() + Get6Digits()).Substring(2, 9);
                                int receiptCount = CheckReceiptNumberAlreadyExists(receiptNumber);
                                if (receiptCount > 0)
                                {
                                    receiptNumber = (Get6Digits() + Get6Digits()).Substring(3, 12);
                                }
                                invoiceDetailRequest.ReceiptNumber = receiptNumber;
                                invoiceDetailRequest.InvoiceNumber = invoiceNumber;
                                var invoiceDetails = new InvoiceDetails();
                                invoiceDetails.RecieptNumber = invoiceDetailRequest.ReceiptNumber;
                                invoiceDetails.InvoiceNumber = invoiceDetailRequest.InvoiceNumber;
                                invoiceDetails.MerchantId = parentEmailUserdata.Parent_MerchantId;
                                invoiceDetails.SubTotalAmount = subscriptionDetailsRequest.Amount;
                                invoiceDetails.TotalAmount = subscriptionDetailsRequest.TotalAmount;
                                invoiceDetails.TaxAmount = subscriptionDetailsRequest.TaxAmount;
                                invoiceDetails.TaxPercentage = subscriptionDetailsRequest.TaxRateInPercentage;
                                invoiceDetails.SendVia = MessageLog.Both.ToString();
                                invoiceDetails.CustomerEmailId = subscriptionDetailsRequest.ReceiptEmailId;
                                invoiceDetails.CustomerFirstName = subscriptionDetailsRequest.SubscriptionName;
                                invoiceDetails.CustomerMobileNumber = subscriptionDetailsRequest.ReceiptMobileNumber;
                                invoiceDetails.UserId = Convert.ToInt32(parentEmailUserdata.UserId);
                                invoiceDetails.IsSubUser = Convert.ToBoolean(userData.IsSubUser);
                                invoiceDetails.DueDate = DateTime.UtcNow;
                                invoiceDetails.IssueDate = DateTime.UtcNow;
                                invoiceDetails.TenderType = MessageLog.Recurring.ToString();
                                invoiceDetails.PaymentStatus = MessageLog.Failed.ToString();
                                invoiceDetails.IsSplitPayment = invoiceDetailRequest.IsSplitPayment;

                                entities.InvoiceDetails.Add(invoiceDetails);
                                entities.SaveChanges();

                                resendReceiptRequest.LoggedInUserName = subscriptionDetailsRequest.LoggedInUserName;
                                resendReceiptRequest.InvoiceNumber = invoiceDetails.InvoiceNumber;
                                resendReceiptRequest.TenderType = invoiceDetails.TenderType;
                                resendReceiptRequest.SendVia = invoiceDetails.SendVia;
                                resendReceiptRequest.PhoneNumber = subscriptionDetailsRequest.ReceiptMobileNumber;
                                resendReceiptRequest.EmailId = subscriptionDetailsRequest.ReceiptEmailId;
                                ResendReceipt(resendReceiptRequest);
                            }
                            else
                            {
                                // A successful card charge uses the same numbering, inserts a
                                // Success invoice, sends a receipt and stores the new invoice
                                // number on the subscription, as the ACH approval path does.
                                string invoiceNumber = string.Empty;
                                if (string.IsNullOrEmpty(subscriptionDetailsRequest.InvoiceNumber))
                                {
                                    invoiceNumber = Get6Digits();
                                }
                                else
                                {
                                    invoiceNumber = subscriptionDetailsRequest.InvoiceNumber;
                                }
                                int invoiceCount = CheckInvoiceAlreadyExists(invoiceNumber);
                                if (invoiceCount > 0)
                                {
                                    invoiceNumber = Get6Digits();
                                }
                                var receiptNumber = string.Empty;
                                receiptNumber = (Get6Digits() + Get6Digits()).Substring(2, 9);
                                int receiptCount = CheckReceiptNumberAlreadyExists(receiptNumber);
                                if (receiptCount > 0)
                                {
                                    receiptNumber = (Get6Digits() + Get6Digits()).Substring(3, 12);
                                }
                                invoiceDetailRequest.ReceiptNumber = receiptNumber;
                                invoiceDetailRequest.InvoiceNumber = invoiceNumber;

                                // Insert Recurring data into Invoice Details table
                                var invoiceDetails = new InvoiceDetails();
                                invoiceDetails.RecieptNumber = invoiceDetailRequest.ReceiptNumber;
                                invoiceDetails.InvoiceNumber = invoiceDetailRequest.InvoiceNumber;
                                invoiceDetails.MerchantId = parentEmailUserdata.Parent_MerchantId;
                                invoiceDetails.SubTotalAmount = subscriptionDetailsRequest.Amount;
                                invoiceDetails.TotalAmount = subscriptionDetailsRequest.TotalAmount;
                                invoiceDetails.TaxAmount = subscriptionDetailsRequest.TaxAmount;
                                invoiceDetails.TaxPercentage = subscriptionDetailsRequest.TaxRateInPercentage;
                                invoiceDetails.SendVia = MessageLog.Both.ToString();
                                invoiceDetails.CustomerEmailId = subscriptionDetailsRequest.ReceiptEmailId;
                                invoiceDetails.CustomerFirstName = subscriptionDetailsRequest.SubscriptionName;
                                invoiceDetails.CustomerLastName = string.Empty;
                                invoiceDetails.CustomerMobileNumber = subscriptionDetailsRequest.ReceiptMobileNumber;
                                invoiceDetails.UserId = Convert.ToInt32(parentEmailUserdata.UserId);
                                invoiceDetails.DueDate = DateTime.UtcNow;
                                invoiceDetails.IssueDate = DateTime.UtcNow;
                                invoiceDetails.CompanyName = invoiceDetailRequest.CompanyName;
                                invoiceDetails.CountryCode = invoiceDetailRequest.CountryCode;
                                invoiceDetails.M_Language = invoiceDetailRequest.Language;
                                invoiceDetails.TenderType = MessageLog.Recurring.ToString();
                                invoiceDetails.PaymentStatus = MessageLog.Success.ToString();
                                invoiceDetails.IsSplitPayment = invoiceDetailRequest.IsSplitPayment;

                                entities.InvoiceDetails.Add(invoiceDetails);
                                entities.SaveChanges();

                                resendReceiptRequest.LoggedInUserName = subscriptionDetailsRequest.LoggedInUserName;
                                resendReceiptRequest.InvoiceNumber = invoiceDetails.InvoiceNumber;
                                resendReceiptRequest.TenderType = invoiceDetails.TenderType;
                                resendReceiptRequest.SendVia = invoiceDetails.SendVia;
                                resendReceiptRequest.PhoneNumber = subscriptionDetailsRequest.ReceiptMobileNumber;
                                resendReceiptRequest.EmailId = subscriptionDetailsRequest.ReceiptEmailId;
                                ResendReceipt(resendReceiptRequest);

                                // Only successful charges link the invoice back to the
                                // subscription here; declined ones leave the subscription
                                // untouched.
                                MobileSubscriptionDetails mobileSubscriptionDetail = entities.MobileSubscriptionDetails.Find(mobileSubscriptionDetails.SubscriptionId);
                                mobileSubscriptionDetail.InvoiceNumber = invoiceNumber;
                                entities.SaveChanges();
                            }
                        }
                        // For both approval and decline, the response carries the gateway's own
                        // message and code, not resource strings.
                        subscriptionDetailsResponse.Status = statusMessage[1].ToString();
                        subscriptionDetailsResponse.StatusCode = statusCodeMsg[1].ToString();
                    }
                    else
                    {
                        // Reached for every request that is not a new ACH or credit advance
                        // payment, including updates and invoice-only payments.
                        subscriptionDetailsResponse.Status = GenericHandler.GetResourceValue("Success", language);
                        subscriptionDetailsResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                }
                // The response is logged only on the normal path; the catch logs the exception
                // instead.
                ErrorLogging.LogInfo("AddUpdate Subscription Details Response:" + new JavaScriptSerializer().Serialize(subscriptionDetailsResponse));
            }
            catch (Exception ex)
            {
                // Uses the language in effect when the exception occurred: the default, or the
                // user's language if the credit path had already fetched it.
                subscriptionDetailsResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                subscriptionDetailsResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                subscriptionDetailsResponse.Message = GenericHandler.GetResourceValue("SubscriptionDetailsNotSaved", language);
                ErrorLogging.LogError(ex);
            }
            return subscriptionDetailsResponse;
        }
       
     
        /// <summary>
        /// Copies an uploaded stream into a file at a fixed local path and returns a fixed
        /// acknowledgement string whatever was received.
        /// </summary>
        public string PostImage(Stream stream)
        {
            // A single Read call of at most 10000 bytes is made on the incoming stream.
            byte[] buffer = new byte[10000];
            stream.Read(buffer, 0, 10000);

            // OpenOrCreate opens the existing file when one is present at this path, so every call
            // writes to the same file.
            using (FileStream fs = new FileStream(@"C:\temp\sample.jpg", FileMode.OpenOrCreate))
            {
                fs.Write(buffer, 0, buffer.Length);
            }
            // The caller's stream is closed here, after the file is written, so it cannot be read
            // again once this returns.
            stream.Close();
            return "Recieved the image on server";
        }
    }
}
