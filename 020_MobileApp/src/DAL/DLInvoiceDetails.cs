/*
 * Takes an ACH bank-account payment toward an invoice that already exists, possibly for only part
 * of its balance, and records it. PartialAchTransactionInvoice finds the invoice and sums earlier
 * successful non-refund payments. It then resolves the merchant, makes a receipt number and short
 * link, and verifies the account through the Giact gVerify check before authorizing the debit.
 * Only after authorization succeeds does it update item, split, guest and table rows, add a
 * payment row and recompute the invoice totals. All of this goes through one MobileApp_Entities
 * context with many intermediate SaveChanges calls. SerializeAchRequestForLog masks the account
 * and routing numbers before the incoming request is logged.
 */
using ACHProfitStar.DAL;
using ACHProfitStar.ModelAch;
using GiactServices;
using GiactServices.Models;
using MobileApp.Model;
using MobileApp.Model.TableModel;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using Items = MobileApp.Model.Items;

namespace MobileApp.DAL
{
    public partial class DLInvoiceDetail
    {
        /// <summary>
        /// On failure it returns the failure status code with a localized message: unknown invoice,
        /// invoice already fully paid, unknown user, both customer names blank, failed
        /// verification, failed authorization, missing table, or any exception. On success it
        /// returns an ACHInvoiceResponseData built from the updated invoice, this payment's split
        /// data and the invoice's rebuilt payment history. Several request fields (taxes, split
        /// entries, item quantities) are changed in place along the way, and those changed lists
        /// are echoed back in the response.
        /// </summary>
        public ACHInvoiceResponse PartialAchTransactionInvoice(GenerateInvoiceByACHRequest objAchTransactionInvoiceRequest)
        {
            // objAchTransactionInvoiceResponse is the envelope returned on every path, the catch
            // included, with Status, StatusCode and Message set just before each return.
            // objACHInvoiceResModel becomes its ResponseData only on the success path. Its
            // PaidSubtotalAmount grows as split entries are matched in the item loops.
            ACHInvoiceResponse objAchTransactionInvoiceResponse = new ACHInvoiceResponse();
            ACHInvoiceResponseData objACHInvoiceResModel = new ACHInvoiceResponseData();
            // Replaced by GetMerchantDetails for the admin user id. It then supplies BusinessName
            // for business checking and the time zone used to convert IssueDate, and it is
            // attached to the response.
            MerchantInfo objMerchantInfo = new MerchantInfo();
            // The verification request and the authorization request are both filled from the same
            // incoming request. The authorization is sent only when verification returns the
            // expected result. Its response supplies Success and the Id stored as
            // ACHTransactionsInfoId on the payment row.
            GverifyRequest objGverifyRequest = new GverifyRequest();
            AuthorizeTransactionReq objAuthorizeTransactionReq = new AuthorizeTransactionReq();
            AuthorizeTransactionResponse objAuthorizeTransactionResponse = new AuthorizeTransactionResponse();
            // One MobileItemSplitDetails instance is declared here and reused by the
            // split-matching loops below. Its SplitID, read after each SaveChanges, is what the
            // split modifier, discount and tax lookups filter on.
            MobileItemSplitDetails splitItemDetails = new MobileItemSplitDetails();
            // The payment row added near the end of the success path; one such row per call.
            MobilePaymentDetail paymentDetails = new MobilePaymentDetail();
            // Filled from GetPaymentDetailByUSP with every payment recorded for the invoice,
            // including the one added in this call, and then enriched with split details.
            List<PaymentDetail> objPaymentDetails = new List<PaymentDetail>();
            // Sum of the stored Amount of each item updated in this call, split or not.
            // RemainingSplitItemAmount subtracts the paid split subtotal from it. For example,
            // items of 30 and 20 give 50.
            double totalSplitAmount = 0;
            string invoiceNumberStr = string.Empty;
            string receiptNumber = string.Empty;
            string cardNumber = string.Empty;
            // The account that owns the merchant setup: the parent for a sub-user, otherwise the
            // user itself. It keys GetMerchantDetails, both outbound requests and Parent_UserID on
            // the payment row.
            int AdminUserId = 0;
            // Comma-separated id lists such as 12,15, built as item and split rows are saved. They
            // are stored on the payment row as ItemIds and SplitItemIds, and the history loop near
            // the end parses SplitItemIds back into ids.
            string invoiceitemIdList = string.Empty;
            string splitItemIdList = string.Empty;
            // Holds how many existing receipts use the candidate number; the generating loop
            // repeats while it is above 0.
            int resCheck = 0;
            // shortedreceiptUrl is the long receipt link. apiReceiptResponse receives the
            // shortened form, which is what gets stored on the payment row.
            string shortedreceiptUrl = string.Empty;
            string apiReceiptResponse = string.Empty;
            string srcAutheticateTransactionId = string.Empty;
            // Stays empty unless this is a table order with a positive user id. It is read only by
            // the table log entries near the end.
            string employeeName = string.Empty;
            // Filled once on the success path for table orders. Its action id depends on whether
            // the invoice ended fully paid.
            TableLogRequest objTableLogRequest = new TableLogRequest();
            // Language of the merchant user, passed to every GetResourceValue call so messages
            // come back localized. It is set only after the merchant lookup succeeds.
            string customer_lang_by_email = string.Empty;
            // Logs the request with account and routing numbers masked. This runs before the try
            // block, so a failure while serializing is not caught by this method's handler.
            ErrorLogging.LogInfo($"Generate Invoice By ACH Request:{SerializeAchRequestForLog(objAchTransactionInvoiceRequest)}");
            try
            {
                // Every query and write below goes through this one context. Entities fetched
                // earlier stay tracked, and any later SaveChanges persists changes made to them.
                using (MobileApp_Entities objDatabase = new MobileApp_Entities())
                {
                    // The invoice must already exist, since a payment is only ever added to it. No
                    // match returns InvalidInvoiceNumber without any outbound call.
                    InvoiceDetails objInvoiceDetails = objDatabase.InvoiceDetails.Where(x => x.InvoiceNumber == objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber).FirstOrDefault();
                    if (objInvoiceDetails != null)
                    {
                        objInvoiceDetails.Id = objInvoiceDetails.Id;
                        // The number is copied only when non-empty. The paid-amount query and the
                        // payment row both key on invoiceNumberStr.
                        if (!string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber))
                        {
                            invoiceNumberStr = objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber;
                        }
                        // Sums PaidAmount over this invoice's payment rows whose status contains
                        // success and whose tender type does not contain refund, so refunds and
                        // failed attempts don't count as paid.
                        var paidAmt = objDatabase.MobilePaymentDetail.Where(x => x.OrderNumber == invoiceNumberStr && x.PaymentStatus.Contains("success") && !x.TenderType.Contains("refund")).Sum(x => x.PaidAmount);
                        double paidAmount = Convert.ToDouble(paidAmt);
                        // Payment proceeds only while a balance remains. With a total of 100 and
                        // 40 already paid, 40 < 100 continues; with 100 paid it goes to
                        // PaymentCompleted.
                        if (paidAmount < objInvoiceDetails.TotalAmount)
                        {
                            // Finds the merchant record for the logged-in user under the given
                            // parent user id. No record returns the invalidUser response.
                            var getMerchantByEmailIdDetails = objDatabase.usp_MultipleMobileMerchantIdByEmailId(objAchTransactionInvoiceRequest.LoggedInUserName, objAchTransactionInvoiceRequest.ParentUserId).FirstOrDefault();
                            if (!object.Equals(getMerchantByEmailIdDetails, null))
                            {
                                // The language depends on the user id and whether that user is a
                                // sub-user; it drives every later localized message.
                                customer_lang_by_email = objDLDetails.GetUserLanguage(Convert.ToInt32(getMerchantByEmailIdDetails.UserId), Convert.ToBoolean(getMerchantByEmailIdDetails.IsSubUser));

                                // A receipt number from the request is reused as is. Otherwise a
                                // new one is generated.
                                if (string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.ReceiptNumber))
                                {
                                    do
                                    {
                                        // Get6Digits supplies a candidate and
                                        // CheckReceiptNumberAlreadyExists counts its existing
                                        // uses. The loop repeats until the count is 0, so a
                                        // generated number was unused at the time of the check.
                                        // There is no retry limit.
                                        receiptNumber = objDLDetails.Get6Digits();

                                        resCheck = objDLDetails.CheckReceiptNumberAlreadyExists(receiptNumber);
                                    }
                                    while (resCheck > 0);
                                }
                                else
                                {
                                    // A caller-supplied receipt number skips the uniqueness check.
                                    receiptNumber = objAchTransactionInvoiceRequest.InvoiceDetails.ReceiptNumber;
                                }

                                // A missing MobileReciptURL setting gives null, which the
                                // concatenation below treats as empty text.
                                string apiUrl = ConfigurationManager.AppSettings["MobileReciptURL"]; ;// Get API URl from cofig
                                // The receipt link ends in the Base64 of the UTF-8 receipt number.
                                // For example, receipt 123456 gives the suffix MTIzNDU2.
                                string base64ReceiptEncode = Convert.ToBase64String(Encoding.UTF8.GetBytes(receiptNumber));
                                shortedreceiptUrl = apiUrl + base64ReceiptEncode;


                                // Task.Run moves the async shortening call onto a thread-pool
                                // thread, and Wait blocks this synchronous method until it
                                // finishes, so the await does not need the request's
                                // synchronization context. A failure comes out of Wait as an
                                // AggregateException and is handled by the outer catch.
                                var tokenlist = System.Threading.Tasks.Task.Run(async () => await GenericHandler.GetRebrandlyUrlAsync(shortedreceiptUrl));
                                tokenlist.Wait();
                                // A null result or missing shortUrl makes this line throw, which
                                // also ends in the outer catch before any verification or database
                                // write.
                                string rebrandlyreceiptUrl = tokenlist.Result.shortUrl;
                                apiReceiptResponse = rebrandlyreceiptUrl;

                                // The employee first name is looked up only for table orders and
                                // only when the merchant lookup returned a positive user id.
                                if (objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder)
                                {
                                    if (getMerchantByEmailIdDetails.UserId > 0)
                                    {
                                        MobileApp.Utility.ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                        employeeName = objDLDetails.getEmployeeFirstNameById(objDatabase, getMerchantByEmailIdDetails.UserId.GetValueOrDefault(), getMerchantByEmailIdDetails.IsSubUser.GetValueOrDefault());
                                        MobileApp.Utility.ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                    }
                                }

                                // Reassigned from the request without the emptiness check above.
                                // From here on it keys the payment row and the final invoice
                                // re-query.
                                invoiceNumberStr = objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber;
                                // A sub-user acts for its parent: AdminUserId becomes
                                // Parent_UserId, which Convert.ToInt32 turns into 0 when it is
                                // null. A main user uses its own UserId, or 0 when that is null.
                                if (Convert.ToBoolean(getMerchantByEmailIdDetails.IsSubUser))
                                {
                                    AdminUserId = Convert.ToInt32(getMerchantByEmailIdDetails.Parent_UserId);
                                }
                                else
                                {
                                    AdminUserId = getMerchantByEmailIdDetails.UserId.GetValueOrDefault();
                                }
                                // Merchant details are loaded for the admin account, so a
                                // sub-user's payment carries the parent merchant's name, time zone
                                // and setup.
                                objMerchantInfo = objDLDetails.GetMerchantDetails((int)AdminUserId, false);
                                ErrorLogging.LogInfo($"Generate Invoice Merchant Info :{new JavaScriptSerializer().Serialize(objMerchantInfo)}");
                                // The call fails here only when both first and last name are
                                // empty; either one is enough to continue. This check runs before
                                // verification, authorization or any database write in this
                                // method.
                                if (string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.FirstName) && string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.LastName))
                                {
                                    objAchTransactionInvoiceResponse.Message = GenericHandler.GetResourceValue("EmptyFirstName", customer_lang_by_email);
                                    objAchTransactionInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objAchTransactionInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", customer_lang_by_email);
                                    return objAchTransactionInvoiceResponse;
                                }
                                // Maps the client's account type onto the authorization and
                                // verification requests. An empty AccountType skips the whole
                                // block, leaving AccountType and IsBusinessPayment at their
                                // defaults in both requests.
                                if (!string.IsNullOrEmpty(objAchTransactionInvoiceRequest.AchTransactionRequest.AccountType))
                                {
                                    // Contains is a substring test, so this branch wins whenever
                                    // the Saving value appears anywhere in AccountType. It is
                                    // tested before BusinessChecking.
                                    if (objAchTransactionInvoiceRequest.AchTransactionRequest.AccountType.Contains(MobileAppStaticValue.Saving))
                                    {
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.AccountType = MobileAppStaticValue.Saving;
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.IsBusinessPayment = false;
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.FirstName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.FirstName;
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.LastName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.LastName;
                                        objGverifyRequest.AccountType = MobileAppStaticValue.Saving;
                                    }
                                    else if (objAchTransactionInvoiceRequest.AchTransactionRequest.AccountType.Contains(MobileAppStaticValue.BusinessChecking))
                                    {
                                        // Business checking goes out as plain Checking with
                                        // IsBusinessPayment true. BusinessName takes the
                                        // merchant's name from objMerchantInfo, not a value from
                                        // the customer.
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.AccountType = MobileAppStaticValue.Checking;
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.IsBusinessPayment = true;
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.BusinessName = objMerchantInfo.MerchantName;
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.FirstName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.FirstName;
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.LastName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.LastName;
                                        objGverifyRequest.AccountType = MobileAppStaticValue.Checking;
                                    }
                                    else
                                    {
                                        // Any other non-empty type, plain checking included, is
                                        // sent as a personal Checking payment.
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.AccountType = MobileAppStaticValue.Checking;
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.IsBusinessPayment = false;
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.FirstName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.FirstName;
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.LastName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.LastName;
                                        objGverifyRequest.AccountType = MobileAppStaticValue.Checking;
                                    }
                                }
                                // Item-level taxes are flattened across all items so the three
                                // named taxes can be picked out and written onto the request's
                                // invoice details, which the authorization reads below.
                                if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null && objAchTransactionInvoiceRequest.InvoiceDetails.Items.Count > 0)
                                {
                                    var itemlist = objAchTransactionInvoiceRequest.InvoiceDetails.Items.SelectMany(itemsList => itemsList.ItemTax, (itemsList, itemTaxList) => itemTaxList);
                                    if (itemlist != null)
                                    {
                                        // Each tax is the TaxValue of the first entry whose
                                        // lowercased TaxName contains the fragment. No match gives
                                        // null, which GetValueOrDefault turns into 0. A name
                                        // containing both reduce and state text matches the state
                                        // filter as well, if it comes first. Example: entries
                                        // State 7 and Municipal 1 give StateTax 7, MunicipalTax 1
                                        // and ReduceStateTax 0.
                                        double? reducedStateTax = itemlist.Where(x => x.TaxName.ToLower().Contains("reduce")).Select(x => x.TaxValue).FirstOrDefault();
                                        double? internalTax = itemlist.Where(x => x.TaxName.ToLower().Contains("mun")).Select(x => x.TaxValue).FirstOrDefault();
                                        double? stateTax = itemlist.Where(x => x.TaxName.ToLower().Contains("stat")).Select(x => x.TaxValue).FirstOrDefault();
                                        objAchTransactionInvoiceRequest.InvoiceDetails.StateTax = stateTax.GetValueOrDefault();
                                        objAchTransactionInvoiceRequest.InvoiceDetails.MunicipalTax = internalTax.GetValueOrDefault();
                                        objAchTransactionInvoiceRequest.InvoiceDetails.ReduceStateTax = reducedStateTax.GetValueOrDefault();
                                    }

                                }
                                // When PayingAmountTax has entries, it is read the same way.
                                // Because it runs second, its values replace what the item taxes
                                // produced, including setting a tax back to 0 when no entry
                                // matches.
                                if (objAchTransactionInvoiceRequest.InvoiceDetails.PayingAmountTax != null && objAchTransactionInvoiceRequest.InvoiceDetails.PayingAmountTax.Count > 0)
                                {
                                    var itemlist = objAchTransactionInvoiceRequest.InvoiceDetails.PayingAmountTax.Select(itemsList => itemsList);
                                    if (itemlist != null)
                                    {
                                        double? reducedStateTax = itemlist.Where(x => x.TaxName.ToLower().Contains("reduce")).Select(x => x.TaxValue).FirstOrDefault();
                                        double? internalTax = itemlist.Where(x => x.TaxName.ToLower().Contains("mun")).Select(x => x.TaxValue).FirstOrDefault();
                                        double? stateTax = itemlist.Where(x => x.TaxName.ToLower().Contains("stat")).Select(x => x.TaxValue).FirstOrDefault();
                                        objAchTransactionInvoiceRequest.InvoiceDetails.StateTax = stateTax.GetValueOrDefault();
                                        objAchTransactionInvoiceRequest.InvoiceDetails.MunicipalTax = internalTax.GetValueOrDefault();
                                        objAchTransactionInvoiceRequest.InvoiceDetails.ReduceStateTax = reducedStateTax.GetValueOrDefault();

                                    }

                                }
                                // The merchant configuration's country code decides below whether
                                // CustomTax is sent. It is null when no configuration row is
                                // returned.
                                string getCountryCode = objDatabase.usp_MobileConfigurationByEmail(objAchTransactionInvoiceRequest.LoggedInUserName, objAchTransactionInvoiceRequest.InvoiceDetails.ParentUserId)
                                    .Select(x => x.CountryCode).FirstOrDefault();
                                // With no per-payment tax entries, the whole invoice TaxAmount
                                // becomes the tax on this payment. For example, TaxAmount 8 gives
                                // PayingTaxPerTranscation 8, which goes to CustomTax for US
                                // merchants and to the payment row.
                                if (objAchTransactionInvoiceRequest.InvoiceDetails.PayingAmountTax.Count == 0)
                                {
                                    objAchTransactionInvoiceRequest.InvoiceDetails.PayingTaxPerTranscation = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.TaxAmount);
                                }
                                // Account and routing numbers reach both outbound requests only
                                // after EncryptManager.Encrypt. The plain values remain on the
                                // request object, and the response exposes only the last four
                                // account digits.
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.AccountNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.AccountNumber);
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.RoutingNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.RoutingNumber);
                                // The three extracted taxes are converted to decimal for the
                                // authorization; a tax left at 0 is sent as 0.
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.ReducedStateTax = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.ReduceStateTax);
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.SalesTax = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.StateTax);
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.MuncipalTax = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.MunicipalTax);
                                // CustomTax is set only when the country code contains us in a
                                // case-insensitive substring test. For other or missing codes it
                                // keeps its default.
                                if (getCountryCode != null && getCountryCode.ToLower().Contains("us"))
                                {
                                    objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.CustomTax = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PayingTaxPerTranscation);
                                }
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.AccountNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.AccountNumber);
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.RoutingNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.RoutingNumber);
                                // Names are set again here regardless of AccountType, so they
                                // reach the authorization even when the account-type block was
                                // skipped for an empty type.
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.FirstName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.FirstName;
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.LastName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.LastName;
                                // DeviceType is copied only when the request supplies one;
                                // otherwise the authorization keeps its default.
                                if (!string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.DeviceType))
                                {
                                    objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.DeviceType = objAchTransactionInvoiceRequest.InvoiceDetails.DeviceType;
                                }
                                // The customer's mobile number and email become the billing
                                // contact on the authorization.
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.BillingPhone = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.MobileNumber;
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.EmailAddress = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.EmailId;
                                // Industry, settlement, origin and operation come from fixed
                                // MobileAppStaticValue constants, so every call from this method
                                // sends the same retail internet ACH sale classification.
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.IndustryType = MobileAppStaticValue.Retail;
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.SettlementType = MobileAppStaticValue.Ach;
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.PaymentOrigin = MobileAppStaticValue.Internet;
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.OperationType = MobileAppStaticValue.Sale;
                                // The authorized amount is this payment's PaidAmount, not the
                                // invoice total. For a 100 invoice paid 40 now, 40 is authorized.
                                objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.TotalAmount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                // The authorization's UserId is the admin account. A sub-user is
                                // also identified through EmployeeId just below; a main user sends
                                // no EmployeeId.
                                objAuthorizeTransactionReq.AuthorizeTransactionData.UserId = AdminUserId;
                                if (getMerchantByEmailIdDetails.IsSubUser == true)
                                {
                                    objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.EmployeeId = getMerchantByEmailIdDetails.UserId.GetValueOrDefault();
                                }
                                // Only the gVerify check is switched on; the identity and
                                // authentication checks stay off, and no customer information is
                                // attached.
                                objGverifyRequest.GVerifyEnabled = true;
                                objGverifyRequest.GIdentifyEnabled = false;
                                objGverifyRequest.GAuthenticateEnabled = false;
                                objGverifyRequest.AccountNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.AccountNumber);
                                objGverifyRequest.RoutingNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.RoutingNumber);
                                // CheckAmount comes from the request's ChequeAmount, while the
                                // authorization uses InvoiceDetails.PaidAmount. The two requests
                                // therefore carry different amounts whenever the client sends
                                // different values.
                                objGverifyRequest.CheckAmount = objAchTransactionInvoiceRequest.AchTransactionRequest.ChequeAmount;
                                // giactUserName and giactPassword are class fields, passed as the
                                // verification credentials.
                                objGverifyRequest.UserName = giactUserName;
                                objGverifyRequest.Password = giactPassword;
                                objGverifyRequest.UserId = AdminUserId;
                                objGverifyRequest.objGiactCustomerInformation = null;
                                var objGiactAndAch = new Giact();
                                // objDlDetails from ACHProfitStar.DAL performs
                                // AuthorizeTransaction. It is a different object from the
                                // objDLDetails helper used for receipts, languages and payment
                                // history.
                                ACHProfitStar.DAL.DLDetails objDlDetails = new ACHProfitStar.DAL.DLDetails();
                                // The call runs synchronously. Its VerificationResponse and
                                // GiactId decide whether authorization is attempted.
                                var gVerifyResponse = objGiactAndAch.GetgVerifyDetails(objGverifyRequest);
                                if (gVerifyResponse != null && gVerifyResponse.VerificationResponse != null)
                                {
                                    // The lowercased verification result must equal
                                    // MobileAppStaticValue.VerificationResponse exactly. Any other
                                    // value returns GiactVerificationFailed without authorizing.
                                    if (gVerifyResponse.VerificationResponse.ToLower() == MobileAppStaticValue.VerificationResponse)
                                    {
                                        // The GiactId from the successful verification is placed
                                        // on the authorization request before it is sent.
                                        objAuthorizeTransactionReq.AuthorizeTransactionData.TransactionData.GiactId = gVerifyResponse.GiactId;
                                        objAuthorizeTransactionResponse = objDlDetails.AuthorizeTransaction(objAuthorizeTransactionReq);
                                        // Every database write in this method happens inside this
                                        // branch, after authorization succeeded. A failed
                                        // authorization returns without touching invoice, item,
                                        // guest or payment rows.
                                        if (objAuthorizeTransactionResponse.Success)
                                        {
                                            // Order-level discounts are inserted only for
                                            // non-table orders. Table orders carry their discounts
                                            // through the split order-discount rows instead.
                                            if (!objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder)
                                            {
                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.OrderDiscounts != null)
                                                {
                                                    foreach (var item in objAchTransactionInvoiceRequest.InvoiceDetails.OrderDiscounts)
                                                    {
                                                        MobileOrderDiscount _objmbOrderDiscount = new MobileOrderDiscount();
                                                        _objmbOrderDiscount.Discount = item.Discount;
                                                        _objmbOrderDiscount.Price = item.Price;
                                                        // Each discount row is tied to the stored invoice's
                                                        // id, not the invoice number.
                                                        _objmbOrderDiscount.InvoiceId = objInvoiceDetails.Id;
                                                        _objmbOrderDiscount.amount = item.Amount;
                                                        _objmbOrderDiscount.dollarOrPercent = item.DollarOrPercent;
                                                        _objmbOrderDiscount.CustomDiscount = item.CustomDiscount;
                                                        objDatabase.MobileOrderDiscount.Add(_objmbOrderDiscount);
                                                        // Calling SaveChanges per discount commits each row
                                                        // before the next is built, so a failure midway
                                                        // leaves the earlier discount rows saved.
                                                        objDatabase.SaveChanges();
                                                    }
                                                }
                                            }
                                            // Table orders update guests, the table and per-item
                                            // rows depending on the split mode. Non-table orders
                                            // take the else branch further down.
                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder)
                                            {
                                                // The table must exist and not be soft-deleted. This
                                                // check runs after authorization; on a miss the
                                                // method returns RecordNotFound before any payment
                                                // row is written.
                                                var chkTable = objDatabase.TableDetails.Where(x => x.Id == objAchTransactionInvoiceRequest.InvoiceDetails.TableId && x.IsDeleted == false).FirstOrDefault();
                                                if (chkTable != null)
                                                {
                                                    // Three table flows follow: neither split flag set
                                                    // (whole-table payment), split by item, and split by
                                                    // guest. Within each, comparing this payment with
                                                    // the request total chooses partial or full
                                                    // settlement.
                                                    if (!objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest)
                                                    {
                                                        if (!objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByItem)
                                                        {
                                                            // Compares this payment's PaidAmount with the
                                                            // request TotalAmount, not the running total. For a
                                                            // 100 bill, paying 40 takes the partial branch even
                                                            // if 60 was paid earlier.
                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                                            {
                                                                // In the partial case, only guests the client marked
                                                                // IsPaid are updated. The stored guest must also
                                                                // belong to this table, be flagged and not be
                                                                // released. Unknown guest ids are skipped.
                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails != null)
                                                                {
                                                                    foreach (MobileApp.Model.GuestData objGuestData in objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails)
                                                                    {
                                                                        if (objGuestData.IsPaid)
                                                                        {
                                                                            var objGuest = objDatabase.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                            if (objGuest != null)
                                                                            {
                                                                                objGuest.IsPaid = true;
                                                                                objDatabase.SaveChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // In the full case, every flagged, unreleased,
                                                                // unpaid guest of this table is marked paid,
                                                                // whatever the client's guest list says.
                                                                var guestList = objDatabase.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();
                                                                if (guestList != null)
                                                                {

                                                                    foreach (GuestDetails guest in guestList)
                                                                    {
                                                                        guest.IsPaid = true;
                                                                        objDatabase.SaveChanges();
                                                                    }
                                                                    // After the guests, the table itself is marked fully
                                                                    // paid, and that change is saved separately.
                                                                    chkTable.IsFullPaid = true;
                                                                    objDatabase.SaveChanges();
                                                                }
                                                            }
                                                        }
                                                        // Split-by-item updates each item row and records
                                                        // the paid part of split items. When this payment
                                                        // reaches the request total, it also settles all
                                                        // guests and the table.
                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByItem)
                                                        {
                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                                            {
                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null)
                                                                {
                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null && objAchTransactionInvoiceRequest.InvoiceDetails.Items.Count > 0)
                                                                    {
                                                                        // Each request item updates the stored
                                                                        // MobileItemsDetails row with the same invoice id
                                                                        // and ItemId. Items with no stored row are skipped
                                                                        // entirely, including their modifiers, discounts,
                                                                        // taxes and split handling.
                                                                        foreach (Items invoice in objAchTransactionInvoiceRequest.InvoiceDetails.Items)
                                                                        {
                                                                            MobileItemsDetails objitemdetails = objDatabase.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == invoice.ItemId).FirstOrDefault();
                                                                            if (objitemdetails != null)
                                                                            {
                                                                                // InvoiceId, InventoryID and IsInventoryItem keep
                                                                                // their stored values; these assignments leave them
                                                                                // unchanged.
                                                                                objitemdetails.InvoiceId = objInvoiceDetails.Id;
                                                                                objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                                objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                                                // The other fields are overwritten from the request,
                                                                                // with null replaced by empty text or 0.
                                                                                // LeftQuantityAfterRefund is reset to the requested
                                                                                // Quantity, and CreatedDate takes local
                                                                                // DateTime.Now.
                                                                                objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                                objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                                objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                objitemdetails.Amount = invoice.Amount == null ? 0.0 : invoice.Amount;
                                                                                objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0.0 : invoice.FoodAmount;
                                                                                objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0.0 : invoice.ItemTaxAmount;
                                                                                objitemdetails.IsActive = true;
                                                                                objitemdetails.CreatedDate = DateTime.Now;
                                                                                objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                                                                objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0.0 : invoice.ItemODAmount;
                                                                                objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                                // Records whether this payment came with any split
                                                                                // entries. It is set on every item updated in this
                                                                                // pass, not only on items that were split.
                                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                {
                                                                                    objitemdetails.IsSplitItemPayment = true;
                                                                                }
                                                                                else
                                                                                {
                                                                                    objitemdetails.IsSplitItemPayment = false;
                                                                                }

                                                                                objDatabase.SaveChanges();
                                                                                // Ids are appended as 12, then 12,15 and so on; the
                                                                                // comma is added only after the first entry.
                                                                                if (objitemdetails.ItemId > 0)
                                                                                {
                                                                                    if (string.IsNullOrEmpty(invoiceitemIdList))
                                                                                        invoiceitemIdList = invoiceitemIdList + objitemdetails.ItemId;
                                                                                    else
                                                                                        invoiceitemIdList = invoiceitemIdList + "," + objitemdetails.ItemId;
                                                                                }

                                                                                // Amount was just defaulted to 0.0 when the request
                                                                                // had none, so this double cast does not meet null.
                                                                                totalSplitAmount += (double)objitemdetails.Amount;
                                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                {
                                                                                    // The stored row is read back after SaveChanges, so
                                                                                    // the split copies the values just written for
                                                                                    // quantity, amount, discount, tax and order
                                                                                    // discount.
                                                                                    var invoiceDetails = objDatabase.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                                                    foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                    {
                                                                                        // This flow pairs split entries with items by
                                                                                        // ItemId. The full-settlement flow and the non-table
                                                                                        // flow pair them by ItemName.
                                                                                        if (splitInvoice.ItemId == invoiceDetails.ItemId)
                                                                                        {
                                                                                            // The shared split object records the paid portion.
                                                                                            // Paid quantity, amount, item tax, discount and
                                                                                            // order-discount amount come from the split entry;
                                                                                            // invoice id and inventory data come from the stored
                                                                                            // item.
                                                                                            splitItemDetails.ItemID = invoiceDetails.ItemId;
                                                                                            splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                            splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                            splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                            splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                            splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                            splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                            splitItemDetails.InvoiceId = invoiceDetails.InvoiceId;
                                                                                            splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                            splitItemDetails.IsInventoryItem = invoiceDetails.IsInventoryItem;
                                                                                            splitItemDetails.InventoryID = invoiceDetails.InventoryID;
                                                                                            splitItemDetails.IsRefunded = false;
                                                                                            splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                            splitItemDetails.Category = (splitInvoice.Category == null) ? string.Empty : splitInvoice.Category;
                                                                                            // Add plus SaveChanges inserts the row. Afterwards
                                                                                            // splitItemDetails.SplitID holds the id that the
                                                                                            // child-row lookups below filter on.
                                                                                            objDatabase.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                            objDatabase.SaveChanges();
                                                                                            // The split id and item id are written back onto the
                                                                                            // request entry, which is returned to the client in
                                                                                            // SplitItems.
                                                                                            splitInvoice.ItemID = invoiceDetails.ItemId;
                                                                                            splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                                            // Remaining values are the stored value minus the
                                                                                            // split value. For a stored quantity 5 and amount
                                                                                            // 50, a split of 2 for 20 reports 3 and 30. A null
                                                                                            // stored value gives 0, and a null split value makes
                                                                                            // the difference null, which GetValueOrDefault also
                                                                                            // turns into 0.
                                                                                            splitInvoice.LeftQuantityAfterSplit = invoiceDetails.Quantity == null ? 0 : (invoiceDetails.Quantity - splitInvoice.Quantity).GetValueOrDefault();
                                                                                            splitInvoice.LeftAmountAfterSplit = invoiceDetails.Amount == null ? 0.0 : (invoiceDetails.Amount - splitInvoice.Amount).GetValueOrDefault();
                                                                                            splitInvoice.RemainingItemDiscount = invoiceDetails.Discount == null ? 0.0 : (Convert.ToDouble(invoiceDetails.Discount) - splitInvoice.Discount).GetValueOrDefault();
                                                                                            splitInvoice.RemainingItemTaxAmount = invoiceDetails.ItemTaxAmount == null ? 0.0 : (invoiceDetails.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault();
                                                                                            splitInvoice.RemainingItemODAmount = invoiceDetails.ItemODAmount == null ? 0.0 : (invoiceDetails.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault();
                                                                                            // When the split takes the whole quantity, the
                                                                                            // difference is 0 and the item reports its full
                                                                                            // stored quantity instead. For quantity 2 split as
                                                                                            // 2, the item's LeftQuantityAfterSplit is 2.
                                                                                            invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit == 0 ? Convert.ToInt32(invoiceDetails.Quantity) : splitInvoice.LeftQuantityAfterSplit;
                                                                                            invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                                            invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                                            // Adds each matched split's paid amount. Matches of
                                                                                            // 20 and 15 give 35, which later feeds
                                                                                            // PaidItemAmount and RemainingSplitItemAmount.
                                                                                            objACHInvoiceResModel.PaidSubtotalAmount = objACHInvoiceResModel.PaidSubtotalAmount + Convert.ToDouble(splitItemDetails.PaidAmount);
                                                                                            // Only a positive split id is added to the list
                                                                                            // stored as SplitItemIds, using the same comma rule
                                                                                            // as the item list.
                                                                                            if (splitInvoice.SplitID > 0)
                                                                                            {
                                                                                                if (string.IsNullOrEmpty(splitItemIdList))
                                                                                                    splitItemIdList = splitItemIdList + splitInvoice.SplitID;
                                                                                                else
                                                                                                    splitItemIdList = splitItemIdList + "," + splitInvoice.SplitID;
                                                                                            }
                                                                                            // break stops at the first split entry that matches
                                                                                            // this item, so at most one split row is inserted
                                                                                            // per item in this loop.
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                                // Item modifiers are updated only when a stored row
                                                                                // for this invoice, item and modifier name exists.
                                                                                // Unknown modifiers are not inserted.
                                                                                if (invoice.Modifiers != null)
                                                                                {
                                                                                    foreach (ItemModifier item in invoice.Modifiers)
                                                                                    {
                                                                                        // The modifier name is part of the lookup, so
                                                                                        // renaming a modifier in the request finds no row
                                                                                        // and changes nothing.
                                                                                        MobileItemModifier objitemModifier = objDatabase.MobileItemModifier.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                                                        if (objitemModifier != null)
                                                                                        {
                                                                                            objitemModifier.ModifierID = item.ModifierID;
                                                                                            objitemModifier.Price = item.Price;
                                                                                            objitemModifier.Modifier = item.Modifier;
                                                                                            objitemModifier.ItemId = objitemdetails.ItemId;
                                                                                            objitemModifier.Quantity = item.Quantity;
                                                                                            objitemModifier.InvoiceId = objInvoiceDetails.Id;
                                                                                            objDatabase.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                // Stored item discounts are found by invoice, item
                                                                                // and Discount value. The matched fields are written
                                                                                // back unchanged and the rest is refreshed from the
                                                                                // request.
                                                                                if (invoice.ItemDiscounts != null)
                                                                                {
                                                                                    foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                                    {
                                                                                        MobileItemDiscount objItemDiscount = objDatabase.MobileItemDiscount.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                                        if (objItemDiscount != null)
                                                                                        {
                                                                                            objItemDiscount.Discount = item.Discount;
                                                                                            objItemDiscount.Price = item.Price;
                                                                                            objItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                            objItemDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                                            objItemDiscount.amount = item.Amount;
                                                                                            objItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                            objItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                            objDatabase.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                // Stored item taxes are found by invoice, item and
                                                                                // TaxId. IsActive is set to true on each match, and
                                                                                // taxes with no stored row are ignored.
                                                                                if (invoice.ItemTax != null)
                                                                                {
                                                                                    foreach (ItemTax item in invoice.ItemTax)
                                                                                    {
                                                                                        MobileItemTaxInvoice objItemTax = objDatabase.MobileItemTaxInvoice.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                                        if (objItemTax != null)
                                                                                        {
                                                                                            objItemTax.TaxId = item.TaxId;
                                                                                            objItemTax.TaxName = item.TaxName;
                                                                                            objItemTax.TaxValue = item.TaxValue;
                                                                                            objItemTax.ItemId = objitemdetails.ItemId;
                                                                                            objItemTax.IsActive = true;
                                                                                            objItemTax.InvoiceId = objInvoiceDetails.Id;
                                                                                            objItemTax.Percentage = item.Percentage;
                                                                                            objDatabase.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                // This second pass runs over every split entry for
                                                                                // each updated item. It turns nulls into empty text
                                                                                // or 0, clears IsRefunded, and writes the current
                                                                                // item's id into ItemID and its quantity into
                                                                                // LeftQuantityAfterRefund on every entry. After the
                                                                                // item loop, those two fields therefore reflect the
                                                                                // last item processed.
                                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                {
                                                                                    foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                    {
                                                                                        // The lookup needs the latest split row inserted in
                                                                                        // this call, plus matching item id and name. Child
                                                                                        // rows are therefore written only for the entry that
                                                                                        // matches that row.
                                                                                        MobileItemSplitDetails splitDetails = objDatabase.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                                                                        if (splitInvoice != null)
                                                                                        {
                                                                                            splitInvoice.ItemID = invoice.ItemId;
                                                                                            splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                            splitInvoice.Category = (splitInvoice.Category == null) ? string.Empty : splitInvoice.Category;
                                                                                            splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                            splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                            splitInvoice.LeftQuantityAfterRefund = invoice.Quantity.GetValueOrDefault();
                                                                                            splitInvoice.Amount = splitInvoice.Amount == null ? 0.0 : splitInvoice.Amount;
                                                                                            splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.0 : splitInvoice.FoodAmount;
                                                                                            splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.0 : splitInvoice.ItemTaxAmount;
                                                                                            splitInvoice.Discount = splitInvoice.Discount == null ? 0.0 : (double)splitInvoice.Discount;
                                                                                            splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.0 : splitInvoice.ItemODAmount;
                                                                                            splitInvoice.IsRefunded = false;
                                                                                            // Split modifiers, discounts, taxes and order
                                                                                            // discounts are inserted as new rows rather than
                                                                                            // updated. Each carries the split id, so the history
                                                                                            // helpers can read them back per split.
                                                                                            if (splitDetails != null)
                                                                                            {
                                                                                                if (splitInvoice.Modifiers != null)
                                                                                                {
                                                                                                    foreach (ItemModifier item in splitInvoice.Modifiers)
                                                                                                    {
                                                                                                        // The split modifier copies the request modifier and
                                                                                                        // ties it to the stored item, the invoice and the
                                                                                                        // split row just found.
                                                                                                        MobileSplitItemModifier objSplitItemModifier = new MobileSplitItemModifier();

                                                                                                        objSplitItemModifier.ModifierID = item.ModifierID;
                                                                                                        objSplitItemModifier.Price = item.Price;
                                                                                                        objSplitItemModifier.Modifier = item.Modifier;
                                                                                                        objSplitItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                        objSplitItemModifier.Quantity = item.Quantity;
                                                                                                        objSplitItemModifier.InvoiceId = objInvoiceDetails.Id;
                                                                                                        objSplitItemModifier.SplitID = splitDetails.SplitID;
                                                                                                        objDatabase.MobileSplitItemModifier.Add(objSplitItemModifier);
                                                                                                        objDatabase.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                if (splitInvoice.ItemDiscounts != null)
                                                                                                {
                                                                                                    foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                                    {
                                                                                                        // Split item discounts take their values from the
                                                                                                        // split entry's own discount list, not from the
                                                                                                        // item's.
                                                                                                        MobileSplitItemDiscount objItemDiscount = new MobileSplitItemDiscount();
                                                                                                        objItemDiscount.Discount = item.Discount;
                                                                                                        objItemDiscount.Price = item.Price;
                                                                                                        objItemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                        objItemDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                                                        objItemDiscount.Amount = item.Amount;
                                                                                                        objItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                        objItemDiscount.SplitID = splitDetails.SplitID;
                                                                                                        objDatabase.MobileSplitItemDiscount.Add(objItemDiscount);
                                                                                                        objDatabase.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                if (splitInvoice.ItemTax != null)
                                                                                                {
                                                                                                    foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                                    {

                                                                                                        MobileSplitItemTaxInvoice objItemTax = new MobileSplitItemTaxInvoice();
                                                                                                        objItemTax.TaxID = item.TaxId;
                                                                                                        objItemTax.TaxName = item.TaxName;
                                                                                                        objItemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                        objItemTax.ItemId = objitemdetails.ItemId;
                                                                                                        objItemTax.IsActive = true;
                                                                                                        objItemTax.InvoiceId = objInvoiceDetails.Id;
                                                                                                        objItemTax.Percentage = item.Percentage;
                                                                                                        objItemTax.SplitID = splitDetails.SplitID;
                                                                                                        objDatabase.MobileSplitItemTaxInvoice.Add(objItemTax);
                                                                                                        objDatabase.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                // The order-level split discounts from the request
                                                                                                // are copied once for each matching split row and
                                                                                                // tagged with that row's item id.
                                                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts != null)
                                                                                                {
                                                                                                    foreach (SplitOrderDiscount item in objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts)
                                                                                                    {
                                                                                                        MobileSplitOrderDiscount objSplitOrderDiscount = new MobileSplitOrderDiscount();
                                                                                                        objSplitOrderDiscount.Discount = item.Discount;
                                                                                                        objSplitOrderDiscount.Price = item.Price;
                                                                                                        objSplitOrderDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                                                        objSplitOrderDiscount.amount = item.Amount;
                                                                                                        objSplitOrderDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                        objSplitOrderDiscount.SplitID = splitDetails.SplitID;
                                                                                                        objSplitOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                        objDatabase.MobileSplitOrderDiscount.Add(objSplitOrderDiscount);
                                                                                                        objDatabase.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Full settlement in the split-by-item flow repeats
                                                                // the item and split handling above, with two
                                                                // differences: split entries are matched by
                                                                // ItemName, and IsSplitItemPayment is not changed.
                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null)
                                                                {
                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null && objAchTransactionInvoiceRequest.InvoiceDetails.Items.Count > 0)
                                                                    {
                                                                        foreach (Items invoice in objAchTransactionInvoiceRequest.InvoiceDetails.Items)
                                                                        {
                                                                            // Same lookup by invoice id and ItemId as in the
                                                                            // partial flow; items with no stored row are
                                                                            // skipped.
                                                                            MobileItemsDetails objitemdetails = objDatabase.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == invoice.ItemId).FirstOrDefault();
                                                                            if (objitemdetails != null)
                                                                            {
                                                                                objitemdetails.InvoiceId = objInvoiceDetails.Id;
                                                                                objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                                objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                                                objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                                objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                                objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                objitemdetails.Amount = invoice.Amount == null ? 0.0 : invoice.Amount;
                                                                                objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0.0 : invoice.FoodAmount;
                                                                                objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0.0 : invoice.ItemTaxAmount;
                                                                                objitemdetails.IsActive = true;
                                                                                objitemdetails.CreatedDate = DateTime.Now;
                                                                                objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                                                                objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0.0 : invoice.ItemODAmount;
                                                                                objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                                // The item row is saved before the split lookup
                                                                                // below re-reads it, so the split copies the values
                                                                                // just written.
                                                                                objDatabase.SaveChanges();
                                                                                if (objitemdetails.ItemId > 0)
                                                                                {
                                                                                    if (string.IsNullOrEmpty(invoiceitemIdList))
                                                                                        invoiceitemIdList = invoiceitemIdList + objitemdetails.ItemId;
                                                                                    else
                                                                                        invoiceitemIdList = invoiceitemIdList + "," + objitemdetails.ItemId;
                                                                                }

                                                                                totalSplitAmount += (double)objitemdetails.Amount;
                                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                {
                                                                                    var invoiceDetails = objDatabase.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                                                    foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                    {
                                                                                        // Matching by ItemName means two items sharing a
                                                                                        // name both pair with the first split entry of that
                                                                                        // name.
                                                                                        if (splitInvoice.ItemName == invoiceDetails.ItemName)
                                                                                        {
                                                                                            splitItemDetails.ItemID = invoiceDetails.ItemId;
                                                                                            splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                            splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                            splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                            splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                            splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                            splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                            splitItemDetails.InvoiceId = invoiceDetails.InvoiceId;
                                                                                            splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                            splitItemDetails.IsInventoryItem = invoiceDetails.IsInventoryItem;
                                                                                            splitItemDetails.InventoryID = invoiceDetails.InventoryID;
                                                                                            splitItemDetails.IsRefunded = false;
                                                                                            splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                            splitItemDetails.Category = (splitInvoice.Category == null) ? string.Empty : splitInvoice.Category;
                                                                                            objDatabase.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                            objDatabase.SaveChanges();
                                                                                            splitInvoice.ItemID = invoiceDetails.ItemId;
                                                                                            splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                                            splitInvoice.LeftQuantityAfterSplit = invoiceDetails.Quantity == null ? 0 : (invoiceDetails.Quantity - splitInvoice.Quantity).GetValueOrDefault();
                                                                                            splitInvoice.LeftAmountAfterSplit = invoiceDetails.Amount == null ? 0.0 : (invoiceDetails.Amount - splitInvoice.Amount).GetValueOrDefault();
                                                                                            splitInvoice.RemainingItemDiscount = invoiceDetails.Discount == null ? 0.0 : (Convert.ToDouble(invoiceDetails.Discount) - splitInvoice.Discount).GetValueOrDefault();
                                                                                            splitInvoice.RemainingItemTaxAmount = invoiceDetails.ItemTaxAmount == null ? 0.0 : (invoiceDetails.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault();
                                                                                            splitInvoice.RemainingItemODAmount = invoiceDetails.ItemODAmount == null ? 0.0 : (invoiceDetails.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault();
                                                                                            // The same full-quantity rule applies here: when the
                                                                                            // split consumes the whole quantity, the item
                                                                                            // reports its stored quantity.
                                                                                            invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit == 0 ? Convert.ToInt32(invoiceDetails.Quantity) : splitInvoice.LeftQuantityAfterSplit;
                                                                                            invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                                            invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                                            objACHInvoiceResModel.PaidSubtotalAmount = objACHInvoiceResModel.PaidSubtotalAmount + Convert.ToDouble(splitItemDetails.PaidAmount);
                                                                                            if (splitInvoice.SplitID > 0)
                                                                                            {
                                                                                                if (string.IsNullOrEmpty(splitItemIdList))
                                                                                                    splitItemIdList = splitItemIdList + splitInvoice.SplitID;
                                                                                                else
                                                                                                    splitItemIdList = splitItemIdList + "," + splitInvoice.SplitID;
                                                                                            }
                                                                                            // As above, only the first matching split entry
                                                                                            // produces a split row for this item.
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                                if (invoice.Modifiers != null)
                                                                                {
                                                                                    foreach (ItemModifier item in invoice.Modifiers)
                                                                                    {
                                                                                        // Modifier, discount and tax updates follow the same
                                                                                        // match-then-update rules as the partial flow.
                                                                                        MobileItemModifier objitemModifier = objDatabase.MobileItemModifier.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                                                        if (objitemModifier != null)
                                                                                        {
                                                                                            objitemModifier.ModifierID = item.ModifierID;
                                                                                            objitemModifier.Price = item.Price;
                                                                                            objitemModifier.Modifier = item.Modifier;
                                                                                            objitemModifier.ItemId = objitemdetails.ItemId;
                                                                                            objitemModifier.Quantity = item.Quantity;
                                                                                            objitemModifier.InvoiceId = objInvoiceDetails.Id;
                                                                                            objDatabase.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                if (invoice.ItemDiscounts != null)
                                                                                {
                                                                                    foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                                    {
                                                                                        MobileItemDiscount objItemDiscount = objDatabase.MobileItemDiscount.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                                        if (objItemDiscount != null)
                                                                                        {
                                                                                            objItemDiscount.Discount = item.Discount;
                                                                                            objItemDiscount.Price = item.Price;
                                                                                            objItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                            objItemDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                                            objItemDiscount.amount = item.Amount;
                                                                                            objItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                            objItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                            objDatabase.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                if (invoice.ItemTax != null)
                                                                                {
                                                                                    foreach (ItemTax item in invoice.ItemTax)
                                                                                    {
                                                                                        MobileItemTaxInvoice objItemTax = objDatabase.MobileItemTaxInvoice.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                                        if (objItemTax != null)
                                                                                        {
                                                                                            objItemTax.TaxId = item.TaxId;
                                                                                            objItemTax.TaxName = item.TaxName;
                                                                                            objItemTax.TaxValue = item.TaxValue;
                                                                                            objItemTax.ItemId = objitemdetails.ItemId;
                                                                                            objItemTax.IsActive = true;
                                                                                            objItemTax.InvoiceId = objInvoiceDetails.Id;
                                                                                            objItemTax.Percentage = item.Percentage;
                                                                                            objDatabase.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                {
                                                                                    foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                    {
                                                                                        // Child rows are again attached only when the entry
                                                                                        // matches the latest split row saved in this call.
                                                                                        MobileItemSplitDetails splitDetails = objDatabase.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                                                                        if (splitInvoice != null)
                                                                                        {
                                                                                            splitInvoice.ItemID = invoice.ItemId;
                                                                                            splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                            splitInvoice.Category = (splitInvoice.Category == null) ? string.Empty : splitInvoice.Category;
                                                                                            splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                            splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                            splitInvoice.LeftQuantityAfterRefund = invoice.Quantity.GetValueOrDefault();
                                                                                            splitInvoice.Amount = splitInvoice.Amount == null ? 0.0 : splitInvoice.Amount;
                                                                                            splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.0 : splitInvoice.FoodAmount;
                                                                                            splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.0 : splitInvoice.ItemTaxAmount;
                                                                                            splitInvoice.Discount = splitInvoice.Discount == null ? 0.0 : (double)splitInvoice.Discount;
                                                                                            splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.0 : splitInvoice.ItemODAmount;
                                                                                            splitInvoice.IsRefunded = false;
                                                                                            if (splitDetails != null)
                                                                                            {
                                                                                                if (splitInvoice.Modifiers != null)
                                                                                                {
                                                                                                    foreach (ItemModifier item in splitInvoice.Modifiers)
                                                                                                    {
                                                                                                        MobileSplitItemModifier objSplitItemModifier = new MobileSplitItemModifier();

                                                                                                        objSplitItemModifier.ModifierID = item.ModifierID;
                                                                                                        objSplitItemModifier.Price = item.Price;
                                                                                                        objSplitItemModifier.Modifier = item.Modifier;
                                                                                                        objSplitItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                        objSplitItemModifier.Quantity = item.Quantity;
                                                                                                        objSplitItemModifier.InvoiceId = objInvoiceDetails.Id;
                                                                                                        objSplitItemModifier.SplitID = splitDetails.SplitID;
                                                                                                        objDatabase.MobileSplitItemModifier.Add(objSplitItemModifier);
                                                                                                        objDatabase.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                if (splitInvoice.ItemDiscounts != null)
                                                                                                {
                                                                                                    foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                                    {
                                                                                                        MobileSplitItemDiscount objItemDiscount = new MobileSplitItemDiscount();
                                                                                                        objItemDiscount.Discount = item.Discount;
                                                                                                        objItemDiscount.Price = item.Price;
                                                                                                        objItemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                        objItemDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                                                        objItemDiscount.Amount = item.Amount;
                                                                                                        objItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                        objItemDiscount.SplitID = splitDetails.SplitID;
                                                                                                        objDatabase.MobileSplitItemDiscount.Add(objItemDiscount);
                                                                                                        objDatabase.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                if (splitInvoice.ItemTax != null)
                                                                                                {
                                                                                                    foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                                    {

                                                                                                        MobileSplitItemTaxInvoice objItemTax = new MobileSplitItemTaxInvoice();
                                                                                                        objItemTax.TaxID = item.TaxId;
                                                                                                        objItemTax.TaxName = item.TaxName;
                                                                                                        objItemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                        objItemTax.ItemId = objitemdetails.ItemId;
                                                                                                        objItemTax.IsActive = true;
                                                                                                        objItemTax.InvoiceId = objInvoiceDetails.Id;
                                                                                                        objItemTax.Percentage = item.Percentage;
                                                                                                        objItemTax.SplitID = splitDetails.SplitID;
                                                                                                        objDatabase.MobileSplitItemTaxInvoice.Add(objItemTax);
                                                                                                        objDatabase.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts != null)
                                                                                                {

                                                                                                    // Each matching split row gets its own copy of every
                                                                                                    // split order discount from the request.
                                                                                                    foreach (SplitOrderDiscount item in objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts)
                                                                                                    {
                                                                                                        MobileSplitOrderDiscount objSplitOrderDiscount = new MobileSplitOrderDiscount();
                                                                                                        objSplitOrderDiscount.Discount = item.Discount;
                                                                                                        objSplitOrderDiscount.Price = item.Price;
                                                                                                        objSplitOrderDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                                                        objSplitOrderDiscount.amount = item.Amount;
                                                                                                        objSplitOrderDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                        objSplitOrderDiscount.SplitID = splitDetails.SplitID;
                                                                                                        objSplitOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                        objDatabase.MobileSplitOrderDiscount.Add(objSplitOrderDiscount);
                                                                                                        objDatabase.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // After the items are processed, every flagged,
                                                                // unreleased, unpaid guest is marked paid and the
                                                                // table is marked fully paid, since this payment
                                                                // covers the request total.
                                                                var guestDetailsList = objDatabase.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();
                                                                if (guestDetailsList != null)
                                                                {

                                                                    foreach (GuestDetails guest in guestDetailsList)
                                                                    {
                                                                        guest.IsPaid = true;
                                                                        objDatabase.SaveChanges();
                                                                    }
                                                                    chkTable.IsFullPaid = true;
                                                                    objDatabase.SaveChanges();
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Split by guest only changes guests the client
                                                        // lists as paid. Without a guest list, no guest or
                                                        // table row changes.
                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest)
                                                        {
                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails != null)
                                                            {
                                                                // Partial guest payment: listed guests belonging to
                                                                // this table, flagged and not released, are marked
                                                                // paid, and the table stays open.
                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                                                {

                                                                    foreach (MobileApp.Model.GuestData objGuestData in objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails)
                                                                    {
                                                                        if (objGuestData.IsPaid)
                                                                        {
                                                                            var objGuest = objDatabase.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                            if (objGuest != null)
                                                                            {
                                                                                objGuest.IsPaid = true;
                                                                                objDatabase.SaveChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // In the full case, the same listed guests are
                                                                    // marked paid and the table is then marked fully
                                                                    // paid. Guests missing from the list keep their
                                                                    // current state.
                                                                    foreach (MobileApp.Model.GuestData objGuestData in objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails)
                                                                    {
                                                                        if (objGuestData.IsPaid)
                                                                        {
                                                                            var objGuest = objDatabase.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                            if (objGuest != null)
                                                                            {
                                                                                objGuest.IsPaid = true;
                                                                                objDatabase.SaveChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                    chkTable.IsFullPaid = true;
                                                                    objDatabase.SaveChanges();

                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Reached when the table id does not match a
                                                    // non-deleted table.
                                                    objAchTransactionInvoiceResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", customer_lang_by_email);
                                                    objAchTransactionInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", customer_lang_by_email);
                                                    objAchTransactionInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    return objAchTransactionInvoiceResponse;
                                                }

                                            }
                                            else
                                            {
                                                // Non-table orders update the stored item rows and
                                                // record split portions, without touching guest or
                                                // table rows.
                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null)
                                                {
                                                    // The placeholder instance is replaced by each query
                                                    // result inside the loop.
                                                    MobileItemsDetails objitemdetails = new MobileItemsDetails();
                                                    foreach (Items invoice in objAchTransactionInvoiceRequest.InvoiceDetails.Items)
                                                    {
                                                        // Stored rows are matched by invoice id and ItemId;
                                                        // a request item with no stored row is skipped.
                                                        objitemdetails = objDatabase.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == invoice.ItemId).FirstOrDefault(); ;
                                                        if (objitemdetails != null)
                                                        {
                                                            // ItemName, Category and the amount fields come from
                                                            // the request. Quantity and LeftQuantityAfterRefund
                                                            // keep their stored values, unlike the table flows,
                                                            // which reset them from the request.
                                                            objitemdetails.InvoiceId = objInvoiceDetails.Id;
                                                            objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                            objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                            objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                            objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                            objitemdetails.Quantity = objitemdetails.Quantity;
                                                            objitemdetails.LeftQuantityAfterRefund = objitemdetails.LeftQuantityAfterRefund;
                                                            objitemdetails.Amount = invoice.Amount == null ? 0.0 : invoice.Amount;
                                                            objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0.0 : invoice.FoodAmount;
                                                            objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0.0 : invoice.ItemTaxAmount;
                                                            objitemdetails.IsActive = true;
                                                            // This flow stamps CreatedDate with UtcNow, while
                                                            // the table flows use local DateTime.Now.
                                                            objitemdetails.CreatedDate = DateTime.UtcNow;
                                                            objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                                            objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0.0 : invoice.ItemODAmount;
                                                            objDatabase.SaveChanges();
                                                            if (objitemdetails.ItemId > 0)
                                                            {
                                                                if (string.IsNullOrEmpty(invoiceitemIdList))
                                                                    invoiceitemIdList = invoiceitemIdList + objitemdetails.ItemId;
                                                                else
                                                                    invoiceitemIdList = invoiceitemIdList + "," + objitemdetails.ItemId;
                                                            }

                                                            // Same running total as in the table flows; the
                                                            // stored Amount is non-null after the assignment
                                                            // above.
                                                            totalSplitAmount += (double)objitemdetails.Amount;
                                                            // Split entries are processed whenever the list is
                                                            // non-null; an empty list simply matches nothing.
                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null)
                                                            {
                                                                var invoiceDetails = objDatabase.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                                foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                {
                                                                    // Non-table split entries are paired with items by
                                                                    // ItemName.
                                                                    if (splitInvoice.ItemName == invoiceDetails.ItemName)
                                                                    {
                                                                        splitItemDetails.ItemID = invoiceDetails.ItemId;
                                                                        splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                        splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                        splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                        splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                        splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                        splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                        // Unlike the table flows, InvoiceId comes from the
                                                                        // item row and Category is copied without a null
                                                                        // default. The invoice-level PaidODAmount and
                                                                        // PaidTaxAmount are stored on the split row, and the
                                                                        // history loop later sums those two fields.
                                                                        splitItemDetails.InvoiceId = objitemdetails.InvoiceId;
                                                                        splitItemDetails.Category = splitInvoice.Category;
                                                                        splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                        splitItemDetails.InventoryID = invoiceDetails.InventoryID;
                                                                        // A null split quantity is stored as 0 remaining
                                                                        // after refund.
                                                                        splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                        splitItemDetails.IsRefunded = false;
                                                                        splitItemDetails.IsInventoryItem = invoiceDetails.IsInventoryItem;
                                                                        splitItemDetails.PaidODAmount = objAchTransactionInvoiceRequest.InvoiceDetails.PaidODAmount;
                                                                        splitItemDetails.PaidTaxAmount = objAchTransactionInvoiceRequest.InvoiceDetails.PaidTaxAmount;
                                                                        objDatabase.MobileItemSplitDetails.Add(splitItemDetails);
                                                                        objDatabase.SaveChanges();
                                                                        splitInvoice.ItemID = invoiceDetails.ItemId;
                                                                        splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                        splitInvoice.LeftQuantityAfterSplit = invoiceDetails.Quantity == null ? 0 : (invoiceDetails.Quantity - splitInvoice.Quantity).GetValueOrDefault();
                                                                        splitInvoice.LeftAmountAfterSplit = invoiceDetails.Amount == null ? 0.0 : (invoiceDetails.Amount - splitInvoice.Amount).GetValueOrDefault();
                                                                        splitInvoice.RemainingItemDiscount = invoiceDetails.Discount == null ? 0.0 : (Convert.ToDouble(invoiceDetails.Discount) - splitInvoice.Discount).GetValueOrDefault();
                                                                        splitInvoice.RemainingItemTaxAmount = invoiceDetails.ItemTaxAmount == null ? 0.0 : (invoiceDetails.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault();
                                                                        splitInvoice.RemainingItemODAmount = invoiceDetails.ItemODAmount == null ? 0.0 : (invoiceDetails.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault();
                                                                        // When the split takes the whole quantity, the item
                                                                        // again reports its full stored quantity.
                                                                        invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit == 0 ? Convert.ToInt32(invoiceDetails.Quantity) : splitInvoice.LeftQuantityAfterSplit;
                                                                        invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                        invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                        // Contributes to the same paid subtotal used for
                                                                        // PaidItemAmount and RemainingSplitItemAmount.
                                                                        objACHInvoiceResModel.PaidSubtotalAmount = objACHInvoiceResModel.PaidSubtotalAmount + Convert.ToDouble(splitItemDetails.PaidAmount);
                                                                        if (splitInvoice.SplitID > 0)
                                                                        {
                                                                            if (string.IsNullOrEmpty(splitItemIdList))
                                                                                splitItemIdList = splitItemIdList + splitInvoice.SplitID;
                                                                            else
                                                                                splitItemIdList = splitItemIdList + "," + splitInvoice.SplitID;
                                                                        }
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            // Modifier, discount and tax updates follow the same
                                                            // match-then-update rules as in the table flows.
                                                            if (invoice.Modifiers != null)
                                                            {
                                                                foreach (ItemModifier item in invoice.Modifiers)
                                                                {
                                                                    MobileItemModifier objitemModifier = objDatabase.MobileItemModifier.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                                    if (objitemModifier != null)
                                                                    {
                                                                        objitemModifier.ModifierID = item.ModifierID;
                                                                        objitemModifier.Price = item.Price;
                                                                        objitemModifier.Modifier = item.Modifier;
                                                                        objitemModifier.ItemId = objitemdetails.ItemId;
                                                                        objitemModifier.Quantity = item.Quantity;
                                                                        objitemModifier.InvoiceId = objInvoiceDetails.Id;
                                                                        objDatabase.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                            if (invoice.ItemDiscounts != null)
                                                            {
                                                                foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                {
                                                                    MobileItemDiscount objItemDiscount = objDatabase.MobileItemDiscount.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                    if (objItemDiscount != null)
                                                                    {
                                                                        objItemDiscount.Discount = item.Discount;
                                                                        objItemDiscount.Price = item.Price;
                                                                        objItemDiscount.ItemId = objitemdetails.ItemId;
                                                                        objItemDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                        objItemDiscount.amount = item.Amount;
                                                                        objItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                        objItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                        objDatabase.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                            if (invoice.ItemTax != null)
                                                            {
                                                                foreach (ItemTax item in invoice.ItemTax)
                                                                {
                                                                    MobileItemTaxInvoice objItemTax = objDatabase.MobileItemTaxInvoice.Where(x => x.InvoiceId == objInvoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                    if (objItemTax != null)
                                                                    {
                                                                        objItemTax.TaxId = item.TaxId;
                                                                        objItemTax.TaxName = item.TaxName;
                                                                        objItemTax.TaxValue = item.TaxValue;
                                                                        objItemTax.ItemId = objitemdetails.ItemId;
                                                                        objItemTax.IsActive = true;
                                                                        objItemTax.InvoiceId = objInvoiceDetails.Id;
                                                                        objItemTax.Percentage = item.Percentage;
                                                                        objDatabase.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                            // This second pass has the same effect as in the
                                                            // table flows, except that no split order-discount
                                                            // rows are inserted.
                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null)
                                                            {
                                                                foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                {
                                                                    // Child rows are attached only when the entry
                                                                    // matches the split row saved most recently in this
                                                                    // call.
                                                                    MobileItemSplitDetails splitDetails = objDatabase.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                                                    if (splitInvoice != null)
                                                                    {
                                                                        splitInvoice.ItemID = invoice.ItemId;
                                                                        splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                        splitInvoice.Category = (splitInvoice.Category == null) ? string.Empty : splitInvoice.Category;
                                                                        splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                        splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                        splitInvoice.LeftQuantityAfterRefund = invoice.Quantity.GetValueOrDefault();
                                                                        splitInvoice.Amount = splitInvoice.Amount == null ? 0.0 : splitInvoice.Amount;
                                                                        splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.0 : splitInvoice.FoodAmount;
                                                                        splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.0 : splitInvoice.ItemTaxAmount;
                                                                        splitInvoice.Discount = splitInvoice.Discount == null ? 0.0 : (double)splitInvoice.Discount;
                                                                        splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.0 : splitInvoice.ItemODAmount;
                                                                        splitInvoice.IsRefunded = false;
                                                                        if (splitDetails != null)
                                                                        {
                                                                            if (splitInvoice.Modifiers != null)
                                                                            {
                                                                                foreach (ItemModifier item in splitInvoice.Modifiers)
                                                                                {
                                                                                    MobileSplitItemModifier objSplitItemModifier = new MobileSplitItemModifier();

                                                                                    objSplitItemModifier.ModifierID = item.ModifierID;
                                                                                    objSplitItemModifier.Price = item.Price;
                                                                                    objSplitItemModifier.Modifier = item.Modifier;
                                                                                    objSplitItemModifier.ItemId = objitemdetails.ItemId;
                                                                                    objSplitItemModifier.Quantity = item.Quantity;
                                                                                    objSplitItemModifier.InvoiceId = objInvoiceDetails.Id;
                                                                                    objSplitItemModifier.SplitID = splitDetails.SplitID;
                                                                                    objDatabase.MobileSplitItemModifier.Add(objSplitItemModifier);
                                                                                    objDatabase.SaveChanges();
                                                                                }
                                                                            }
                                                                            if (splitInvoice.ItemDiscounts != null)
                                                                            {
                                                                                foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                {
                                                                                    MobileSplitItemDiscount objItemDiscount = new MobileSplitItemDiscount();
                                                                                    objItemDiscount.Discount = item.Discount;
                                                                                    objItemDiscount.Price = item.Price;
                                                                                    objItemDiscount.ItemID = objitemdetails.ItemId;
                                                                                    objItemDiscount.InvoiceId = objInvoiceDetails.Id;
                                                                                    objItemDiscount.Amount = item.Amount;
                                                                                    objItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                    objItemDiscount.SplitID = splitDetails.SplitID;
                                                                                    objDatabase.MobileSplitItemDiscount.Add(objItemDiscount);
                                                                                    objDatabase.SaveChanges();
                                                                                }
                                                                            }
                                                                            if (splitInvoice.ItemTax != null)
                                                                            {
                                                                                foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                {

                                                                                    MobileSplitItemTaxInvoice objItemTax = new MobileSplitItemTaxInvoice();
                                                                                    objItemTax.TaxID = item.TaxId;
                                                                                    objItemTax.TaxName = item.TaxName;
                                                                                    objItemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                    objItemTax.ItemId = objitemdetails.ItemId;
                                                                                    objItemTax.IsActive = true;
                                                                                    objItemTax.InvoiceId = objInvoiceDetails.Id;
                                                                                    objItemTax.Percentage = item.Percentage;
                                                                                    objItemTax.SplitID = splitDetails.SplitID;
                                                                                    objDatabase.MobileSplitItemTaxInvoice.Add(objItemTax);
                                                                                    objDatabase.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Invoice-level figures are overwritten from the
                                            // request once the item work is done.
                                            objInvoiceDetails.Discount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.Discount);
                                            objInvoiceDetails.TaxAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TaxAmount;
                                            objInvoiceDetails.TipAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TipAmount;
                                            objInvoiceDetails.AmountChanges = objAchTransactionInvoiceRequest.InvoiceDetails.AmountChanges;
                                            objInvoiceDetails.AmountTender = objAchTransactionInvoiceRequest.InvoiceDetails.AmountTender;
                                            // PaidAmount becomes earlier successful payments plus
                                            // this one. For example, 40 already paid plus 30 now
                                            // gives 70.
                                            objInvoiceDetails.PaidAmount = Convert.ToDecimal(paidAmount) + Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                            objInvoiceDetails.TotalAmount = Convert.ToDouble(objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount);
                                            // ActualTotalAmount is replaced only by a non-null,
                                            // non-zero request value; otherwise the stored value
                                            // stays.
                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.ActualTotalAmount != null && objAchTransactionInvoiceRequest.InvoiceDetails.ActualTotalAmount != 0)
                                            {
                                                objInvoiceDetails.ActualTotalAmount = Convert.ToDouble(objAchTransactionInvoiceRequest.InvoiceDetails.ActualTotalAmount);
                                            }
                                            // PaymentMethod wins when present; otherwise the
                                            // request's PaymentMode is kept.
                                            objInvoiceDetails.PaymentMode = objAchTransactionInvoiceRequest.InvoiceDetails.PaymentMethod ?? objAchTransactionInvoiceRequest.InvoiceDetails.PaymentMode;


                                            // The payment row links to both the invoice number and
                                            // the invoice id. It stores the receipt number and
                                            // short URL, and records who took the payment
                                            // (CreatedOn) and the owning admin (Parent_UserID).
                                            paymentDetails.OrderNumber = invoiceNumberStr;
                                            paymentDetails.InvoiceDetailsId = objInvoiceDetails.Id;
                                            // TenderType is lowercased before storage. The
                                            // paid-amount query at the top of this method excludes
                                            // rows whose tender type contains refund. A null
                                            // TenderType throws here, which ends in the outer
                                            // catch.
                                            paymentDetails.TenderType = objAchTransactionInvoiceRequest.InvoiceDetails.TenderType.ToLower();
                                            paymentDetails.AmountTender = objAchTransactionInvoiceRequest.InvoiceDetails.AmountTender;
                                            paymentDetails.AmountChanges = objAchTransactionInvoiceRequest.InvoiceDetails.AmountChanges;
                                            // Only this payment's amount goes on the row; the
                                            // running total lives on the invoice.
                                            paymentDetails.PaidAmount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                            paymentDetails.CreatedDate = DateTime.UtcNow;
                                            // The authorization response's Id is stored as
                                            // ACHTransactionsInfoId, linking this row to the
                                            // authorized transaction.
                                            paymentDetails.ACHTransactionsInfoId = (long)objAuthorizeTransactionResponse.Id;
                                            paymentDetails.ReceiptNumber = receiptNumber;
                                            // Mode and status come from MessageLog enum names, so
                                            // the row reads Cheque and Success.
                                            paymentDetails.PaymentMode = MobileApp.Utility.MessageLog.Cheque.ToString();
                                            paymentDetails.PaymentStatus = MobileApp.Utility.MessageLog.Success.ToString();
                                            // A null tip is stored as 0.0.
                                            paymentDetails.TipAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TipAmount ?? 0.0;
                                            paymentDetails.OrderDiscount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.Discount);
                                            paymentDetails.TaxAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TaxAmount;
                                            paymentDetails.PayingTaxPerTranscation = objAchTransactionInvoiceRequest.InvoiceDetails.PayingTaxPerTranscation;
                                            paymentDetails.OrderType = objAchTransactionInvoiceRequest.InvoiceDetails.OrderType;
                                            // These hold the comma lists built during the item
                                            // loops. SplitItemIds is what the payment-history loop
                                            // below splits apart.
                                            paymentDetails.ItemIds = invoiceitemIdList;
                                            paymentDetails.SplitItemIds = splitItemIdList;
                                            paymentDetails.CreatedOn = getMerchantByEmailIdDetails.UserId;
                                            paymentDetails.Parent_UserID = AdminUserId;
                                            paymentDetails.IsSubUser = Convert.ToBoolean(getMerchantByEmailIdDetails.IsSubUser);
                                            paymentDetails.ReceiptShortUrl = apiReceiptResponse;

                                            // The payment row is inserted before the invoice
                                            // status is recomputed, so a failure in the later
                                            // steps leaves this payment saved.
                                            objDatabase.MobilePaymentDetail.Add(paymentDetails);
                                            objDatabase.SaveChanges();
                                            // The invoice is looked up again by number. When this
                                            // is the same row as objInvoiceDetails, EF's change
                                            // tracker returns the instance it already tracks, so
                                            // both sets of assignments land on one entity.
                                            var updateInvoice = objDatabase.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumberStr).FirstOrDefault();
                                            updateInvoice.IssueDate = updateInvoice.IssueDate;
                                            updateInvoice.TotalAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount;
                                            // Same running total as above: earlier successful
                                            // payments plus this payment.
                                            updateInvoice.PaidAmount = Convert.ToDecimal(paidAmount + Convert.ToDouble(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount));
                                            updateInvoice.Discount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.Discount);
                                            updateInvoice.TaxAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TaxAmount;
                                            // Convert.ToInt32 turns a null Parent_UserId into 0.
                                            updateInvoice.Parent_UserID = Convert.ToInt32(getMerchantByEmailIdDetails.Parent_UserId);
                                            // Fully paid once the paid total reaches the total.
                                            // With a total of 100, 40 earlier plus 60 now gives
                                            // Success; 40 plus 30 gives Due.
                                            if (Convert.ToDouble(updateInvoice.TotalAmount) <= Convert.ToDouble(updateInvoice.PaidAmount))
                                            {
                                                updateInvoice.PaymentStatus = MobileApp.Utility.MessageLog.Success.ToString();
                                                updateInvoice.TotalAmountPaid = true;
                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder)
                                                {
                                                    // Table orders log a full-payment action with this
                                                    // payment's amount against the stored table id and
                                                    // name.
                                                    objTableLogRequest.APIName = "Generate Invoice";
                                                    objTableLogRequest.TableId = Convert.ToInt32(objInvoiceDetails.TableId);
                                                    objTableLogRequest.ActionId = MobileApp.Utility.MobileAppStaticValue.FullAmountPayment;
                                                    objTableLogRequest.TableName = objInvoiceDetails.TableName;
                                                    objTableLogRequest.EmployeeName = employeeName;
                                                    objTableLogRequest.TableLogId = 0;
                                                    // The logged amount is this payment alone, not the
                                                    // running total.
                                                    objTableLogRequest.Amount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                                    TableLogs.SetLog(objTableLogRequest);
                                                }
                                            }
                                            else
                                            {
                                                // A remaining balance leaves the invoice Due, with
                                                // TotalAmountPaid false.
                                                updateInvoice.PaymentStatus = MobileApp.Utility.MessageLog.Due.ToString();
                                                updateInvoice.TotalAmountPaid = false;
                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder)
                                                {
                                                    objTableLogRequest.APIName = "Generate Invoice";
                                                    objTableLogRequest.TableId = Convert.ToInt32(objInvoiceDetails.TableId);
                                                    // Partial table payments are logged with the
                                                    // PartialPayment action instead.
                                                    objTableLogRequest.ActionId = MobileApp.Utility.MobileAppStaticValue.PartialPayment;
                                                    objTableLogRequest.TableName = objInvoiceDetails.TableName;
                                                    objTableLogRequest.EmployeeName = employeeName;
                                                    objTableLogRequest.TableLogId = 0;
                                                    objTableLogRequest.Amount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                                    TableLogs.SetLog(objTableLogRequest);
                                                }
                                            }
                                            // Persists the status and total changes on the
                                            // invoice.
                                            objDatabase.SaveChanges();
                                            // The request's lists are returned as changed in place
                                            // above, so the client gets split ids, remaining
                                            // quantities and paid tax and order-discount amounts
                                            // back.
                                            objACHInvoiceResModel.SplitItems = objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems;
                                            objACHInvoiceResModel.OrderDiscounts = objAchTransactionInvoiceRequest.InvoiceDetails.OrderDiscounts;
                                            objACHInvoiceResModel.Items = objAchTransactionInvoiceRequest.InvoiceDetails.Items;
                                            // Null invoice fields are replaced with 0.0 or empty
                                            // text so the response carries no nulls for these
                                            // values.
                                            objACHInvoiceResModel.AmountChanges = updateInvoice.AmountChanges == null ? 0.0 : updateInvoice.AmountChanges;
                                            objACHInvoiceResModel.TaxPercentage = updateInvoice.TaxPercentage == null ? 0.0 : updateInvoice.TaxPercentage;
                                            objACHInvoiceResModel.TaxAmount = updateInvoice.TaxAmount == null ? 0.0 : updateInvoice.TaxAmount;
                                            objACHInvoiceResModel.MerchantId = updateInvoice.MerchantId == null ? string.Empty : updateInvoice.MerchantId;
                                            objACHInvoiceResModel.CustomerFirstName = updateInvoice.CustomerFirstName == null ? string.Empty : updateInvoice.CustomerFirstName;
                                            objACHInvoiceResModel.CustomerLastName = updateInvoice.CustomerLastName == null ? string.Empty : updateInvoice.CustomerLastName;
                                            objACHInvoiceResModel.CustomerMobileNumber = updateInvoice.CustomerMobileNumber == null ? string.Empty : updateInvoice.CustomerMobileNumber;
                                            objACHInvoiceResModel.CustomerEmailId = updateInvoice.CustomerEmailId == null ? string.Empty : updateInvoice.CustomerEmailId;
                                            objACHInvoiceResModel.SendVia = updateInvoice.SendVia == null ? string.Empty : updateInvoice.SendVia;
                                            objACHInvoiceResModel.TotalAmount = updateInvoice.TotalAmount == null ? 0.0 : updateInvoice.TotalAmount;
                                            objACHInvoiceResModel.ActualTotalAmount = updateInvoice.ActualTotalAmount == null ? 0.0 : updateInvoice.ActualTotalAmount;
                                            objACHInvoiceResModel.SubTotalAmount = updateInvoice.SubTotalAmount == null ? 0.0 : updateInvoice.SubTotalAmount;
                                            objACHInvoiceResModel.InvoiceNumber = updateInvoice.InvoiceNumber == null ? string.Empty : updateInvoice.InvoiceNumber;
                                            objACHInvoiceResModel.PaymentStatus = updateInvoice.PaymentStatus == null ? string.Empty : updateInvoice.PaymentStatus;
                                            objACHInvoiceResModel.UserId = updateInvoice.UserId;
                                            // IssueDate is converted into the merchant's time zone
                                            // before being turned into text. A null IssueDate
                                            // first becomes DateTime.MinValue through
                                            // Convert.ToDateTime.
                                            objACHInvoiceResModel.IssueDate = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(updateInvoice.IssueDate), objMerchantInfo.MerchantTimeZone));
                                            objACHInvoiceResModel.OpenOrderID = objAchTransactionInvoiceRequest.InvoiceDetails.OpenOrderID;
                                            // ToShortDateString formats in the server's current
                                            // culture.
                                            objACHInvoiceResModel.DueDate = Convert.ToDateTime(updateInvoice.DueDate).ToShortDateString();
                                            objACHInvoiceResModel.CompanyName = updateInvoice.CompanyName == null ? string.Empty : updateInvoice.CompanyName;
                                            objACHInvoiceResModel.CountryCode = updateInvoice.CountryCode == null ? string.Empty : updateInvoice.CountryCode;
                                            objACHInvoiceResModel.M_Language = updateInvoice.M_Language == null ? string.Empty : updateInvoice.M_Language;
                                            objACHInvoiceResModel.TenderType = updateInvoice.TenderType == null ? string.Empty : updateInvoice.TenderType;
                                            objACHInvoiceResModel.PaymentMode = updateInvoice.PaymentMode == null ? string.Empty : updateInvoice.PaymentMode;
                                            objACHInvoiceResModel.TipAmount = updateInvoice.TipAmount == null ? 0.0 : updateInvoice.TipAmount;
                                            // Comes from the invoice row's RecieptNumber column,
                                            // which this method does not set. This payment's
                                            // receipt number is on the payment row.
                                            objACHInvoiceResModel.ReceiptNumber = updateInvoice.RecieptNumber == null ? string.Empty : updateInvoice.RecieptNumber;
                                            objACHInvoiceResModel.Latitude = updateInvoice.Latitude == null ? string.Empty : updateInvoice.Latitude;
                                            objACHInvoiceResModel.Longitude = updateInvoice.Longitude == null ? string.Empty : updateInvoice.Longitude;
                                            objACHInvoiceResModel.AmountTender = updateInvoice.AmountTender == null ? 0.0 : updateInvoice.AmountTender;
                                            objACHInvoiceResModel.IsRefundedTip = updateInvoice.IsRefundedTip;
                                            objACHInvoiceResModel.Parent_InvoiceNumber = updateInvoice.Parent_InvoiceNumber == null ? string.Empty : updateInvoice.Parent_InvoiceNumber;
                                            objACHInvoiceResModel.MerchantInfo = objMerchantInfo;
                                            // Returns only the last four digits of the plain
                                            // account number. A number shorter than four
                                            // characters throws ArgumentOutOfRangeException here,
                                            // which the outer catch handles after the payment row
                                            // was saved.
                                            objACHInvoiceResModel.ACCOUNT_NUMBER = objAchTransactionInvoiceRequest.AchTransactionRequest.AccountNumber.Substring(objAchTransactionInvoiceRequest.AchTransactionRequest.AccountNumber.Length - 4, 4);
                                            // The routing number is returned exactly as the client
                                            // sent it.
                                            objACHInvoiceResModel.ROUTING_NUMBER = objAchTransactionInvoiceRequest.AchTransactionRequest.RoutingNumber;
                                            // ChequeAmount in the response is this payment's
                                            // amount.
                                            objACHInvoiceResModel.ChequeAmount = Convert.ToDouble(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                            objACHInvoiceResModel.Discount = Convert.ToDouble(updateInvoice.Discount);
                                            // Replaces the TotalAmount set above from the invoice
                                            // row with the request's TotalAmount.
                                            objACHInvoiceResModel.TotalAmount = Convert.ToDouble(objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount);
                                            // Earlier payments plus this one, for example 40 + 30
                                            // = 70.
                                            objACHInvoiceResModel.PaidAmount = paidAmount + objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount;
                                            // The request total minus the updated invoice
                                            // PaidAmount, for example 100 − 70 = 30. It is 0 when
                                            // the stored invoice total was null, and it goes
                                            // negative when more than the total has been paid.
                                            objACHInvoiceResModel.RemainingAmount = objInvoiceDetails.TotalAmount == null ? 0.0 : Convert.ToDouble(objACHInvoiceResModel.TotalAmount) - Convert.ToDouble(updateInvoice.PaidAmount);
                                            // Read from objInvoiceDetails, which holds the updated
                                            // values when it is the same tracked row as
                                            // updateInvoice.
                                            objACHInvoiceResModel.TotalAmountPaid = objInvoiceDetails.TotalAmountPaid;
                                            objACHInvoiceResModel.IsSplitPayment = objInvoiceDetails.IsSplitPayment;

                                            // Loads every payment recorded for this invoice
                                            // through the same context, so the row just added is
                                            // part of the history.
                                            var paymentDetailByUSPRes = objDLDetails.GetPaymentDetailByUSP(objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber, objDatabase);
                                            objPaymentDetails = paymentDetailByUSPRes;
                                            objACHInvoiceResModel.PaymentDetails = objPaymentDetails;

                                            if (objACHInvoiceResModel.PaymentDetails != null)
                                            {
                                                foreach (var payment in objACHInvoiceResModel.PaymentDetails)
                                                {
                                                    // The per-payment totals are nullable. Once a null
                                                    // value is added, lifted addition keeps the total
                                                    // null for that payment.
                                                    double? totalPaidPrice = 0.0;
                                                    double? totalPaidODAmt = 0.0;
                                                    double? totalPaidTaxAmount = 0.0;
                                                    // Only payments that recorded split ids are rebuilt;
                                                    // others keep what GetPaymentDetailByUSP returned.
                                                    if (payment.SplitItemIds != null && !string.IsNullOrEmpty(payment.SplitItemIds))
                                                    {
                                                        // A stored list such as 12,15 becomes the pieces 12
                                                        // and 15.
                                                        string[] splIDS = payment.SplitItemIds.Split(',');
                                                        if (splIDS.Length > 0)
                                                        {
                                                            List<SplitItems> _splitItems = new List<SplitItems>();
                                                            for (int i = 0; i < splIDS.Length; i++)
                                                            {
                                                                int splID = 0;

                                                                // A piece that is not a number falls back to 0
                                                                // before the split lookup.
                                                                if (!Int32.TryParse(splIDS[i], out splID))
                                                                    splID = 0;

                                                                // Each split id loads its MobileItemSplitDetails
                                                                // row. Ids with no row are skipped and do not affect
                                                                // the totals.
                                                                var objSplitPayment = objDatabase.MobileItemSplitDetails.Where(x => x.SplitID == splID).FirstOrDefault();
                                                                if (objSplitPayment != null)
                                                                {
                                                                    // The item row is found by ItemId alone, without the
                                                                    // invoice id.
                                                                    var objMobileItemsDetailsSplit = objDatabase.MobileItemsDetails.Where(x => x.ItemId == objSplitPayment.ItemID).FirstOrDefault();
                                                                    // The rebuilt entry takes paid quantity, amount, tax
                                                                    // and order-discount amounts from the split row.
                                                                    // Food amount, refund and inventory flags, category
                                                                    // and refund quantity come from the item row.
                                                                    // Modifiers, discounts and taxes are read back by
                                                                    // split id and invoice id through the split-specific
                                                                    // helpers.
                                                                    SplitItems objParentSplit = new SplitItems()
                                                                    {

                                                                        ItemID = objSplitPayment.ItemID,
                                                                        ItemName = objSplitPayment.ItemName,
                                                                        Amount = objSplitPayment.PaidAmount == null ? 0.0 : objSplitPayment.PaidAmount,
                                                                        FoodAmount = objMobileItemsDetailsSplit.FoodAmount == null ? 0.0 : objMobileItemsDetailsSplit.FoodAmount,
                                                                        Quantity = objSplitPayment.PaidQuantity,
                                                                        ItemODAmount = objSplitPayment.PaidItemODAmount,
                                                                        ItemTaxAmount = objSplitPayment.PaidItemTaxAmount,
                                                                        IsRefunded = objMobileItemsDetailsSplit.IsRefunded,
                                                                        IsInventoryItem = objMobileItemsDetailsSplit.IsInventoryItem,
                                                                        Category = (objMobileItemsDetailsSplit.Category == null) ? string.Empty : objMobileItemsDetailsSplit.Category,
                                                                        LeftQuantityAfterRefund = objMobileItemsDetailsSplit.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(objMobileItemsDetailsSplit.LeftQuantityAfterRefund),

                                                                        Discount = objSplitPayment.PaidDiscount,
                                                                        Modifiers = objDLDetails.GetSplitItemModifiersByID(objSplitPayment.SplitID, objInvoiceDetails.Id, objDatabase),
                                                                        ItemDiscounts = objDLDetails.GetSplitItemDiscountByID(objSplitPayment.SplitID, objInvoiceDetails.Id, objDatabase),
                                                                        ItemTax = objDLDetails.GetSplitItemTaxInvoiceByID(objSplitPayment.SplitID, objInvoiceDetails.Id, objDatabase),
                                                                        LeftQuantityAfterSplit = objMobileItemsDetailsSplit.Quantity == null ? 0 : (objMobileItemsDetailsSplit.Quantity - objSplitPayment.PaidQuantity).GetValueOrDefault(),
                                                                        SplitID = splID,
                                                                        PaidTaxAmount = objSplitPayment.PaidTaxAmount,
                                                                        PaidODAmount = objSplitPayment.PaidODAmount,
                                                                    };
                                                                    _splitItems.Add(objParentSplit);
                                                                    // The tax and order-discount totals add the split
                                                                    // row's stored PaidTaxAmount and PaidODAmount; these
                                                                    // are filled only by the non-table flow.
                                                                    totalPaidTaxAmount = totalPaidTaxAmount + objSplitPayment.PaidTaxAmount;
                                                                    totalPaidODAmt = totalPaidODAmt + objSplitPayment.PaidODAmount;
                                                                    totalPaidPrice = totalPaidPrice + objParentSplit.Amount;
                                                                }
                                                            }
                                                            // The sums replace the payment's PaidODAmount,
                                                            // PaidTaxAmount and PaidSubtotalAmount, and
                                                            // SplitItems holds the rebuilt entries.
                                                            payment.PaidODAmount = totalPaidODAmt;
                                                            payment.PaidTaxAmount = totalPaidTaxAmount;
                                                            payment.PaidSubtotalAmount = totalPaidPrice;
                                                            payment.SplitItems = _splitItems;
                                                        }
                                                    }
                                                }
                                            }
                                            objACHInvoiceResModel.MerchantInfo = objMerchantInfo;
                                            // The paid order-discount and tax amounts for the
                                            // response come straight from the request's invoice
                                            // details.
                                            objACHInvoiceResModel.PaidODAmount = objAchTransactionInvoiceRequest.InvoiceDetails.PaidODAmount;
                                            objACHInvoiceResModel.PaidTaxAmount = objAchTransactionInvoiceRequest.InvoiceDetails.PaidTaxAmount;
                                            objACHInvoiceResModel.PaidSubtotalAmount = objACHInvoiceResModel.PaidSubtotalAmount;
                                            // Paid subtotal plus paid tax minus paid order
                                            // discount. For 35, 2.8 and 5 that gives 32.8.
                                            objACHInvoiceResModel.PaidItemAmount = objACHInvoiceResModel.PaidSubtotalAmount + objACHInvoiceResModel.PaidTaxAmount - objACHInvoiceResModel.PaidODAmount;
                                            // The summed stored amounts of the items updated in
                                            // this call, minus the paid split subtotal. Items of
                                            // 30 and 20 with 35 paid leave 15.
                                            objACHInvoiceResModel.RemainingSplitItemAmount = totalSplitAmount - objACHInvoiceResModel.PaidSubtotalAmount;
                                            // The approval text appends the request's PaidODAmount
                                            // converted to a string.
                                            objAchTransactionInvoiceResponse.Message = "Transaction Approved Amount:" + Convert.ToString(objAchTransactionInvoiceRequest.InvoiceDetails.PaidODAmount);
                                            objAchTransactionInvoiceResponse.Status = GenericHandler.GetResourceValue("Success", customer_lang_by_email);
                                            objAchTransactionInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                                            objAchTransactionInvoiceResponse.ResponseData = objACHInvoiceResModel;
                                            // Only this return carries ResponseData; every failure
                                            // path returns the envelope without it.
                                            return objAchTransactionInvoiceResponse;
                                        }
                                        else
                                        {
                                            // Logged when authorization is refused. Nothing was
                                            // written to the database in this case.
                                            MobileApp.Utility.ErrorLogging.LogInfo("Authorize Transaction API Response:" + objAuthorizeTransactionResponse);
                                            objAchTransactionInvoiceResponse.Message = GenericHandler.GetResourceValue("AuthorizedTransactionFailed", customer_lang_by_email);
                                            objAchTransactionInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", customer_lang_by_email);
                                            objAchTransactionInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                            return objAchTransactionInvoiceResponse;
                                        }
                                    }
                                    else
                                    {
                                        // The account check returned a result other than the
                                        // expected one, so no debit is attempted.
                                        MobileApp.Utility.ErrorLogging.LogInfo("Giact API Response:" + gVerifyResponse.VerificationResponse);
                                        objAchTransactionInvoiceResponse.Message = GenericHandler.GetResourceValue("GiactVerificationFailed", customer_lang_by_email);
                                        objAchTransactionInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", customer_lang_by_email);
                                        objAchTransactionInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                        return objAchTransactionInvoiceResponse;
                                    }
                                }
                                else
                                {
                                    // Covers a null verification response or a missing result; the
                                    // request ends without authorization.
                                    MobileApp.Utility.ErrorLogging.LogInfo("Giact API Response:" + gVerifyResponse.VerificationResponse);
                                    objAchTransactionInvoiceResponse.Message = GenericHandler.GetResourceValue("GiactVerificationFailed", customer_lang_by_email);
                                    objAchTransactionInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", customer_lang_by_email);
                                    objAchTransactionInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                    return objAchTransactionInvoiceResponse;
                                }
                            }
                            else
                            {
                                // This branch does not return here. It falls through to the final
                                // return after the using block.
                                objAchTransactionInvoiceResponse.Message = GenericHandler.GetResourceValue("invalidUser", customer_lang_by_email);
                                objAchTransactionInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                objAchTransactionInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", customer_lang_by_email);
                            }
                        }
                        else
                        {
                            // Reached when earlier successful payments already cover the stored
                            // total, for example 100 paid on a total of 100. No outbound call is
                            // made.
                            objAchTransactionInvoiceResponse.Message = GenericHandler.GetResourceValue("PaymentCompleted", customer_lang_by_email);
                            objAchTransactionInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", customer_lang_by_email);
                            objAchTransactionInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                        }
                    }
                    else
                    {
                        // No merchant language has been looked up on this path, so the resource
                        // lookup receives the variable's initial value.
                        objAchTransactionInvoiceResponse.Message = GenericHandler.GetResourceValue("InvalidInvoiceNumber", customer_lang_by_email);
                        objAchTransactionInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        objAchTransactionInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", customer_lang_by_email);
                    }
                }
            }
            catch (Exception theException)
            {
                // Nothing here undoes rows already saved by earlier SaveChanges calls. After a
                // late exception, the discount, split, guest, item or payment rows written so far
                // remain.
                MobileApp.Utility.ErrorLogging.LogError(theException);
                objAchTransactionInvoiceResponse.Status = GenericHandler.GetResourceValue("SplitPaymentFailed", customer_lang_by_email);
                objAchTransactionInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                objAchTransactionInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", customer_lang_by_email);
            }
            // Reached after the invalidUser, PaymentCompleted, InvalidInvoiceNumber and exception
            // paths, each of which only set the envelope fields.
            return objAchTransactionInvoiceResponse;

        }

        /// <summary>
        /// Serializes the request with JavaScriptSerializer, parses it back into nested
        /// dictionaries, masks AccountNumber and RoutingNumber inside AchTransactionRequest, and
        /// serializes again. The masking works on that parsed copy, so the request object passed in
        /// keeps its real numbers.
        /// </summary>
        private static string SerializeAchRequestForLog(GenerateInvoiceByACHRequest request)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // DeserializeObject returns a Dictionary<string, object> for a JSON object. If the
            // cast yields null, nothing is masked.
            Dictionary<string, object> data = serializer.DeserializeObject(serializer.Serialize(request)) as Dictionary<string, object>;
            object achData;
            // Only the top-level AchTransactionRequest property is searched. An absent or
            // non-object value leaves the copy unmasked.
            if (data != null && data.TryGetValue("AchTransactionRequest", out achData))
            {
                Dictionary<string, object> ach = achData as Dictionary<string, object>;
                if (ach != null)
                {
                    // Only these two keys are masked; every other field of the ACH request is
                    // logged as sent.
                    foreach (string key in new[] { "AccountNumber", "RoutingNumber" })
                    {
                        object value;
                        if (ach.TryGetValue(key, out value))
                        {
                            // Convert.ToString turns a null value into empty text and non-string
                            // values into their text form before masking.
                            string text = Convert.ToString(value);
                            // Every character except the last four becomes an asterisk, so
                            // 123456789 logs as *****6789. Values of four characters or fewer are
                            // fully starred (1234 becomes ****), and empty text is written back
                            // unchanged.
                            ach[key] = string.IsNullOrEmpty(text) ? text : (text.Length > 4 ? new string('*', text.Length - 4) + text.Substring(text.Length - 4) : new string('*', text.Length));
                        }
                    }
                }
            }
            // The masked dictionary tree is serialized back into the JSON text that the caller
            // logs.
            return serializer.Serialize(data);
        }
    }
}
