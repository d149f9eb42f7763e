/*
 * Builds a server report of card payments split into adjusted and unadjusted tips, totals their
 * taxes, tips and amounts, and returns it inside a batch response. The caller is resolved from the
 * login name and parent id to a merchant account, and sub-users are reported under their parent's
 * id. Both tip lists come from stored procedures, and their sums fill one ServerReport. When the
 * merchant's verification row asks for it, the report is also rendered as an HTML receipt and
 * mailed to the login address. Any exception is logged and turned into a failed response instead
 * of being thrown.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        /// <summary>
        /// Returns a success response with the report whenever the user is found and nothing
        /// throws, and the email step does not change that status. request.ServerId is changed in
        /// place: it may be set to 0 before the queries and to the merchant id afterwards, so the
        /// caller's request object is altered by the call.
        /// </summary>
        public BatchReportResponse GetServerReport(BatchReportRequest request)
        {
            // These are declared ahead of both try blocks so the catch handlers can still read
            // userLangugae. If the failure happens before the language lookup, the value is still
            // empty when it is passed to the resource lookup.
            string userLangugae = string.Empty; int UserID = 0; string serverName = string.Empty; string batchDate = string.Empty; string batchTime = string.Empty; string strDisPlayMsg = string.Empty; string strAssemName = string.Empty; string ApplicationName = string.Empty;

            // Created outside the try so the method always has an object to return, even when the
            // outer catch runs.
            BatchReportResponse _responseData = new BatchReportResponse();
            try
            {
                ServerReport serverReportResponse = new ServerReport();
                List<UnAdjustedTips> objUnAdjustedTips = new List<UnAdjustedTips>();
                List<AdjustedTips> objAdjustedTips = new List<AdjustedTips>();
                Model.Batch batchresponse = new Batch();
                MerchantInfo m = new MerchantInfo();
                EmailRequest eRequest = new EmailRequest();
                // This context is disposed when the block ends. The email step opens a second,
                // separate context further down.
                using (MobileApp_Entities _context = new MobileApp_Entities())
                {
                    try
                    {
                        // Only the first row from the procedure is used. No row means the caller
                        // is not known, and the else branch answers with invalidUser.
                        var MultipleMobileMerchantIds = _context.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                        if (!Equals(MultipleMobileMerchantIds, null))
                        {
                            // Convert.ToInt32 and Convert.ToBoolean turn null into 0 and false, so
                            // a row without UserId or IsSubUser still reaches the language lookup.
                            userLangugae = GetUserLanguage(Convert.ToInt32(MultipleMobileMerchantIds.UserId), Convert.ToBoolean(MultipleMobileMerchantIds.IsSubUser));

                            // Sub-users are reported under their parent's id, so UserID is the
                            // merchant account that owns the data. A missing id falls back to 0.
                            if (MultipleMobileMerchantIds.IsSubUser == true)
                            {
                                UserID = MultipleMobileMerchantIds.Parent_UserId ?? default(int);
                            }
                            else
                            {
                                UserID = MultipleMobileMerchantIds.UserId ?? default(int);
                            }
                            // For a non-sub-user with a UserId, UserID equals that UserId, so this
                            // is true and the incoming ServerId is replaced by 0 before the stored
                            // procedures run. A sub-user keeps the ServerId it sent unless its
                            // parent id equals its own id.
                            if (MultipleMobileMerchantIds.UserId == UserID)// USer is either server or owner.
                            {
                                request.ServerId = 0;
                            }
                            // Merchant details are loaded for the resolved merchant id, not for
                            // the sub-user. The time zone, name and ids printed later therefore
                            // belong to the owning account.
                            m = GetMerchantDetails(UserID, false);
                            serverName = getEmployeeFirstNameById(_context, MultipleMobileMerchantIds.UserId ?? default(int), MultipleMobileMerchantIds.IsSubUser ?? default(bool));
                            // Converts the current UTC time into the merchant's time zone. The
                            // short date and time strings follow the thread's current culture and
                            // appear only in the HTML receipt.
                            DateTime merchantRelatedDateTime = MobileApp.Utility.GenericHandler.ConvertTimeZone(DateTime.UtcNow, m.MerchantTimeZone);
                            batchDate = merchantRelatedDateTime.ToShortDateString();
                            batchTime = merchantRelatedDateTime.ToShortTimeString();

                            {
                                serverReportResponse.ServerId = request.ServerId;
                                // Fetches rows for the resolved merchant id and the ServerId,
                                // which may have been zeroed above.
                                var UnAdjustedTipsList = _context.usp_GetUnAdjustedTips(UserID, request.ServerId).ToList();
                                // Each pass rebuilds the whole projection from the full result
                                // list, so afterwards objUnAdjustedTips holds one entry per row
                                // with Tip set to "No". When the procedure returns no rows, the
                                // loop body never runs and the empty list created above is kept.
                                for (int i = 0; i < UnAdjustedTipsList.Count(); i++)
                                {
                                    objUnAdjustedTips = UnAdjustedTipsList.Select(x => new UnAdjustedTips
                                    {
                                        Card = x.CardIssuer,
                                        Acct = x.CardNumber,
                                        Trace = x.SystemTrace,
                                        Tip = "No",
                                        TipAmount = x.TipAmount,
                                        Amount = x.Total
                                    }).ToList();
                                }
                                var AdjustedTipsList = _context.usp_GetAdjustedTips(UserID, request.ServerId).ToList();//Adjusted Tips
                                // Same shape as the loop above, marking every adjusted row with
                                // Tip "Yes".
                                for (int i = 0; i < AdjustedTipsList.Count(); i++)
                                {
                                    objAdjustedTips = AdjustedTipsList.Select(x => new AdjustedTips
                                    {
                                        Card = x.CardIssuer,
                                        Acct = x.CardNumber,
                                        Trace = x.SystemTrace,
                                        Tip = "Yes",
                                        TipAmount = x.TipAmount,
                                        Amount = x.Total
                                    }).ToList();
                                }
                                // The country code decides both the mail configuration name and
                                // whether custom tax counts. Only the first configuration row is
                                // read, and a null code leaves ApplicationName empty.
                                string CountryCodeLocation = _context.usp_MobileConfigurationByEmail(request.LoggedInUserName, request.ParentUserId).Select(x => x.CountryCode).FirstOrDefault();
                                if (CountryCodeLocation != null)
                                {
                                    // The match is a lower-cased substring test, so any code
                                    // containing "us", such as "US", picks the first name. Every
                                    // other non-null code picks the second.
                                    if (CountryCodeLocation.ToLower().Contains("us"))
                                    {
                                        ApplicationName = "quadelio";

                                    }
                                    else
                                    {
                                        ApplicationName = "belviria";
                                    }
                                }
                                // Sums are taken over the raw procedure rows, not the projected
                                // lists, so tax columns the projection leaves out still count.
                                var stateTax = AdjustedTipsList.Sum(x => x.StateTax);
                                var reducedTax = AdjustedTipsList.Sum(x => x.ReducedStateTax);
                                var municipalTax = AdjustedTipsList.Sum(x => x.MuncipalTax);
                                var serviceTax = AdjustedTipsList.Sum(x => x.ServiceTax);
                                var totalTip = AdjustedTipsList.Sum(x => x.TipAmount);
                                var totalAmount = AdjustedTipsList.Sum(x => x.Total);
                                var CustomTax = AdjustedTipsList.Sum(x => x.CustomTax);
                                if (CountryCodeLocation != null)
                                {

                                    // A code containing "pr" zeroes the adjusted custom tax after
                                    // it was summed, so it no longer reaches the totals below. The
                                    // unadjusted custom tax sum is zeroed the same way further
                                    // down.
                                    if (CountryCodeLocation.ToLower().Contains("pr"))
                                    {
                                        CustomTax = Convert.ToDecimal("0.00");
                                    }
                                }

                                //un Adjusted Tips
                                var Ustate = UnAdjustedTipsList.Sum(x => x.StateTax);
                                var Ureduced = UnAdjustedTipsList.Sum(x => x.ReducedStateTax);
                                var Umuncipal = UnAdjustedTipsList.Sum(x => x.MuncipalTax);
                                var Userevice = UnAdjustedTipsList.Sum(x => x.ServiceTax);
                                // The unadjusted sums mirror the adjusted ones and are added to
                                // them pairwise in the report fields below.
                                var UCustomTax = UnAdjustedTipsList.Sum(x => x.CustomTax);
                                var Utotal = UnAdjustedTipsList.Sum(x => x.TipAmount);
                                var UUtotal = UnAdjustedTipsList.Sum(x => x.Total);

                                if (CountryCodeLocation != null)
                                {
                                    if (CountryCodeLocation.ToLower().Contains("pr"))
                                    {
                                        UCustomTax = Convert.ToDecimal("0.00");
                                    }

                                }                              

                                // Groups state, service and reduced state tax from both lists.
                                // Custom tax is added next and municipal tax last, so
                                // totalTipFinal ends up holding the sum of every tax column from
                                // both lists, with no tip in it.
                                var stateTaxAmount = stateTax + Ustate + serviceTax + Userevice + reducedTax + Ureduced;

                                var customTaxAmount = CustomTax + UCustomTax;


                                var subTotal = stateTaxAmount + customTaxAmount;
                                var totalTipFinal = subTotal + municipalTax + Umuncipal;




                                serverReportResponse.StateTax = stateTax + Ustate;
                                serverReportResponse.TotalTip = totalTip + Utotal;
                                serverReportResponse.ServiceTax = serviceTax + Userevice;
                                // The subtotal is the combined Total of both lists minus all
                                // taxes. For example, adjusted Total 110 and unadjusted Total 50,
                                // with state tax 10, municipal tax 2 and no other tax, give
                                // totalTipFinal 12 and SubTotal 160 - 12 = 148.
                                serverReportResponse.SubTotal = (totalAmount + UUtotal) - totalTipFinal;
                                serverReportResponse.ReducedStateTax = reducedTax + Ureduced;
                                serverReportResponse.CustomTax = CustomTax + UCustomTax;
                                serverReportResponse.MuncipalTax = municipalTax + Umuncipal;
                                // Adds only the adjusted tip sum to the combined Total. Continuing
                                // the example with adjusted tips 5 and unadjusted tips 3, TotalTip
                                // is 8 while TotalAmount is 160 + 5 = 165.
                                serverReportResponse.TotalAmount = Convert.ToDecimal(totalAmount + UUtotal) + totalTip;
                                serverReportResponse.UnAdjustedTips = objUnAdjustedTips;
                                serverReportResponse.AdjustedTips = objAdjustedTips;
                                // This runs after the procedures, so replacing 0 with the merchant
                                // id affects only the Server ID printed on the receipt and the
                                // request the caller holds.
                                if (request.ServerId == 0)
                                {
                                    request.ServerId = UserID;
                                }

                                // The receipt and email are produced only when the merchant's
                                // verification row exists and IsSentReport is true. Otherwise the
                                // method still returns the report with a success status.
                                var UserVerification = _context.MobileUserVerification.Where(x => x.UserId == UserID).FirstOrDefault();
                                if (UserVerification != null)
                                {
                                    if (UserVerification.IsSentReport != null)
                                    {
                                        if (UserVerification.IsSentReport == true)
                                        {

                                            // The receipt is built as one HTML string with inline
                                            // styles and classes defined in the head. Values are
                                            // concatenated straight into the markup.
                                            StringBuilder strTicketBuffer = new StringBuilder();
                                            strTicketBuffer.Append("<!DOCTYPE html><html lang='en'>");
                                            strTicketBuffer.Append("<head>");
                                            strTicketBuffer.Append("<meta charset='UTF-8'><meta name='viewport' content='width=device-width, initial-scale=1.0'>");
                                            strTicketBuffer.Append("<meta http-equiv='X-UA-Compatible' content='ie=edge'><title>Printer Receipt</title>");
                                            strTicketBuffer.Append("<link href='https://fonts.googleapis.com/css?family=Roboto:500,900&display=swap' rel='stylesheet'>");
                                            strTicketBuffer.Append("<style> * { padding:0;margin:0;box-sizing: border-box;}.text-center { text-align:center;}.text-right{text-align: right;}.insideTable {width:100%;margin-bottom: 14px;}.insideTable  td.TW25{width:25%}.insideTable  td.TW50{width:50%}.dashLine{margin: 10px 0;border: 1px dashed #626262;}.TipsinsideTable{width:100%;}.TipsinsideTable .TDtips td{width:20% !important;}td.marginTB {padding:15px 0;}</style>");
                                            strTicketBuffer.Append("</head>");
                                            strTicketBuffer.Append("<body style='font-family:sans-serif; font-size:14px;line-height:18px;color:#000;background:#eceef1;font-weight:500;'>");

                                            strTicketBuffer.Append("<table style='padding:15px;margin:20px auto;width:320px;position:relative;background:#fff;box-shadow:0 2.4px 2.4px 0px rgba(31, 22, 22, 0.1);'>");
                                            strTicketBuffer.Append("<tbody><tr class='text-center'> <td colspan='5'><strong><h2>" + m.MerchantName + "</h2></strong></td></tr>");
                                            strTicketBuffer.Append("</th></tr>");
                                            // Address lines and the country code are printed only
                                            // when RcAddress has text. The business address is
                                            // printed in that case too, as an empty paragraph when
                                            // it is null.
                                            if (!string.IsNullOrEmpty(m.RcAddress))
                                            {
                                                string remitAddress = m.RcAddress == null ? string.Empty : m.RcAddress;
                                                string busiAddress = m.BusinessAddress == null ? string.Empty : m.BusinessAddress;
                                                // ToTitleCase with the en-US culture upper-cases the
                                                // first letter of each word and lowers the rest.
                                                // Words that are entirely upper case are left as
                                                // they are.
                                                strTicketBuffer.Append("<tbody><tr class='text-center'> <td colspan='5'><strong><p>" + (new System.Globalization.CultureInfo("en-US", false).TextInfo.ToTitleCase(remitAddress)) + "</p></ strong ></td></tr>");
                                                strTicketBuffer.Append("<tbody><tr class='text-center'> <td colspan='5'><strong><p>" + (new System.Globalization.CultureInfo("en-US", false).TextInfo.ToTitleCase(busiAddress)) + "</p></ strong ></td></tr>");
                                                strTicketBuffer.Append("<tbody><tr class='text-center'> <td colspan='5'><strong><p>" + CountryCodeLocation + "</p></ strong ></td></tr>");

                                            }

                                            string contactNumber = m.PhoneNumber == null ? string.Empty : m.PhoneNumber;
                                            // The phone string is parsed as a number and laid out
                                            // with a custom pattern, so 2025550123 becomes +1(202)
                                            // 555-0123. A value that does not parse, including an
                                            // empty one, throws here, and the inner catch then
                                            // turns the whole call into a failed RecordNotFound
                                            // response with no email sent.
                                            string contactNumberToString = string.Format("{0:" + "+1(###) ###-####" + "}", Convert.ToDouble(contactNumber));
                                            strTicketBuffer.Append("<tbody><tr class='text-center'> <td colspan='5'><strong><p>" + contactNumberToString + "</p></strong></td></tr>");

                                            strTicketBuffer.Append(" <tr><td colspan = '5'><table class='insideTable' cellpadding='0' cellspacing='0'><tr><td class='TW25'>Date</td><td class='TW50 text-center'>Time</td><td class='text-right TW25'></td></tr><tr><td class='TW25'>" + batchDate + "</td><td class='TW50 text-center'>" + batchTime + "</td><td class='text-right TW25'>&nbsp;</td></tr></table></td></tr>");
                                            strTicketBuffer.Append("<tr><td>Server ID</td><td colspan = '3' class='text-right'>" + request.ServerId + "</td></tr>");
                                            strTicketBuffer.Append("<tr><td>TERMINAL ID</td><td colspan = '3' class='text-right'>" + m.TerminalId + "</td></tr>");
                                            strTicketBuffer.Append("<tr><td>MERCHANT ID</td><td colspan = '3' class='text-right'>" + m.MerchantId + "</td></tr>");
                                            strTicketBuffer.Append("<tr class='text-center'><td colspan = '5' class='marginTB'>SERVER REPORT</td></tr>");

                                            // Each tip section, with its heading and column row,
                                            // is emitted only when its list has entries.
                                            if (objAdjustedTips != null && objAdjustedTips.Count > 0)
                                            {
                                                strTicketBuffer.Append("<tr class='text-center'><td colspan = '5' class='marginTB'>Adjusted Tips</td></tr>");
                                                strTicketBuffer.Append("<tr><td colspan = '5'><table class='TipsinsideTable' cellpadding='0' cellspacing='0'><tr class='TDtips'><td>CARD</td><td>ACCT</td><td>TRACE</td><td>TIP</td><td>AMOUNT</td></tr></table><hr class='dashLine'></td></tr>");
                                                foreach (var d in objAdjustedTips)
                                                {
                                                    strTicketBuffer.Append("<tr><td colspan = '5'><table class='TipsinsideTable' cellpadding='0' cellspacing='0'><tr class='TDtips'><td>" + d.Card + "</td><td>" + d.Acct + "</td><td>" + d.Trace + "</td><td>" + d.TipAmount + "</td><td>" + d.Amount + "</td></tr></table></td></tr>");
                                                }
                                                // Cutting the last 10 characters removes the final
                                                // "</td></tr>" of the last tip row. The dashed line
                                                // appended next therefore lands inside that row's
                                                // cell before the row is closed again, which relies
                                                // on the row template ending with exactly that
                                                // closing pair.
                                                var finalStr = strTicketBuffer.ToString();

                                                var Sub = finalStr.Substring(0, finalStr.Length - 10);
                                                strTicketBuffer = new StringBuilder(Sub);
                                                strTicketBuffer.Append("<hr class='dashLine'></td></tr>");
                                            }
                                            if (objUnAdjustedTips != null && objUnAdjustedTips.Count > 0)
                                            {
                                                strTicketBuffer.Append("<tr class='text-center'><td colspan = '5' class='marginTB'>UnAdjusted Tips</td></tr>");
                                                strTicketBuffer.Append("<tr><td colspan = '5'><table class='TipsinsideTable' cellpadding='0' cellspacing='0'><tr class='TDtips'><td>CARD</td><td>ACCT</td><td>TRACE</td><td>TIP</td><td>AMOUNT</td></tr></table><hr class='dashLine'></td></tr>");
                                                foreach (var d in objUnAdjustedTips)
                                                {
                                                    strTicketBuffer.Append("<tr><td colspan = '5'><table class='TipsinsideTable' cellpadding='0' cellspacing='0'><tr class='TDtips'><td>" + d.Card + "</td><td>" + d.Acct + "</td><td>" + d.Trace + "</td><td>" + d.TipAmount + "</td><td>" + d.Amount + "</td></tr></table></td></tr>");
                                                }

                                                // Same trimming as in the adjusted section, so the
                                                // dashed line sits inside the last unadjusted row.
                                                var finalStr = strTicketBuffer.ToString();

                                                var Sub = finalStr.Substring(0, finalStr.Length - 10);
                                                strTicketBuffer = new StringBuilder(Sub);
                                                strTicketBuffer.Append("<hr class='dashLine'></td></tr>");
                                            }



                                            // Prints only the subtotal, state, reduced state and
                                            // municipal tax, total tip and total amount. Service
                                            // tax and custom tax are returned in the response but
                                            // not shown, and decimals use the current culture's
                                            // default formatting.
                                            strTicketBuffer.Append("<tr><td>Sub Total</ td><td colspan = '3' class='text-right'>" + serverReportResponse.SubTotal + "</td></tr>");
                                            strTicketBuffer.Append("<tr><td>State Tax</ td><td colspan = '3' class='text-right'>" + serverReportResponse.StateTax + "</td></tr>");
                                            strTicketBuffer.Append("<tr><td>Reduced State Tax</ td><td colspan = '3' class='text-right'>" + serverReportResponse.ReducedStateTax + "</td></tr>");
                                            strTicketBuffer.Append("<tr><td>Municipal Tax</ td><td colspan = '3' class='text-right'>" + serverReportResponse.MuncipalTax + "</td></tr>");
                                            strTicketBuffer.Append("<tr><td>Total Tip</ td><td colspan = '3' class='text-right'>" + serverReportResponse.TotalTip + "</td></tr>");
                                            strTicketBuffer.Append("<tr><td>Total Amount</ td><td colspan = '3' class='text-right'>" + serverReportResponse.TotalAmount + "</td></tr>");
                                            strTicketBuffer.Append("</tbody>");
                                            strTicketBuffer.Append("</table>");
                                            strTicketBuffer.Append("</body>");
                                            strTicketBuffer.Append("</html>");

                                            strAssemName = strTicketBuffer.ToString();
                                            // A non-null business name becomes the display string
                                            // passed to SendEmail. Otherwise it stays empty.
                                            var cc = GetMerchantBusinessName(UserID, ApplicationName);
                                            if (cc != null)
                                            {
                                                strDisPlayMsg = cc;
                                            }
                                            using (MobileApp_Entities _contex = new MobileApp_Entities())
                                            {
                                                // FirstOrDefault returns null when the merchant has
                                                // no basic information row. Reading ID then throws,
                                                // and the inner catch reports a failed response
                                                // after the HTML was built but before any mail is
                                                // sent.
                                                MerchantBasicInformation BusinessDetail = _contex.MerchantBasicInformation.Where(x => x.UserID == UserID).FirstOrDefault();
                                                if (BusinessDetail.ID != 0)
                                                {
                                                    var _BusinessDetail = _contex.BusinessDetail.Where(x => x.MerchantId == BusinessDetail.ID).FirstOrDefault();
                                                }

                                                // The mail configuration is chosen by the
                                                // application name derived from the country code.
                                                // The recipient, subject and body are then set on
                                                // the returned request.
                                                eRequest = SetEmailConfigurationForInvoiceByAppName(ApplicationName, _contex);
                                                eRequest.ToEmailId = request.LoggedInUserName;
                                                eRequest.Subject = m.MerchantName + " Server Report ";
                                                eRequest.Body = strAssemName;

                                                // The recipient is the login name from the request,
                                                // so the report goes to whoever made the call,
                                                // including a sub-user.
                                                SendEmail(eRequest, MobileAppStaticValue.BatchReportMethodName, ApplicationName, UserID, strDisPlayMsg);
                                            }
                                        }
                                    }
                                }
                            }
                            // These lines run whether or not an email was sent. The caller
                            // receives the computed totals and both tip lists on every successful
                            // path.
                            batchresponse.ServerReport = serverReportResponse;
                            _responseData.ResponseData = batchresponse; ;
                            _responseData.Message = GenericHandler.GetResourceValue("ServerReportFoundSuccessfully", userLangugae);
                            _responseData.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            _responseData.Status = GenericHandler.GetResourceValue("Success", userLangugae);
                        }
                        else
                        {
                            // Reached when the procedure returns no row. userLangugae has not been
                            // set yet, so the messages are looked up with an empty language.
                            _responseData.Message = GenericHandler.GetResourceValue("invalidUser", userLangugae);
                            _responseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            _responseData.Status = GenericHandler.GetResourceValue("Failed", userLangugae);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from the lookups, the receipt or the email all end here. They are
                        // logged and reported as RecordNotFound rather than with their own
                        // message.
                        MobileApp.Utility.ErrorLogging.LogError(ex);

                        _responseData.Message = GenericHandler.GetResourceValue("RecordNotFound", userLangugae);
                        _responseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        _responseData.Status = GenericHandler.GetResourceValue("Failed", userLangugae);
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures outside the inner try, such as creating the context. The
                // response fields match the inner handler, but here logging happens after they are
                // set.
                _responseData.Message = GenericHandler.GetResourceValue("RecordNotFound", userLangugae);
                _responseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                _responseData.Status = GenericHandler.GetResourceValue("Failed", userLangugae);
                MobileApp.Utility.ErrorLogging.LogError(ex);
            }
            return _responseData;
        }
    }
}
