/*
 * Records a finished payment against a stored invoice and tells the customer about it. It makes a
 * receipt number and a shortened receipt link, then writes the payment into the invoice row and,
 * when needed, into the parent invoice's card-on-file settings. It then inserts a payment detail
 * row. For invoices whose stored tender type is "invoice" it may add an ACH cash discount and mark
 * the signup discount as used, then builds an email and a text message in English or Spanish and
 * passes both to SendEmailandMessage. All reads and writes share one entity context, with
 * SaveChanges called after each stage. The method returns the request's payment status, or "error"
 * after logging any exception.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        /// <summary>
        /// Takes the invoice number, status, method, amounts, transaction id and auto-pay choice
        /// from the request. Any exception at any stage returns "error", but rows already saved by
        /// earlier SaveChanges calls stay committed. While the messages are built, result holds the
        /// text message. It is passed to SendEmailandMessage and only afterwards replaced by the
        /// payment status that the method returns.
        /// </summary>
        public string UpdateInvoicePayment(InvoicePaymentRequest invoicePaymentRequest)
        {
            // Holds two values in turn: first the text message built in the invoice branch, then
            // the payment status or "error" that the caller receives.
            string result = string.Empty;
            // Filled from GetMerchantBusinessName and placed into every text message as the sender
            // name.
            string _merchantNameAppName = string.Empty;
            // Still empty when it is passed to GetMerchantBusinessName; it gets its country-based
            // value only later, from the merchant's CountryCode.
            string _emailAppName = string.Empty;
            MerchantBasicInformation objMerchantBasicInformation = new MerchantBasicInformation();
            // Starts as an empty instance, but the FirstOrDefault lookup in the invoice branch can
            // set it to null, which is why the later reads check for null first.
            ReceiptConfiguration objReceiptConfiguration = new ReceiptConfiguration();
            try
            {
                // receiptURL first holds the MobileReciptURL base used for the shortened receipt
                // link, and later the MobileInvoiceURL base used in "due" messages.
                string receiptURL = string.Empty;
                string ShortendReceiptUrl = string.Empty;
                string shortedReceiptUrl = string.Empty;
                string receiptNumber = string.Empty;
                string ShortendreviewURL = string.Empty;
                string reviweURLrecipetNumber = string.Empty;
                MerchantInfo merchantInformation = new MerchantInfo();
                // Nullable and starts at 0; it becomes the parent account's id for sub-users and
                // the merchant's own id otherwise, and stays 0 if no merchant details are found.
                int? merchantUserId = 0;
                InvoiceDetails invoiceExistsInDb = new InvoiceDetails();
                MobilePaymentDetail objmobilePaymentDetail = new MobilePaymentDetail();
                #region push-notification
                // Filled only for invoice-tender payments and passed to InvoicePaidCopy, which
                // lists the payments in the email body.
                List<PaymentDetail> paymentDetailsList = new List<PaymentDetail>();

                #endregion

                #region Receipt And Review Link Param
                // Gets values only when an ACH cash discount is added; in every other case an
                // empty instance is passed to InvoicePaidCopy.
                MobileOrderDiscount objMobileOrderDiscount = new MobileOrderDiscount();

                tbl_CustomerInformation customerDetails = new tbl_CustomerInformation();
                // Defaults to "en" and is replaced by the invoice's M_Language as soon as the
                // invoice is found; it picks the resource text for the email subject.
                string mailLanguage = "en";
                string customermobilenumberstr = string.Empty;
                string customerFullName = string.Empty;

                #endregion

                // One context serves the whole method, so entities loaded here stay tracked, and
                // each SaveChanges call writes every change made to them so far.
                using (MobileApp_Entities _mobileEntities = new MobileApp_Entities())
                {
                    #region Invoice start
                    string invoiceNumber = invoicePaymentRequest.InvoiceNumber;
                    string paymentStatus = invoicePaymentRequest.PaymentStatus;
                    string cardNumber = invoicePaymentRequest.CardNumber;
                    string paymentMode = invoicePaymentRequest.PaymentMethod;
                    string transactionId = invoicePaymentRequest.TransactionId;
                    double InvoiceAmount = 0;
                    double discountAmount = 0;
                    // The paid amount from the request becomes both PaidAmount and TotalAmount on
                    // the invoice and on the payment detail row.
                    InvoiceAmount = invoicePaymentRequest.PaidAmount;
                    double tipAmount = invoicePaymentRequest.TipAmount;
                    // Receives the parsed transaction id; int.TryParse leaves it at 0 when the id
                    // is not a whole number.
                    int tempTranInt = 0;
                    // A random receipt number is checked against stored receipts. If it is taken,
                    // one new number is drawn, and that second number is used without another
                    // check.
                    receiptNumber = Get6Digits();
                    int recNumberExistsinDatabase = CheckReceiptNumberAlreadyExists(receiptNumber);
                    if (recNumberExistsinDatabase > 0)
                        receiptNumber = Get6Digits();

                    // The invoice number is turned into UTF-8 bytes and then Base64. For example
                    // "INV1" becomes "SU5WMQ==", which HttpUtility.UrlEncode later turns into
                    // "SU5WMQ%3d%3d".
                    string plainTextBytesOriginal = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(invoiceNumber));
                    reviweURLrecipetNumber = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(receiptNumber));
                    receiptURL = ConfigurationManager.AppSettings["MobileReciptURL"];
                    reviweURLrecipetNumber = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(receiptNumber));
                    // The full receipt link is the configured base URL followed by the Base64 form
                    // of the receipt number.
                    shortedReceiptUrl = receiptURL + reviweURLrecipetNumber;
                    // Wrapping the async shortener call in Task.Run and blocking on Wait keeps
                    // this method synchronous. A failure comes back as an AggregateException,
                    // which the catch below turns into "error".
                    Task<UrlRebrandly> rebrandlyResult = Task.Run(async () => await GenericHandler.GetRebrandlyUrlAsync(shortedReceiptUrl));
                    rebrandlyResult.Wait();
                    // The short link is stored on the payment detail row and used in the receipt
                    // messages.
                    string rebrandlyUrl = rebrandlyResult.Result.shortUrl;
                    ShortendReceiptUrl = rebrandlyUrl;
                    //Get Records of invoice
                    invoiceExistsInDb = _mobileEntities.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumber && !x.IsDeleted).FirstOrDefault();
                    // If no undeleted invoice has this number, this line throws and the method
                    // returns "error". Convert.ToString turns a null CustomerId into an empty
                    // string, so a name is built only when the invoice has a customer.
                    var CustomerId = Convert.ToString(invoiceExistsInDb.CustomerId);
                    if (!string.IsNullOrEmpty(CustomerId))
                    {
                        // Uses first and last name only when both are filled. For example "Ana"
                        // and "Ruiz" give "Ana Ruiz", while a missing last name gives just "Ana",
                        // which may itself be empty.
                        if (!string.IsNullOrEmpty(invoiceExistsInDb.CustomerFirstName) && !string.IsNullOrEmpty(invoiceExistsInDb.CustomerLastName))
                        {
                            customerFullName = invoiceExistsInDb.CustomerFirstName + " " + invoiceExistsInDb.CustomerLastName;
                        }
                        else
                        {
                            customerFullName = invoiceExistsInDb.CustomerFirstName;
                        }
                    }
                    // Adds up the Price of the discount rows already linked to this invoice. An
                    // ACH cash discount added further down is not part of this figure.
                    discountAmount = Convert.ToDouble(_mobileEntities.MobileOrderDiscount.Where(x => x.InvoiceId == invoiceExistsInDb.Id).Sum(x => x.Price));
                    //Get Parent Invoice
                    var dueParentInvoice = _mobileEntities.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceExistsInDb.Parent_InvoiceNumber).FirstOrDefault();
                    if (invoiceExistsInDb != null)
                    {
                        // Overwrites the invoice with the payment data. The invoice is marked
                        // fully paid, not failed and not split, and the paid amount also becomes
                        // the total.
                        invoiceExistsInDb.PaymentStatus = paymentStatus;
                        invoiceExistsInDb.PaymentMode = paymentMode;
                        invoiceExistsInDb.RecieptNumber = receiptNumber;
                        invoiceExistsInDb.CardNumber = cardNumber;
                        invoiceExistsInDb.PaidAmount = Convert.ToDecimal(InvoiceAmount);
                        invoiceExistsInDb.IsTransactionFailed = false;
                        invoiceExistsInDb.TotalAmountPaid = true;
                        invoiceExistsInDb.IsSplitPayment = false;
                        invoiceExistsInDb.TipAmount = tipAmount;
                        invoiceExistsInDb.TotalAmount = Convert.ToDouble(InvoiceAmount);
                        //Update Discount
                        invoiceExistsInDb.Discount = Convert.ToDecimal(discountAmount);
                        // The paid date is stored in UTC.
                        invoiceExistsInDb.InvoicePaidDate = System.DateTime.UtcNow;
                        if (dueParentInvoice != null)
                        {
                            // The parent's auto-pay setting is replaced only when auto-pay is off
                            // on the parent or this invoice is a pending payment. For example, a
                            // parent with auto-pay already on and a non-pending invoice keeps its
                            // card on file unchanged.
                            if ((!dueParentInvoice.AllowAutomaticPayment) || invoiceExistsInDb.IsPendingPayment)
                            {
                                dueParentInvoice.AllowAutomaticPayment = invoicePaymentRequest.AllowAutomaticPayment;
                                if (invoicePaymentRequest.AllowAutomaticPayment)
                                {
                                    dueParentInvoice.COFType = invoicePaymentRequest.COFType;
                                    dueParentInvoice.COFId = invoicePaymentRequest.COFId;
                                }
                                else
                                {
                                    // Turning auto-pay off also clears the stored card-on-file
                                    // type and id, so no old card stays linked.
                                    dueParentInvoice.COFType = null;
                                    dueParentInvoice.COFId = 0;

                                }
                            }
                            // Because the context is shared, this save also writes the invoice
                            // changes made above, not only the parent's.
                            _mobileEntities.SaveChanges();
                        }
                        mailLanguage = invoiceExistsInDb.M_Language;
                        if (!string.IsNullOrWhiteSpace(transactionId))
                        {
                            // The transaction id is written only when the request has one, so an
                            // earlier stored id is not erased by a blank value.
                            invoiceExistsInDb.TransactionId = transactionId;
                        }
                        _mobileEntities.SaveChanges();
                        #endregion

                        #region Payment Deatils Insert
                        // Builds one payment detail row for this payment, linked to the invoice by
                        // InvoiceDetailsId and carrying the new receipt number and short link.
                        objmobilePaymentDetail.PaymentMode = paymentMode;
                        objmobilePaymentDetail.PaymentStatus = paymentStatus;
                        objmobilePaymentDetail.ReceiptNumber = receiptNumber; //Receipt Number
                        objmobilePaymentDetail.OrderNumber = invoiceNumber;
                        objmobilePaymentDetail.TenderType = invoiceExistsInDb.TenderType;
                        objmobilePaymentDetail.AmountTender = invoiceExistsInDb.AmountTender;
                        objmobilePaymentDetail.AmountChanges = invoiceExistsInDb.AmountChanges;
                        objmobilePaymentDetail.PaidAmount = Convert.ToDecimal(InvoiceAmount);
                        objmobilePaymentDetail.CreatedDate = System.DateTime.UtcNow;
                        objmobilePaymentDetail.CreatedOn = invoiceExistsInDb.UserId;
                        // Reads back the tip just written to the invoice; a null tip becomes 0.
                        objmobilePaymentDetail.TipAmount = invoiceExistsInDb.TipAmount.GetValueOrDefault();
                        objmobilePaymentDetail.IsCaptured = true;
                        objmobilePaymentDetail.IsTipAdjusted = true;
                        // Uses the discount sum stored on the invoice above, so an ACH cash
                        // discount added later in this method is not counted here.
                        objmobilePaymentDetail.OrderDiscount = Convert.ToDecimal(invoiceExistsInDb.Discount);
                        objmobilePaymentDetail.TaxAmount = invoiceExistsInDb.TaxAmount;
                        objmobilePaymentDetail.PayingTaxPerTranscation = Convert.ToDecimal(invoiceExistsInDb.TaxAmount);
                        objmobilePaymentDetail.InvoiceDetailsId = invoiceExistsInDb.Id;
                        // Convert turns a null parent user id into 0 and a null sub-user flag into
                        // false.
                        objmobilePaymentDetail.Parent_UserID = Convert.ToInt32(invoiceExistsInDb.Parent_UserID);
                        objmobilePaymentDetail.IsSubUser = Convert.ToBoolean(invoiceExistsInDb.IsSubUser);
                        objmobilePaymentDetail.ReceiptShortUrl = ShortendReceiptUrl;
                        // The transaction id is stored in a different column for each payment
                        // mode, and the mode is compared in lowercase. The modes "tortanor" and
                        // "check" leave every transaction column unset.
                        if (!string.IsNullOrWhiteSpace(transactionId))
                        {
                            if (paymentMode.ToLower().Equals("tortanor"))
                            {
                            }
                            else if (paymentMode.ToLower().Equals("check"))
                            { }
                            else if (paymentMode.ToLower().Equals("giftcard"))
                            {
                                // Gift card ids must be numeric; a non-numeric id is stored as 0.
                                int.TryParse(transactionId, out tempTranInt);
                                objmobilePaymentDetail.GiftCardTransactionInfoId = tempTranInt;
                            }
                            else if (paymentMode.ToLower().Equals("ath"))
                            {
                                int.TryParse(transactionId, out tempTranInt);
                                // The ATH id goes through an int before being saved as a string,
                                // so "00123" is stored as "123" and a non-numeric id as "0".
                                objmobilePaymentDetail.ATHTransactionId = Convert.ToString(tempTranInt);
                            }
                            else if (paymentMode.ToLower().Equals("ach"))
                            {
                                // An ACH payment is linked by finding the ACH transaction whose
                                // TransactionNumber equals the id. When none matches, the link
                                // stays unset.
                                var tranId = _mobileEntities.ACHTransactionsInfo.Where(x => x.TransactionNumber == transactionId).FirstOrDefault();
                                if (tranId != null)
                                {
                                    objmobilePaymentDetail.ACHTransactionsInfoId = tranId.ID;
                                }

                            }
                            else
                            {
                                // Every other mode expects a numeric id for TransactionInfoId; a
                                // non-numeric id is stored as 0.
                                int.TryParse(transactionId, out tempTranInt);
                                objmobilePaymentDetail.TransactionInfoId = tempTranInt;
                            }
                        }

                        // The row is saved here, before any messaging, so the payment is recorded
                        // even if a later step throws.
                        _mobileEntities.MobilePaymentDetail.Add(objmobilePaymentDetail);
                        _mobileEntities.SaveChanges();
                        #endregion

                        #region Invoice Deatils And Mail Send

                        var userId = invoiceExistsInDb.UserId;
                        // A missing user id is passed as 0; the sub-user flag decides how
                        // GetMerchantDetails looks up the merchant.
                        merchantInformation = GetMerchantDetails(userId.GetValueOrDefault(), invoiceExistsInDb.IsSubUser);

                        // Loads the invoice's items through a stored procedure and turns each into
                        // a model item. Null amount, quantity and name become 0 or empty, and
                        // image paths get the iosImageURL prefix. Each item also triggers three
                        // further lookups, for modifiers, discounts and taxes, keyed by item id
                        // and invoice id.
                        List<global::MobileApp.Model.Items> listOfItem = _mobileEntities.usp_GetMobileItemDetailsOnInvoiceId(invoiceExistsInDb.Id).Select(x => new global::MobileApp.Model.Items
                        {
                            Amount = x.Amount == null ? 0 : x.Amount,
                            Quantity = x.Quantity == null ? 0 : x.Quantity,
                            ItemName = x.ItemName == null ? string.Empty : x.ItemName,
                            ItemTaxAmount = x.ItemTaxAmount == 0 ? 0 : x.ItemTaxAmount,
                            ImagePath = string.IsNullOrEmpty(x.ImagePath) ? string.Empty : iosImageURL + x.ImagePath,
                            Modifiers = GetItemModifiers(Convert.ToInt32(x.ItemId), Convert.ToInt32(invoiceExistsInDb.Id)),
                            ItemDiscounts = GetItemDiscount(Convert.ToInt32(x.ItemId), Convert.ToInt32(invoiceExistsInDb.Id)),
                            ItemTax = GetItemTaxInvoice(Convert.ToInt32(x.ItemId), Convert.ToInt32(invoiceExistsInDb.Id))
                        }).ToList();

                        #region splitprofit conversion
                        // Only invoices whose stored tender type is "invoice" go on to the
                        // discount, signup and messaging steps; all others go straight to the
                        // tender-type update at the end.
                        if (invoiceExistsInDb.TenderType.ToLower().Equals("invoice"))
                        {
                            // Collects the invoice's payments so the email body can list them.
                            paymentDetailsList = GetPaymentDetailByUSP(invoiceNumber, _mobileEntities);
                            if (merchantInformation != null)
                            {
                                // A sub-user's settings, discounts and emails come from the parent
                                // account, so the parent's id is used for every lookup below.
                                if (merchantInformation.IsSubuser)
                                {
                                    merchantUserId = merchantInformation.Parent_UserId;
                                }
                                else
                                {
                                    merchantUserId = merchantInformation.UserId;
                                }
                                // Either lookup can return null; the receipt configuration is
                                // checked for null before it is used.
                                objMerchantBasicInformation = _mobileEntities.MerchantBasicInformation.Where(x => x.UserID == merchantUserId).FirstOrDefault();

                                objReceiptConfiguration = _mobileEntities.ReceiptConfiguration.Where(x => x.UserID == merchantUserId).FirstOrDefault();


                                // A cash discount is added only for ACH payments and only when the
                                // merchant's configured cash discount is above zero.
                                if (paymentMode.ToLower().Equals("ach"))
                                {
                                    decimal cashDiscountAmount = GetCashDiscount(merchantUserId.GetValueOrDefault(), _mobileEntities);

                                    if (cashDiscountAmount > decimal.Zero)
                                    {
                                        // Saves the configured value as a new discount row called
                                        // "Cash Discount", with dollarOrPercent set to false.
                                        // CalculateAchCasDiscount reads that flag to decide how to
                                        // work out the amount.
                                        objMobileOrderDiscount.dollarOrPercent = false;
                                        objMobileOrderDiscount.Discount = "Cash Discount";
                                        objMobileOrderDiscount.InvoiceId = invoiceExistsInDb.Id;
                                        objMobileOrderDiscount.amount = cashDiscountAmount;
                                        // Saved first so that the new row gets its ID, which the
                                        // query below uses to find it again.
                                        _mobileEntities.MobileOrderDiscount.Add(objMobileOrderDiscount);
                                        _mobileEntities.SaveChanges();

                                        // Works out the money value of the cash discount from the
                                        // configured amount and the invoice's total, subtotal and
                                        // tax. A null tax counts as 0, and the total is the paid
                                        // amount set earlier.
                                        var newCashDiscountAmount = CalculateAchCasDiscount(objMobileOrderDiscount.dollarOrPercent,
                                                                      Convert.ToDouble(objMobileOrderDiscount.amount),
                                                                      Convert.ToDouble(invoiceExistsInDb.TotalAmount),
                                                                      Convert.ToDouble(invoiceExistsInDb.SubTotalAmount),
                                                                      Convert.ToDouble(invoiceExistsInDb.TaxAmount ?? 0));

                                        var mobileDiscount = _mobileEntities.MobileOrderDiscount.Where(x => x.ID == objMobileOrderDiscount.ID).FirstOrDefault();
                                        if (mobileDiscount != null)
                                        {
                                            // The computed amount is stored as the row's Price,
                                            // which is what the discount sum at the start of this
                                            // method adds up.
                                            mobileDiscount.Price = newCashDiscountAmount;
                                            _mobileEntities.SaveChanges();
                                        }
                                    }
                                }

                                //Fix for Bug #165138:Mobile | System is Allowing to re-use the same invoice number to give signup benefit
                                if (invoicePaymentRequest.IsSignupdiscountReedem)
                                {
                                    // The check needs a customer id above zero; a null id skips
                                    // the signup step.
                                    var customer = invoiceExistsInDb.CustomerId;
                                    var number = 0;
                                    if (customer > number && customer != null)
                                    {
                                        var cust = _mobileEntities.tbl_CustomerInformation.Where(x => x.customerid == invoiceExistsInDb.CustomerId).FirstOrDefault();
                                        if (cust != null)
                                        {
                                            // The signup discount counts as used only for a
                                            // customer in the reward program whose opt status
                                            // reads "opted-in" in any letter case and who has not
                                            // redeemed it before.
                                            if (((cust.IsRewardProgram) && (cust.OptedStatus.ToLower() == "opted-in") && (!cust.IsSignupDiscountReedem)))
                                            {
                                                InvoiceDetails invoice = _mobileEntities.InvoiceDetails.Where(x => x.InvoiceNumber == invoicePaymentRequest.InvoiceNumber).FirstOrDefault();
                                                // The flag is set only when this invoice is the
                                                // customer's opt-in reward invoice and has at least
                                                // one discount row, which can include the cash
                                                // discount just added.
                                                if (cust.OptinRewardInvoiceId == invoice.Id)
                                                {
                                                    if (_mobileEntities.MobileOrderDiscount.Any(y => y.InvoiceId == invoice.Id))
                                                    {
                                                        cust.IsSignupDiscountReedem = true;
                                                        _mobileEntities.SaveChanges();
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }

                            }

                            // Uses merchantUserId, which stays 0 when no merchant details were
                            // found.
                            _merchantNameAppName = GetMerchantBusinessName(merchantUserId.GetValueOrDefault(), _emailAppName);
                            #region reviewsetting
                            if (objReceiptConfiguration != null)
                            {
                                // The short review link comes from the merchant's receipt
                                // configuration and stays empty when there is none.
                                ShortendreviewURL = objReceiptConfiguration.ReveiwShortURL;
                            }
                            if (merchantInformation != null)
                            {
                                // The country code is compared in lowercase: "usa" or "us" selects
                                // the "quadelio" email setup, and any other code selects
                                // "Belviria".
                                if (merchantInformation.CountryCode.ToLower() == "usa" || merchantInformation.CountryCode.ToLower() == "us")
                                {
                                    _emailAppName = "quadelio";
                                }
                                else
                                {
                                    _emailAppName = "Belviria";
                                }
                                invoiceExistsInDb.IssueDate = invoiceExistsInDb.IssueDate;
                                // From here receiptURL holds the invoice base URL. "Due" messages
                                // add the Base64 receipt number to it, while receipt messages use
                                // the shortened link.
                                receiptURL = ConfigurationManager.AppSettings["MobileInvoiceURL"];
                                //Send Email
                                EmailRequest emailRequest = SetEmailConfigurationForInvoiceByAppName(_emailAppName, _mobileEntities);
                                emailRequest.ToEmailId = invoiceExistsInDb.CustomerEmailId;
                                decimal cashDiscount = GetCashDiscount(merchantUserId.GetValueOrDefault(), _mobileEntities);

                                bool isSignupDiscount = false;
                                decimal? signupBenefitAmount = new decimal();
                                // GetSignUpDiscountValue returns the discount value and also sets
                                // the signup flag and benefit amount through its ref parameters;
                                // all three go into the email body.
                                decimal signUpValue = GetSignUpDiscountValue(invoiceExistsInDb.Id, _mobileEntities, ref isSignupDiscount, ref signupBenefitAmount);
                                string invoiceBody = InvoicePaidCopy(invoiceExistsInDb, listOfItem, merchantInformation, null, paymentDetailsList, objMobileOrderDiscount, cashDiscount, signUpValue, isSignupDiscount, signupBenefitAmount);

                                // A copy of the email goes to the merchant account's own address
                                // as a blind copy, but only when one is stored.
                                string emailCC = _mobileEntities.User.Where(x => x.UserId == merchantUserId).Select(x => x.EmailId).FirstOrDefault();
                                if (!string.IsNullOrWhiteSpace(emailCC))
                                {
                                    emailRequest.ToBCCEmailId = emailCC;
                                }

                                // Spanish invoices get a fixed Spanish subject; all others get the
                                // "InvoiceDetail" resource text in the invoice's language.
                                if (invoiceExistsInDb.IsSpanishLanguage)
                                {
                                    emailRequest.Subject = "Detalles de la factura";
                                }
                                else
                                {
                                    emailRequest.Subject = GenericHandler.GetResourceValue("InvoiceDetail", mailLanguage);
                                }
                                emailRequest.Body = invoiceBody;

                                string additionalRecicipent = string.Empty;
                                string additionalRecicipentMobile = string.Empty;
                                if (invoiceExistsInDb.AdditionalRecipients != null)
                                {
                                    // Each comma-separated entry is treated as an email address if
                                    // it contains '@' and as a phone number otherwise; empty
                                    // entries are skipped.
                                    string[] recipents = invoiceExistsInDb.AdditionalRecipients.Split(',');

                                    foreach (string additionalmail in recipents)
                                    {
                                        string[] arr = additionalmail.Split(',');
                                        for (int i = 0; i < arr.Length; i++)
                                        {
                                            if (!string.IsNullOrEmpty(arr[i]))
                                            {
                                                if (arr[i].Contains('@'))
                                                {
                                                    additionalRecicipent = additionalRecicipent + arr[i] + ',';
                                                    emailRequest.ToCCEmailId = additionalRecicipent;
                                                }
                                                else
                                                {
                                                    // Extra phone numbers are added to the invoice's own
                                                    // CustomerMobileNumber. Because that entity is
                                                    // tracked, the final SaveChanges stores the longer
                                                    // list. For example "5550000" plus entry "5551234"
                                                    // becomes "5550000,5551234".
                                                    invoiceExistsInDb.CustomerMobileNumber = invoiceExistsInDb.CustomerMobileNumber + "," + additionalmail;
                                                }
                                            }
                                        }
                                    }
                                }
                                // The text-message number list now includes any extra phone
                                // recipients added above.
                                customermobilenumberstr = invoiceExistsInDb.CustomerMobileNumber;
                                string encodedInvoiceString = System.Web.HttpUtility.UrlEncode(plainTextBytesOriginal);

                                // A review link goes into the receipt messages only when a receipt
                                // configuration exists and has review generation turned on.
                                bool isReviewGenerationEnabled = objReceiptConfiguration != null && objReceiptConfiguration.IsReveiwGenerationEnable;

                                //Send Text Message
                                if (invoiceExistsInDb.TenderType.ToLower() == "invoice")
                                {
                                    // The status here is the one just saved from the request.
                                    // "Due" gets a view-and-pay link, and any other status gets a
                                    // receipt message.
                                    if (invoiceExistsInDb.PaymentStatus.ToLower() == "due")
                                    {
                                        if (invoiceExistsInDb.IsSpanishLanguage)
                                        {
                                            if (!string.IsNullOrEmpty(customerFullName))
                                            {
                                                // The Spanish and English versions differ only in
                                                // wording; in both, the customer's name is left out
                                                // when no full name could be built.
                                                result = "Hola " + customerFullName + " ! Haga clic aquí para  " + receiptURL + reviweURLrecipetNumber + " ver y pagar una factura de " + _merchantNameAppName + " ¡Gracias por su negocio!";
                                            }
                                            else
                                            {
                                                result = "Hola ! Haga clic aquí para " + receiptURL + reviweURLrecipetNumber + " ver y pagar una factura de " + _merchantNameAppName + " ¡Gracias por su negocio!";
                                            }
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(customerFullName))
                                                result = "Hello " + customerFullName + " ! Please click here " + receiptURL + reviweURLrecipetNumber + " to view and pay an invoice from " + _merchantNameAppName + " Thanks for your business!";
                                            else
                                                result = "Hello ! Please click here " + receiptURL + reviweURLrecipetNumber + " to view and pay an invoice from " + _merchantNameAppName + " Thanks for your business!";
                                        }
                                    }
                                    else
                                    {
                                        // With review generation on, the receipt message ends with
                                        // the merchant's short review link, which is empty if the
                                        // configuration has none.
                                        if (isReviewGenerationEnabled)
                                        {
                                            if (invoiceExistsInDb.IsSpanishLanguage)
                                            {
                                                if (!string.IsNullOrEmpty(customerFullName))
                                                {
                                                    result = "Hola " + customerFullName + " ve tu recibo de :" + _merchantNameAppName + " " + rebrandlyUrl + " ¿Disfrutó de su visita? Déjanos una reseña: " + ShortendreviewURL;
                                                }
                                                else
                                                {
                                                    result = "Hola ve tu recibo de :" + _merchantNameAppName + " " + rebrandlyUrl + " ¿Disfrutó de su visita? Déjanos una reseña: " + ShortendreviewURL;
                                                }
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(customerFullName))
                                                    result = "Hello " + customerFullName + " View Your Receipt from :" + _merchantNameAppName + " " + rebrandlyUrl + " Enjoyed Your Visit? Leave Us A Review: " + ShortendreviewURL;
                                                else
                                                    result = "Hello View Your Receipt from :" + _merchantNameAppName + " " + rebrandlyUrl + " Enjoyed Your Visit? Leave Us A Review: " + ShortendreviewURL;
                                            }
                                        }
                                        else
                                        {

                                            if (invoiceExistsInDb.IsSpanishLanguage)
                                            {
                                                if (!string.IsNullOrEmpty(customerFullName))
                                                {
                                                    result = "Hola " + customerFullName + " ve tu recibo de :" + _merchantNameAppName + " " + rebrandlyUrl;
                                                }
                                                else
                                                {
                                                    result = "Hola ve tu recibo de :" + _merchantNameAppName + " " + rebrandlyUrl;

                                                }
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(customerFullName))
                                                    result = "Hello " + customerFullName + " View Your Receipt from :" + _merchantNameAppName + " " + rebrandlyUrl;
                                                else
                                                    result = "Hello View Your Receipt from :" + _merchantNameAppName + " " + rebrandlyUrl;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // This path gives the same receipt messages as above, with or
                                    // without the review link, for tender types other than
                                    // "invoice".
                                    if (invoiceExistsInDb.IsSpanishLanguage)
                                    {
                                        if (isReviewGenerationEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(customerFullName))
                                                result = "Hola " + customerFullName + " ve tu recibo de :" + _merchantNameAppName + " " + rebrandlyUrl + " ¿Disfrutó de su visita? Déjanos una reseña: " + ShortendreviewURL;
                                            else
                                                result = "Hola ve tu recibo de  :" + _merchantNameAppName + " " + rebrandlyUrl + " ¿Disfrutó de su visita? Déjanos una reseña: " + ShortendreviewURL;
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(customerFullName))
                                            {
                                                result = "Hola " + customerFullName + " ve tu recibo de :" + _merchantNameAppName + " " + rebrandlyUrl;
                                            }
                                            else
                                            {
                                                result = "Hola ve tu recibo de :" + _merchantNameAppName + " " + rebrandlyUrl;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (isReviewGenerationEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(customerFullName))
                                                result = "Hello " + customerFullName + " View Your Receipt from :" + _merchantNameAppName + " " + rebrandlyUrl + " Enjoyed Your Visit? Leave Us A Review: " + ShortendreviewURL;
                                            else
                                                result = "Hello View Your Receipt from :" + _merchantNameAppName + " " + rebrandlyUrl + " Enjoyed Your Visit? Leave Us A Review: " + ShortendreviewURL;
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(customerFullName))
                                                result = "Hello " + customerFullName + " View Your Receipt from :" + _merchantNameAppName + " " + rebrandlyUrl;
                                            else
                                                result = "Hello View Your Receipt from :" + _merchantNameAppName + " " + rebrandlyUrl;
                                        }

                                    }
                                }
                                // merchantInformation has been checked for null above, so its
                                // UserId can be read here. The short link is passed twice, and the
                                // encoded invoice and receipt values go along for building links.
                                SendEmailandMessage(invoiceExistsInDb, result, rebrandlyUrl, customermobilenumberstr, emailRequest,
                                                               plainTextBytesOriginal, reviweURLrecipetNumber, mailLanguage, merchantInformation.UserId, _emailAppName, null, invoiceExistsInDb.CountryCodeKeyValue, invoiceExistsInDb.WhatsappNumber, rebrandlyUrl);
                            }
                            #endregion
                        }
                        #endregion
                    }
                    // The tender type from the request is written after everything else, so the
                    // "invoice" checks above used the stored value. This save also writes any
                    // extra phone numbers added to the invoice.
                    invoiceExistsInDb.TenderType = invoicePaymentRequest.TenderType;
                    _mobileEntities.SaveChanges();
                    #endregion
                    // Replaces the message text with the payment status that the caller receives.
                    result = paymentStatus;
                }
            }
            catch (Exception ex)
            {
                // Any exception from any step, including the link shortener, ends here. Changes
                // saved before the failure are not rolled back.
                result = "error";
                ErrorLogging.LogError(ex);
            }

            return result;
        }
    }
}
