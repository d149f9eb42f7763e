/*
 * Creates and saves a retail invoice for the user matched by a credit merchant and terminal id,
 * optionally sends it, and returns what was saved. CreateIxdaraInvoice finds the user and
 * language, checks the total, picks an invoice number, and builds the InvoiceDetails entity
 * through GenericHandler.SetInvoiceData. It then sets the entity's payment status and issue date
 * and saves it before any child row, because each child row uses its Id. Recipients, customer
 * contact fields, attachments, payment methods, schedule, reminders, discounts, lines, modifiers
 * and taxes follow, each saved through one shared context. The response echoes the request plus
 * the saved entity, and GenerateInvoiceResponse runs only for non-draft invoices sent now.
 */
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Create Ixdara Invoice

        /// <summary>
        /// Every path returns a CreateInvoiceResponse. Failures set StatusCode to statusCodeFailed
        /// with a localized message. Exceptions are logged and turned into the InvoiceNotGenerated
        /// message instead of propagating. The unknown-user and non-positive-total failures return
        /// before any row is written. An exception after the invoice row is saved leaves each row
        /// saved so far in place, since nothing in this method removes them.
        /// </summary>
        public CreateInvoiceResponse CreateIxdaraInvoice(CreateInvoiceRequest invoiceDetailRequest)
        {
            CreateInvoiceResponse objResponse = new CreateInvoiceResponse();
            CreateInvoiceResponseData objInvoiceResponceData = new CreateInvoiceResponseData();
            InvoiceDetails objInvoice = new InvoiceDetails();
            InvoiceReminders objInvoiceAddReminders = new InvoiceReminders();
            MerchantInfo objMerchantInfo = new MerchantInfo();
            // objMobileItemDetaill is filled for every request item in the loops below, and the
            // response total reads its ItemTaxAmount after the loops end.
            MobileItemsDetails objMobileItemDetaill = new MobileItemsDetails();

            AllowedPaymentMethod objAllowedPayment = new AllowedPaymentMethod();

            CustomerInformation objCustomerInfo = new CustomerInformation();
            // Base address for the manual-send link built near the end. The Base64 form of the
            // invoice number is appended to it with no separator, so whatever the setting ends
            // with sits directly before the encoded number.
            string url = System.Configuration.ConfigurationManager.AppSettings["MobileInvoiceURL"];

            // Id of the account that owns the merchant data: the parent user when the matched row
            // is a sub-user, otherwise the user itself. It is passed to GetMerchantDetails,
            // stamped as CreatedBy on reminders, and handed to the reorder checks. It stays 0 only
            // on the failure paths, which never use it.
            int loggedInUserId = 0;
            string itemIDs = string.Empty;
            string newInvoiceNumber = string.Empty;
            string invoiceNumberOne = string.Empty;
            string customerEmail = string.Empty;
            string appName = invoiceDetailRequest.AppName;
            // languageCode stays empty until GetUserLanguage runs. The invalidUser messages and
            // any exception raised before that point are therefore looked up with an empty code.
            string languageCode = string.Empty;
            int invoiceExists = 0;
            string language = string.Empty;
            // Running sum of every gateway tax value computed for every line when
            // IsIVULotoIDGenerate is false. It is written to the invoice row once after all lines
            // are saved. It stays 0 in the other branch.
            double taxAmount = 0;
            // A null RecurringPaymentStatus becomes empty. The later IsNullOrEmpty test can then
            // skip it, and Equals is never called on null.
            string isReccurring = ((invoiceDetailRequest.RecurringPaymentStatus is null) ? string.Empty : invoiceDetailRequest.RecurringPaymentStatus);
            // The outer handler catches failures outside the inner one, such as building the
            // context or an error raised inside the inner handler itself. It reports the same
            // InvoiceNotGenerated failure.
            try
            {
                using (var objEntities = new MobileApp_Entities())
                {
                    try
                    {
                        // Takes the email of the first active user whose CreditMerchantID and
                        // CreditTerminalID both equal the request's ids. No match, or a match with
                        // an empty email, leads to the invalidUser failure at the bottom.
                        string LoggedEmailId = objEntities.User.Where(x => x.CreditMerchantID == invoiceDetailRequest.MerchantId && x.CreditTerminalID == invoiceDetailRequest.TerminalId && x.IsActive == true).Select(x => x.EmailId).FirstOrDefault();
                        if (!string.IsNullOrEmpty(LoggedEmailId))
                        {
                            // The stored procedure resolves the user record for that email under
                            // the given ParentUserId. Its UserId, IsSubUser, Parent_UserId and
                            // Parent_MerchantId drive the rest of the method. A null result gives
                            // the invalidUser failure.
                            var objUserDetails = objEntities.usp_MultipleMobileMerchantIdByEmailId(LoggedEmailId, invoiceDetailRequest.ParentUserId).FirstOrDefault();
                            if (!object.Equals(objUserDetails, null))
                            {
                                // The language is read for the user in the returned row itself,
                                // sub-user or not. Merchant details below come from the owning
                                // account instead.
                                languageCode = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                                if (objUserDetails.IsSubUser == true)
                                {
                                    loggedInUserId = Convert.ToInt32(objUserDetails.Parent_UserId);
                                }
                                else
                                {
                                    loggedInUserId = Convert.ToInt32(objUserDetails.UserId);
                                }
                                // The owning account's merchant details supply CountryCode and
                                // MerchantId for the invoice and are returned unchanged as
                                // MerchantInfo in the response.
                                objMerchantInfo = GetMerchantDetails(loggedInUserId, false);
                                // Only non-drafts must have a positive total. A non-draft with
                                // TotalAmount 0 or -5 returns InvoiceTotalMust before any row is
                                // written. A draft with the same total goes on and is saved.
                                if (!invoiceDetailRequest.IsDraft)
                                {
                                    if (invoiceDetailRequest.TotalAmount <= 0)
                                    {
                                        objResponse.Message = GenericHandler.GetResourceValue("InvoiceTotalMust", languageCode);
                                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                        return objResponse;
                                    }
                                }
                                // An invoice number in the request is used as given, with no
                                // existence check. Otherwise a number is drawn for the parent
                                // merchant. When CheckInvoiceAlreadyExists returns zero or more, a
                                // second number is drawn and used without another check.
                                if (string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
                                {
                                    invoiceNumberOne = GetNewInvoiceNumber(objUserDetails.Parent_MerchantId, objEntities);
                                    invoiceExists = CheckInvoiceAlreadyExists(invoiceNumberOne);

                                    if (invoiceExists >= 0)
                                    {
                                        invoiceNumberOne = GetNewInvoiceNumber(objUserDetails.Parent_MerchantId, objEntities);
                                    }
                                }
                                else
                                {
                                    invoiceNumberOne = invoiceDetailRequest.InvoiceNumber;
                                }
                                // The matched email is put on the request before SetInvoiceData
                                // turns the request into a new InvoiceDetails entity. The
                                // assignments after it override or add fields the request alone
                                // does not carry.
                                invoiceDetailRequest.LoggedInUserName = LoggedEmailId;
                                objInvoice = GenericHandler.SetInvoiceData(invoiceDetailRequest);
                                // UserId and CreatedBy hold the returned row's own user id, while
                                // Parent_UserID holds its parent id. A sub-user's invoice
                                // therefore records both who created it and which account owns it.
                                objInvoice.IsSubUser = Convert.ToBoolean(objUserDetails.IsSubUser);
                                objInvoice.UserId = objUserDetails.UserId;
                                objInvoice.InvoiceNumber = invoiceNumberOne;
                                objInvoice.CountryCode = objMerchantInfo.CountryCode;
                                objInvoice.MerchantId = objMerchantInfo.MerchantId;
                                objInvoice.CreatedBy = Convert.ToString(objUserDetails.UserId);
                                objInvoice.CreatedDate = DateTime.UtcNow;
                                objInvoice.ModifiedDate = DateTime.UtcNow;
                                objInvoice.CreateInvoiceFrom = invoiceDetailRequest.CreateInvoiceFrom;
                                objInvoice.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;
                                // CustomerInfo must not be null: its WhatsApp fields are read here
                                // and again further down.
                                objInvoice.CountryCodeKeyValue = invoiceDetailRequest.CustomerInfo.WhatsappCountryCode;
                                objInvoice.IsIxdaraInvoice = Convert.ToBoolean(invoiceDetailRequest.IsIxdaraInvoice);
                                objInvoice.TerminalID = invoiceDetailRequest.TerminalId;
                                // PaidAmount takes the request total as sent. TotalAmount adds
                                // whatever TaxAmount SetInvoiceData put on the entity: a request
                                // total of 100 with a TaxAmount of 8 gives PaidAmount 100 and
                                // TotalAmount 108. In the gateway-tax branch the summed taxes are
                                // later added on top of this stored TotalAmount.
                                objInvoice.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.TotalAmount);
                                objInvoice.TotalAmount = invoiceDetailRequest.TotalAmount + objInvoice.TaxAmount;
                                // A new invoice starts unpaid, not split, flagged retail, Due, and
                                // issued at the current UTC time. The blocks below may replace
                                // PaymentStatus and IssueDate, and because each later block
                                // overwrites the earlier ones, their order decides the final
                                // status.
                                objInvoice.TotalAmountPaid = false;
                                objInvoice.IsSplitPayment = false;

                                objInvoice.IsRetail = true;

                                objInvoice.IsOptinRewardProgram = invoiceDetailRequest.IsOptinRewardProgram;
                                objInvoice.AllowAutomaticPayment = invoiceDetailRequest.AllowAutomaticPayment;
                                objInvoice.PaymentStatus = MessageLog.Due.ToString();
                                objInvoice.Parent_UserID = Convert.ToInt32(objUserDetails.Parent_UserId);
                                objInvoice.IssueDate = DateTime.UtcNow;
                                objInvoice.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
                                objInvoice.WhatsappNumber = invoiceDetailRequest.CustomerInfo.WhatsappNumber;
                                // A parent invoice number is copied only when it is non-empty.
                                // Otherwise the field keeps whatever SetInvoiceData set.
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.Parent_InvoiceNumber))
                                {
                                    objInvoice.Parent_InvoiceNumber = invoiceDetailRequest.Parent_InvoiceNumber;
                                }
                                // A recurring invoice whose schedule has a real start date becomes
                                // Recurring and is issued on that date at the current UTC time of
                                // day. Start must be in MM/dd/yyyy form; otherwise ParseExact
                                // throws and the inner handler reports failure before the invoice
                                // is saved. Start must also be non-null, because Equals is called
                                // on it before the IsNullOrEmpty test.
                                if (invoiceDetailRequest.IsRecurringPayment)
                                {
                                    if (invoiceDetailRequest.RecurringSchedule != null)
                                    {
                                        if (!invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                        {
                                            newInvoiceNumber = invoiceNumberOne;

                                            objInvoice.PaymentStatus = MessageLog.Recurring.ToString();
                                            if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringSchedule.Start))
                                            {
                                                DateTime ConvertdateTime = DateTime.ParseExact(invoiceDetailRequest.RecurringSchedule.Start, "MM/dd/yyyy", null);
                                                TimeSpan time_CurrentTime = DateTime.UtcNow.TimeOfDay;
                                                DateTime endDateValue = ConvertdateTime.Add(time_CurrentTime);
                                                objInvoice.IssueDate = endDateValue;
                                            }
                                        }
                                    }
                                }
                                // An Immediately start resets status to Due and the issue date to
                                // now. The recurring schedule row below then records that moment
                                // as its start.
                                if (invoiceDetailRequest.IsRecurringPayment)
                                {
                                    if (invoiceDetailRequest.RecurringSchedule != null)
                                    {
                                        if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                        {
                                            newInvoiceNumber = invoiceNumberOne;
                                            objInvoice.PaymentStatus = MessageLog.Due.ToString();
                                            objInvoice.IssueDate = DateTime.UtcNow;
                                        }
                                    }
                                }
                                // A SendInvoice value other than Immediately is a day count. For a
                                // non-recurring invoice the status becomes Scheduled and the issue
                                // date is today plus that many days at the current UTC time of
                                // day, so 3 lands three days ahead. The value must parse as an
                                // integer, or Convert.ToInt32 throws and nothing has been saved
                                // yet.
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                {
                                    if (!invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                                    {
                                        if (!invoiceDetailRequest.IsRecurringPayment)
                                        {

                                            objInvoice.PaymentStatus = MessageLog.Scheduled.ToString();
                                            if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                            {
                                                // DateTime.Today supplies the server's local date,
                                                // and the time added to it is the UTC time of day.
                                                DateTime dsh = DateTime.Today.AddDays(Convert.ToInt32(invoiceDetailRequest.SendInvoice));
                                                TimeSpan time_CurrentTime = DateTime.UtcNow.TimeOfDay;
                                                DateTime gsk = dsh.Add(time_CurrentTime);
                                                objInvoice.IssueDate = gsk;
                                            }
                                            // A DueDate in MM/dd/yyyy form becomes that day at the
                                            // current UTC time of day. An empty one leaves the
                                            // DueDate that SetInvoiceData produced.
                                            if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                                            {
                                                DateTime ConvertdateTime = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                                                TimeSpan time_CurrentTime = DateTime.UtcNow.TimeOfDay;
                                                DateTime endDateValue = ConvertdateTime.Add(time_CurrentTime);
                                                objInvoice.DueDate = endDateValue;
                                            }
                                            else
                                            {
                                                objInvoice.DueDate = objInvoice.DueDate;
                                            }
                                        }

                                        // A request whose RecurringPaymentStatus equals the text
                                        // of MessageLog.Recurring is set back to Recurring, even
                                        // with a delayed send. It uses the same day-count issue
                                        // date and DueDate rules. This runs whether
                                        // IsRecurringPayment is true or false, and it overrides
                                        // the Scheduled status set just above.
                                        if (!string.IsNullOrEmpty(isReccurring))
                                        {
                                            if (isReccurring.Equals(MessageLog.Recurring.ToString()))
                                            {
                                                objInvoice.PaymentStatus = MessageLog.Recurring.ToString();
                                                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                                {
                                                    DateTime dsh = DateTime.Today.AddDays(Convert.ToInt32(invoiceDetailRequest.SendInvoice));
                                                    TimeSpan time_CurrentTime = DateTime.UtcNow.TimeOfDay;
                                                    DateTime gsk = dsh.Add(time_CurrentTime);
                                                    objInvoice.IssueDate = gsk;
                                                }
                                                if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                                                {
                                                    DateTime ConvertdateTime = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                                                    TimeSpan time_CurrentTime = DateTime.UtcNow.TimeOfDay;
                                                    DateTime endDateValue = ConvertdateTime.Add(time_CurrentTime);
                                                    objInvoice.DueDate = endDateValue;
                                                }
                                                else
                                                {
                                                    objInvoice.DueDate = objInvoice.DueDate;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Sending Immediately runs after every other status choice, so it
                                // always ends as Due with the current UTC time, whatever the
                                // recurring settings chose.
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                {
                                    if (invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                                    {

                                        objInvoice.PaymentStatus = MessageLog.Due.ToString();
                                        objInvoice.IssueDate = DateTime.UtcNow;
                                    }
                                }
                                // Email and Phone entries are joined into one comma-separated
                                // string in request order, skipping empty values and any other
                                // Type. An Email A followed by a Phone B gives "A,B". The first
                                // value is appended to null, which string concatenation treats as
                                // empty. If SetInvoiceData had already filled the field, new
                                // values follow it after a comma.
                                if (invoiceDetailRequest.AdditionalRecipients != null)
                                {
                                    if (invoiceDetailRequest.AdditionalRecipients.Count > 0)
                                    {

                                        foreach (var item in invoiceDetailRequest.AdditionalRecipients)
                                        {
                                            if (item.Type == "Email")
                                            {
                                                if (objInvoice.AdditionalRecipients == null)
                                                {
                                                    if (!string.IsNullOrEmpty(item.Value))
                                                    {
                                                        objInvoice.AdditionalRecipients = objInvoice.AdditionalRecipients + item.Value;
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(item.Value))
                                                    {
                                                        objInvoice.AdditionalRecipients = objInvoice.AdditionalRecipients + "," + item.Value;
                                                    }
                                                }
                                            }
                                            else if (item.Type == "Phone")
                                            {
                                                if (objInvoice.AdditionalRecipients == null)
                                                {

                                                    if (!string.IsNullOrEmpty(item.Value))
                                                    {
                                                        objInvoice.AdditionalRecipients = objInvoice.AdditionalRecipients + item.Value;

                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(item.Value))
                                                    {
                                                        objInvoice.AdditionalRecipients = objInvoice.AdditionalRecipients + "," + item.Value;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                                // The invoice is saved before any other row so that objInvoice.Id
                                // is available as InvoiceId for the attachments, payment methods,
                                // schedule, reminders, discounts, lines and taxes that follow.
                                objEntities.InvoiceDetails.Add(objInvoice);
                                objEntities.SaveChanges();

                                #region Update Customer Information

                                // A positive CustomerId overwrites that customer's stored email
                                // and mobile number with the request's values, including null or
                                // empty ones. An id with no matching row is skipped without error.
                                if (invoiceDetailRequest.CustomerInfo.CustomerId > 0)
                                {
                                    var objCustDetails = objEntities.tbl_CustomerInformation.Where(x => x.customerid == invoiceDetailRequest.CustomerInfo.CustomerId).FirstOrDefault();
                                    if (objCustDetails != null)
                                    {
                                        objCustDetails.EmailId = invoiceDetailRequest.CustomerInfo.EmailId;
                                        objCustDetails.MobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber;
                                        objEntities.SaveChanges();
                                    }
                                }

                                #endregion

                                // Attachments uploaded earlier under the request's ReferenceID and
                                // not deleted are linked to the new invoice and given its creator.
                                // They are saved one at a time inside the loop.
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.ReferenceID))
                                {
                                    List<InvoiceAttachments> objAttachmentFiles = objEntities.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && x.IsDelete == false).ToList();
                                    if (objAttachmentFiles != null && objAttachmentFiles.Count > 0)
                                    {
                                        foreach (var item in objAttachmentFiles)
                                        {
                                            item.InvoiceId = objInvoice.Id;
                                            item.CreatedBy = objInvoice.CreatedBy;
                                            objEntities.SaveChanges();
                                        }
                                    }
                                }

                                // One AllowedPaymentMethod row is created for every invoice, even
                                // when the request lists no methods. It is saved first so that
                                // Find can load it by its Id.
                                objAllowedPayment.InvoiceId = objInvoice.Id;
                                objEntities.AllowedPaymentMethod.Add(objAllowedPayment);
                                objEntities.SaveChanges();

                                // Each requested code turns on one flag, from 1 for IsACH through
                                // 8 for IsATHMovil. Codes outside 1 to 8 are ignored and repeats
                                // change nothing, so codes 2, 4 and 4 set only IsCardTransaction
                                // and IsGooglePay. An element that Convert.ToInt32 cannot read
                                // throws and the inner handler reports failure, with the invoice
                                // already saved.
                                if (invoiceDetailRequest.AllowedPaymentMethod != null)
                                {
                                    var allPaymentMethod = objEntities.AllowedPaymentMethod.Find(objAllowedPayment.Id);
                                    for (int i = 0; i < invoiceDetailRequest.AllowedPaymentMethod.Length; i++)
                                    {
                                        switch (Convert.ToInt32(invoiceDetailRequest.AllowedPaymentMethod[i]))
                                        {
                                            case 1:
                                                allPaymentMethod.IsACH = true;
                                                break;
                                            case 2:
                                                allPaymentMethod.IsCardTransaction = true;
                                                break;
                                            case 3:
                                                allPaymentMethod.IsApplePay = true;
                                                break;
                                            case 4:
                                                allPaymentMethod.IsGooglePay = true;
                                                break;
                                            case 5:
                                                allPaymentMethod.IsSamsungPay = true;
                                                break;
                                            case 6:
                                                allPaymentMethod.IsWalletPay = true;
                                                break;
                                            case 7:
                                                allPaymentMethod.IsGiftCardPay = true;
                                                break;
                                            case 8:
                                                allPaymentMethod.IsATHMovil = true;
                                                break;
                                        }
                                    }
                                    objEntities.SaveChanges();
                                }
                                // The schedule row copies the request's repeat count and type, end
                                // settings, per-invoice due value and auto-pay flag. For an
                                // Immediately start, Start holds the invoice's issue date as
                                // MM/dd/yyyy, which the block above set to the current UTC date.
                                // Otherwise the request's Start string is stored unchanged.
                                if (invoiceDetailRequest.IsRecurringPayment)
                                {
                                    if (invoiceDetailRequest.RecurringSchedule != null)
                                    {
                                        //Add Recurring Schedules Entity              
                                        if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                        {
                                            var objRecurringSchedule = new RecurringSchedule
                                            {
                                                Start = Convert.ToDateTime(objInvoice.IssueDate).ToString("MM/dd/yyyy"),
                                                RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount,
                                                RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType,
                                                EndType = invoiceDetailRequest.RecurringSchedule.EndType,
                                                EndValue = invoiceDetailRequest.RecurringSchedule.EndValue,
                                                EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue,
                                                IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment,
                                                InvoiceID = objInvoice.Id,
                                                IsActive = true,
                                                IsDelete = false,
                                            };
                                            objEntities.RecurringSchedule.Add(objRecurringSchedule);
                                        }
                                        else
                                        {
                                            var objRecurringSchedule = new RecurringSchedule
                                            {
                                                Start = invoiceDetailRequest.RecurringSchedule.Start,
                                                RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount,
                                                RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType,
                                                EndType = invoiceDetailRequest.RecurringSchedule.EndType,
                                                EndValue = invoiceDetailRequest.RecurringSchedule.EndValue,
                                                EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue,
                                                IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment,
                                                InvoiceID = objInvoice.Id,
                                                IsActive = true,
                                                IsDelete = false,
                                            };
                                            objEntities.RecurringSchedule.Add(objRecurringSchedule);
                                        }
                                        objEntities.SaveChanges();
                                    }
                                }

                                objResponse.Message = GenericHandler.GetResourceValue("InvoiceGenerated", languageCode);

                                //Add Reminders Entity
                                if (invoiceDetailRequest.Reminders != null)
                                {
                                    // Each requested reminder copies its ReminderType, Message,
                                    // Days and Type, is marked active with the owning account as
                                    // CreatedBy, and is added and saved within the loop.
                                    if (invoiceDetailRequest.Reminders.Count > 0)
                                    {
                                        foreach (var reminderitem in invoiceDetailRequest.Reminders)
                                        {

                                            objInvoiceAddReminders.InvoiceID = objInvoice.Id;
                                            objInvoiceAddReminders.ReminderType = reminderitem.ReminderType;
                                            objInvoiceAddReminders.Message = reminderitem.Message;
                                            objInvoiceAddReminders.CreatedBy = loggedInUserId;
                                            objInvoiceAddReminders.IsActive = true;
                                            objInvoiceAddReminders.Days = reminderitem.Days;
                                            objInvoiceAddReminders.Type = reminderitem.Type;
                                            objEntities.InvoiceReminders.Add(objInvoiceAddReminders);
                                            objEntities.SaveChanges();
                                        }
                                    }

                                }
                                // A delayed send also records an AfterIssueDate reminder of Type
                                // Invoice whose Days equals the same day count. SendInvoice "3"
                                // gives Days 3 and SendInvoice "3" stored as text. CreatedOn here
                                // uses local time, not UTC.
                                if (invoiceDetailRequest.SendInvoice != null && !String.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                {
                                    if (!invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                                    {
                                        objInvoiceAddReminders.InvoiceID = objInvoice.Id;
                                        objInvoiceAddReminders.ReminderType = "AfterIssueDate";
                                        objInvoiceAddReminders.CreatedBy = loggedInUserId;
                                        objInvoiceAddReminders.CreatedOn = DateTime.Now;
                                        objInvoiceAddReminders.IsActive = true;
                                        objInvoiceAddReminders.Type = "Invoice";
                                        objInvoiceAddReminders.SendInvoice = invoiceDetailRequest.SendInvoice;
                                        objInvoiceAddReminders.Days = Convert.ToInt32(invoiceDetailRequest.SendInvoice);
                                        objEntities.InvoiceReminders.Add(objInvoiceAddReminders);
                                        objEntities.SaveChanges();

                                    }
                                }
                                // Order-level discounts are stored one row per entry, tied to the
                                // invoice and not to any line, each keeping the request's
                                // DiscountID.
                                if (invoiceDetailRequest.OrderDiscounts != null)
                                {
                                    foreach (var mi in invoiceDetailRequest.OrderDiscounts)
                                    {
                                        var objModDisc = new MobileOrderDiscount
                                        {
                                            Discount = mi.Discount,
                                            Price = mi.Price,
                                            InvoiceId = objInvoice.Id,
                                            amount = mi.Amount,
                                            dollarOrPercent = mi.DollarOrPercent,
                                            CustomDiscount = mi.CustomDiscount,
                                            DiscountID = mi.DiscountID
                                        };
                                        objEntities.MobileOrderDiscount.Add(objModDisc);
                                        objEntities.SaveChanges();
                                    }
                                }
                                // When IsIVULotoIDGenerate is false, line taxes are computed here
                                // from the user's gateway taxes, and any ItemTax sent with an item
                                // is replaced. When it is true, the else branch stores the
                                // request's taxes as sent. Items must not be null in this branch.
                                if (!invoiceDetailRequest.IsIVULotoIDGenerate)
                                {
                                    foreach (var item in invoiceDetailRequest.Items)
                                    {
                                        // Each line stores the request's ItemId as InventoryID.
                                        // Null quantities and amounts become 0, and null category
                                        // or name becomes empty, so the ItemName test below never
                                        // meets null. The quantity also seeds
                                        // LeftQuantityAfterRefund.
                                        objMobileItemDetaill.InvoiceId = objInvoice.Id;
                                        objMobileItemDetaill.InventoryID = item.ItemId;
                                        objMobileItemDetaill.IsInventoryItem = item.IsInventoryItem;
                                        objMobileItemDetaill.Category = item.Category == null ? string.Empty : item.Category;
                                        objMobileItemDetaill.ItemName = item.ItemName == null ? string.Empty : item.ItemName;
                                        objMobileItemDetaill.Quantity = (item.Quantity == null) ? 0 : item.Quantity;
                                        objMobileItemDetaill.LeftQuantityAfterRefund = (item.Quantity == null) ? 0 : item.Quantity;
                                        objMobileItemDetaill.FoodAmount = (item.FoodAmount == null) ? 0 : item.FoodAmount;
                                        objMobileItemDetaill.ItemTaxAmount = (item.ItemTaxAmount == null) ? 0 : taxAmount;
                                        objMobileItemDetaill.ItemODAmount = (item.ItemODAmount == null) ? 0 : item.ItemODAmount;
                                        objMobileItemDetaill.Amount = (item.Amount == null) ? 0 : item.Amount;
                                        objMobileItemDetaill.IsActive = true;
                                        objMobileItemDetaill.CreatedDate = DateTime.Now;
                                        objMobileItemDetaill.Discount = (item.Discount == null) ? 0 : Convert.ToDecimal(item.Discount);
                                        objMobileItemDetaill.IsSplitItemPayment = item.IsSplitItemPayment;

                                        objMobileItemDetaill.IsDefaultTax = item.IsDefaultTax;
                                        objMobileItemDetaill.IsTaxable = item.IsTaxable;

                                        objEntities.MobileItemsDetails.Add(objMobileItemDetaill);
                                        objEntities.SaveChanges();
                                        // Stock is lowered only for inventory items with a
                                        // positive InventoryID whose name is not "gift card" in
                                        // any letter case. The reorder check then runs for that
                                        // inventory id and the owning account. Both calls receive
                                        // the same context used for every save here.
                                        if (objMobileItemDetaill.IsInventoryItem && objMobileItemDetaill.InventoryID > 0 && objMobileItemDetaill.ItemName.ToLower() != "gift card")
                                        {
                                            blQuantitymanage.MinusInventoryItemStock((int)objMobileItemDetaill.InventoryID, (int)objMobileItemDetaill.Quantity, objMobileItemDetaill.ItemId, "MobileItemsDetails", objEntities);
                                            ChkInventoryReorderQuantityLevel((int)objMobileItemDetaill.InventoryID, loggedInUserId, objEntities);
                                        }

                                        // Modifiers, item discounts and taxes are recorded only
                                        // when the saved line has a positive ItemId, which is
                                        // never set here and is read after SaveChanges. itemIDs
                                        // collects these ids comma-separated, so lines with ids 41
                                        // and 42 give "41,42".
                                        if (objMobileItemDetaill.ItemId > 0)
                                        {
                                            if (string.IsNullOrEmpty(itemIDs))
                                            {
                                                itemIDs = itemIDs + objMobileItemDetaill.ItemId;
                                            }
                                            else
                                            {
                                                itemIDs = itemIDs + "," + objMobileItemDetaill.ItemId;

                                            }
                                            if (item.Modifiers != null)
                                            {

                                                // Each modifier row is saved before its stock is
                                                // lowered, so its ID can be passed to
                                                // MinusModifierStock. A null ModifierID reaches both
                                                // the stock call and the reorder check as 0.
                                                foreach (var mi in item.Modifiers)
                                                {
                                                    var mobileItemMod = new MobileItemModifier();
                                                    mobileItemMod.ModifierID = mi.ModifierID;
                                                    mobileItemMod.Price = mi.Price;
                                                    mobileItemMod.Modifier = mi.Modifier;
                                                    mobileItemMod.ItemId = objMobileItemDetaill.ItemId;
                                                    mobileItemMod.Quantity = mi.Quantity;
                                                    mobileItemMod.InvoiceId = objInvoice.Id;
                                                    mobileItemMod.ModifierGroupID = mi.ModifierGroupID;
                                                    objEntities.MobileItemModifier.Add(mobileItemMod);
                                                    objEntities.SaveChanges();
                                                    if (mobileItemMod != null)
                                                    {

                                                        blQuantitymanage.MinusModifierStock(Convert.ToInt32(mobileItemMod.ModifierID), mobileItemMod.Quantity, mobileItemMod.ID, "MobileItemModifier", objEntities);
                                                        ChkModifierReorderQuantityLevel(mobileItemMod.ModifierID.GetValueOrDefault(), loggedInUserId, objEntities);
                                                    }
                                                }
                                            }
                                            // An item discount uses its own ID as DiscountID when
                                            // that is non-zero, and falls back to the request's
                                            // DiscountID when ID is 0.
                                            if (item.ItemDiscounts != null)
                                            {
                                                foreach (var mi in item.ItemDiscounts)
                                                {
                                                    MobileItemDiscount objModDisc = new MobileItemDiscount();
                                                    objModDisc.Discount = mi.Discount;
                                                    objModDisc.Price = mi.Price;
                                                    objModDisc.ItemId = objMobileItemDetaill.ItemId;
                                                    objModDisc.InvoiceId = objInvoice.Id;
                                                    objModDisc.amount = mi.Amount;
                                                    objModDisc.dollarOrPercent = mi.DollarOrPercent;
                                                    objModDisc.CustomDiscount = mi.CustomDiscount;
                                                    objModDisc.IsCheck = mi.IsCheck;
                                                    if (mi.ID != 0 && mi.ID != 0)
                                                    {
                                                        objModDisc.DiscountID = mi.ID;
                                                    }
                                                    else
                                                    {
                                                        objModDisc.DiscountID = mi.DiscountID;
                                                    }
                                                    objEntities.MobileItemDiscount.Add(objModDisc);
                                                    objEntities.SaveChanges();
                                                }
                                            }


                                            //tax start

                                            var gatewayTaxInfo = objEntities.MobileTax.Where(x => x.CreatedBy == objUserDetails.UserId && x.IsGatewayTax == true).ToList();

                                            // Gateway taxes are the rows that the returned user
                                            // created with IsGatewayTax set, queried once per
                                            // line. ToList returns an empty list rather than null,
                                            // and an empty list adds no tax rows and nothing to
                                            // taxAmount.
                                            if (gatewayTaxInfo != null)
                                            {
                                                double? itemTotalAmount = invoiceDetailRequest.Items.Select(x => x.FoodAmount).FirstOrDefault();

                                                if (gatewayTaxInfo != null && gatewayTaxInfo.Count > 0)
                                                {
                                                    List<ItemTax> objTaxes = new List<ItemTax>();
                                                    foreach (var item11 in gatewayTaxInfo)
                                                    {
                                                        ItemTax objTax = new ItemTax();
                                                        // A tax whose name contains "reduce" in any letter
                                                        // case is charged only when itemTotalAmount is
                                                        // positive. Otherwise it is still recorded for the
                                                        // line, with value 0.
                                                        if (item11.TaxName.ToLower().Contains("reduce"))
                                                        {
                                                            if (itemTotalAmount > 0)
                                                            {

                                                                objTax.TaxId = item11.TaxId;
                                                                objTax.TaxName = item11.TaxName;
                                                                // The tax is the line Amount times Percentage / 100,
                                                                // rounded to 2 places with Math.Round's default
                                                                // midpoint rule: Amount 20 at 11.5 percent gives
                                                                // 2.3. Each value is also added to the running
                                                                // taxAmount.
                                                                double? itemTaxAmount = Math.Round((double)(objMobileItemDetaill.Amount * (Convert.ToDouble(item11.Percentage) / 100)), 2);
                                                                objTax.TaxValue = Convert.ToDouble(itemTaxAmount);
                                                                taxAmount = taxAmount + (double)objTax.TaxValue;
                                                                objTax.Percentage = item11.Percentage;
                                                                objTax.ItemId = objMobileItemDetaill.ItemId;
                                                                objTax.IsDeleated = false;
                                                                objTax.IsGateWayTax = true;
                                                                objTax.InvoiceId = objInvoice.Id;
                                                                objTax.IsActive = true;
                                                                objTax.IsCheck = true;
                                                                objTax.IsDefault = false;
                                                                objTax.ModifiedDate = DateTime.UtcNow.ToString();
                                                                objTaxes.Add(objTax);
                                                            }
                                                            else
                                                            {
                                                                objTax.TaxId = item11.TaxId;
                                                                objTax.TaxName = item11.TaxName;
                                                                double? itemTaxAmount = Convert.ToDouble("0.00");
                                                                objTax.TaxValue = Convert.ToDouble(itemTaxAmount);
                                                                taxAmount = taxAmount + (double)objTax.TaxValue;
                                                                objTax.Percentage = item11.Percentage;
                                                                objTax.ItemId = objMobileItemDetaill.ItemId;
                                                                objTax.IsDeleated = false;
                                                                objTax.IsGateWayTax = true;
                                                                objTax.InvoiceId = objInvoice.Id;
                                                                objTax.IsActive = true;
                                                                objTax.IsCheck = true;
                                                                objTax.IsDefault = false;
                                                                objTax.ModifiedDate = DateTime.UtcNow.ToString();
                                                                objTaxes.Add(objTax);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            objTax.TaxId = item11.TaxId;
                                                            objTax.TaxName = item11.TaxName;
                                                            // Same formula as the charged reduced case: a line
                                                            // Amount of 40 at 7 percent gives 2.8, which is also
                                                            // added to taxAmount.
                                                            double? itemTaxAmount = Math.Round((double)(objMobileItemDetaill.Amount * (Convert.ToDouble(item11.Percentage) / 100)), 2);
                                                            objTax.TaxValue = Convert.ToDouble(itemTaxAmount);
                                                            taxAmount = taxAmount + (double)objTax.TaxValue;
                                                            objTax.Percentage = item11.Percentage;
                                                            objTax.ItemId = objMobileItemDetaill.ItemId;
                                                            objTax.IsDeleated = false;
                                                            objTax.IsGateWayTax = true;
                                                            objTax.InvoiceId = objInvoice.Id;
                                                            objTax.IsActive = true;
                                                            objTax.IsCheck = true;
                                                            objTax.IsDefault = false;
                                                            objTax.ModifiedDate = DateTime.UtcNow.ToString();
                                                            objTaxes.Add(objTax);
                                                        }
                                                    }
                                                    // The computed list replaces the request item's
                                                    // ItemTax, so the response's Items carry these
                                                    // taxes. Each entry is then saved as a
                                                    // MobileItemTaxInvoice row for this line.
                                                    item.ItemTax = objTaxes;
                                                    if (item.ItemTax != null)
                                                    {
                                                        foreach (var citem in item.ItemTax)
                                                        {
                                                            MobileItemTaxInvoice objMobileTax = new MobileItemTaxInvoice();
                                                            objMobileTax.TaxId = citem.TaxId;
                                                            objMobileTax.TaxName = citem.TaxName;
                                                            objMobileTax.TaxValue = Convert.ToDouble(citem.TaxValue);
                                                            objMobileTax.ItemId = objMobileItemDetaill.ItemId;
                                                            objMobileTax.IsActive = true;
                                                            objMobileTax.InvoiceId = objInvoice.Id;
                                                            objMobileTax.Percentage = citem.Percentage;
                                                            objMobileTax.IsCheck = citem.IsCheck;
                                                            objEntities.MobileItemTaxInvoice.Add(objMobileTax);
                                                            objEntities.SaveChanges();
                                                        }
                                                    }
                                                }
                                            }
                                            //tax end
                                        }
                                    }
                                    // After all lines, the stored invoice gets the summed gateway
                                    // tax as TaxAmount and as an addition to TotalAmount. With a
                                    // total of 108 and line taxes of 2.30 and 1.15, the row ends
                                    // with TaxAmount 3.45 and TotalAmount 111.45. SubTotalAmount
                                    // is written back as the entity already holds it.
                                    var objInvoiceInfo = objEntities.InvoiceDetails.Where(x => x.Id == objInvoice.Id).FirstOrDefault();
                                    if (objInvoiceInfo != null)
                                    {
                                        objInvoiceInfo.SubTotalAmount = Convert.ToDouble(objInvoice.SubTotalAmount);
                                        objInvoiceInfo.TotalAmount = objInvoice.TotalAmount + taxAmount;
                                        objInvoiceInfo.TaxAmount = taxAmount;
                                        objEntities.SaveChanges();
                                    };


                                }
                                else
                                {
                                    // With IsIVULotoIDGenerate true, lines are stored the same
                                    // way, but ItemTaxAmount comes from the request and each
                                    // item's ItemTax entries are saved as given. Nothing is added
                                    // to taxAmount and the invoice totals are not rewritten.
                                    // Unlike the other branch, modifiers, discounts and taxes are
                                    // saved even when ItemId is not positive.
                                    if (invoiceDetailRequest.Items != null)
                                    {
                                        foreach (var item in invoiceDetailRequest.Items)
                                        {
                                            objMobileItemDetaill.InvoiceId = objInvoice.Id;
                                            objMobileItemDetaill.InventoryID = item.ItemId;
                                            objMobileItemDetaill.IsInventoryItem = item.IsInventoryItem;
                                            objMobileItemDetaill.Category = item.Category == null ? string.Empty : item.Category;
                                            objMobileItemDetaill.ItemName = item.ItemName == null ? string.Empty : item.ItemName;
                                            objMobileItemDetaill.Quantity = (item.Quantity == null) ? 0 : item.Quantity;
                                            objMobileItemDetaill.LeftQuantityAfterRefund = (item.Quantity == null) ? 0 : item.Quantity;
                                            objMobileItemDetaill.FoodAmount = (item.FoodAmount == null) ? 0 : item.FoodAmount;
                                            objMobileItemDetaill.ItemTaxAmount = (item.ItemTaxAmount == null) ? 0 : item.ItemTaxAmount;
                                            objMobileItemDetaill.ItemODAmount = (item.ItemODAmount == null) ? 0 : item.ItemODAmount;
                                            objMobileItemDetaill.Amount = (item.Amount == null) ? 0 : item.Amount;
                                            objMobileItemDetaill.IsActive = true;
                                            objMobileItemDetaill.CreatedDate = DateTime.Now;
                                            objMobileItemDetaill.Discount = (item.Discount == null) ? 0 : Convert.ToDecimal(item.Discount);
                                            objMobileItemDetaill.IsSplitItemPayment = item.IsSplitItemPayment;

                                            objMobileItemDetaill.IsDefaultTax = item.IsDefaultTax;
                                            objMobileItemDetaill.IsTaxable = item.IsTaxable;

                                            objEntities.MobileItemsDetails.Add(objMobileItemDetaill);
                                            objEntities.SaveChanges();
                                            // Same stock rule as in the gateway-tax branch:
                                            // inventory items with a positive InventoryID are
                                            // lowered, and gift cards are excluded.
                                            if (objMobileItemDetaill.IsInventoryItem && objMobileItemDetaill.InventoryID > 0 && objMobileItemDetaill.ItemName.ToLower() != "gift card")
                                            {
                                                blQuantitymanage.MinusInventoryItemStock((int)objMobileItemDetaill.InventoryID, (int)objMobileItemDetaill.Quantity, objMobileItemDetaill.ItemId, "MobileItemsDetails", objEntities);
                                                ChkInventoryReorderQuantityLevel((int)objMobileItemDetaill.InventoryID, loggedInUserId, objEntities);
                                            }
                                            if (objMobileItemDetaill.ItemId > 0)
                                            {
                                                if (string.IsNullOrEmpty(itemIDs))
                                                {
                                                    itemIDs = itemIDs + objMobileItemDetaill.ItemId;
                                                }
                                                else
                                                {
                                                    itemIDs = itemIDs + "," + objMobileItemDetaill.ItemId;

                                                }
                                            }
                                            if (item.Modifiers != null)
                                            {

                                                foreach (var mi in item.Modifiers)
                                                {
                                                    var mobileItemMod = new MobileItemModifier();
                                                    mobileItemMod.ModifierID = mi.ModifierID;
                                                    mobileItemMod.Price = mi.Price;
                                                    mobileItemMod.Modifier = mi.Modifier;
                                                    mobileItemMod.ItemId = objMobileItemDetaill.ItemId;
                                                    mobileItemMod.Quantity = mi.Quantity;
                                                    mobileItemMod.InvoiceId = objInvoice.Id;
                                                    mobileItemMod.ModifierGroupID = mi.ModifierGroupID;
                                                    objEntities.MobileItemModifier.Add(mobileItemMod);
                                                    objEntities.SaveChanges();
                                                    if (mobileItemMod != null)
                                                    {

                                                        blQuantitymanage.MinusModifierStock(Convert.ToInt32(mobileItemMod.ModifierID), mobileItemMod.Quantity, mobileItemMod.ID, "MobileItemModifier", objEntities);
                                                        ChkModifierReorderQuantityLevel(mobileItemMod.ModifierID.GetValueOrDefault(), loggedInUserId, objEntities);
                                                    }
                                                }
                                            }
                                            if (item.ItemDiscounts != null)
                                            {
                                                foreach (var mi in item.ItemDiscounts)
                                                {
                                                    MobileItemDiscount objModDisc = new MobileItemDiscount();
                                                    objModDisc.Discount = mi.Discount;
                                                    objModDisc.Price = mi.Price;
                                                    objModDisc.ItemId = objMobileItemDetaill.ItemId;
                                                    objModDisc.InvoiceId = objInvoice.Id;
                                                    objModDisc.amount = mi.Amount;
                                                    objModDisc.dollarOrPercent = mi.DollarOrPercent;
                                                    objModDisc.CustomDiscount = mi.CustomDiscount;
                                                    objModDisc.IsCheck = mi.IsCheck;
                                                    if (mi.ID != 0 && mi.ID != 0)
                                                    {
                                                        objModDisc.DiscountID = mi.ID;
                                                    }
                                                    else
                                                    {
                                                        objModDisc.DiscountID = mi.DiscountID;
                                                    }
                                                    objEntities.MobileItemDiscount.Add(objModDisc);
                                                    objEntities.SaveChanges();
                                                }
                                            }
                                            if (item.ItemTax != null)
                                            {
                                                foreach (var ti in item.ItemTax)
                                                {
                                                    var obj = new MobileItemTaxInvoice
                                                    {
                                                        TaxId = ti.TaxId,
                                                        TaxName = ti.TaxName,
                                                        TaxValue = Convert.ToDouble(ti.TaxValue),
                                                        ItemId = objMobileItemDetaill.ItemId,
                                                        IsActive = true,
                                                        InvoiceId = objInvoice.Id,
                                                        Percentage = ti.Percentage,
                                                        IsCheck = ti.IsCheck
                                                    };
                                                    objEntities.MobileItemTaxInvoice.Add(obj);
                                                    objEntities.SaveChanges();
                                                }
                                            }

                                        }
                                    }
                                }
                                #region Attachments
                                // Every attachment now tied to the invoice, including those linked
                                // through ReferenceID above, is returned with a URL of BucketPath,
                                // "InvoiceAttachment/", ReferenceId, "/" and FileName. ReferenceId
                                // r1 and file a.pdf give BucketPath followed by
                                // InvoiceAttachment/r1/a.pdf, so no separator is inserted after
                                // BucketPath. With no attachments the list is left as the response
                                // object created it.
                                List<InvoiceAttachments> objInvoiceAttachments = objEntities.InvoiceAttachments.Where(x => x.InvoiceId == objInvoice.Id).ToList();
                                if (objInvoiceAttachments.Count > 0)
                                {
                                    string bucketPath = System.Configuration.ConfigurationManager.AppSettings["BucketPath"];
                                    string subDirectory = "InvoiceAttachment";
                                    objInvoiceResponceData.invoiceDetailAttachments = objInvoiceAttachments.Select(x => new InvoiceDetailAttachments()
                                    {
                                        FileName = x.FileName,
                                        Id = x.Id,
                                        ReferenceId = x.ReferenceId,
                                        InvoiceId = x.InvoiceId,
                                        FilePathUrl = bucketPath + subDirectory + "/" + x.ReferenceId + "/" + x.FileName
                                    }).ToList();
                                }
                                #endregion

                                objInvoice.IssueDate = objInvoice.IssueDate;
                                objInvoice.Discount = objInvoice.Discount;

                                // The response echoes the request's customer, items with any
                                // computed taxes, reminders, schedule, recipients, discounts and
                                // payment codes, rather than reading them back from the store.
                                objInvoiceResponceData.CustomerInfo = invoiceDetailRequest.CustomerInfo;

                                objInvoiceResponceData.MerchantInfo = objMerchantInfo;
                                objInvoiceResponceData.Items = invoiceDetailRequest.Items;
                                objInvoiceResponceData.Reminders = invoiceDetailRequest.Reminders;
                                objInvoiceResponceData.RecurringSchedule = invoiceDetailRequest.RecurringSchedule;
                                objInvoiceResponceData.AdditionalRecipients = invoiceDetailRequest.AdditionalRecipients;
                                objInvoiceResponceData.OrderDiscounts = invoiceDetailRequest.OrderDiscounts;
                                objInvoiceResponceData.AllowedPaymentMethod = invoiceDetailRequest.AllowedPaymentMethod;
                                objInvoiceResponceData.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
                                objInvoiceResponceData.TotalAmountPaid = objInvoice.TotalAmountPaid;

                                objInvoiceResponceData.PaymentStatus = objInvoice.PaymentStatus;
                                objInvoiceResponceData.IsReminder = objInvoice.IsReminder.GetValueOrDefault();
                                objInvoiceResponceData.IsShippingAddress = objInvoice.IsShippingAddress.GetValueOrDefault();
                                objInvoiceResponceData.AllowTip = objInvoice.AllowTip.GetValueOrDefault();
                                objInvoiceResponceData.InvoiceMessage = objInvoice.InvoiceMessage;
                                objInvoiceResponceData.InvoiceTitle = invoiceDetailRequest.InvoiceTitle;
                                objInvoiceResponceData.InvoiceNumber = objInvoice.InvoiceNumber;
                                objInvoiceResponceData.Id = objInvoice.Id;

                                objInvoiceResponceData.IsRetail = objInvoice.IsRetail;
                                objInvoiceResponceData.IsIxdaraInvoice = objInvoice.IsIxdaraInvoice;
                                objInvoiceResponceData.Language = objInvoice.M_Language;
                                objInvoiceResponceData.Latitude = objInvoice.Latitude;
                                objInvoiceResponceData.Longitude = objInvoice.Longitude;
                                objInvoiceResponceData.TenderType = objInvoice.TenderType;
                                objInvoiceResponceData.UserId = objInvoice.UserId.GetValueOrDefault();
                                objInvoiceResponceData.SendVia = objInvoice.SendVia;
                                objInvoiceResponceData.SubTotalAmount = Convert.ToDouble(objInvoice.SubTotalAmount);
                                objInvoiceResponceData.TotalAmount = Convert.ToDouble(objInvoice.TotalAmount) + objMobileItemDetaill.ItemTaxAmount;
                                objInvoiceResponceData.TaxAmount = objInvoice.TaxAmount;
                                objInvoiceResponceData.TaxPercentage = objInvoice.TaxPercentage;
                                objInvoiceResponceData.DueDate = Convert.ToString(objInvoice.DueDate);
                                objInvoiceResponceData.IsRecurringPayment = objInvoice.IsRecurringPayment;
                                objInvoiceResponceData.RecurringEndDate = Convert.ToString(objInvoice.RecurringEndDate);
                                objInvoiceResponceData.InvoiceNumber = objInvoice.InvoiceNumber;
                                objInvoiceResponceData.IsDraft = objInvoice.IsDraft;
                                objInvoiceResponceData.Discount = Convert.ToDouble(objInvoice.Discount);
                                objInvoiceResponceData.IsOptinRewardProgram = objInvoice.IsOptinRewardProgram;
                                objInvoiceResponceData.AllowAutomaticPayment = objInvoice.AllowAutomaticPayment;
                                // The resolved language code replaces the M_Language value copied
                                // from the invoice a few lines up.
                                objInvoiceResponceData.Language = languageCode;
                                objInvoiceResponceData.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
                                objInvoiceResponceData.IsIxdaraInvoice = objInvoice.IsIxdaraInvoice;
                                objInvoiceResponceData.CreateInvoiceFrom = objInvoice.CreateInvoiceFrom;
                                objInvoiceResponceData.UpdateInvoiceFrom = objInvoice.UpdateInvoiceFrom;
                                objInvoiceResponceData.TerminalID = objInvoice.TerminalID;
                                objInvoiceResponceData.CustomerInfo.WhatsappCountryCode = invoiceDetailRequest.CustomerInfo.WhatsappCountryCode;
                                // Without a parent number in the request, the response names the
                                // invoice's own number as its parent.
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.Parent_InvoiceNumber))
                                {
                                    objInvoiceResponceData.Parent_InvoiceNumber = invoiceDetailRequest.Parent_InvoiceNumber;
                                }
                                else
                                {
                                    objInvoiceResponceData.Parent_InvoiceNumber = invoiceNumberOne;
                                }

                                // Drafts are never sent from here. A recurring invoice is sent
                                // only when its schedule starts Immediately. A non-recurring one
                                // is sent when SendVia is set, is not "manually" in any case, and
                                // SendInvoice is empty, Immediately, or IsBackDateInvoice is true.
                                // A numeric delay without the back-date flag is not sent here.
                                if (!objInvoice.IsDraft)
                                {
                                    if (invoiceDetailRequest.IsRecurringPayment)
                                    {
                                        if (invoiceDetailRequest.RecurringSchedule != null)
                                        {
                                            if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                            {
                                                // GenerateInvoiceResponse's result replaces
                                                // objResponse, but only its ReceiptURL is carried
                                                // over. ResponseData, Status, StatusCode and Message
                                                // are all overwritten at the end.
                                                objResponse = GenerateInvoiceResponse(invoiceDetailRequest, objInvoice, objMerchantInfo, invoiceDetailRequest.Items, objInvoiceResponceData.invoiceDetailAttachments, invoiceDetailRequest.OrderDiscounts, languageCode, appName, invoiceDetailRequest.CustomerInfo.WhatsappCountryCode, invoiceDetailRequest.CustomerInfo.WhatsappNumber);
                                                if (objResponse.ResponseData != null)
                                                {
                                                    objInvoiceResponceData.ReceiptURL = objResponse.ResponseData.ReceiptURL;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (objInvoice.SendVia != null)
                                        {
                                            if (!objInvoice.SendVia.ToLower().Equals("manually"))
                                            {
                                                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                                {
                                                    if (invoiceDetailRequest.SendInvoice.Equals("Immediately") || invoiceDetailRequest.IsBackDateInvoice)
                                                    {
                                                        objResponse = GenerateInvoiceResponse(invoiceDetailRequest, objInvoice, objMerchantInfo, invoiceDetailRequest.Items, objInvoiceResponceData.invoiceDetailAttachments, invoiceDetailRequest.OrderDiscounts, languageCode, appName, invoiceDetailRequest.CustomerInfo.WhatsappCountryCode, invoiceDetailRequest.CustomerInfo.WhatsappNumber);

                                                        if (objResponse.ResponseData != null)
                                                        {
                                                            objInvoiceResponceData.ReceiptURL = objResponse.ResponseData.ReceiptURL;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    objResponse = GenerateInvoiceResponse(invoiceDetailRequest, objInvoice, objMerchantInfo, invoiceDetailRequest.Items, objInvoiceResponceData.invoiceDetailAttachments, invoiceDetailRequest.OrderDiscounts, languageCode, appName, invoiceDetailRequest.CustomerInfo.WhatsappCountryCode, invoiceDetailRequest.CustomerInfo.WhatsappNumber);
                                                    if (objResponse.ResponseData != null)
                                                    {
                                                        objInvoiceResponceData.ReceiptURL = objResponse.ResponseData.ReceiptURL;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // A manual invoice gets a link instead: MobileInvoiceURL followed
                                // by the Base64 of the UTF-8 invoice number, so INV1 gives
                                // SU5WMQ==. This runs for drafts too, and it replaces any
                                // ReceiptURL set above.
                                if (objInvoice.SendVia != null)
                                {
                                    if (objInvoice.SendVia.ToLower().Equals("manually"))
                                    {
                                        string encodedInvoice = Convert.ToBase64String(Encoding.UTF8.GetBytes(objInvoice.InvoiceNumber));
                                        objInvoiceResponceData.ReceiptURL = url + encodedInvoice;

                                    }
                                }

                                objInvoiceResponceData.SendInvoice = invoiceDetailRequest.SendInvoice;
                                objInvoiceResponceData.InvoiceNumber = objInvoice.InvoiceNumber;
                                // Every path that saved the invoice reaches this point, so the
                                // response reports Success whatever status GenerateInvoiceResponse
                                // returned.
                                objResponse.ResponseData = objInvoiceResponceData;
                                objResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                                objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                objResponse.Message = GenericHandler.GetResourceValue("Success", languageCode);
                            }
                            else
                            {
                                // A user matched the merchant and terminal ids, but the stored
                                // procedure returned no record for that email and ParentUserId.
                                objResponse.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            }
                        }
                        else
                        {
                            // No active user matches the merchant and terminal ids, or the match
                            // has no email. languageCode is still empty at this point.
                            objResponse.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the main flow, such as a malformed date or day count, a
                        // null CustomerInfo or a failed SaveChanges, is logged and reported as
                        // InvoiceNotGenerated. Rows already saved are not removed here.
                        ErrorLogging.LogError(ex);
                        objResponse.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", languageCode);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                    }
                }
            }
            catch(Exception ex)
            {
                // Same failure response as the inner handler, for exceptions that escape it.
                objResponse.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", languageCode);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
        #endregion
    }
}
