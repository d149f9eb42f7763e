/*
 * Exposes a set of database stored procedures as typed methods on the Entity Framework 6 context
 * BatchManagmentEntity, covering sales, tax, transaction, report and user lookups. Each method
 * wraps its arguments in ObjectParameter objects, passes them with a procedure name to
 * ObjectContext.ExecuteFunction, and returns the ObjectResult that call produces. A null argument
 * is not dropped: it becomes a parameter that carries only its CLR type, so the procedure still
 * receives that argument, as NULL. The methods share no state beyond the context itself, and no
 * method needs another to be called first.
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
        /// Takes no arguments, so ExecuteFunction gets only the procedure name, and rows are mapped
        /// to USP_GetSalesPerformanceDetailForUSVI_Result. An ObjectResult can be enumerated only
        /// once, so a caller that needs the rows twice should copy them first, for example with
        /// ToList.
        /// </summary>
        public virtual ObjectResult<USP_GetSalesPerformanceDetailForUSVI_Result> USP_GetSalesPerformanceDetailForUSVI()
        {
            // The cast is needed because DbContext implements IObjectContextAdapter explicitly,
            // and ObjectContext is the API that runs function imports. The name string must match
            // a function import defined in the model, not merely a procedure that exists in the
            // database.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetSalesPerformanceDetailForUSVI_Result>("USP_GetSalesPerformanceDetailForUSVI");
        }
    
        /// <summary>
        /// Looks up brand fee rows for one merchant, identified by a string, with a single
        /// parameter bound under the name MerchantId.
        /// </summary>
        public virtual ObjectResult<USP_GetSelectedBrandFeeDetail_Result> USP_GetSelectedBrandFeeDetail(string merchantId)
        {
            // This is the pattern every method here repeats. A non-null value becomes the
            // parameter's value. Null yields a parameter typed as string with no value, which
            // reaches the procedure as NULL. Only null takes the second branch, so an empty string
            // is passed through as an empty string.
            var merchantIdParameter = merchantId != null ?
                new ObjectParameter("MerchantId", merchantId) :
                new ObjectParameter("MerchantId", typeof(string));
    
            // The ObjectParameter name, not the C# argument name, is what binds to the function
            // import's parameter, so renaming merchantId in C# is harmless but changing
            // "MerchantId" is not.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetSelectedBrandFeeDetail_Result>("USP_GetSelectedBrandFeeDetail", merchantIdParameter);
        }
    
        /// <summary>
        /// Four independent arguments, each of which may be null on its own. Passing null for one
        /// does not affect how the others are sent.
        /// </summary>
        public virtual ObjectResult<usp_GetTaxDetails_Result> usp_GetTaxDetails(Nullable<int> userId, string countryCode, Nullable<bool> isSubUser, Nullable<bool> isAdminOnly)
        {
            // For Nullable<int>, HasValue picks the branch. With userId = 42 the parameter holds
            // 42. With userId = null it is built as ObjectParameter("UserId", typeof(int)), so its
            // type is still int even though its value is null.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var countryCodeParameter = countryCode != null ?
                new ObjectParameter("CountryCode", countryCode) :
                new ObjectParameter("CountryCode", typeof(string));
    
            // Null and false differ here: isSubUser = false sends a false value, while isSubUser =
            // null sends NULL with a bool type, and the procedure can tell the two apart.
            var isSubUserParameter = isSubUser.HasValue ?
                new ObjectParameter("IsSubUser", isSubUser) :
                new ObjectParameter("IsSubUser", typeof(bool));
    
            // Same handling as IsSubUser: only a missing value becomes NULL, and true or false are
            // both passed as real values.
            var isAdminOnlyParameter = isAdminOnly.HasValue ?
                new ObjectParameter("IsAdminOnly", isAdminOnly) :
                new ObjectParameter("IsAdminOnly", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTaxDetails_Result>("usp_GetTaxDetails", userIdParameter, countryCodeParameter, isSubUserParameter, isAdminOnlyParameter);
        }
    
        /// <summary>
        /// All three arguments are strings, including createdOn, so no date parsing or formatting
        /// happens in this method and the text reaches the procedure exactly as the caller supplied
        /// it.
        /// </summary>
        public virtual ObjectResult<USP_GetJalrazoElvibexTransactionDetail_Result> USP_GetJalrazoElvibexTransactionDetail(string sellerID, string sENumber, string createdOn)
        {
            var sellerIDParameter = sellerID != null ?
                new ObjectParameter("SellerID", sellerID) :
                new ObjectParameter("SellerID", typeof(string));
    
            var sENumberParameter = sENumber != null ?
                new ObjectParameter("SENumber", sENumber) :
                new ObjectParameter("SENumber", typeof(string));
    
            // Because CreatedOn is typed as string in both branches, a null date becomes a NULL
            // string parameter, not a NULL date.
            var createdOnParameter = createdOn != null ?
                new ObjectParameter("CreatedOn", createdOn) :
                new ObjectParameter("CreatedOn", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetJalrazoElvibexTransactionDetail_Result>("USP_GetJalrazoElvibexTransactionDetail", sellerIDParameter, sENumberParameter, createdOnParameter);
        }
    
        /// <summary>
        /// Single nullable user id. A null id still produces a UserId parameter, so the call shape
        /// is the same whether or not an id is given.
        /// </summary>
        public virtual ObjectResult<usp_GetTopSellingProductsByUserID_Result> usp_GetTopSellingProductsByUserID(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTopSellingProductsByUserID_Result>("usp_GetTopSellingProductsByUserID", userIdParameter);
        }
    
        /// <summary>
        /// The element type is Nullable&lt;int&gt; and not a result class, so each row is one
        /// integer value that may itself be null.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_GetTotalIVULottoNumber()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_GetTotalIVULottoNumber");
        }
    
        /// <summary>
        /// Binds under the upper-case name USERID, unlike the UserId used by most other methods.
        /// The C# argument name uSERID follows that spelling, but only the string passed to
        /// ObjectParameter matters for binding.
        /// </summary>
        public virtual ObjectResult<usp_GetTotalReport_Result> usp_GetTotalReport(Nullable<int> uSERID)
        {
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTotalReport_Result>("usp_GetTotalReport", uSERIDParameter);
        }
    
        /// <summary>
        /// Report over a user, a retail flag and a start and end time. Each of the four may be null
        /// independently, and any that is null is still sent, typed, as NULL.
        /// </summary>
        public virtual ObjectResult<Usp_GetTotalReportDataAdvanceReporting_Result> Usp_GetTotalReportDataAdvanceReporting(Nullable<int> userId, Nullable<bool> isRetail, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isRetailParameter = isRetail.HasValue ?
                new ObjectParameter("IsRetail", isRetail) :
                new ObjectParameter("IsRetail", typeof(bool));
    
            // DateTime parameters carry the full value, including the time of day. Whether an open
            // start or end means unbounded is decided by the procedure, not here.
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("Enddatetime", enddatetime) :
                new ObjectParameter("Enddatetime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetTotalReportDataAdvanceReporting_Result>("Usp_GetTotalReportDataAdvanceReporting", userIdParameter, isRetailParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Takes the same user and date window as Usp_GetTotalReportDataAdvanceReporting but has no
        /// isRetail argument, and it maps to its own procedure and result type.
        /// </summary>
        public virtual ObjectResult<Usp_GetTotalReportDataAdvanceReportingOld_Result> Usp_GetTotalReportDataAdvanceReportingOld(Nullable<int> userId, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetTotalReportDataAdvanceReportingOld_Result>("Usp_GetTotalReportDataAdvanceReportingOld", userIdParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Parameter list and names match Usp_GetTotalReportDataAdvanceReportingOld exactly. Only
        /// the procedure name and the result type differ, so the rows come back as
        /// Usp_GetTotalReportDataAdvanceReportingTest_Result.
        /// </summary>
        public virtual ObjectResult<Usp_GetTotalReportDataAdvanceReportingTest_Result> Usp_GetTotalReportDataAdvanceReportingTest(Nullable<int> userId, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetTotalReportDataAdvanceReportingTest_Result>("Usp_GetTotalReportDataAdvanceReportingTest", userIdParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Adds an isSettled flag to the user and date window. A null isSettled sends NULL, which
        /// the procedure can treat differently from false.
        /// </summary>
        public virtual ObjectResult<usp_GetTotalReportTalriVik_Result> usp_GetTotalReportTalriVik(Nullable<int> userId, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime, Nullable<bool> isSettled)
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
    
            // Built last and passed last, after the dates, in the same order the arguments are
            // declared.
            var isSettledParameter = isSettled.HasValue ?
                new ObjectParameter("IsSettled", isSettled) :
                new ObjectParameter("IsSettled", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTotalReportTalriVik_Result>("usp_GetTotalReportTalriVik", userIdParameter, startdatetimeParameter, enddatetimeParameter, isSettledParameter);
        }
    
        /// <summary>
        /// This takes no isSettled parameter, unlike usp_GetTotalReportTalriVik. Only the user
        /// and date window are passed.
        /// </summary>
        public virtual ObjectResult<usp_GetTotalReportTalriVik_test_Result> usp_GetTotalReportTalriVik_test(Nullable<int> userId, Nullable<System.DateTime> startdatetime, Nullable<System.DateTime> enddatetime)
        {
            // Builds the same three parameters as usp_GetTotalReportTalriVik under identical
            // names, so the two methods differ only in IsSettled and in their procedure and result
            // type.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var startdatetimeParameter = startdatetime.HasValue ?
                new ObjectParameter("Startdatetime", startdatetime) :
                new ObjectParameter("Startdatetime", typeof(System.DateTime));
    
            var enddatetimeParameter = enddatetime.HasValue ?
                new ObjectParameter("Enddatetime", enddatetime) :
                new ObjectParameter("Enddatetime", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTotalReportTalriVik_test_Result>("usp_GetTotalReportTalriVik_test", userIdParameter, startdatetimeParameter, enddatetimeParameter);
        }
    
        /// <summary>
        /// Uses the same upper-case USERID parameter name as usp_GetTotalReport, with its own
        /// procedure and result type.
        /// </summary>
        public virtual ObjectResult<usp_GetTotalReportIxdara_Result> usp_GetTotalReportIxdara(Nullable<int> uSERID)
        {
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTotalReportIxdara_Result>("usp_GetTotalReportIxdara", uSERIDParameter);
        }
    
        /// <summary>
        /// Looks up one transaction by a nullable integer id. A null id is still sent, as a NULL
        /// int parameter, rather than being rejected here.
        /// </summary>
        public virtual ObjectResult<USP_GetTransactionDetails_Result> USP_GetTransactionDetails(Nullable<int> transactionId)
        {
            var transactionIdParameter = transactionId.HasValue ?
                new ObjectParameter("TransactionId", transactionId) :
                new ObjectParameter("TransactionId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetTransactionDetails_Result>("USP_GetTransactionDetails", transactionIdParameter);
        }
    
        /// <summary>
        /// The parameter name clovergeneratedid is written all in lower case, and the string passed
        /// to ObjectParameter must keep matching the function import's parameter name.
        /// </summary>
        public virtual ObjectResult<usp_GetTransactionDetailsCash_Result> usp_GetTransactionDetailsCash(string clovergeneratedid)
        {
            var clovergeneratedidParameter = clovergeneratedid != null ?
                new ObjectParameter("clovergeneratedid", clovergeneratedid) :
                new ObjectParameter("clovergeneratedid", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTransactionDetailsCash_Result>("usp_GetTransactionDetailsCash", clovergeneratedidParameter);
        }
    
        /// <summary>
        /// Takes only a nullable user id. Any filtering of which transactions qualify happens
        /// inside the procedure, because nothing else is passed.
        /// </summary>
        public virtual ObjectResult<Usp_GetTransactionForTipAdjustment_Result> Usp_GetTransactionForTipAdjustment(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetTransactionForTipAdjustment_Result>("Usp_GetTransactionForTipAdjustment", userIdParameter);
        }
    
        /// <summary>
        /// Combines one nullable integer id with two free-text strings. Each argument is converted
        /// on its own, so any mix of null and non-null values reaches the procedure.
        /// </summary>
        public virtual ObjectResult<Usp_GetTransactionInfo_Result> Usp_GetTransactionInfo(Nullable<int> elvibexTranscionId, string transactionType, string industrytypes)
        {
            // The parameter name keeps the spelling "ElvibexTranscionId", matching the procedure's
            // own parameter. Correcting it here alone would break the binding.
            var elvibexTranscionIdParameter = elvibexTranscionId.HasValue ?
                new ObjectParameter("ElvibexTranscionId", elvibexTranscionId) :
                new ObjectParameter("ElvibexTranscionId", typeof(int));
    
            // A null transaction type becomes a NULL string parameter. An empty string is passed
            // through as it is.
            var transactionTypeParameter = transactionType != null ?
                new ObjectParameter("TransactionType", transactionType) :
                new ObjectParameter("TransactionType", typeof(string));
    
            // The parameter is named Industrytypes with a lower-case t, following the spelling
            // used by this call.
            var industrytypesParameter = industrytypes != null ?
                new ObjectParameter("Industrytypes", industrytypes) :
                new ObjectParameter("Industrytypes", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetTransactionInfo_Result>("Usp_GetTransactionInfo", elvibexTranscionIdParameter, transactionTypeParameter, industrytypesParameter);
        }
    
        /// <summary>
        /// Two string keys, system trace and invoice number, each sent on its own. Supplying only
        /// one leaves the other as NULL for the procedure to handle.
        /// </summary>
        public virtual ObjectResult<usp_GetTransactionInfoBySystemTrace_Result> usp_GetTransactionInfoBySystemTrace(string systemTrace, string invoiceNumber)
        {
            var systemTraceParameter = systemTrace != null ?
                new ObjectParameter("SystemTrace", systemTrace) :
                new ObjectParameter("SystemTrace", typeof(string));
    
            var invoiceNumberParameter = invoiceNumber != null ?
                new ObjectParameter("InvoiceNumber", invoiceNumber) :
                new ObjectParameter("InvoiceNumber", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetTransactionInfoBySystemTrace_Result>("usp_GetTransactionInfoBySystemTrace", systemTraceParameter, invoiceNumberParameter);
        }
    
        /// <summary>
        /// Single receipt-number string. Null becomes a NULL string parameter, and every other
        /// value is sent as given.
        /// </summary>
        public virtual ObjectResult<usp_getTransactionInfoUsingReceiptNo_Result> usp_getTransactionInfoUsingReceiptNo(string receiptNo)
        {
            var receiptNoParameter = receiptNo != null ?
                new ObjectParameter("ReceiptNo", receiptNo) :
                new ObjectParameter("ReceiptNo", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_getTransactionInfoUsingReceiptNo_Result>("usp_getTransactionInfoUsingReceiptNo", receiptNoParameter);
        }
    
        /// <summary>
        /// No arguments, so the result depends only on what the procedure reads. Rows are mapped to
        /// USP_GetTwilioAcDetails_Result.
        /// </summary>
        public virtual ObjectResult<USP_GetTwilioAcDetails_Result> USP_GetTwilioAcDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetTwilioAcDetails_Result>("USP_GetTwilioAcDetails");
        }
    
        /// <summary>
        /// Returns ObjectResult&lt;string&gt;, so each row is a single string column, not a result
        /// class. Call FirstOrDefault or enumerate it once to read the values.
        /// </summary>
        public virtual ObjectResult<string> USP_GetUniqueMerchantId(string merchantid)
        {
            var merchantidParameter = merchantid != null ?
                new ObjectParameter("merchantid", merchantid) :
                new ObjectParameter("merchantid", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_GetUniqueMerchantId", merchantidParameter);
        }
    
        /// <summary>
        /// Looks up a user by an email string. No trimming or case change is applied here, so the
        /// procedure receives the text exactly as given.
        /// </summary>
        public virtual ObjectResult<USP_GetUserAllDetailsUsingEmail_Result> USP_GetUserAllDetailsUsingEmail(string emailID)
        {
            var emailIDParameter = emailID != null ?
                new ObjectParameter("EmailID", emailID) :
                new ObjectParameter("EmailID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetUserAllDetailsUsingEmail_Result>("USP_GetUserAllDetailsUsingEmail", emailIDParameter);
        }
    
        /// <summary>
        /// Mixes an int, a bool and a string. Only a null argument becomes NULL, so isActive =
        /// false is still sent as a real false value.
        /// </summary>
        public virtual ObjectResult<USP_GetUserDetailByUserid_Result> USP_GetUserDetailByUserid(Nullable<int> userId, Nullable<bool> isActive, string type)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetUserDetailByUserid_Result>("USP_GetUserDetailByUserid", userIdParameter, isActiveParameter, typeParameter);
        }
    
        /// <summary>
        /// Binds the id under the name Id. The shape matches USP_GetUserDetialForToken, but this
        /// method calls a different procedure and uses a different result type.
        /// </summary>
        public virtual ObjectResult<usp_GetUserDetails_Result> usp_GetUserDetails(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetUserDetails_Result>("usp_GetUserDetails", idParameter);
        }
    
        /// <summary>
        /// The user id is bound as Userid, a third casing next to UserId and USERID elsewhere in
        /// this class. Each method keeps the name its own function import uses.
        /// </summary>
        public virtual ObjectResult<Usp_GetUserDetailsById_Result> Usp_GetUserDetailsById(Nullable<int> userid, string type)
        {
            var useridParameter = userid.HasValue ?
                new ObjectParameter("Userid", userid) :
                new ObjectParameter("Userid", typeof(int));
    
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetUserDetailsById_Result>("Usp_GetUserDetailsById", useridParameter, typeParameter);
        }
    
        /// <summary>
        /// Both names are passed as strings with lower camel-case parameter names, merchantName and
        /// applicationName.
        /// </summary>
        public virtual ObjectResult<USP_GetUserDetailsForElvibex_Result> USP_GetUserDetailsForElvibex(string merchantName, string applicationName)
        {
            var merchantNameParameter = merchantName != null ?
                new ObjectParameter("merchantName", merchantName) :
                new ObjectParameter("merchantName", typeof(string));
    
            var applicationNameParameter = applicationName != null ?
                new ObjectParameter("applicationName", applicationName) :
                new ObjectParameter("applicationName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetUserDetailsForElvibex_Result>("USP_GetUserDetailsForElvibex", merchantNameParameter, applicationNameParameter);
        }
    
        /// <summary>
        /// Same parameters as USP_GetUserDetailsForElvibex, but mapped to a separate procedure and
        /// result type.
        /// </summary>
        public virtual ObjectResult<USP_GetUserDetailsForElvibexRestaurant_Result> USP_GetUserDetailsForElvibexRestaurant(string merchantName, string applicationName)
        {
            // Parameters are built exactly as in USP_GetUserDetailsForElvibex, so a change to one
            // set of names should be checked against both function imports.
            var merchantNameParameter = merchantName != null ?
                new ObjectParameter("merchantName", merchantName) :
                new ObjectParameter("merchantName", typeof(string));
    
            var applicationNameParameter = applicationName != null ?
                new ObjectParameter("applicationName", applicationName) :
                new ObjectParameter("applicationName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetUserDetailsForElvibexRestaurant_Result>("USP_GetUserDetailsForElvibexRestaurant", merchantNameParameter, applicationNameParameter);
        }
    
        /// <summary>
        /// Single user-name string, bound as UserName, with the usual null-to-NULL handling.
        /// </summary>
        public virtual ObjectResult<USP_GetUserDetailsForCash_Result> USP_GetUserDetailsForCash(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetUserDetailsForCash_Result>("USP_GetUserDetailsForCash", userNameParameter);
        }
    
        /// <summary>
        /// Five optional string filters, each converted on its own. Any combination may be null,
        /// and what a NULL filter means is left to the procedure.
        /// </summary>
        public virtual ObjectResult<usp_GetUserDetailsWithDiffSearch_Result> usp_GetUserDetailsWithDiffSearch(string businessName, string mID, string tID, string dBAName, string merchantType)
        {
            var businessNameParameter = businessName != null ?
                new ObjectParameter("BusinessName", businessName) :
                new ObjectParameter("BusinessName", typeof(string));
    
            var mIDParameter = mID != null ?
                new ObjectParameter("MID", mID) :
                new ObjectParameter("MID", typeof(string));
    
            var tIDParameter = tID != null ?
                new ObjectParameter("TID", tID) :
                new ObjectParameter("TID", typeof(string));
    
            var dBANameParameter = dBAName != null ?
                new ObjectParameter("DBAName", dBAName) :
                new ObjectParameter("DBAName", typeof(string));
    
            // The last filter is bound as merchantType in lower camel case, while the other four
            // use upper-case names.
            var merchantTypeParameter = merchantType != null ?
                new ObjectParameter("merchantType", merchantType) :
                new ObjectParameter("merchantType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_GetUserDetailsWithDiffSearch_Result>("usp_GetUserDetailsWithDiffSearch", businessNameParameter, mIDParameter, tIDParameter, dBANameParameter, merchantTypeParameter);
        }
    
        /// <summary>
        /// Takes a nullable id bound as Id. The result type and procedure name keep the spelling
        /// USP_GetUserDetialForToken, and both must stay as written to match the model.
        /// </summary>
        public virtual ObjectResult<USP_GetUserDetialForToken_Result> USP_GetUserDetialForToken(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            // Like every method here, this returns the ObjectResult directly. Disposing or fully
            // enumerating it is left to the caller, and it must be read once, before the context
            // is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetUserDetialForToken_Result>("USP_GetUserDetialForToken", idParameter);
        }
    }
}
