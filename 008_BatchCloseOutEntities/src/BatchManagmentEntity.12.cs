/*
 * Exposes a set of database stored procedures as typed methods on the Entity Framework 6 context,
 * so callers run a procedure by calling a C# method instead of writing SQL. Each method turns its
 * arguments into ObjectParameter objects, mapping a null argument to a typed parameter with no
 * value so the procedure receives a database NULL. It then passes them to
 * ObjectContext.ExecuteFunction through the IObjectContextAdapter view of this DbContext. Methods
 * with a result type return an ObjectResult that materializes rows into that type, while the two
 * int-returning methods report only a count. The methods share no state beyond the context and its
 * connection, and need no call order.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class BatchManagmentEntity : DbContext
    {
        /// <summary>
        /// Runs USP_GetCardOnFileDetails with two integer keys and returns its rows as
        /// USP_GetCardOnFileDetails_Result objects. The returned ObjectResult is a forward-only
        /// reader over the query results: enumerate it once, or copy it with ToList, and do so
        /// before the context is disposed. The method is virtual, so a derived context or test
        /// double can override it.
        /// </summary>
        public virtual ObjectResult<USP_GetCardOnFileDetails_Result> USP_GetCardOnFileDetails(Nullable<int> userID, Nullable<int> customerId)
        {
            // A null userID becomes a parameter typed as int with no value, which the procedure
            // sees as NULL. For example, userID = 42 sends UserID = 42, while userID = null sends
            // UserID = NULL. The type argument lets EF declare the parameter when there is no
            // value to infer its type from.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            // Applies the same null-to-typed-parameter rule to CustomerId. The two checks are
            // independent, so either key may be NULL on its own.
            var customerIdParameter = customerId.HasValue ?
                new ObjectParameter("CustomerId", customerId) :
                new ObjectParameter("CustomerId", typeof(int));
    
            // The cast exposes the ObjectContext that DbContext wraps. ExecuteFunction resolves
            // the string against a function import of the same name in the model, so a mismatch
            // shows up at run time, not at compile time. The ObjectParameter names must match that
            // import's parameter names.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetCardOnFileDetails_Result>("USP_GetCardOnFileDetails", userIDParameter, customerIdParameter);
        }
    
        /// <summary>
        /// Both arguments are strings, so null is tested with != null rather than HasValue. An
        /// empty string is not null and is passed through as a value.
        /// </summary>
        public virtual ObjectResult<usp_GetCountryCodeForUserId_Result> usp_GetCountryCodeForUserId(string userId, string applicationType)
        {
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            var applicationTypeParameter = applicationType != null ?
                new ObjectParameter("ApplicationType", applicationType) :
                new ObjectParameter("ApplicationType", typeof(string));
    
            // Rows come back as usp_GetCountryCodeForUserId_Result objects. If the procedure
            // returns no rows, the ObjectResult simply enumerates nothing.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetCountryCodeForUserId_Result>("usp_GetCountryCodeForUserId", userIdParameter, applicationTypeParameter);
        }
    
        /// <summary>
        /// Takes one nullable integer key. A null userId reaches the procedure as NULL rather than
        /// being rejected here.
        /// </summary>
        public virtual ObjectResult<usp_GetCreditCardReoccuringByUserId_Result> usp_GetCreditCardReoccuringByUserId(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetCreditCardReoccuringByUserId_Result>("usp_GetCreditCardReoccuringByUserId", userIdParameter);
        }
    
        /// <summary>
        /// batchDate is a string, not a DateTime, so the procedure receives whatever text the
        /// caller formatted. No parsing or validation happens in this method.
        /// </summary>
        public virtual ObjectResult<USP_GetCreditDetails_Result> USP_GetCreditDetails(string merchentId, string batchDate)
        {
            // The name string must match the function import's parameter name exactly, including
            // its spelling MerchentId, or the binding fails at run time.
            var merchentIdParameter = merchentId != null ?
                new ObjectParameter("MerchentId", merchentId) :
                new ObjectParameter("MerchentId", typeof(string));
    
            var batchDateParameter = batchDate != null ?
                new ObjectParameter("BatchDate", batchDate) :
                new ObjectParameter("BatchDate", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetCreditDetails_Result>("USP_GetCreditDetails", merchentIdParameter, batchDateParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so the procedure runs with no parameters. Each of the three numbered
        /// variants maps to its own procedure name and its own result type.
        /// </summary>
        public virtual ObjectResult<usp_GetCreditDetails1_Result> usp_GetCreditDetails1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetCreditDetails1_Result>("usp_GetCreditDetails1");
        }
    
        public virtual ObjectResult<usp_GetCreditDetails2_Result> usp_GetCreditDetails2()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetCreditDetails2_Result>("usp_GetCreditDetails2");
        }
    
        public virtual ObjectResult<usp_GetCreditDetails3_Result> usp_GetCreditDetails3()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetCreditDetails3_Result>("usp_GetCreditDetails3");
        }
    
        /// <summary>
        /// Builds six parameters, each from an independent nullable argument. A caller can, for
        /// instance, pass startDate and endDate while leaving dateRangeValue null. The procedure
        /// decides how the NULLs combine.
        /// </summary>
        public virtual ObjectResult<usp_GetDashboardTransactionData_Result> usp_GetDashboardTransactionData(Nullable<int> dateRangeValue, Nullable<int> userId, Nullable<bool> isSubUser, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string userName)
        {
            var dateRangeValueParameter = dateRangeValue.HasValue ?
                new ObjectParameter("DateRangeValue", dateRangeValue) :
                new ObjectParameter("DateRangeValue", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // isSubUser is a nullable bool. A null value becomes a parameter typed as bool with no
            // value, not false.
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // This parameter is named userName in lower camel case, unlike its neighbours. The
            // string must match the function import's parameter name exactly.
            var userNameParameter = userName != null ?
                new ObjectParameter("userName", userName) :
                new ObjectParameter("userName", typeof(string));
    
            // The six parameters are handed over together, and the rows are materialized as
            // usp_GetDashboardTransactionData_Result objects as the ObjectResult is enumerated.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetDashboardTransactionData_Result>("usp_GetDashboardTransactionData", dateRangeValueParameter, userIdParameter, isSubUserParameter, startDateParameter, endDateParameter, userNameParameter);
        }
    
        public virtual ObjectResult<usp_GetDataEmailId_Result> usp_GetDataEmailId(string emailId)
        {
            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetDataEmailId_Result>("usp_GetDataEmailId", emailIdParameter);
        }
    
        /// <summary>
        /// Returns int rather than rows. The non-generic ExecuteFunction yields the count of
        /// affected rows reported by the database, so any result set the procedure produces is not
        /// read here.
        /// </summary>
        public virtual int USP_GetDataFileManagerDebitAndCreditDetails(string merchentId, string batchDate, string code)
        {
            var merchentIdParameter = merchentId != null ?
                new ObjectParameter("MerchentId", merchentId) :
                new ObjectParameter("MerchentId", typeof(string));
    
            var batchDateParameter = batchDate != null ?
                new ObjectParameter("BatchDate", batchDate) :
                new ObjectParameter("BatchDate", typeof(string));
    
            // Code is a third string key added to the merchant and batch-date pair used by the
            // credit and debit detail methods. A null value is sent as NULL.
            var codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_GetDataFileManagerDebitAndCreditDetails", merchentIdParameter, batchDateParameter, codeParameter);
        }
    
        /// <summary>
        /// Mixes three string parameters with one nullable int. Every parameter name here starts
        /// lower case and must match the function import as written.
        /// </summary>
        public virtual ObjectResult<usp_getDataMonthAndWeekSpecificDay_Result> usp_getDataMonthAndWeekSpecificDay(string val, string valName, string subscriptionStatus, Nullable<int> userId)
        {
            var valParameter = val != null ?
                new ObjectParameter("val", val) :
                new ObjectParameter("val", typeof(string));
    
            var valNameParameter = valName != null ?
                new ObjectParameter("valName", valName) :
                new ObjectParameter("valName", typeof(string));
    
            var subscriptionStatusParameter = subscriptionStatus != null ?
                new ObjectParameter("subscriptionStatus", subscriptionStatus) :
                new ObjectParameter("subscriptionStatus", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_getDataMonthAndWeekSpecificDay_Result>("usp_getDataMonthAndWeekSpecificDay", valParameter, valNameParameter, subscriptionStatusParameter, userIdParameter);
        }
    
        /// <summary>
        /// Takes ten parameters. monthOfVal and userID are nullable ints, while startDate and
        /// endDate are strings here, unlike the DateTime dates used by other methods in this class.
        /// </summary>
        public virtual ObjectResult<usp_GetDataUsingDateInterval_Result> usp_GetDataUsingDateInterval(string dataTypeWise, Nullable<int> monthOfVal, string weekOfTxt, string startDate, string endDate, string subscriptionStatus, string billingType, string billingMethod, string paidType, Nullable<int> userID)
        {
            var dataTypeWiseParameter = dataTypeWise != null ?
                new ObjectParameter("dataTypeWise", dataTypeWise) :
                new ObjectParameter("dataTypeWise", typeof(string));
    
            var monthOfValParameter = monthOfVal.HasValue ?
                new ObjectParameter("monthOfVal", monthOfVal) :
                new ObjectParameter("monthOfVal", typeof(int));
    
            var weekOfTxtParameter = weekOfTxt != null ?
                new ObjectParameter("weekOfTxt", weekOfTxt) :
                new ObjectParameter("weekOfTxt", typeof(string));
    
            // StartDate and EndDate are capitalised, while the other parameter names in this
            // method start lower case. Each string must match the import as it stands.
            var startDateParameter = startDate != null ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(string));
    
            var endDateParameter = endDate != null ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(string));
    
            var subscriptionStatusParameter = subscriptionStatus != null ?
                new ObjectParameter("subscriptionStatus", subscriptionStatus) :
                new ObjectParameter("subscriptionStatus", typeof(string));
    
            var billingTypeParameter = billingType != null ?
                new ObjectParameter("billingType", billingType) :
                new ObjectParameter("billingType", typeof(string));
    
            var billingMethodParameter = billingMethod != null ?
                new ObjectParameter("billingMethod", billingMethod) :
                new ObjectParameter("billingMethod", typeof(string));
    
            var paidTypeParameter = paidType != null ?
                new ObjectParameter("paidType", paidType) :
                new ObjectParameter("paidType", typeof(string));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("userID", userID) :
                new ObjectParameter("userID", typeof(int));
    
            // All ten parameters are passed in a single call. A null argument anywhere only sets
            // that one parameter to NULL and does not stop the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetDataUsingDateInterval_Result>("usp_GetDataUsingDateInterval", dataTypeWiseParameter, monthOfValParameter, weekOfTxtParameter, startDateParameter, endDateParameter, subscriptionStatusParameter, billingTypeParameter, billingMethodParameter, paidTypeParameter, userIDParameter);
        }
    
        /// <summary>
        /// Has the same parameter shape as USP_GetCreditDetails, but runs a separate procedure and
        /// returns USP_GetDebitDetails_Result rows.
        /// </summary>
        public virtual ObjectResult<USP_GetDebitDetails_Result> USP_GetDebitDetails(string merchentId, string batchDate)
        {
            var merchentIdParameter = merchentId != null ?
                new ObjectParameter("MerchentId", merchentId) :
                new ObjectParameter("MerchentId", typeof(string));
    
            var batchDateParameter = batchDate != null ?
                new ObjectParameter("BatchDate", batchDate) :
                new ObjectParameter("BatchDate", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetDebitDetails_Result>("USP_GetDebitDetails", merchentIdParameter, batchDateParameter);
        }
    
        /// <summary>
        /// The generic argument string makes EF materialize each returned row's single scalar value
        /// as a string instead of an entity type. This method and the next three follow the same
        /// parameterless, string-list pattern.
        /// </summary>
        public virtual ObjectResult<string> usp_GetDeleteCategoryID()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetDeleteCategoryID");
        }
    
        /// <summary>
        /// Returns a sequence of strings, one per row, from usp_GetDeletedItemID. The method
        /// supplies no filter arguments.
        /// </summary>
        public virtual ObjectResult<string> usp_GetDeletedItemID()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetDeletedItemID");
        }
    
        /// <summary>
        /// Runs usp_GetDeletedModiferGroupID and yields its scalar string column. The procedure
        /// name string keeps the Modifer spelling of the model's import.
        /// </summary>
        public virtual ObjectResult<string> usp_GetDeletedModiferGroupID()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetDeletedModiferGroupID");
        }
    
        /// <summary>
        /// Runs usp_GetDeletedModiferID and yields its scalar string column. An empty result yields
        /// an empty ObjectResult, not null.
        /// </summary>
        public virtual ObjectResult<string> usp_GetDeletedModiferID()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("usp_GetDeletedModiferID");
        }
    
        /// <summary>
        /// The argument uSERID maps to a parameter named USERID. A null value is sent as a typed
        /// int NULL.
        /// </summary>
        public virtual ObjectResult<usp_GetDetailReport_Result> usp_GetDetailReport(Nullable<int> uSERID)
        {
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetDetailReport_Result>("usp_GetDetailReport", uSERIDParameter);
        }
    
        /// <summary>
        /// Builds one nullable int and two nullable DateTime parameters. A null date becomes a
        /// DateTime-typed parameter with no value.
        /// </summary>
        public virtual ObjectResult<usp_GetDetailReportTalrivik_Result> usp_GetDetailReportTalrivik(Nullable<int> userId, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("Enddatetime", enddatetime) :
                new ObjectParameter("Enddatetime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetDetailReportTalrivik_Result>("usp_GetDetailReportTalrivik", userIdParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Has the same parameters as usp_GetDetailReportTalrivik but maps to a separate
        /// procedure and result type. Changing one does not change the other.
        /// </summary>
        public virtual ObjectResult<usp_GetDetailReportTalrivik_TestA_Result> usp_GetDetailReportTalrivik_TestA(Nullable<int> userId, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("Enddatetime", enddatetime) :
                new ObjectParameter("Enddatetime", typeof(System.DateTime));
    
            // ExecuteFunction looks this procedure up by the name
            // usp_GetDetailReportTalrivik_TestA, so that function import must exist in the model
            // alongside the one without the suffix.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetDetailReportTalrivik_TestA_Result>("usp_GetDetailReportTalrivik_TestA", userIdParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Unlike the string merchant keys used elsewhere in this class, merchantId here is a
        /// nullable int, as is locationNumber.
        /// </summary>
        public virtual ObjectResult<USP_GetDeviceDetails_Result> USP_GetDeviceDetails(Nullable<int> merchantId, Nullable<int> locationNumber)
        {
            var merchantIdParameter = merchantId.HasValue ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(int));
    
            var locationNumberParameter = locationNumber.HasValue ?
                new ObjectParameter("LocationNumber", locationNumber) :
                new ObjectParameter("LocationNumber", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetDeviceDetails_Result>("USP_GetDeviceDetails", merchantIdParameter, locationNumberParameter);
        }
    
        /// <summary>
        /// Both keys are strings, and their parameter names begin lower case. Nulls are sent as
        /// string-typed NULLs.
        /// </summary>
        public virtual ObjectResult<USP_GetDFMTransactionByMerchantId_Result> USP_GetDFMTransactionByMerchantId(string merchantId, string terminalId)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(string));
    
            var terminalIdParameter = terminalId != null ?
                new ObjectParameter("terminalId", terminalId) :
                new ObjectParameter("terminalId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetDFMTransactionByMerchantId_Result>("USP_GetDFMTransactionByMerchantId", merchantIdParameter, terminalIdParameter);
        }
    
        /// <summary>
        /// Builds seven parameters for a paged query. No bounds are checked here: a null, zero or
        /// negative offset or page size reaches the procedure unchanged.
        /// </summary>
        public virtual ObjectResult<USP_GetDFMTransactionPagingByMerchantId_Result> USP_GetDFMTransactionPagingByMerchantId(string merchantId, string terminalId, string sortColumn, string sortOrder, Nullable<int> offsetValue, Nullable<int> pagingSize, string searchTerm)
        {
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("merchantId", merchantId) :
                new ObjectParameter("merchantId", typeof(string));
    
            var terminalIdParameter = terminalId != null ?
                new ObjectParameter("terminalId", terminalId) :
                new ObjectParameter("terminalId", typeof(string));
    
            // sortColumn and sortOrder are sent as plain parameter values. How the procedure
            // applies them is decided on the database side.
            var sortColumnParameter = sortColumn != null ?
                new ObjectParameter("sortColumn", sortColumn) :
                new ObjectParameter("sortColumn", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("sortOrder", sortOrder) :
                new ObjectParameter("sortOrder", typeof(string));
    
            var offsetValueParameter = offsetValue.HasValue ?
                new ObjectParameter("OffsetValue", offsetValue) :
                new ObjectParameter("OffsetValue", typeof(int));
    
            var pagingSizeParameter = pagingSize.HasValue ?
                new ObjectParameter("PagingSize", pagingSize) :
                new ObjectParameter("PagingSize", typeof(int));
    
            var searchTermParameter = searchTerm != null ?
                new ObjectParameter("SearchTerm", searchTerm) :
                new ObjectParameter("SearchTerm", typeof(string));
    
            // The result rows are USP_GetDFMTransactionPagingByMerchantId_Result objects, which
            // hold only whatever page the procedure returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetDFMTransactionPagingByMerchantId_Result>("USP_GetDFMTransactionPagingByMerchantId", merchantIdParameter, terminalIdParameter, sortColumnParameter, sortOrderParameter, offsetValueParameter, pagingSizeParameter, searchTermParameter);
        }
    
        /// <summary>
        /// Takes no parameters, so any choice of which invoices count as due is made inside the
        /// procedure.
        /// </summary>
        public virtual ObjectResult<USP_GetDueRecurringInvoiceAutoPayment_Result> USP_GetDueRecurringInvoiceAutoPayment()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetDueRecurringInvoiceAutoPayment_Result>("USP_GetDueRecurringInvoiceAutoPayment");
        }
    
        /// <summary>
        /// Returns a scalar string column rather than a result type. A null invoiceNumber is passed
        /// as an int-typed NULL.
        /// </summary>
        public virtual ObjectResult<string> USP_GetEmailIdNotification(Nullable<int> invoiceNumber)
        {
            var invoiceNumberParameter = invoiceNumber.HasValue ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_GetEmailIdNotification", invoiceNumberParameter);
        }
    
        /// <summary>
        /// Builds four parameters: two nullable DateTime bounds and two nullable int values. Each
        /// can be NULL on its own.
        /// </summary>
        public virtual ObjectResult<usp_GetFailedTransactionDetails_Result> usp_GetFailedTransactionDetails(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<int> userId, Nullable<int> dataValue)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var dataValueParameter = dataValue.HasValue ?
                new ObjectParameter("DataValue", dataValue) :
                new ObjectParameter("DataValue", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetFailedTransactionDetails_Result>("usp_GetFailedTransactionDetails", startDateParameter, endDateParameter, userIdParameter, dataValueParameter);
        }
    
        /// <summary>
        /// The gift card number is passed as a string, so leading zeros or other formatting in it
        /// are kept as given.
        /// </summary>
        public virtual ObjectResult<usp_GetGiftCardDetails_Result> usp_GetGiftCardDetails(string giftCardNumber)
        {
            var giftCardNumberParameter = giftCardNumber != null ?
                new ObjectParameter("GiftCardNumber", giftCardNumber) :
                new ObjectParameter("GiftCardNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetGiftCardDetails_Result>("usp_GetGiftCardDetails", giftCardNumberParameter);
        }
    
        /// <summary>
        /// Uses the same GiftCardNumber parameter as usp_GetGiftCardDetails, but runs a different
        /// procedure and returns transaction rows.
        /// </summary>
        public virtual ObjectResult<usp_GetGiftCardTransactionByCardNumber_Result> usp_GetGiftCardTransactionByCardNumber(string giftCardNumber)
        {
            var giftCardNumberParameter = giftCardNumber != null ?
                new ObjectParameter("GiftCardNumber", giftCardNumber) :
                new ObjectParameter("GiftCardNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetGiftCardTransactionByCardNumber_Result>("usp_GetGiftCardTransactionByCardNumber", giftCardNumberParameter);
        }
    
        /// <summary>
        /// Returns int like USP_GetDataFileManagerDebitAndCreditDetails. The non-generic call
        /// reports the affected-row count and does not read any rows the procedure selects.
        /// </summary>
        public virtual int usp_GetGiftCardTransactionDetails(Nullable<int> userId, Nullable<System.DateTime> startDateTime, Nullable<System.DateTime> endDateTime, string merchantType)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(int));
    
            var startDateTimeParameter = startDateTime.HasValue ?
                new ObjectParameter("startDateTime", startDateTime) :
                new ObjectParameter("startDateTime", typeof(System.DateTime));
    
            var endDateTimeParameter = endDateTime.HasValue ?
                new ObjectParameter("endDateTime", endDateTime) :
                new ObjectParameter("endDateTime", typeof(System.DateTime));
    
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("merchantType", merchantType) :
                new ObjectParameter("merchantType", typeof(string));
    
            // The four parameters go to the non-generic ExecuteFunction overload. The returned
            // number comes from the database's affected-row count, not from a result set.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("usp_GetGiftCardTransactionDetails", userIdParameter, startDateTimeParameter, endDateTimeParameter, merchantTypeParameter);
        }
    }
}
