/*
 * Serves invoice reprint and paged invoice report requests, validates mobile tokens, sends HTML
 * notification mail, and provides small helpers for existence checks, six-digit codes and
 * default-filled receipt data. Each database method opens its own IxdaRaEntities context, calls a
 * stored procedure, and copies the result rows into response models field by field. The reprint
 * and report methods first resolve UserId from a merchant and terminal pair, trying the credit
 * columns and then the debit columns. SetEmailConfiguration fills an email request from the
 * class's mail setting fields; the caller then adds recipients, subject and body before passing it
 * to SendEmail. Most public methods log exceptions and return default or failure values rather
 * than throwing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Web;
using System.Web.Script.Serialization;
using DraviVex.Entities;
using DraviVex.Models;

namespace DraviVex.DataAccessLayer
{
    public partial class DLIxdaraDetail
    {
        /// <summary>
        /// Returns the first row of the void invoice procedure as InvoiceDetails, or null when the
        /// procedure yields no rows. The caller owns the context, and there is no try block here,
        /// so the caller must keep the context open for the call and must handle exceptions.
        /// </summary>
        private InvoiceDetails GetInvoiceDetails(IxdaRaEntities databaseEntities, IxdaRaVoid objIxdaraRequest)
        {
            // The third argument is passed as the literal true on every call. Each column is
            // copied explicitly, so a new column on the procedure result needs its own line here
            // before it reaches InvoiceDetails.
            var result = databaseEntities.USP_IxdaraVoidGetInvoiceDetails(objIxdaraRequest.UserId, objIxdaraRequest.InvoiceNumber, true, objIxdaraRequest.Type)
                                                                 .Select(x => new InvoiceDetails()
                                                                 {
                                                                     TaxPercentage = x.TaxPercentage,
                                                                     TaxAmount = x.TaxAmount,
                                                                     MerchantId = x.MerchantId,
                                                                     CustomerFirstName = x.CustomerFirstName,
                                                                     CustomerLastName = x.CustomerLastName,
                                                                     CustomerMobileNumber = x.CustomerMobileNumber,
                                                                     CustomerEmailId = x.CustomerEmailId,
                                                                     SendVia = x.SendVia,
                                                                     TotalAmount = x.TotalAmount,
                                                                     SubTotalAmount = x.SubTotalAmount,
                                                                     InvoiceNumber = x.InvoiceNumber,
                                                                     PaymentStatus = x.PaymentStatus,
                                                                     UserId = x.UserId,
                                                                     IssueDate = x.IssueDate,
                                                                     DueDate = x.DueDate,
                                                                     CompanyName = x.CompanyName,
                                                                     CountryCode = x.CountryCode,
                                                                     M_Language = x.M_Language,
                                                                     TenderType = x.TenderType,
                                                                     PaymentMode = x.PaymentMode,
                                                                     TipAmount = x.TipAmount,
                                                                     RecieptNumber = x.RecieptNumber,
                                                                     Latitude = x.Latitude,
                                                                     Longitude = x.Longitude,
                                                                     AmountTender = x.AmountTender,
                                                                     AmountChanges = x.AmountChanges,
                                                                     IsRefundedTip = x.IsRefundedTip,
                                                                     Parent_InvoiceNumber = x.Parent_InvoiceNumber,
                                                                     Reason = x.Reason,
                                                                     RefundedItemId = x.RefundedItemId,
                                                                     IsRefundable = x.IsRefundable,
                                                                     IsRecurringPayment = x.IsRecurringPayment,
                                                                     CardNumber = x.CardNumber,
                                                                     CreatedBy = x.CreatedBy,
                                                                     CreatedDate = x.CreatedDate,
                                                                     IsDeleted = x.IsDeleted,
                                                                     ImagePath = x.ImagePath,
                                                                     TransactionId = x.TransactionId,
                                                                     IsTransactionFailed = x.IsTransactionFailed,
                                                                     IsSubUser = x.IsSubUser,
                                                                     Discount = x.Discount,
                                                                     PaidAmount = x.PaidAmount,
                                                                     IsIxdaraInvoice = x.IsIxdaraInvoice,
                                                                     RFNNumber = x.RFNNumber
                                                                 }).FirstOrDefault();

            return result;
        }

        /// <summary>
        /// Builds a reprint response holding one invoice. On success StatusCode is "00" and
        /// ResponseData is filled. When no row comes back, or anything inside the context fails,
        /// StatusCode is "03" with "Invoice not found". An exception outside the inner try returns
        /// the response with no status set.
        /// </summary>
        public IxdaraInvoiceReprintResponse IxdaRaReprintInvoice(IxdaRaReprint objIxdaRaReprint)
        {
            var _IxdaraInvoiceReprintResponse = new IxdaraInvoiceReprintResponse();
            var ixdarareprintresponse = new IxdaraInvoiceReprintResponseData();
            // The whole request is serialized into the info log on entry, so each of its fields
            // appears in the log.
            IxdaRaErrorLogging.LogInfo("Entered into IxdaRaReprintInvoice Request: " + new JavaScriptSerializer().Serialize(objIxdaRaReprint));
            try
            {
                using (var databaseEntities = new IxdaRaEntities())
                {
                    try
                    {
                        // The lookup runs only when both MerchantId and TerminalId are non-empty.
                        // Otherwise, and also when neither credit nor debit pair matches, the
                        // UserId the caller sent is used unchanged.
                        if (!string.IsNullOrEmpty(objIxdaRaReprint.MerchantId) && !string.IsNullOrEmpty(objIxdaRaReprint.TerminalId))
                        {
                            // Credit IDs are checked first. A user matching the credit pair wins
                            // even if another user matches the same values in the debit columns.
                            var User = databaseEntities.User.Where(x => x.CreditMerchantID == objIxdaRaReprint.MerchantId && x.CreditTerminalID == objIxdaRaReprint.TerminalId).FirstOrDefault();

                            if (!object.Equals(User, null))
                            {
                                objIxdaRaReprint.UserId = User.UserId;
                            }
                            else
                            {
                                User = databaseEntities.User.Where(x => x.DebitMerchantID == objIxdaRaReprint.MerchantId && x.DebitTerminalID == objIxdaRaReprint.TerminalId).FirstOrDefault();

                                if (!object.Equals(User, null))
                                {
                                    objIxdaRaReprint.UserId = User.UserId;
                                }
                            }
                        }

                        // Uses the UserId that was possibly just replaced. Only the first row of
                        // the procedure result is kept; FirstOrDefault gives null when there are
                        // none.
                        ixdarareprintresponse = databaseEntities.USP_IxdaRaReprint(objIxdaRaReprint.UserId, objIxdaRaReprint.InvoiceNumber,
                            objIxdaRaReprint.Type).Select(x => new IxdaraInvoiceReprintResponseData
                            {
                                AuthCode = x.AuthCode,
                                SystemTrace = x.SystemTrace,
                                InvoiceNumber = x.InvoiceNumber,
                                TaxPercentage = x.TaxPercentage,
                                TaxAmount = x.TaxAmount,
                                MerchantId = x.MerchantId,
                                CustomerFirstName = x.CustomerFirstName,
                                CustomerLastName = x.CustomerLastName,
                                CustomerMobileNumber = x.CustomerMobileNumber,
                                CustomerEmailId = x.CustomerEmailId,
                                SendVia = x.SendVia,
                                TotalAmount = x.TotalAmount,
                                SubTotalAmount = x.SubTotalAmount,
                                PaymentStatus = x.PaymentStatus,
                                UserId = x.UserId,
                                IssueDate = x.IssueDate,
                                DueDate = x.DueDate,
                                CompanyName = x.CompanyName,
                                CountryCode = x.CountryCode,
                                M_Language = x.M_Language,
                                TenderType = x.TenderType,
                                PaymentMode = x.PaymentMode,
                                TipAmount = x.TipAmount,
                                RecieptNumber = x.RecieptNumber,
                                Latitude = x.Latitude,
                                Longitude = x.Longitude,
                                AmountTender = x.AmountTender,
                                AmountChanges = x.AmountChanges,
                                IsRefundedTip = x.IsRefundedTip,
                                Parent_InvoiceNumber = x.Parent_InvoiceNumber,
                                Reason = x.Reason,
                                RefundedItemId = x.RefundedItemId,
                                IsRefundable = x.IsRefundable,
                                IsRecurringPayment = x.IsRecurringPayment,
                                CardNumber = x.CardNumber,
                                CreatedBy = x.CreatedBy,
                                CreatedDate = x.CreatedDate,
                                IsDeleted = x.IsDeleted,
                                ImagePath = x.ImagePath,
                                TransactionId = x.TransactionId,
                                IsTransactionFailed = x.IsTransactionFailed,
                                IsSubUser = x.IsSubUser,
                                Discount = x.Discount,
                                PaidAmount = x.PaidAmount,
                                IsIxdaraInvoice = x.IsIxdaraInvoice,
                                RFNNumber = x.RFNNumber
                            }).FirstOrDefault();

                        if (!object.Equals(ixdarareprintresponse, null))
                        {
                            _IxdaraInvoiceReprintResponse.ResponseData = ixdarareprintresponse;
                            _IxdaraInvoiceReprintResponse.StatusCode = "00";
                            _IxdaraInvoiceReprintResponse.Status = "Success";
                        }
                        else
                        {
                            // ResponseData is null on this path, so clients get a failed status
                            // and no data object.
                            _IxdaraInvoiceReprintResponse.ResponseData = ixdarareprintresponse;
                            _IxdaraInvoiceReprintResponse.Message = "Invoice not found";
                            _IxdaraInvoiceReprintResponse.StatusCode = "03";
                            _IxdaraInvoiceReprintResponse.Status = "Failed";
                        }
                    }
                    catch (Exception exu)
                    {
                        // Every exception inside the context, including a procedure or mapping
                        // error, is reported as "Invoice not found" with code "03", so clients
                        // cannot tell an error from a missing invoice.
                        _IxdaraInvoiceReprintResponse.Message = "Invoice not found";
                        _IxdaraInvoiceReprintResponse.StatusCode = "03";
                        _IxdaraInvoiceReprintResponse.Status = "Failed";
                        IxdaRaErrorLogging.LogError(exu);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when creating or disposing the context throws. The response keeps its
                // default values, including an unset StatusCode.
                IxdaRaErrorLogging.LogError(ex);
            }
            // Runs on every path, including after caught exceptions, so each call logs the
            // response it returns.
            IxdaRaErrorLogging.LogInfo("Exit from IxdaRaReprintInvoice Response " + new JavaScriptSerializer().Serialize(_IxdaraInvoiceReprintResponse));
            return _IxdaraInvoiceReprintResponse;
        }

        /// <summary>
        /// Returns one page of invoices between StartDate and EndDate, together with totals over
        /// the whole range. RowCount sets the page size and PacketCount is the page index, starting
        /// at zero. The response's PacketCount gives the next page index to request, and it is 0
        /// once a page comes back empty.
        /// </summary>
        public IxdaraInvoiceReprintResponse IxdaRaInvoiceReport(InvoiceReportModels objIxdaRaInvoiceReportModels)
        {
            var _IxdaRaInvoiceReportResponse = new IxdaraInvoiceReprintResponse();

            List<IxdaraInvoiceReportResponseData> ixdarareprintresponse = new List<IxdaraInvoiceReportResponseData>();
            // These defaults apply when the request leaves RowCount or PacketCount empty: page
            // size 10, starting at the first row.
            int PacketSkipCount = 0;
            int RowCount = 10;
            try
            {
                using (var databaseEntities = new IxdaRaEntities())
                {
                    // Same credit-then-debit UserId resolution as in IxdaRaReprintInvoice. It runs
                    // outside the transaction and outside the inner try, so its exceptions go to
                    // the outer catch.
                    if (!string.IsNullOrEmpty(objIxdaRaInvoiceReportModels.MerchantId) && !string.IsNullOrEmpty(objIxdaRaInvoiceReportModels.TerminalId))
                    {
                        var User = databaseEntities.User.Where(x => x.CreditMerchantID == objIxdaRaInvoiceReportModels.MerchantId && x.CreditTerminalID == objIxdaRaInvoiceReportModels.TerminalId).FirstOrDefault();

                        if (!object.Equals(User, null))
                        {
                            objIxdaRaInvoiceReportModels.UserId = User.UserId;
                        }
                        else
                        {
                            User = databaseEntities.User.Where(x => x.DebitMerchantID == objIxdaRaInvoiceReportModels.MerchantId && x.DebitTerminalID == objIxdaRaInvoiceReportModels.TerminalId).FirstOrDefault();

                            if (!object.Equals(User, null))
                            {
                                objIxdaRaInvoiceReportModels.UserId = User.UserId;
                            }
                        }
                    }

                    // The transaction wraps the report read. It is committed after the response is
                    // built and rolled back in the catch.
                    using (var dbContextTransaction = databaseEntities.Database.BeginTransaction())
                    {
                        try
                        {
                            // RowCount is parsed before PacketSkipCount because the skip depends
                            // on it. Non-numeric text makes Convert.ToInt32 throw, and the catch
                            // below reports that as "Invoice not found".
                            if (!string.IsNullOrEmpty(objIxdaRaInvoiceReportModels.RowCount))
                                RowCount = Convert.ToInt32(objIxdaRaInvoiceReportModels.RowCount);

                            // Example: RowCount "20" and PacketCount "2" give a skip of 40, so
                            // rows 41 to 60 of the procedure result are returned.
                            if (!string.IsNullOrEmpty(objIxdaRaInvoiceReportModels.PacketCount))
                                PacketSkipCount = RowCount * Convert.ToInt32(objIxdaRaInvoiceReportModels.PacketCount);

                            // ToList materializes every matching row, so the paging and the sums
                            // below run in memory over the full date range.
                            ixdarareprintresponse =
                                     databaseEntities.Usp_GetInvoiceReport(objIxdaRaInvoiceReportModels.UserId,
                                     objIxdaRaInvoiceReportModels.MerchantId, Convert.ToDateTime(objIxdaRaInvoiceReportModels.StartDate),
                                     Convert.ToDateTime(objIxdaRaInvoiceReportModels.EndDate), objIxdaRaInvoiceReportModels.Type).Select(x => new IxdaraInvoiceReportResponseData
                                     {
                                         TotalAmount = x.TotalAmount,
                                         SubTotalAmount = x.SubTotalAmount,
                                         InvoiceNumber = x.InvoiceNumber,
                                         PaymentStatus = x.PaymentStatus,
                                         IssueDate = x.IssueDate,
                                         DueDate = x.DueDate,
                                         RFNNumber = x.RFNNumber
                                     }).ToList();

                            if (!object.Equals(ixdarareprintresponse, null))
                            {
                                // The page is cut in the procedure's row order, and only the rows
                                // of that page are then sorted by InvoiceNumber descending. Order
                                // across pages therefore follows the procedure, not this sort.
                                _IxdaRaInvoiceReportResponse.InvoiceReportData = ixdarareprintresponse.Skip(PacketSkipCount).Take(RowCount).OrderByDescending(x => x.InvoiceNumber).ToList();
                                // An empty page sets PacketCount to 0 to tell the client there is
                                // no more data. Otherwise it is the requested index plus one:
                                // request 2 gives 3. An empty request PacketCount converts to 0
                                // and gives 1.
                                if (_IxdaRaInvoiceReportResponse.InvoiceReportData.Count == 0)
                                {
                                    _IxdaRaInvoiceReportResponse.PacketCount = 0;
                                }
                                else
                                {
                                    _IxdaRaInvoiceReportResponse.PacketCount =
                                        Convert.ToInt32(objIxdaRaInvoiceReportModels.PacketCount) + 1;
                                }
                                // Total and InvoiceCount cover all rows in the range, not just the
                                // returned page. The sum is rounded to two decimals, so 12.3456
                                // becomes 12.35.
                                _IxdaRaInvoiceReportResponse.Total = Math.Round(Convert.ToDouble(ixdarareprintresponse.Sum(x => x.TotalAmount)), 2);
                                _IxdaRaInvoiceReportResponse.InvoiceCount = ixdarareprintresponse.ToList().Count;
                                _IxdaRaInvoiceReportResponse.StatusCode = "00";
                                _IxdaRaInvoiceReportResponse.Status = "Success";
                            }
                            else
                            {
                                _IxdaRaInvoiceReportResponse.InvoiceReportData = ixdarareprintresponse.ToList();
                                _IxdaRaInvoiceReportResponse.Message = "Invoice not found";
                                _IxdaRaInvoiceReportResponse.StatusCode = "03";
                                _IxdaRaInvoiceReportResponse.Status = "Failed";
                            }
                            dbContextTransaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            IxdaRaErrorLogging.LogError(ex);
                            // The rollback comes before the failure fields are set. Any parse,
                            // date-conversion or procedure error ends up as "03" "Invoice not
                            // found".
                            dbContextTransaction.Rollback();
                            _IxdaRaInvoiceReportResponse.Message = "Invoice not found";
                            _IxdaRaInvoiceReportResponse.StatusCode = "03";
                            _IxdaRaInvoiceReportResponse.Status = "Failed";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors from creating the context, the UserId lookup or BeginTransaction.
                // The response is returned with no status fields set.
                IxdaRaErrorLogging.LogError(ex);
            }
            return _IxdaRaInvoiceReportResponse;
        }

        /// <summary>
        /// Returns whether the procedure accepts the user name and token pair. The first returned
        /// value is converted to bool, so an empty result gives false. Any exception is logged and
        /// also gives false, so callers see errors and invalid tokens as the same result.
        /// </summary>
        public bool IxdaraIsValidateToken(IxdaraTokenRequest tokenRequest)
        {
            var IsValid = false;
            try
            {
                using (var databaseEntities = new IxdaRaEntities())
                {
                    IsValid = Convert.ToBoolean(databaseEntities.usp_MobileValidateToken(tokenRequest.UserName, tokenRequest.Token).FirstOrDefault());
                }
            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
            }
            return IsValid;
        }

        /// <summary>
        /// Sends one HTML email built from emailRequest. callingMethodName is used only in the log
        /// lines. All exceptions, including bad addresses and SMTP failures, are logged and
        /// swallowed, so the caller gets no signal that sending failed.
        /// </summary>
        public void SendEmail(IxdaRaEmailRequest emailRequest, string callingMethodName)
        {
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so this assignment also
                // affects every later outbound connection in the application domain.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                SmtpClient smtp = new SmtpClient();
                {
                    smtp.Host = emailRequest.Host;
                    smtp.Port = emailRequest.Port;
                    smtp.EnableSsl = emailRequest.EnableSsl;
                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtp.UseDefaultCredentials = false;
                    // Authentication uses AWSMailUserId and AWSMailSenderPassword from the
                    // request; FromPassword is not used here.
                    smtp.Credentials = new NetworkCredential(emailRequest.AWSMailUserId, emailRequest.AWSMailSenderPassword);
                    // FromEmailId and ToEmailId must be valid addresses, or the MailMessage
                    // constructor throws before anything is sent.
                    MailMessage msg = new MailMessage(emailRequest.FromEmailId, emailRequest.ToEmailId);
                    msg.Subject = emailRequest.Subject;
                    msg.Body = emailRequest.Body;
                    using (MailMessage mailMessage = msg)
                    {
                        mailMessage.IsBodyHtml = true;
                        if (!string.IsNullOrEmpty(emailRequest.ToCCEmailId))
                        {
                            string[] arrmsg = emailRequest.ToCCEmailId.Split(',');
                            for (int i = 0; i < arrmsg.Length; i++)
                            {
                                mailMessage.CC.Add(new MailAddress(arrmsg[i].ToString()));
                            }
                        }

                        if (!string.IsNullOrEmpty(emailRequest.ToBCCEmailId))
                        {
                            string[] arrmsgbcc = emailRequest.ToBCCEmailId.Split(',');
                            for (int i = 0; i < arrmsgbcc.Length; i++)
                            {
                                mailMessage.Bcc.Add(new MailAddress(arrmsgbcc[i].ToString()));
                            }
                        }

                        // The "Before" lines are written before Send and the "After" lines only
                        // after it returns. A "Before" without a matching "After" in the log marks
                        // a failed send.
                        IxdaRaErrorLogging.LogInfo("Called From " + callingMethodName + " Before Calling smtp Send Notification Mail To :" + emailRequest.ToEmailId);
                        IxdaRaErrorLogging.LogInfo("Called From " + callingMethodName + "Before calling smtp Send Notification Mail BCC :" + emailRequest.ToBCCEmailId);
                        smtp.Send(mailMessage);
                        mailMessage.Dispose();
                        IxdaRaErrorLogging.LogInfo("Called From " + callingMethodName + "After Called smtp Sent Notification Mail To :" + emailRequest.ToEmailId);
                        IxdaRaErrorLogging.LogInfo("Called From " + callingMethodName + "After called smtp Sent Notification Mail BCC :" + emailRequest.ToBCCEmailId);
                    }
                }
                smtp.Dispose();
            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// Copies the class's mail setting fields into a new request. To, CC, BCC, Subject and Body
        /// are left for the caller to fill. There is no try block, so a setting that fails to
        /// convert throws to the caller.
        /// </summary>
        public IxdaRaEmailRequest SetEmailConfiguration()
        {
            IxdaRaEmailRequest emailRequestModel = new IxdaRaEmailRequest();
            emailRequestModel.Host = mailHost;
            emailRequestModel.Port = Convert.ToInt32(mailPort);
            // The SSL setting is read as a number first: 1 gives true and 0 gives false. Any
            // nonzero number also gives true.
            emailRequestModel.EnableSsl = Convert.ToBoolean(Convert.ToInt32(mailEnableSSL));
            emailRequestModel.FromEmailId = mailFrom;
            emailRequestModel.FromPassword = mailPassword;
            emailRequestModel.AWSMailUserId = awsMailUserId;
            emailRequestModel.AWSMailSenderPassword = awsMailSenderPassword;
            return emailRequestModel;
        }

        /// <summary>
        /// Returns cash receipt data with the listed strings set to empty, amounts set to 0 and
        /// flags set to false. This gives serialized output defaults in place of nulls for those
        /// fields. Fields not listed here keep their type defaults.
        /// </summary>
        private IxdaRaCashReceiptResponseData RemoveNullValues()
        {
            var ixdaracashreceiptresponse = new IxdaRaCashReceiptResponseData
            {
                AmountChanges = 0,
                AmountTender = 0,
                CardNumber = string.Empty,
                CompanyName = string.Empty,
                CountryCode = string.Empty,
                CustomerLastName = string.Empty,
                CustomerEmailId = string.Empty,
                CustomerFirstName = string.Empty,
                InvoiceNumber = string.Empty,
                Id = 0,
                IsRefundable = false,
                IsRefundedTip = false,
                Latitude = string.Empty,
                Longitude = string.Empty,
                M_Language = string.Empty,
                MerchantId = string.Empty,
                PaymentMode = string.Empty,
                MobileNumber = string.Empty,
                Reason = string.Empty,
                ReceiptNumber = string.Empty,
                TaxAmount = 0,
                TaxPercentage = 0,
                TipAmount = 0,
                TenderType = string.Empty,
                TotalAmount = 0,
                SubTotalAmount = 0,
                SendVia = string.Empty,
                PaymentStatus = string.Empty
            };
            return ixdaracashreceiptresponse;
        }

        /// <summary>
        /// Returns the CountryCode of the first user-detail row, but only for a sub-user with a
        /// positive id. Every other input returns an empty string. There is no try block, so
        /// context or procedure exceptions reach the caller.
        /// </summary>
        public string GetUserLanguage(int userId, bool isSubUser, string StrType)
        {
            string lang = string.Empty;
            using (IxdaRaEntities databaseEntities = new IxdaRaEntities())
            {
                if (isSubUser && userId > 0)
                {
                    lang = databaseEntities.USP_IxdaraGetUserDetail(userId, StrType).FirstOrDefault().CountryCode;
                }
                else if (userId > 0)
                {
                }
            }
            return lang;
        }

        /// <summary>
        /// Returns a six-character numeric string from 100000 to 999999, so it never has a leading
        /// zero. Four bytes from the cryptographic generator become a UInt32, which is reduced
        /// below one million.
        /// </summary>
        public string Get6Digits()
        {
            UInt32 randomResult;
            int checknum;
            do
            {
                var rnd = new byte[4];
                var rng = System.Security.Cryptography.RandomNumberGenerator.Create();
                rng.GetBytes(rnd);
                // The modulo keeps the value between 0 and 999999. For example, a raw value of
                // 1000042 becomes 42.
                randomResult = BitConverter.ToUInt32(rnd, 0) % 1000000;
                // The value is zero-padded to six digits and its first digit is checked. For
                // example, 42 formats as "000042", whose first digit is 0, so the loop retries;
                // 523817 starts with 5 and is accepted.
                checknum = Convert.ToInt32(string.Format("{0:D6}", randomResult).Substring(0, 1));

            } while (checknum < 1);
            return string.Format("{0:D6}", randomResult);
        }

        /// <summary>
        /// Counts the rows the invoice detail procedure returns for the lower-cased invoice number
        /// and Type; a count above zero means it exists. A null number throws inside the try, so it
        /// returns 0 just as a database error does.
        /// </summary>
        public int CheckInvoiceAlreadyExists(string invoiceNumberStr, string Type)
        {
            var invoiceExistsCnt = 0;
            try
            {
                using (var databaseEntities = new IxdaRaEntities())
                {
                    invoiceExistsCnt = databaseEntities.USP_IxdaraGetInvoiceDetails(invoiceNumberStr.ToLower(), Type).Count();
                }
            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
            }
            return invoiceExistsCnt;
        }
        /// <summary>
        /// Works like CheckInvoiceAlreadyExists but uses the RF-number procedure. Errors and a null
        /// input also give 0, which callers cannot tell from "not found".
        /// </summary>
        public int IxdaracheckRfNumberExists(string invoiceNumberStr, string Type)
        {
            var invoiceExistsCnt = 0;
            try
            {
                using (var databaseEntities = new IxdaRaEntities())
                {
                    invoiceExistsCnt = databaseEntities.USP_IxdaracheckRfNumberExists(invoiceNumberStr.ToLower(), Type).Count();
                }
            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
            }
            return invoiceExistsCnt;
        }
        /// <summary>
        /// Calls the same procedure as CheckInvoiceAlreadyExists, so a given string returns the
        /// same count whether it is passed as a receipt number or as an invoice number.
        /// </summary>
        public int CheckReceiptNumberAlreadyExists(string receiptNumber, string Type)
        {
            var receiptNumberExistsCnt = 0;
            try
            {
                using (var databaseEntities = new IxdaRaEntities())
                {
                    receiptNumberExistsCnt = databaseEntities.USP_IxdaraGetInvoiceDetails(receiptNumber.ToLower(), Type).Count();
                }
            }
            catch (Exception ex)
            {
                IxdaRaErrorLogging.LogError(ex);
            }
            return receiptNumberExistsCnt;
        }
    }
}
