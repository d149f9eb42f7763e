/*
 * Builds report and settings responses for the mobile app from the MobileApp_Entities database
 * context, mapping rows into response models and setting Message, Status and StatusCode, mostly
 * through GenericHandler.GetResourceValue. GetBatchDetailReport resolves the logged-in user
 * through a stored procedure, then sums a batch report's tax, tip and cash columns into one
 * DetailReportData. GetTenderReport returns a merchant terminal's tender-type rows, first seeding
 * six of them when none exist and a matching User is found. UpdateGetTenderReport changes only the
 * IsActive flags of those existing rows and returns the re-read list. The three report methods
 * each open and dispose their own context, while GetNewInvoiceNumberForMobileApp works on a
 * context supplied by the caller and builds the next free invoice number from the last four
 * characters of the merchant id.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Net.Mail;
using System.Web;
using MobileApp.Business;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// These settings are read from appSettings each time a DLDetails instance is created;
        /// ConfigurationManager gives null for a key that is not configured.
        /// </summary>
        string iosImageURL = ConfigurationManager.AppSettings["WCFGatewayIOSImageURL"];
        string mailFrom = ConfigurationManager.AppSettings["MailFrom"];
        string mailPassword = ConfigurationManager.AppSettings["MailPassword"];
        string mailHost = ConfigurationManager.AppSettings["MailHost"];
        string mailPort = ConfigurationManager.AppSettings["MailPort"];
        string mailEnableSSL = ConfigurationManager.AppSettings["MailEnableSSL"];



        /// <summary>
        /// To get batch detail report
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public BatchDetailResponse GetBatchDetailReport(BatchReportRequest request)
        {
            // Declared outside the try so the catch path at the end can still pass it to
            // GetResourceValue; it stays empty if the failure happens before the user lookup.
            string loggedInUserIdentity = string.Empty;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    BatchDetailResponse response = new BatchDetailResponse();
                    List<DetailReport> detailReportlist = new List<DetailReport>();
                    DetailReportData Data = new DetailReportData();
                    int parentUserId = 0;
                    string employeeFirstName = string.Empty;
                    // Only the first row of the procedure result is used; no row means the login
                    // name and parent id matched nobody, which leads to the invalidUser response
                    // below.
                    var result = db.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (!object.Equals(result, null))
                    {
                        // The value returned here is passed as the second argument to every later
                        // GetResourceValue call in this method.
                        loggedInUserIdentity = GetUserLanguage(Convert.ToInt32(result.UserId), Convert.ToBoolean(result.IsSubUser));
                        // A sub-user's report is run against the parent account's id, so both see
                        // the same batch. A null IsSubUser compares unequal to true and is treated
                        // as a main user.
                        if (result.IsSubUser == true)
                        {
                            parentUserId = result.Parent_UserId.GetValueOrDefault();
                        }
                        else { parentUserId = result.UserId.GetValueOrDefault(); }
                        employeeFirstName = getEmployeeFirstNameById(db, result.UserId.GetValueOrDefault(), result.IsSubUser.GetValueOrDefault());
                        // Only the start date is checked; without it the method returns a
                        // RecordNotFound failure, and EndDate is passed through as given.
                        if (request.StartDate != null)
                        {
                            var batch = db.usp_GetBatchDetailReport(parentUserId, request.StartDate, request.EndDate, request.TimeZone).ToList();
                            // Each pass rebuilds the list from every batch row, so it ends up with
                            // one DetailReport per row; an empty batch skips the loop and leaves
                            // the list empty.
                            for (int i = 0; i < batch.Count(); i++)
                            {
                                detailReportlist = batch.Select(x => new DetailReport()
                                {
                                    Card = x.CardIssuer,
                                    Acct = x.CardNumber,
                                    Trace = x.SystemTrace,
                                    TransactionType = x.TransactionType,
                                    Amount = x.Total
                                }).ToList();
                            }

                            // Cash rows are matched by lowercasing CardIssuer, so "Cash" and
                            // "CASH" both count toward TotalCash.
                            decimal TotalCash = batch.Where(x => x.CardIssuer.ToLower() == "cash").Select(x => x.Total).Sum();
                            decimal StateTax = batch.Select(x => x.StateTax).Sum();
                            decimal ReducedStateTax = batch.Select(x => x.ReducedStateTax).Sum();
                            decimal MuncipalTax = batch.Select(x => x.MuncipalTax).Sum();
                            decimal ServiceTax = batch.Select(x => x.ServiceTax).Sum();
                            decimal CustomTax = batch.Select(x => x.CustomTax).Sum();
                            decimal TipAmount = batch.Select(x => x.TipAmount).Sum();
                            decimal Total = batch.Select(x => x.Total).Sum();

                            Data.TotalCash = TotalCash;
                            Data.StateTax = StateTax;
                            Data.ReducedStateTax = ReducedStateTax;
                            Data.MuncipalTax = MuncipalTax;
                            Data.ServiceTax = ServiceTax;
                            Data.CustomTax = CustomTax;
                            Data.Total = Total;
                            Data.TipAmount = TipAmount;
                            // The subtotal is what remains of the total after taxes and tip.
                            // Example: Total 110, StateTax 6, ReducedStateTax 1, MuncipalTax 1,
                            // ServiceTax 0, CustomTax 0, TipAmount 2 gives Subtotal 110 - 10 =
                            // 100.
                            Data.Subtotal = Total - (StateTax + ReducedStateTax + MuncipalTax + ServiceTax + CustomTax + TipAmount);
                            Data.DetailReports = detailReportlist;
                            response.ResponseData = Data;
                        }
                        else
                        {
                            // This early return skips the success message set after the if/else.
                            response.Message = GenericHandler.GetResourceValue("RecordNotFound", loggedInUserIdentity);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            response.Status = GenericHandler.GetResourceValue("Failed", loggedInUserIdentity);
                            return response;
                        }
                        response.Message = GenericHandler.GetResourceValue("DetailReportFoundSuccessfully", loggedInUserIdentity);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        response.Status = GenericHandler.GetResourceValue("Success", loggedInUserIdentity);
                        return response;
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", loggedInUserIdentity);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        response.Status = GenericHandler.GetResourceValue("Failed", loggedInUserIdentity);
                        return response;
                    }

                }
            }
            catch (Exception ex)
            {
                // After logging, control falls out of the using block to the generic
                // RecordNotFound failure built below.
                ErrorLogging.LogError(ex);
            }
            // Reached only from the catch, since every path inside the try returns its own
            // response.
            BatchDetailResponse res = new BatchDetailResponse();
            res.Message = GenericHandler.GetResourceValue("RecordNotFound", loggedInUserIdentity);
            res.StatusCode = MobileAppStaticValue.statusCodeFailed;
            res.Status = GenericHandler.GetResourceValue("Failed", loggedInUserIdentity);
            return res;
        }

        /// <summary>
        /// To get tender report
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetTenderTypeResponse GetTenderReport(GetTenderTypeRequest request)
        {
            GetTenderTypeResponse response = new GetTenderTypeResponse();
            GetTenderTypeResponseData responseData = new GetTenderTypeResponseData();
            GetTenderReports getTenderReports = new GetTenderReports();
            List<TenderType> tenderType = new List<TenderType>();
            // The six tender types seeded for a terminal that has no rows yet; each string is
            // stored as the TenderType of one new row.
            string[] tenderTypes = { "Cash", "Card", "Gift Card", "Paper Check", "Ath Movil", "Ach" };
            string loggedInUserIdentity = string.Empty;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Rows are keyed by the pair MerchantId and TerminalId; any existing row means
                    // the terminal is already set up and its rows are returned as stored.
                    var result = db.GetTenderReports.Where(x => x.MerchantId == request.MerchantId && x.TerminalId == request.TerminalId).FirstOrDefault();
                    if (result != null)
                    {
                        // Uses the same filter as the query above, so it finds the row whenever
                        // that query did.
                        var getResult = db.GetTenderReports.Where(x => x.MerchantId == request.MerchantId && x.TerminalId == request.TerminalId).FirstOrDefault();
                        if (getResult != null)
                        {
                            // The ids in the response are taken from the stored row rather than
                            // from the request.
                            responseData.MerchantId = getResult.MerchantId;
                            responseData.TerminalId = getResult.TerminalId;
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("TenderDetailNotFound", loggedInUserIdentity);
                            response.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                        // Every row for the terminal is returned, one TenderType per row, with a
                        // null IsActive converted to false.
                        var tenderresult = db.GetTenderReports.Where(x => x.MerchantId == request.MerchantId && x.TerminalId == request.TerminalId).ToList();
                        if (tenderresult != null && tenderresult.Count > 0)
                        {
                            var height = new List<TenderType>();
                            foreach (var s in tenderresult)
                            {
                                var entity = new TenderType();
                                entity.TenderTypes = s.TenderType;
                                entity.IsActive = Convert.ToBoolean(s.IsActive);
                                height.Add(entity);
                            }
                            responseData.TenderType = height;
                        }
                        response.ResponseData = responseData;
                        response.Message = GenericHandler.GetResourceValue("Success", loggedInUserIdentity);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        response.Status = GenericHandler.GetResourceValue("Success", loggedInUserIdentity);
                        return response;
                    }
                    else
                    {
                        // Seeding only happens when a User carries the same credit merchant and
                        // terminal ids; otherwise the request fails with TenderDetailNotFound.
                        bool checkLogin = db.User.Any(x => x.CreditMerchantID == request.MerchantId && x.CreditTerminalID == request.TerminalId);
                        if (checkLogin)
                        {
                            for (int i = 0; i < tenderTypes.Length; i++)
                            {
                                getTenderReports = new GetTenderReports();
                                // Looked up on every pass; the check above guarantees a matching
                                // user, whose UserId is used by the Paper Check and Ach cases.
                                var merchantUserId = db.User.Where(x => x.CreditMerchantID == request.MerchantId && x.CreditTerminalID == request.TerminalId).FirstOrDefault();
                                string value = tenderTypes[i];
                                switch (value)
                                {
                                    case "Ath Movil":
                                        var athResult = db.User.Where(x => x.CreditMerchantID == request.MerchantId && x.CreditTerminalID == request.TerminalId).FirstOrDefault();
                                        if (athResult != null)
                                        {
                                            // The country code is lowercased, so "US", "us", "USA"
                                            // and "usa" all leave Ath Movil inactive and any other
                                            // code makes it active; if no user is found, IsActive
                                            // keeps the default of the new GetTenderReports.
                                            if (athResult.CountryCode.ToLower() == "us" || athResult.CountryCode.ToLower() == "usa")
                                            {
                                                getTenderReports.IsActive = false;
                                            }
                                            else
                                            {
                                                getTenderReports.IsActive = true;
                                            }
                                        }
                                        getTenderReports.TenderType = "Ath Movil";
                                        getTenderReports.MerchantId = request.MerchantId;
                                        getTenderReports.TerminalId = request.TerminalId;
                                        getTenderReports.CreateDate = DateTime.UtcNow;
                                        getTenderReports.ModifiedDate = DateTime.UtcNow;
                                        break;
                                    case "Cash":
                                        getTenderReports.MerchantId = request.MerchantId;
                                        getTenderReports.TerminalId = request.TerminalId;
                                        getTenderReports.TenderType = "Cash";
                                        getTenderReports.CreateDate = DateTime.UtcNow;
                                        getTenderReports.ModifiedDate = DateTime.UtcNow;
                                        getTenderReports.IsActive = true;
                                        break;
                                    case "Card":
                                        getTenderReports.MerchantId = request.MerchantId;
                                        getTenderReports.TerminalId = request.TerminalId;
                                        getTenderReports.TenderType = "Card";
                                        getTenderReports.CreateDate = DateTime.UtcNow;
                                        getTenderReports.ModifiedDate = DateTime.UtcNow;
                                        getTenderReports.IsActive = true;
                                        break;
                                    case "Gift Card":
                                        getTenderReports.MerchantId = request.MerchantId;
                                        getTenderReports.TerminalId = request.TerminalId;
                                        getTenderReports.TenderType = "Gift Card";
                                        getTenderReports.CreateDate = DateTime.UtcNow;
                                        getTenderReports.ModifiedDate = DateTime.UtcNow;
                                        getTenderReports.IsActive = true;
                                        break;
                                    case "Paper Check":
                                        // Paper Check is switched on only when the user's
                                        // MerchantBasicInformation has IsACHPSApproved set;
                                        // otherwise IsActive keeps its default.
                                        var checkResult = db.MerchantBasicInformation.Where(x => x.UserID == merchantUserId.UserId && x.IsACHPSApproved == true).FirstOrDefault();
                                        if (checkResult != null)
                                        {
                                            getTenderReports.IsActive = true;
                                        }
                                        getTenderReports.MerchantId = request.MerchantId;
                                        getTenderReports.TerminalId = request.TerminalId;
                                        getTenderReports.TenderType = "Paper Check";
                                        getTenderReports.CreateDate = DateTime.UtcNow;
                                        getTenderReports.ModifiedDate = DateTime.UtcNow;
                                        break;
                                    case "Ach":
                                        // Ach follows the same approval rule as Paper Check.
                                        var achResult = db.MerchantBasicInformation.Where(x => x.UserID == merchantUserId.UserId && x.IsACHPSApproved == true).FirstOrDefault();
                                        if (achResult != null)
                                        {
                                            getTenderReports.IsActive = true;
                                        }
                                        getTenderReports.TenderType = "Ach";
                                        getTenderReports.MerchantId = request.MerchantId;
                                        getTenderReports.TerminalId = request.TerminalId;
                                        getTenderReports.CreateDate = DateTime.UtcNow;
                                        getTenderReports.ModifiedDate = DateTime.UtcNow;
                                        break;
                                    default:
                                        response.Message = GenericHandler.GetResourceValue("TenderDetailNotFound", loggedInUserIdentity);
                                        response.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        return response;
                                }
                                // Each seeded row is saved on its own pass, so an exception
                                // partway through leaves the rows already saved in place and
                                // returns the failure response from the catch.
                                db.GetTenderReports.Add(getTenderReports);
                                db.SaveChanges();
                            }
                            var height = new List<TenderType>();
                            // The rows are read back after seeding so the response shows the
                            // stored values, including any IsActive left at its default.
                            var tenderresult = db.GetTenderReports.Where(x => x.MerchantId == request.MerchantId && x.TerminalId == request.TerminalId).ToList();
                            if (tenderresult != null && tenderresult.Count > 0)
                            {
                                foreach (var s in tenderresult)
                                {
                                    var entity = new TenderType();
                                    entity.TenderTypes = s.TenderType;
                                    entity.IsActive = Convert.ToBoolean(s.IsActive);
                                    height.Add(entity);
                                }
                                responseData.TenderType = height;

                            }
                            response.ResponseData = responseData;
                            response.Message = GenericHandler.GetResourceValue("Success", loggedInUserIdentity);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            response.Status = GenericHandler.GetResourceValue("Success", loggedInUserIdentity);
                            return response;
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("TenderDetailNotFound", loggedInUserIdentity);
                            response.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from a query, a save or a null value, ends here with a
                // TenderDetailNotFound failure after logging.
                response.Message = GenericHandler.GetResourceValue("TenderDetailNotFound", loggedInUserIdentity);
                response.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
                return response;
            }
        }

        /// <summary>
        /// To update tender report
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetTenderTypeResponse UpdateGetTenderReport(GetUpdateTenderTypeRequest request)
        {
            GetTenderTypeResponse response = new GetTenderTypeResponse();
            GetTenderTypeResponseData responseData = new GetTenderTypeResponseData();
            GetTenderReports getTenderReports = new GetTenderReports();
            List<TenderType> tenderType = new List<TenderType>();
            string loggedInUserIdentity = string.Empty;
            string resultString = string.Empty;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {

                    // Updates apply only to rows that already exist; a terminal with no rows gets
                    // TenderDetailNotupdated and no rows are created here.
                    var result = db.GetTenderReports.Where(x => x.MerchantId == request.MerchantId && x.TerminalId == request.TerminalId).ToList();
                    if (result != null && result.Count > 0)
                    {
                        // A null TenderTypes list changes nothing, yet the current rows are still
                        // returned with the update success message.
                        if (request.TenderTypes != null)
                        {
                            try
                            {
                                // Each stored row takes IsActive from every request entry whose
                                // TenderTypes string equals its TenderType exactly, with case
                                // counting; entries matching no row are ignored, and if several
                                // match the last one wins.
                                foreach (var s in result)
                                {
                                    foreach (var p in request.TenderTypes)
                                    {
                                        if (s.TenderType == p.TenderTypes)
                                        {
                                            s.IsActive = p.IsActive;
                                        }
                                    }
                                }
                                db.SaveChanges();
                            }
                            catch (Exception ex)
                            {
                                // The exception text is stored in resultString and not rethrown,
                                // so the method still re-reads the rows and returns the success
                                // response.
                                resultString = ex.ToString();
                            }
                        }
                        var height = new List<TenderType>();
                        // Re-reading after the save returns the flags as stored, with a null
                        // IsActive shown as false.
                        var tenderresult = db.GetTenderReports.Where(x => x.MerchantId == request.MerchantId && x.TerminalId == request.TerminalId).ToList();
                        if (tenderresult != null && tenderresult.Count > 0)
                        {
                            foreach (var s in tenderresult)
                            {
                                var responce = new TenderType();
                                responce.TenderTypes = s.TenderType;
                                responce.IsActive = Convert.ToBoolean(s.IsActive);
                                height.Add(responce);
                            }
                            responseData.TenderType = height;
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("TenderDetailNotupdated", loggedInUserIdentity);
                        response.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return response;
                    }
                }
                // Reached only when rows existed, since the empty case returned above.
                response.ResponseData = responseData;
                response.Message = GenericHandler.GetResourceValue("DataUpdateSucessfully", loggedInUserIdentity);
                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                response.Status = GenericHandler.GetResourceValue("Success", loggedInUserIdentity);
            }
            catch (Exception ex)
            {
                response.Message = GenericHandler.GetResourceValue("TenderDetailNotupdated", loggedInUserIdentity);
                response.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
                return response;
            }
            return response;
        }


        /// <summary>
        /// Returns the next free invoice number: the merchant id's last four characters followed by
        /// a zero-padded four-digit counter. Example: for MerchantId "123456789" the prefix is
        /// "6789"; if the latest matching invoice is "67890041" the result is "67890042", and with
        /// no matching invoice it is "67890001". The caller's context is used and not disposed
        /// here.
        /// </summary>
        public string GetNewInvoiceNumberForMobileApp(string MerchantId, MobileApp_Entities dbEntities)
        {
            string NewInvoiceNumber = string.Empty;

            try
            {

                string NewInvoiceNumberFirstPart = string.Empty;
                int NewInvoiceNumberBaseNumber = 1;
                int NewInvoiceNumberBaseNumberForRepeat = 1;
                bool isUnique = false;
                int TotalOccurrances = 0;

                if (MerchantId != null)
                {
                    // Substring throws when the id has fewer than four characters; the catch logs
                    // it and the method returns an empty string.
                    NewInvoiceNumberFirstPart = MerchantId.Substring(MerchantId.Length - 4);
                }

                // String needs to be same here
                string invoiceCheck = NewInvoiceNumberFirstPart;

                // The latest matching invoice is chosen by highest Id, not by the largest number,
                // and recurring or deleted invoices are left out of this search.
                var invoiceData = dbEntities.InvoiceDetails.Where(x => x.InvoiceNumber.StartsWith(invoiceCheck) && x.IsRecurringPayment == false && x.IsDeleted == false).OrderByDescending(x => x.Id).FirstOrDefault();
                // With no earlier invoice the counter starts from "0000", so the first number
                // issued ends in "0001".
                string invoiceNumber = (invoiceData != null) ? invoiceData.InvoiceNumber : invoiceCheck + "0000";

                string invoiceNumberPart = invoiceNumber.Substring(invoiceNumber.Length - 4);

                // If the last four characters are not digits, TryParse sets the value to 0, so the
                // counter restarts at 1.
                int.TryParse(invoiceNumberPart, out NewInvoiceNumberBaseNumber);
                NewInvoiceNumberBaseNumber += 1;

                // The "0000" format pads to at least four digits but does not truncate, so 9999 +
                // 1 gives "10000" and a five-digit counter.
                string NewInvoiceNumberBaseNumberString = NewInvoiceNumberBaseNumber.ToString("0000");


                NewInvoiceNumber = NewInvoiceNumberFirstPart + NewInvoiceNumberBaseNumberString;

                while (isUnique == false)
                {
                    // The uniqueness check compares case-insensitively against every invoice,
                    // including recurring and deleted ones that the search above skipped.
                    TotalOccurrances = dbEntities.InvoiceDetails.Where(x => x.InvoiceNumber.ToLower().Equals(NewInvoiceNumber.ToLower())).Count();
                    if (TotalOccurrances > 0)
                    {
                        // On a clash the counter is taken back from the last four characters of
                        // the candidate and raised by one, and the loop checks again until no
                        // invoice has that number.
                        string invoiceNumberPartForRepeat = NewInvoiceNumber.Substring(NewInvoiceNumber.Length - 4);
                        int.TryParse(invoiceNumberPartForRepeat, out NewInvoiceNumberBaseNumberForRepeat);
                        NewInvoiceNumberBaseNumberForRepeat += 1;
                        string NewInvoiceNumberBaseNumberStringForRepeat = NewInvoiceNumberBaseNumberForRepeat.ToString("0000");
                        NewInvoiceNumber = NewInvoiceNumberFirstPart + NewInvoiceNumberBaseNumberStringForRepeat;
                        isUnique = false;
                    }
                    else
                    {
                        isUnique = true;
                    }
                }


            }
            catch (Exception ex)
            {
                // After logging, the value formed so far is returned: empty if the failure came
                // before the first candidate was built, otherwise the last candidate tried.
                ErrorLogging.LogError(ex);
            }
            return NewInvoiceNumber;
        }

    }
}
