/*
 * Reads invoice and sales rows through stored procedures on an entity context and turns them into
 * mobile response objects. Each method first resolves the logged-in user from the user name and
 * parent user id through usp_MultipleMobileMerchantIdByEmailId, then passes that row's UserId and
 * IsSubUser into a second procedure. The three invoice list methods share one paging scheme:
 * RowCount sets the page size (default 20), PacketCount is a zero-based page index, and one extra
 * row is fetched to tell whether more data exists. Every method catches any exception, logs it
 * through ErrorLogging, and returns the response with a failed status and a localized message
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using MobileApp.Model;
using MobileApp.Utility;
namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Builds the dashboard list from usp_GetMobileTopSellingInMonth for the user found by
        /// UserName; ParentUserId defaults to 0 and is only passed through to the user lookup.
        /// Status and StatusCode are set to success only after the whole using block finishes, so a
        /// failure in the lookup, the procedure or any conversion yields Failed with the
        /// DataNotFound message.
        /// </summary>
        public SaleTransactionListDashboardResponse GetDashboardTopTransactionList(string UserName, int ParentUserId = 0)
        {
            SaleTransactionListDashboardResponse saleTransactionListDashboardResponse = new SaleTransactionListDashboardResponse();
            // Nothing in this method reassigns resourceCulture, so every resource lookup here
            // receives this empty culture name as is.
            string resourceCulture = string.Empty;

            try
            {
                using (MobileApp_Entities mobile = new MobileApp_Entities())
                {
                    //Get MerchantId,UserId,Is_SubUserLogin by user emailId
                    usp_MultipleMobileMerchantIdByEmailId_Result obj_MobileMerchant = mobile.usp_MultipleMobileMerchantIdByEmailId(UserName, ParentUserId).FirstOrDefault();
                    //  Get Dashboard Top Selling Item by iserid and subuserlogin
                    List<usp_GetMobileTopSellingInMonth_Result> getByMerchantId = mobile.usp_GetMobileTopSellingInMonth(obj_MobileMerchant.UserId, obj_MobileMerchant.IsSubUser).ToList();

                    // Each money field is printed with two decimals and parsed back to double,
                    // which rounds it: 3.14159 becomes "3.14" and then 3.14, and a null amount
                    // becomes 0. IssueDate is sent as a short date string without time, while
                    // DueDate stays a DateTime, and a null Reason becomes an empty string.
                    saleTransactionListDashboardResponse.ResponseData = getByMerchantId.Select(data => new TransactionResponseData
                    {
                        TotalAmount = Convert.ToDouble(string.Format("{0:0.00}", data.TotalAmount == null ? 0 : data.TotalAmount)),
                        InvoiceNumber = data.InvoiceNumber,
                        IssueDate = Convert.ToDateTime(data.IssueDate).ToShortDateString(),
                        ReceiptNumber = data.RecieptNumber,
                        Latitude = data.Latitude,
                        Longitude = data.Longitude,
                        DueDate = Convert.ToDateTime(data.DueDate),
                        PaymentStatus = data.PaymentStatus,
                        TipAmount = Convert.ToDouble(string.Format("{0:0.00}", data.TipAmount == null ? 0 : data.TipAmount)),
                        TaxAmount = Convert.ToDouble(string.Format("{0:0.00}", data.TaxAmount == null ? 0 : data.TaxAmount)),
                        SubTotalAmount = Convert.ToDouble(string.Format("{0:0.00}", data.SubTotalAmount == null ? 0 : data.SubTotalAmount)),
                        Reason = data.Reason == null ? string.Empty : data.Reason
                    }).ToList();
                }
                // Reached only when the query and the projection completed without throwing; an
                // empty result still counts as success here.
                saleTransactionListDashboardResponse.Status = GenericHandler.GetResourceValue("Success", resourceCulture);
                saleTransactionListDashboardResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
            }
            catch (Exception ex)
            {
                saleTransactionListDashboardResponse.Status = GenericHandler.GetResourceValue("Failed", resourceCulture);
                saleTransactionListDashboardResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                saleTransactionListDashboardResponse.Message = GenericHandler.GetResourceValue("DataNotFound", resourceCulture);

                ErrorLogging.LogError(ex);
            }
            return saleTransactionListDashboardResponse;
        }

        /// <summary>
        /// Returns one page of invoices for the user, narrowed by the procedure on draft flag,
        /// payment status and the invoice type constant, then filtered in memory by an optional
        /// exact invoice number and an optional due date.
        /// </summary>
        public ListInvoiceResponse GetInvoiceList(ListInvoiceDetailRequest invoiceDetailRequest)
        {
            ListInvoiceResponse InvoiceResponse = new ListInvoiceResponse();
            MerchantInfo merchantInfo = new MerchantInfo();
            bool isDataLeft = false;
            int rowCount = 0;
            int skipRecords = 0;
            int takeRecord = 20;
            string resourceCulture = "en";

            // A RowCount of zero or less keeps the default page size of 20.
            if (Convert.ToInt32(invoiceDetailRequest.RowCount) > 0)
                takeRecord = Convert.ToInt32(invoiceDetailRequest.RowCount);

            // PacketCount is a zero-based page index: with RowCount 10 and PacketCount 2,
            // skipRecords is 20 and the page holds rows 21 to 30. A PacketCount of zero or less
            // starts at the first row.
            if (Convert.ToInt32(invoiceDetailRequest.PacketCount) > 0)
                skipRecords = takeRecord * Convert.ToInt32(invoiceDetailRequest.PacketCount);
            try
            {
                using (MobileApp_Entities mobile = new MobileApp_Entities())
                {
                    //Declared DateTime Variable
                    DateTime dueDate = new DateTime();

                    //Get MerchantId,UserId,Is_SubUserLogin by user emailId
                    usp_MultipleMobileMerchantIdByEmailId_Result obj_MobileMerchant = mobile.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();

                    // The culture changes from "en" only when the user row was found, so resource
                    // messages for an unknown user stay in English.
                    if (!object.Equals(obj_MobileMerchant, null))
                    {
                        resourceCulture = GetUserLanguage(Convert.ToInt32(obj_MobileMerchant.UserId), Convert.ToBoolean(obj_MobileMerchant.IsSubUser));
                    }

                    // The procedure result is materialized with ToList, so the invoice number and
                    // due date filters below run in memory over every row it returned.
                    List<usp_GetMobileInvoiceDetails_Result1> listOfInvoice = mobile.usp_GetMobileInvoiceDetails(obj_MobileMerchant.UserId, Convert.ToBoolean(obj_MobileMerchant.IsSubUser), Convert.ToBoolean(invoiceDetailRequest.IsDraft), invoiceDetailRequest.PaymentStatus, MobileAppStaticValue.Invoice).ToList();

                    if (!string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
                    {
                        // Exact, case-sensitive match on the invoice number.
                        listOfInvoice = listOfInvoice.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).ToList();
                    }

                    if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                    {
                        // The comparison includes the time of day, so a request date without a
                        // time parses to midnight and matches only rows whose due date is also
                        // exactly midnight.
                        dueDate = Convert.ToDateTime(invoiceDetailRequest.DueDate);
                        listOfInvoice = listOfInvoice.Where(x => Convert.ToDateTime(x.DueDate) == dueDate).ToList();
                    }

                    // Taking one row more than the page size lets the loop below detect a further
                    // page: with a page size of 20 and 21 rows left after the skip, this list
                    // holds 21 rows.
                    listOfInvoice = listOfInvoice.Skip(skipRecords).Take(takeRecord + 1).ToList();


                    // An empty page, including a PacketCount past the end of the data, goes to the
                    // else branch and returns InvoiceNotFound.
                    if (listOfInvoice != null && listOfInvoice.Count > 0)
                    {
                        // Merchant details are loaded once per page; their time zone is used for
                        // the IssueDate and CreatedDate conversion in the projection.
                        merchantInfo = GetMerchantDetails(obj_MobileMerchant.UserId.GetValueOrDefault(), obj_MobileMerchant.IsSubUser.GetValueOrDefault());

                        foreach (usp_GetMobileInvoiceDetails_Result1 invoice in listOfInvoice)
                        {
                            // IssueDate is rewritten in place as 12-hour text with AM/PM; the
                            // projection below parses it back with Convert.ToDateTime before the
                            // time zone conversion.
                            invoice.IssueDate = Convert.ToDateTime(invoice.IssueDate).ToString("MM/dd/yyyy hh:mm:ss tt");

                            // For tender type "invoice" in any letter case, the reported total is
                            // replaced by the amount actually paid.
                            if (invoice.TenderType.ToLower().Equals("invoice"))
                            {
                                invoice.TotalAmount = Convert.ToDouble(invoice.PaidAmount);
                            }

                            // The row is rewritten before this count, so the extra look-ahead row
                            // is also rewritten before the loop stops; reaching a count above the
                            // page size means a further page exists.
                            rowCount++;
                            if (rowCount > takeRecord)
                            {
                                isDataLeft = true;
                                break;
                            }
                        }
                        // With 21 rows fetched for a page size of 20, RowCount is reported as 20;
                        // with 7 rows fetched it is 7.
                        int totalRecords = isDataLeft ? takeRecord : rowCount;

                        // The next page index when more data exists: skipRecords 20 with page size
                        // 10 gives 20 / 10 + 1 = 3; otherwise 0.
                        int packetCount = isDataLeft ? (skipRecords / takeRecord) + 1 : 0;
                        // The projection covers every fetched row, including the look-ahead row,
                        // so ResponseData can hold one more item than RowCount. EndSeries is true
                        // only when IsActive is false, and drafts report "InDraft" instead of the
                        // upper-cased payment status.
                        InvoiceResponse.ResponseData = listOfInvoice.Select(x => new InvoiceDetailResponseData
                        {
                            TotalAmount = x.TotalAmount,
                            DueDate = Convert.ToString(x.DueDate),
                            IssueDate = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(x.IssueDate), merchantInfo.MerchantTimeZone)),
                            CreatedDate = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(x.CreatedDate), merchantInfo.MerchantTimeZone)),
                            InvoiceNumber = x.InvoiceNumber,
                            Parent_InvoiceNumber = string.IsNullOrEmpty(x.Parent_InvoiceNumber) ? string.Empty : x.Parent_InvoiceNumber,
                            SubTotalAmount = x.SubTotalAmount,
                            TaxAmount = x.TaxAmount,
                            IsInvoiceParentRecurring = Convert.ToBoolean(x.IsInvoiceParentRecurring),
                            IsRecurring = Convert.ToBoolean(x.IsRecurringPayment),
                            TaxPercentage = x.TaxPercentage,
                            CustomerEmail = x.CustomerEmailId,
                            InvoiceCanceledDate = x.InvoiceCanceledDate,
                            CustomerPhoneNumber = x.CustomerMobileNumber,
                            IsDraft = Convert.ToBoolean(x.IsDraft),
                            EndSeries = x.IsActive == false ? true : false,
                            PaymentStatus = (x.IsDraft == true) ? "InDraft" : x.PaymentStatus.ToUpper(),
                            Name = x.Name,
                            WhatsappCountryCode = x.WhatsappCountryCode,
                            WhatsappNumber = x.WhatsappNumber
                        }).ToList();
                        
                        if (InvoiceResponse.ResponseData != null && InvoiceResponse.ResponseData.Count > 0)
                        {
                            foreach (var item in InvoiceResponse.ResponseData)
                            {
                                // When CustomerEmail holds a comma-separated list, only the first
                                // entry is kept: "a,b" becomes "a". A single address is left
                                // unchanged.
                                string[] emails = item.CustomerEmail.Split(',');
                                if (emails.Length > 1)
                                {
                                    item.CustomerEmail = emails[0];
                                }
                            }
                            // Paging values and success are written only in this non-empty branch;
                            // the failure paths leave them at their defaults.
                            InvoiceResponse.PacketCount = packetCount;
                            InvoiceResponse.RowCount = totalRecords;
                            InvoiceResponse.IsDataLeft = isDataLeft;
                            InvoiceResponse.Status = MessageLog.Success.ToString();
                            InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        if (object.Equals(InvoiceResponse.ResponseData, null) || InvoiceResponse.ResponseData.Count == 0)
                        {
                            InvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", resourceCulture);
                            InvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", resourceCulture);
                            InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // Reached when the page is empty, so no merchant lookup or projection
                        // takes place.
                        InvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", resourceCulture);
                        InvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", resourceCulture);
                        InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {

                // Uses whatever culture was resolved before the exception, which is "en" if it
                // happened before GetUserLanguage returned.
                InvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", resourceCulture);
                InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                InvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", resourceCulture);
                ErrorLogging.LogError(ex);

            }
            return InvoiceResponse;
        }

        /// <summary>
        /// Returns one page of the invoices in the series that contains the requested invoice,
        /// using the same RowCount and PacketCount paging and look-ahead row as GetInvoiceList.
        /// </summary>
        public ListInvoiceResponse GetInvoiceSeries(ListInvoiceDetailRequest invoiceDetailRequest)
        {
            ListInvoiceResponse InvoiceResponse = new ListInvoiceResponse();
            MerchantInfo merchantInfo = new MerchantInfo();
            int rowCount = 0;
            bool isDataLeft = false;
            int skipRecords = 0;
            int takeRecord = 20;
            string resourceCulture = "en";
            string invoiceNumber = string.Empty;

            if (Convert.ToInt32(invoiceDetailRequest.RowCount) > 0)
                takeRecord = Convert.ToInt32(invoiceDetailRequest.RowCount);

            if (Convert.ToInt32(invoiceDetailRequest.PacketCount) > 0)
                skipRecords = takeRecord * Convert.ToInt32(invoiceDetailRequest.PacketCount);
            try
            {
                using (MobileApp_Entities mobile = new MobileApp_Entities())
                {
                    //Get MerchantId,UserId,Is_SubUserLogin by user emailId
                    usp_MultipleMobileMerchantIdByEmailId_Result obj_MobileMerchant = mobile.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(obj_MobileMerchant, null))
                    {
                        resourceCulture = GetUserLanguage(Convert.ToInt32(obj_MobileMerchant.UserId), Convert.ToBoolean(obj_MobileMerchant.IsSubUser));
                    }

                    // Reads the requested invoice straight from the InvoiceDetails table; if
                    // several rows share the number, the first one returned is used.
                    InvoiceDetails InvoiceDetail = mobile.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                    // A child invoice carries its parent number, so the series is keyed by the
                    // parent; an invoice without a parent is the root itself. Asking for any
                    // member of a series therefore returns the same list.
                    if (!string.IsNullOrEmpty(InvoiceDetail.Parent_InvoiceNumber))
                    {
                        invoiceNumber = InvoiceDetail.Parent_InvoiceNumber;
                    }
                    else
                    {
                        invoiceNumber = InvoiceDetail.InvoiceNumber;
                    }

                    // Unlike GetInvoiceList, the procedure gets only the user id, the series root
                    // number and the invoice type constant, with no sub-user or draft flag.
                    List<usp_GetInvoiceViewSeries_Result> listOfInvoice = mobile.usp_GetInvoiceViewSeries(obj_MobileMerchant.UserId, Convert.ToString(invoiceNumber), MobileAppStaticValue.Invoice).ToList();

                    
                    listOfInvoice = listOfInvoice.Skip(skipRecords).Take(takeRecord + 1).ToList();

                    if (listOfInvoice != null && listOfInvoice.Count > 0)
                    {
                        merchantInfo = GetMerchantDetails(obj_MobileMerchant.UserId.GetValueOrDefault(), obj_MobileMerchant.IsSubUser.GetValueOrDefault());

                        // This loop only counts rows to detect the look-ahead row; nothing is
                        // rewritten per row.
                        foreach (usp_GetInvoiceViewSeries_Result invoice in listOfInvoice)
                        {
                            rowCount++;
                            if (rowCount > takeRecord)
                            {
                                isDataLeft = true;
                                break;
                            }
                        }
                        int totalRecords = isDataLeft ? takeRecord : rowCount;

                        int packetCount = isDataLeft ? (skipRecords / takeRecord) + 1 : 0;
                        // IssueDate is converted to the merchant time zone but CreatedDate is not.
                        // TotalAmount becomes PaidAmount when the status is "paid" in any case,
                        // and a null status keeps TotalAmount. Both recurring flags come from
                        // IsRecurring, EndSeries is the inverse of the row's EndSeries, and
                        // MerchantId is included.
                        InvoiceResponse.ResponseData = listOfInvoice.Select(x => new InvoiceDetailResponseData
                        {
                            DueDate = Convert.ToString(x.DueDate),
                            IssueDate = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(x.IssueDate), merchantInfo.MerchantTimeZone)),
                            CreatedDate = Convert.ToString(x.CreatedDate),
                            InvoiceNumber = x.InvoiceNumber,
                            CustomerPhoneNumber = x.PhoneNumber,
                            SubTotalAmount = x.SubTotalAmount,
                            TaxAmount = x.TaxAmount,
                            IsRecurring = Convert.ToBoolean(x.IsRecurring),
                            IsInvoiceParentRecurring = Convert.ToBoolean(x.IsRecurring),
                            InvoiceCanceledDate = Convert.ToString(x.InvoiceCanceledDate),
                            TaxPercentage = x.TaxPercentage,
                            CustomerEmail = x.EmailId,
                            TotalAmount = (x.PaymentStatus == null) ? x.TotalAmount : (x.PaymentStatus.ToLower().Equals("paid")) ? Convert.ToDouble(x.PaidAmount) : x.TotalAmount,
                            IsDraft = Convert.ToBoolean(x.IsDraft),
                            Name = x.UserFullName,
                            EndSeries = x.EndSeries == false ? true : false,
                            PaymentStatus = (x.IsDraft == true) ?
                                            "InDraft" : x.PaymentStatus.ToUpper(),
                            MerchantId = x.MerchantId
                        }).ToList();
                        if (InvoiceResponse.ResponseData != null && InvoiceResponse.ResponseData.Count > 0)
                        {
                            foreach (var item in InvoiceResponse.ResponseData)
                            {
                                // Keeps only the first address of a comma-separated CustomerEmail,
                                // as in GetInvoiceList.
                                string[] emails = item.CustomerEmail.Split(',');
                                if (emails.Length > 1)
                                {
                                    item.CustomerEmail = emails[0];
                                }

                            }

                            InvoiceResponse.PacketCount = packetCount;
                            InvoiceResponse.RowCount = totalRecords;
                            InvoiceResponse.IsDataLeft = isDataLeft;
                            InvoiceResponse.Status = MessageLog.Success.ToString();
                            InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        if (object.Equals(InvoiceResponse.ResponseData, null) || InvoiceResponse.ResponseData.Count == 0)
                        {
                            InvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", resourceCulture);
                            InvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", resourceCulture);
                            InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        InvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", resourceCulture);
                        InvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", resourceCulture);
                        InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {

                InvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", resourceCulture);
                InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                InvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", resourceCulture);
                ErrorLogging.LogError(ex);
            }
            return InvoiceResponse;
        }
        /// <summary>
        /// Returns one page of failed invoices for the user. The request's InvoiceNumber field
        /// serves as a search term matched against several customer fields.
        /// </summary>
        public ListInvoiceResponse GetFailedACHInvoiceList(ListInvoiceDetailRequest invoiceDetailRequest)
        {
            ListInvoiceResponse InvoiceResponse = new ListInvoiceResponse();
            bool isDataLeft = false;
            int rowCount = 0;
            int skipRecords = 0;
            int takeRecord = 20;
            string resourceCulture = "en";

            if (Convert.ToInt32(invoiceDetailRequest.RowCount) > 0)
                takeRecord = Convert.ToInt32(invoiceDetailRequest.RowCount);

            if (Convert.ToInt32(invoiceDetailRequest.PacketCount) > 0)
                skipRecords = takeRecord * Convert.ToInt32(invoiceDetailRequest.PacketCount);

            try
            {
                using (MobileApp_Entities mobile = new MobileApp_Entities())
                {
                    //Declared DateTime Variable
                    DateTime dueDate = new DateTime();

                    //Get MerchantId,UserId,Is_SubUserLogin by user emailId
                    usp_MultipleMobileMerchantIdByEmailId_Result obj_MobileMerchant = mobile.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(obj_MobileMerchant, null))
                    {
                        resourceCulture = GetUserLanguage(Convert.ToInt32(obj_MobileMerchant.UserId), Convert.ToBoolean(obj_MobileMerchant.IsSubUser));
                    }
                    // Writes the merchant id into the caller's request object when it was empty,
                    // so the caller sees that value after this method returns.
                    if (string.IsNullOrEmpty(invoiceDetailRequest.MerchantId))
                    {
                        invoiceDetailRequest.MerchantId = obj_MobileMerchant.MerchantId;
                    }

                    // This procedure takes only the user id and sub-user flag; there is no draft,
                    // status or type filter.
                    List<usp_GetMobileFailedInvoiceDetails_Result> listOfInvoice = mobile.usp_GetMobileFailedInvoiceDetails(Convert.ToInt32(obj_MobileMerchant.UserId), Convert.ToBoolean(obj_MobileMerchant.IsSubUser)).ToList();

                    if (!string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
                    {
                        // The term matches an exact invoice number, any email containing it
                        // regardless of case, an exact mobile number, or a name equal to it
                        // regardless of case: "SMITH" matches the name "smith" but not "smithson",
                        // and "example" matches any email containing "example".
                        listOfInvoice = listOfInvoice.Where(x => (x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber || x.CustomerEmailId.ToLower().Contains(invoiceDetailRequest.InvoiceNumber.ToLower()) || (x.CustomerMobileNumber.Equals(invoiceDetailRequest.InvoiceNumber)) || x.Name.ToLower().Equals(invoiceDetailRequest.InvoiceNumber.ToLower()))).ToList();
                    }

                    if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                    {
                        dueDate = Convert.ToDateTime(invoiceDetailRequest.DueDate);
                        // As in GetInvoiceList, the due date match includes the time of day.
                        listOfInvoice = listOfInvoice.Where(x => Convert.ToDateTime(x.DueDate) == dueDate).ToList();
                    }

                    listOfInvoice = listOfInvoice.Skip(skipRecords).Take(takeRecord + 1).ToList();

                    // The look-ahead row is detected from the list count here rather than by a
                    // loop: 21 rows for a page size of 20 sets isDataLeft.
                    if (listOfInvoice.Count > takeRecord)
                    {
                        isDataLeft = true;
                    }

                    rowCount = listOfInvoice.Count;
                    int totalRecords = isDataLeft ? takeRecord : rowCount;

                    int packetCount = isDataLeft ? (skipRecords / takeRecord) + 1 : 0;
                    // IssueDate is formatted as 12-hour text in the stored time, with no merchant
                    // time zone conversion, and Reason is passed as stored. The look-ahead row is
                    // projected as well.
                    InvoiceResponse.ResponseData = listOfInvoice.Select(x => new InvoiceDetailResponseData
                    {
                        TotalAmount = x.TotalAmount,
                        DueDate = Convert.ToString(x.DueDate),
                        IssueDate = Convert.ToDateTime(x.IssueDate).ToString("MM/dd/yyyy hh:mm:ss tt"),
                        InvoiceNumber = x.InvoiceNumber,
                        SubTotalAmount = x.SubTotalAmount,
                        TaxAmount = x.TaxAmount,
                        TaxPercentage = x.TaxPercentage,
                        CustomerEmail = x.CustomerEmailId,
                        CustomerPhoneNumber = x.CustomerMobileNumber,
                        PaymentStatus = x.PaymentStatus.ToUpper(),
                        Name = x.Name,
                        Reason = x.Reason
                    }).ToList();

                    // Paging values and success are written before the emptiness check, so an
                    // empty page returns RowCount 0, PacketCount 0 and IsDataLeft false, with the
                    // status then overwritten to failed.
                    InvoiceResponse.PacketCount = packetCount;
                    InvoiceResponse.RowCount = totalRecords;
                    InvoiceResponse.IsDataLeft = isDataLeft;
                    InvoiceResponse.Status = MessageLog.Success.ToString();
                    InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                    if (object.Equals(InvoiceResponse.ResponseData, null) || InvoiceResponse.ResponseData.Count == 0)
                    {
                        // The same FailedACHInvoice message key is used for an empty result and
                        // for an exception.
                        InvoiceResponse.Message = GenericHandler.GetResourceValue("FailedACHInvoice", resourceCulture);
                        InvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", resourceCulture);
                        InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure status uses the culture resolved before the exception, falling back
                // to "en".
                InvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", resourceCulture);
                InvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                InvoiceResponse.Message = GenericHandler.GetResourceValue("FailedACHInvoice", resourceCulture);
                ErrorLogging.LogError(ex);
            }
            return InvoiceResponse;
        }
    }
}
